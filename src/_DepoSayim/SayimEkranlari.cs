// The other three count screens: frmAdressizSayim with addresses and/or the Pratik way of counting.
namespace PAPER_TERMINAL._DepoSayim.AdresliSayim
{
    public class frmAdresliSayim : AdressizSayim.frmAdressizSayim
    {
        /// <summary>
        /// Only the two bool flags passed to the base form differ among these three classes: this
        /// one passes true, false, the Pratik address screen passes true, true, and the Pratik
        /// addressless screen passes false, true.
        /// </summary>
        public frmAdresliSayim(int sayimID, string aciklama) : base(sayimID, aciklama, true, false) { }
    }
}

namespace PAPER_TERMINAL._DepoSayim.PratikSayim.AdresliSayim
{
    public class frmAdresliSayim : _DepoSayim.AdressizSayim.frmAdressizSayim
    {
        public frmAdresliSayim(int sayimID, string aciklama) : base(sayimID, aciklama, true, true) { }
    }
}

namespace PAPER_TERMINAL._DepoSayim.PratikSayim.AdressizSayim
{
    public class frmAdressizSayimi : _DepoSayim.AdressizSayim.frmAdressizSayim
    {
        public frmAdressizSayimi(int sayimID, string aciklama) : base(sayimID, aciklama, false, true) { }
    }
}
