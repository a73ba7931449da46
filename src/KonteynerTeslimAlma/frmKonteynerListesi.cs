/*
 * Shows the open orders assigned to the logged-in user as depot staff and starts goods receipt for
 * the selected order. Yenile queries the orders and EkranTasarimi binds them to the grid with
 * column styles. The list reloads on form load, from the YENİLE menu, and after each receipt
 * dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PAPER_TERMINAL.KonteynerTeslimAlma
{
    public partial class frmKonteynerListesi : Form
    {
        #region Forms Events
        public frmKonteynerListesi()
        {
            InitializeComponent();
        }

        private void frmKonteynerListesi_Load(object sender, EventArgs e)
        {
            Yenile();
        }
        #endregion

        #region Veritabanı işlemleri
        private void Yenile()
        {
            // Selects orders with DURUMU = 1, TUR = 0, DEPO_PERSONELI equal to the current user
            // ID, and no cancelling or deleting user; the customer description comes from CARILER.
            DataTable dt = MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(@"SELECT FB.ID, FIS_NO, BELGE_NO, TARIH, CR.ACIKLAMASI 
                                                                                                FROM RBS_{0}_SIPARIS_B AS FB
                                                                                                LEFT OUTER JOIN RBS_{0}_CARILER AS CR ON FB.CARI_ID = CR.ID
                                                                                                WHERE FB.DURUMU = 1 AND DEPO_PERSONELI = {1} AND IPTAL_EDEN IS NULL AND SILEN_KULLANICI IS NULL AND TUR = 0", clsTools.User.firmaBilgileri.FirmaKodu, clsTools.User.ID));
            EkranTasarimi(dt);
        }
        #endregion

        #region Ekran Tasarımı
        private void EkranTasarimi(DataTable dtt)
        {
            DataTable dt = dtt;
            dataGrid1.DataSource = dt;

            // Old styles are cleared first, so repeated refreshes do not stack table styles.
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            // The style takes effect only when MappingName equals the bound table's name.
            tableStyle.MappingName = dt.TableName;
            int i = 0;
            foreach (DataColumn item in dt.Columns)
            {
                DataGridTextBoxColumn textColumn = new DataGridTextBoxColumn();

                #region Kolon Genişlikleri
                // Columns are styled by position in SELECT order: 0 ID, 1 FIS_NO, 2 BELGE_NO, 3
                // TARIH, 4 customer; column 0 gets width -1 and no header.
                if (i == 1) { textColumn.Width = 60; textColumn.HeaderText = "FİŞ NO"; }
                else if (i == 2) { textColumn.Width = 60; textColumn.HeaderText = "DOSYA NO"; }
                else if (i == 3) { textColumn.Width = 60; textColumn.HeaderText = "TARİH"; textColumn.Format = "dd/MM/yyyy"; }
                else if (i == 4) { textColumn.Width = 150; textColumn.HeaderText = "CARİ ÜNVAN"; }
                else textColumn.Width = -1;
                #endregion

                textColumn.MappingName = item.ColumnName;
                tableStyle.GridColumnStyles.Add(textColumn);
                i++;
            }

            dataGrid1.TableStyles.Add(tableStyle);
        }
        #endregion

        #region Button Events
        private void miYenile_Click(object sender, EventArgs e)
        {
            Yenile();
        }

        private void miKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBasla_Click(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
            {
                // Goes on only when the grid has at least one row, so CurrentCell points at a real
                // row.
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    // Cells of the current row are read by column position. TARIH is passed as
                    // dd/MM/yyyy text and the customer description is passed as URUN_AD.
                    int SA_ID = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR();
                    string BELGE_NO = dataGrid1[dataGrid1.CurrentCell.RowNumber, 2]._ToString();
                    string TARIH = dataGrid1[dataGrid1.CurrentCell.RowNumber, 3]._ToDateTimeR().ToString("dd/MM/yyyy");
                    string URUN_AD = dataGrid1[dataGrid1.CurrentCell.RowNumber, 4]._ToString();
                    using (frmTeslimAlma teslimAlma = new frmTeslimAlma(SA_ID, BELGE_NO, TARIH,URUN_AD)) teslimAlma.ShowDialog();
                    Yenile();
                }
            }
        }
        #endregion
    }
}
