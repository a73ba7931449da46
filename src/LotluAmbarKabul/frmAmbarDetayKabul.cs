using System.Windows.Forms;
namespace PAPER_TERMINAL.LotluAmbarKabul { public class frmAmbarDetayKabul : Form { public frmAmbarDetayKabul(int id) { } } }
