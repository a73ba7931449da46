/*
 * Form that lists incoming slips for the user's warehouse that the terminal has not yet taken, and
 * opens the selected one in frmAmbarDetayKabul. GridDoldur reloads the grid at construction, on
 * GETİR, and after the detail dialog closes, so handled slips leave the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Intermec.DataCollection;
using PAPER_TERMINAL;
using System.Data.SqlServerCe;

namespace PAPER_TERMINAL.LotluAmbarKabul
{
    #region Ana Sayfa
    public class frmLotluMalKabulAnaSayfa : Form
    {
        public frmLotluMalKabulAnaSayfa()
        {
            InitializeComponent();
            this.GridDoldur();
        }
        #region Kontroller
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private Button btnGetir;
        private MainMenu mainMenu2;
        private MenuItem btnBasla;
        private MenuItem btnKapat;
        private DataGrid dataGrid1;

        private void InitializeComponent()
        {
            this.btnGetir = new System.Windows.Forms.Button();
            this.mainMenu2 = new System.Windows.Forms.MainMenu();
            this.btnBasla = new System.Windows.Forms.MenuItem();
            this.btnKapat = new System.Windows.Forms.MenuItem();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.SuspendLayout();
            //
            // btnGetir
            //
            this.btnGetir.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGetir.Location = new System.Drawing.Point(0, 221);
            this.btnGetir.Name = "btnGetir";
            this.btnGetir.Size = new System.Drawing.Size(240, 47);
            this.btnGetir.TabIndex = 10;
            this.btnGetir.Text = "GETİR";
            this.btnGetir.Click += new System.EventHandler(this.btnGetir_Click);
            //
            // mainMenu2
            //
            this.mainMenu2.MenuItems.Add(this.btnBasla);
            this.mainMenu2.MenuItems.Add(this.btnKapat);
            //
            // btnBasla
            //
            this.btnBasla.Text = "BAŞLA";
            this.btnBasla.Click += new System.EventHandler(this.btnBasla_Click);
            //
            // btnKapat
            //
            this.btnKapat.Text = "KAPAT";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            //
            // dataGrid1
            //
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 221);
            this.dataGrid1.TabIndex = 7;
            //
            // frmLotluMalKabulAnaSayfa
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.btnGetir);
            this.Menu = this.mainMenu2;
            this.Name = "frmLotluMalKabulAnaSayfa";
            this.Text = "LOTLU AMBAR MAL KABUL";
            this.ResumeLayout(false);
        }
        #endregion

        #region Olaylar

        private void btnGetir_Click(object sender, EventArgs e)
        {
            this.GridDoldur();
        }
        #endregion
        #region Metodlar
        /// <summary>
        /// Queries FBASLIK rows with TUR 5152 whose AMBAR_ID2 is the user's depot and whose
        /// TERMINAL_ALINDI is null or 0, newest first. The sender column joins the code and the
        /// description, for example code A1 and description Main give "(A1) Main".
        /// </summary>
        private void GridDoldur()
        {
            string firmaKodu = clsTools.User.firmaBilgileri.FirmaKodu;
            int ambarID = clsTools.User.ambarBilgileri.DEPO_ID;
            string komut = string.Format("SELECT  FB.ID, '(' + AM1.KODU + ') ' + AM1.ACIKLAMASI AMBAR, " +
                                           "FIS_NO, TARIH FROM RBS_{0}_FBASLIK AS FB LEFT OUTER JOIN RBS_AMBARLAR AS AM1 " +
                                           "ON FB.AMBAR_ID1 = AM1.ID WHERE TUR = 5152 AND AMBAR_ID2 = {1} AND " +
                                           "ISNULL(TERMINAL_ALINDI, 0) = 0 ORDER BY TARIH DESC", /*0*/firmaKodu/*1*/,
                                                                                                ambarID);
            DataTable dt = MyConnect.Instance.ExecuteReader(clsTools.YouConnect, komut, CommandType.Text);
            dataGrid1.DataSource = dt;
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle gTable = new DataGridTableStyle();
            // The DataGrid applies a table style only when MappingName equals the bound table's
            // name.
            gTable.MappingName = dt.TableName;
            int sayac = 0;
            foreach (DataColumn columns in dt.Columns)
            {
                DataGridTextBoxColumn gColumn = new DataGridTextBoxColumn();
                // Column styles are chosen by position in the SELECT list, so reordering the
                // query's columns would put headers on the wrong data.
                if (sayac == 1)
                {
                    gColumn.Width = 120;
                    gColumn.HeaderText = "GÖNDEREN BİLGİSİ";
                }
                else if (sayac == 2)
                {
                    gColumn.Width = 80;
                    gColumn.HeaderText = "FİŞ NO";
                }
                else if (sayac == 3)
                {
                    gColumn.HeaderText = "TARİH";
                    gColumn.Width = 80;
                    gColumn.Format = "dd/MM/yyyy";
                }
                else
                    gColumn.Width = -1;
                gColumn.MappingName = columns.ColumnName;
                gTable.GridColumnStyles.Add(gColumn);
                sayac++;
            }
            dataGrid1.TableStyles.Add(gTable);
        }
        #endregion

        #region Olaylar

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void btnBasla_Click(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
            {
                // Skips the action when the grid has no rows, so CurrentCell below refers to an
                // existing row.
                if (this.dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    // Column 0 of the current row is FB.ID from GridDoldur's query.
                    int ID = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR();
                    frmAmbarDetayKabul f = new frmAmbarDetayKabul(ID);
                    f.ShowDialog();
                    f.Dispose();
                    // Reloads after the dialog so slips marked as taken drop out of the list.
                    this.GridDoldur();
                }
            }
        }
        #endregion
    }
    #endregion
}
