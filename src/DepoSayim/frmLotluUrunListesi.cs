/*
 * Lets the user pick a serial/lot-tracked material. Load fills the category list and binds an
 * empty table to the grid. ARA builds a word-by-word LIKE filter on code or description within the
 * chosen category and shows the matches. ONAYLA copies the selected row's ID and description, plus
 * the HATIRLA checkbox, into public properties and closes the form, so the caller reads those
 * properties after the form returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace PAPER_TERMINAL.DepoSayim
{
    public partial class frmLotluUrunListesi : Form
    {
        public frmLotluUrunListesi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These stay at their defaults if the form is closed with KAPAT or never confirmed, so the
        /// caller must tell that case apart.
        /// </summary>
        public int urunID { get; set; }
        public string urunAciklamasi { get; set; }
        public bool Hatirla { get; set; }

        private void btnOnayla_Click(object sender, EventArgs e)
        {
            // Requires a bound source with at least one row. Right after Load the grid holds an
            // empty table, so confirming before a search shows the warning.
            if (dataGrid1.DataSource != null && dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
            {
                Hatirla = chkHatirla.Checked;
                // Grid columns follow the query order ID, KODU, ACIKLAMASI, so index 0 is the ID
                // and index 2 the description.
                this.urunID = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR();
                this.urunAciklamasi = dataGrid1[dataGrid1.CurrentCell.RowNumber, 2]._ToString();
                this.Close();
            }
            else
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Ürün Seçimi Yapılmamıştır.").ShowDialog();
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            string aramaKosulu = "";
            // Each space-separated word adds its own AND'ed LIKE term. With code search, "ab cd"
            // gives "KODU LIKE '%ab%' AND KODU LIKE '%cd%' AND ", and the query appends the
            // category test after that trailing AND. Empty text or doubled spaces yield '%%'
            // terms.
            string[] arama = txtArama.Text.Split(new char[] { ' ' });

            for (int i = 0; i < arama.Length; i++)
            {
                aramaKosulu += (rdKodu.Checked ? "KODU" : "ACIKLAMASI") + " LIKE '%" + arama[i].Replace("'", "''") + "%' AND ";
            }

            // ORDER BY uses a column position: 2 sorts by KODU and 3 by ACIKLAMASI, matching the
            // chosen search field.
            System.Data.DataTable dt = MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format("SELECT ID, KODU, ACIKLAMASI FROM RBS_{0}_MALZEME WHERE SERI_LOT = 1 AND {1} KATEGORI_ID = {3} ORDER BY {2}", clsTools.User.firmaBilgileri.FirmaKodu, aramaKosulu, rdKodu.Checked ? 2 : 3, cmbKategori.SelectedValue._ToIntegerR()), CommandType.Text);
            EkranTasarimi(dt);
        }

        private void EkranTasarimi(DataTable _dt)
        {
            this.dataGrid1.DataSource = _dt;
            this.dataGrid1.TableStyles.Clear();

            DataGridTableStyle dataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            // The style only applies when its MappingName equals the bound table's name.
            dataGridTableStyle.MappingName = _dt.TableName;

            int icount = 0;

            foreach (DataColumn _dc in _dt.Columns)
            {
                DataGridTextBoxColumn _dgtc = new DataGridTextBoxColumn();

                // Columns 1 and 2 (code, description) get fixed widths and headers. Every other
                // column, here the ID, gets width -1.
                if (icount == 1)
                {
                    _dgtc.Width = 100;
                    _dgtc.HeaderText = "KODU";
                }
                else if (icount == 2)
                {
                    _dgtc.Width = 140;
                    _dgtc.HeaderText = "AÇIKLAMASI";
                }
                else
                    _dgtc.Width = -1;
                _dgtc.MappingName = _dc.ColumnName;
                dataGridTableStyle.GridColumnStyles.Add(_dgtc);
                icount++;
            }

            dataGrid1.TableStyles.Add(dataGridTableStyle);
        }

        private void frmLotluUrunListesi_Load(object sender, EventArgs e)
        {
            this.cmbKategori.DataSource = MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format("SELECT ID, ACIKLAMA FROM RBS_{0}_KATEGORI ORDER BY 2", clsTools.User.firmaBilgileri.FirmaKodu), CommandType.Text);
            this.cmbKategori.DisplayMember = "ACIKLAMA";
            this.cmbKategori.ValueMember = "ID";
            // Selecting the first category here ensures ARA has a SelectedValue to filter on.
            this.cmbKategori.SelectedIndex = 0;
            this.dataGrid1.DataSource = new DataTable();
        }
    }
}
