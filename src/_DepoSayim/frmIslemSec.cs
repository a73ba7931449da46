using System.Windows.Forms;
namespace PAPER_TERMINAL._DepoSayim { public class frmIslemSec : Form { public enum Yon { NormalDepoSayim, PratikDepoSayim } public Yon Secim; } }
namespace PAPER_TERMINAL._DepoSayim.AdressizSayim { public class frmAdressizSayim : Form { public frmAdressizSayim(int id, string a) { } } }
namespace PAPER_TERMINAL._DepoSayim.AdresliSayim { public class frmAdresliSayim : Form { public frmAdresliSayim(int id, string a) { } } }
namespace PAPER_TERMINAL._DepoSayim.PratikSayim.AdresliSayim { public class frmAdresliSayim : Form { public frmAdresliSayim(int id, string a) { } } }
namespace PAPER_TERMINAL._DepoSayim.PratikSayim.AdressizSayim { public class frmAdressizSayimi : Form { public frmAdressizSayimi(int id, string a) { } } }
namespace PAPER_TERMINAL.KonteynerTeslimAlma { public class frmTeslimAlma : Form { public frmTeslimAlma(int id, string b, string t, string c) { } } }
namespace PAPER_TERMINAL.LotluAmbarKabul { public class frmAmbarDetayKabul : Form { public frmAmbarDetayKabul(int id) { } } }
