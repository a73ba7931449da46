// Stand-in for the Intermec barcode SDK and the Windows CE forms assembly: nothing of them is
// called, so only their namespaces are declared for the first commit's using lines.
namespace Intermec.DataCollection { }
namespace Microsoft.WindowsCE.Forms { }
