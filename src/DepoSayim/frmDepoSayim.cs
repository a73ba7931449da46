/*
 * Shows the count plans returned by clsDepoSayimlari.Ornekle.Sayimlar() in a grid and starts a
 * count on the selected row. Form load and the refresh button both call VeriGetir, which rebinds
 * the grid and rebuilds its single table style from the DataTable's columns. The BAŞLA menu checks
 * the selected row's time gate and the SayimKapalimi result, asks for a mode in frmIslemSec, then
 * opens one of four counting forms modally, chosen by that mode and the warehouse's AdresliTakip
 * flag. Columns are handled by position throughout, so the column order of the returned table must
 * stay fixed.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;

namespace PAPER_TERMINAL.DepoSayim
{
    public partial class frmDepoSayim : Form
    {
        public frmDepoSayim()
        {
            InitializeComponent();
        }
        private void frmDepoSayim_Load(object sender, EventArgs e)
        {
            VeriGetir();
        }

        /// <summary>
        /// Each call fetches a fresh table and restyles the grid from scratch, so the grid shows
        /// the state of the plans at the moment of the call.
        /// </summary>
        void VeriGetir()
        {
            EkranTasarimi(clsDepoSayimlari.Ornekle.Sayimlar());
        }


        void EkranTasarimi(DataTable _dt)
        {

            dataGrid1.DataSource = _dt;
            // Old styles are cleared first so that repeated refreshes do not add a second style
            // mapped to the same table name.
            dataGrid1.TableStyles.Clear();

            DataGridTableStyle ts5 = new DataGridTableStyle();
            // The style only applies when MappingName equals the bound table's TableName; with a
            // mismatch the grid falls back to its default columns.
            ts5.MappingName = _dt.TableName;

            int sira = 0;
            foreach (DataColumn col in _dt.Columns)
            {
                DataGridTextBoxColumn _dataGrid = new DataGridTextBoxColumn();

                // Widths are set by column position rather than by name, so this branch depends on
                // the column order of the table from Sayimlar().
                if (sira == 0 || sira == 5)/*SAYIM KODU / GOSTERIME UYGUN MI*/
                    _dataGrid.Width = -1;
                else if (sira == 1)/*ACIKLAMA*/
                {
                    _dataGrid.Width = 75;
                }
                else if (sira == 2)/*SAYIM TARİHİ*/
                {
                    _dataGrid.Width = 61;
                    _dataGrid.Format = "dd/MM/yyyy";
                }
                else if (sira == 3)/*SAAT*/
                {
                    _dataGrid.Width = 32;
                }
                else if (sira == 4)
                {
                    _dataGrid.Width = 80;
                }

                // Columns after position 5 get no width branch and keep the DataGridTextBoxColumn
                // default width.
                _dataGrid.HeaderText = col.ColumnName;
                _dataGrid.MappingName = col.ColumnName;
                ts5.GridColumnStyles.Add(_dataGrid);
                sira++;
            }
            dataGrid1.TableStyles.Add(ts5);
        }


        private void mnSayimaBasla_Click(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
            {
                // The BindingContext count is the number of rows bound to the grid; with an empty
                // table nothing happens.
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    // Only rows whose column 5 converts to true go through the time check; the
                    // other rows skip straight to the SayimKapalimi check.
                    if (clsExtension._ToBooleanR(dataGrid1[dataGrid1.CurrentCell.RowNumber, 5]) == true)
                    {
                        DateTime Y1 = clsExtension._ToDateTimeR(dataGrid1[dataGrid1.CurrentCell.RowNumber, 2]);
                        string[] _dD = clsExtension._ToString(dataGrid1[dataGrid1.CurrentCell.RowNumber, 3]).Split(':');

                        // Column 3 is split on ':' into hour and minute and combined with the date
                        // from column 2, with seconds fixed at zero.
                        DateTime _Tarih = new DateTime(Y1.Year, Y1.Month, Y1.Day, clsExtension._ToIntegerR(_dD[0]), clsExtension._ToIntegerR(_dD[1]), 0);
                        DateTime _Simdi = DateTime.Now;
                        // Seconds are dropped from the current time too, so the comparison is per
                        // minute: for a row at 14:30, starting at 14:29 is blocked, while 14:30:45
                        // counts as 14:30, is not less, and goes through.
                        DateTime _Tarihim = new DateTime(_Simdi.Year, _Simdi.Month, _Simdi.Day, _Simdi.Hour, _Simdi.Minute, 0);

                        if (_Tarihim < _Tarih)
                        {
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Yükleme, Zaman Kontrollüdür.\nZamanı Gelmeden Yükleme Yapamazsınız.").ShowDialog();
                            return;
                        }
                    }

                    // Only a true result lets the count start; a false result shows a warning and
                    // reloads the list so the row's new state is displayed.
                    if (DepoSayim.clsDepoSayimlari.Ornekle.SayimKapalimi(clsExtension._ToIntegerR(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0])))
                    {
                        try
                        {
                            PAPER_TERMINAL._DepoSayim.frmIslemSec islemSec = new PAPER_TERMINAL._DepoSayim.frmIslemSec();
                            islemSec.ShowDialog();

                            // Any choice other than NormalDepoSayim, including closing the dialog
                            // without a choice, takes the PratikSayim branch.
                            if (islemSec.Secim == PAPER_TERMINAL._DepoSayim.frmIslemSec.Yon.NormalDepoSayim)
                            {
                                if (clsTools.User.ambarBilgileri.AdresliTakip)
                                    using (Form sayim = new PAPER_TERMINAL._DepoSayim.AdresliSayim.frmAdresliSayim(clsExtension._ToIntegerR(clsTools.Veri_Getir(dataGrid1, 0)), clsExtension._ToString(clsTools.Veri_Getir(dataGrid1, 1)))) sayim.ShowDialog();
                                else
                                    using (Form sayim = new PAPER_TERMINAL._DepoSayim.AdressizSayim.frmAdressizSayim(clsExtension._ToIntegerR(clsTools.Veri_Getir(dataGrid1, 0)), clsExtension._ToString(clsTools.Veri_Getir(dataGrid1, 1)))) sayim.ShowDialog();
                            }
                            else
                            {
                                if (clsTools.User.ambarBilgileri.AdresliTakip)
                                    using (Form sayim = new PAPER_TERMINAL._DepoSayim.PratikSayim.AdresliSayim.frmAdresliSayim(clsExtension._ToIntegerR(clsTools.Veri_Getir(dataGrid1, 0)), clsExtension._ToString(clsTools.Veri_Getir(dataGrid1, 1)))) sayim.ShowDialog();
                                else
                                    using (Form sayim = new PAPER_TERMINAL._DepoSayim.PratikSayim.AdressizSayim.frmAdressizSayimi(clsExtension._ToIntegerR(clsTools.Veri_Getir(dataGrid1, 0)), clsExtension._ToString(clsTools.Veri_Getir(dataGrid1, 1)))) sayim.ShowDialog();
                            }
                            islemSec.Dispose();
                        }
                        catch (Exception ex)
                        {
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Hata:" + ex).ShowDialog();
                        }
                    }
                    else
                    {
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Seçilen Yükleme Kapatılmıştır.\nYükleme Yapamazsınız.").ShowDialog();
                        VeriGetir();
                    }
                }
            }
        }

        private void btnYenile_Click(object sender, EventArgs e)
        {
            VeriGetir();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
