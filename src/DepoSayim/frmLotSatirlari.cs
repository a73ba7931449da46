/*
 * Shows a caller-supplied list of clsSeriLot entries in a grid and lets the user delete entries
 * before confirming. The caller assigns SeriLotSatirlari before the form loads; each display
 * converts the list into a new DataTable and rebuilds the grid style. ONAYLA closes the form and
 * leaves the edited list in the property, while KAPAT sets the property to null first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using PAPER_TERMINAL.AdresBilgisi;

namespace PAPER_TERMINAL.DepoSayim
{
    public partial class frmLotSatirlari : Form
    {
        List<clsSeriLot> ih;
        public List<clsSeriLot> SeriLotSatirlari
        { 
            get { return ih; } 
            set {ih = value;} 
        }

        public frmLotSatirlari()
        {
            InitializeComponent();
        }

        private void frmLotSatirlari_Load(object sender, EventArgs e)
        {
            // SeriLotSatirlari has to be set before Load runs, because the list is converted into
            // the grid's table here.
            EkranTasarimi(clsTools.ToDataTable<clsSeriLot>(SeriLotSatirlari));
        }


        void EkranTasarimi(DataTable _dt)
        {

            dataGrid1.DataSource = _dt;
            dataGrid1.TableStyles.Clear();

            DataGridTableStyle ts5 = new DataGridTableStyle();
            ts5.MappingName = _dt.TableName;

            int sira = 0;
            foreach (DataColumn col in _dt.Columns)
            {
                DataGridTextBoxColumn _dataGrid = new DataGridTextBoxColumn();

                // Only positions 2, 4, 7, 13, 14 and 15 of the clsSeriLot table get a header and
                // width; all other columns get width -1.
                if (sira == 2){ _dataGrid.Width = 150; _dataGrid.HeaderText = "LOT NO"; }
                else if (sira == 4)/*ANA_MIK*/{ _dataGrid.Width = 50; _dataGrid.HeaderText = "MİKTAR"; }
                else if (sira == 7)/*BIRIMI*/{ _dataGrid.HeaderText = "BİRİM"; _dataGrid.Width = 45; }

                else if (sira == 13)/*GROSS WEIGHT*/{ _dataGrid.HeaderText = "WEIGHT"; _dataGrid.Width = 60; }
                else if (sira == 14)/*LENGHT*/{ _dataGrid.HeaderText = "LENGHT"; _dataGrid.Width = 60; }
                else if (sira == 15)/*INC*/{ _dataGrid.HeaderText = "INC"; _dataGrid.Width = 30; }
                else
                    _dataGrid.Width = -1;

                _dataGrid.MappingName = col.ColumnName;
                ts5.GridColumnStyles.Add(_dataGrid);
                sira++;
            }
            dataGrid1.TableStyles.Add(ts5);
        }

        private void lblSatirSil_Click(object sender, EventArgs e)
        {
            if (SeriLotSatirlari.Count > 0)
            {
                // The current row number is used as the list index, which holds because the table
                // is always rebuilt from the list in the same order.
                SeriLotSatirlari.RemoveAt(dataGrid1.CurrentCell.RowNumber);
                EkranTasarimi(clsTools.ToDataTable<clsSeriLot>(SeriLotSatirlari));
            }
        }

        private void btnOnayla_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            // Clearing the property lets whoever reads SeriLotSatirlari after closing tell this
            // exit from ONAYLA, which keeps the list.
            SeriLotSatirlari = null;
            Close();
        }
    }
}
