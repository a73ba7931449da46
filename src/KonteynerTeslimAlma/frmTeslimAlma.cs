using System.Windows.Forms;
namespace PAPER_TERMINAL.KonteynerTeslimAlma { public class frmTeslimAlma : Form { public frmTeslimAlma(int id, string b, string t, string c) { } } }
