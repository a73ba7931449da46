namespace PAPER_TERMINAL.LotluAmbarKabul
{
    partial class frmAmbarDetayKabul
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnKabul = new System.Windows.Forms.MenuItem();
            this.mnLotlar = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFis = new System.Windows.Forms.Label();
            this.lblAmbar = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnKabul);
            this.mainMenu1.MenuItems.Add(this.mnLotlar);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnKabul
            // 
            this.mnKabul.Text = "KABUL";
            this.mnKabul.Click += new System.EventHandler(this.mnKabul_Click);
            // 
            // mnLotlar
            // 
            this.mnLotlar.Text = "LOTLAR";
            this.mnLotlar.Click += new System.EventHandler(this.mnLotlar_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtBarkod);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblFis);
            this.panel1.Controls.Add(this.lblAmbar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 70);
            // 
            // lblFis
            // 
            this.lblFis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblFis.Location = new System.Drawing.Point(3, 3);
            this.lblFis.Name = "lblFis";
            this.lblFis.Size = new System.Drawing.Size(234, 18);
            this.lblFis.Text = "";
            // 
            // lblAmbar
            // 
            this.lblAmbar.Location = new System.Drawing.Point(3, 21);
            this.lblAmbar.Name = "lblAmbar";
            this.lblAmbar.Size = new System.Drawing.Size(234, 18);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "BARKOD";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(75, 42);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(162, 21);
            this.txtBarkod.TabIndex = 0;
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 70);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 198);
            this.dataGrid1.TabIndex = 2;
            // 
            // frmAmbarDetayKabul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "frmAmbarDetayKabul";
            this.Text = "LOTLU AMBAR KABUL";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnKabul;
        private System.Windows.Forms.MenuItem mnLotlar;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFis;
        private System.Windows.Forms.Label lblAmbar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.DataGrid dataGrid1;
    }
}
