/*
 * A dialog for picking a customer record. The caller sets FirmaTransferi before showing it, then
 * reads CariID, CariKodu and CariBilgisi after it closes. ARA builds a LIKE filter on the code or
 * description column and queries the firm's customer table. The SEÇ menu copies the current grid
 * row into the properties, and KAPAT clears them instead.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PAPER_TERMINAL.Siparisler
{
    public partial class frmCariler : Form
    {
        public frmCariler()
        {
            InitializeComponent();
        }

        int pj;
        public int CariID
        {
            get { return pj; }
            set { pj = value; }
        }

        string pk;
        public string CariKodu
        {
            get { return pk; }
            set { pk = value; }
        }

        string pl;
        public string CariBilgisi
        {
            get { return pl; }
            set { pl = value; }
        }

        bool pm;
        public bool FirmaTransferi
        {
            get { return pm; }
            set { pm = value; }
        }


        #region Button Events

        private void btnAra_Click(object sender, EventArgs e)
        {
            // Quotes are doubled so the text stays inside the SQL literal. An empty filter gives
            // '%%', which matches every row.
            string _veri = (this.txtVeri.Text ?? string.Empty).Replace("'", "''");
            string _str = rdKodu.Checked ? string.Format("KODU LIKE ('%{0}%')", _veri) : string.Format("ACIKLAMASI LIKE ('%{0}%')", _veri);
            // When true, only rows whose OZELKODU1 is 'FRM' are listed; otherwise those rows are
            // excluded.
            _str += FirmaTransferi ? " AND OZELKODU1 = 'FRM'" : " AND OZELKODU1 <> 'FRM'";
            // The table name is built from the logged-in user's firm code.
            EkranTasarimi(MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format("SELECT ID, KODU, ACIKLAMASI FROM RBS_{0}_CARILER WHERE {1}", clsTools.User.firmaBilgileri.FirmaKodu, _str), CommandType.Text));
        }

        void EkranTasarimi(DataTable _dt)
        {
            this.dataGrid1.DataSource = _dt;

            this.dataGrid1.TableStyles.Clear();
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            // The style only applies when MappingName equals the bound table's name.
            TableStyle.MappingName = _dt.TableName;

            int _i = 0;
            foreach (DataColumn _dc in _dt.Columns)
            {
                DataGridTextBoxColumn TextColumn = new DataGridTextBoxColumn();
                // Column positions follow the SELECT order: 0 is ID, 1 is KODU, 2 is ACIKLAMASI.
                switch (_i)
                {
                    case 1:
                        TextColumn.Width = 70;
                        TextColumn.HeaderText = "KODU";
                        break;
                    case 2:
                        TextColumn.Width = 200;
                        TextColumn.HeaderText = "AÇIKLAMASI";
                        break;
                    default:
                        TextColumn.Width = -1;
                        break;
                }

                TextColumn.MappingName = _dc.ColumnName;
                TableStyle.GridColumnStyles.Add(TextColumn);
                _i++;
            }

            this.dataGrid1.TableStyles.Add(TableStyle);
        }


        private void menuItem1_Click(object sender, EventArgs e)
        {
            // This guard stops CurrentCell from being read before any search, or when the result
            // is empty.
            if (this.dataGrid1.DataSource != null &&
               this.dataGrid1.BindingContext[this.dataGrid1.DataSource].Count > 0)
            {
                // Cells are read by position, so they depend on the SELECT column order.
                this.CariID = this.dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR();
                this.CariKodu = this.dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 1]._ToString();
                this.CariBilgisi = this.dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 2]._ToString();
                this.Close();
            }
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // A CariID of 0 tells the caller that nothing was chosen.
            this.CariID = 0;
            this.CariBilgisi = string.Empty;
            this.Close();
        }

        #endregion


        private void frmCariler_Load(object sender, EventArgs e)
        {
            // Passing nulls works because the handler ignores sender and e.
            if (FirmaTransferi) btnAra_Click(null, null);
        }
    }
}
