using System.Windows.Forms;
namespace PAPER_TERMINAL { public class frmKullaniciGirisi : Form { } }
