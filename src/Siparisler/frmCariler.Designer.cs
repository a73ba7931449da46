namespace PAPER_TERMINAL.Siparisler
{
    partial class frmCariler
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.TextBox txtVeri;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdKodu;
        private System.Windows.Forms.RadioButton rdAciklamasi;
        private System.Windows.Forms.DataGrid dataGrid1;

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
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.btnAra = new System.Windows.Forms.Button();
            this.txtVeri = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdKodu = new System.Windows.Forms.RadioButton();
            this.rdAciklamasi = new System.Windows.Forms.RadioButton();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "SEÇ";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "KAPAT";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // btnAra
            // 
            this.btnAra.Location = new System.Drawing.Point(202, 24);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(35, 21);
            this.btnAra.TabIndex = 0;
            this.btnAra.Text = "ARA";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // txtVeri
            // 
            this.txtVeri.Location = new System.Drawing.Point(90, 24);
            this.txtVeri.Name = "txtVeri";
            this.txtVeri.Size = new System.Drawing.Size(112, 21);
            this.txtVeri.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 16);
            this.label1.Text = "CARİ FİLTRESİ";
            // 
            // rdKodu
            // 
            this.rdKodu.Checked = true;
            this.rdKodu.Location = new System.Drawing.Point(37, 1);
            this.rdKodu.Name = "rdKodu";
            this.rdKodu.Size = new System.Drawing.Size(63, 20);
            this.rdKodu.TabIndex = 3;
            this.rdKodu.Text = "KODU";
            // 
            // rdAciklamasi
            // 
            this.rdAciklamasi.Location = new System.Drawing.Point(115, 3);
            this.rdAciklamasi.Name = "rdAciklamasi";
            this.rdAciklamasi.Size = new System.Drawing.Size(96, 20);
            this.rdAciklamasi.TabIndex = 3;
            this.rdAciklamasi.Text = "AÇIKLAMASI";
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Location = new System.Drawing.Point(0, 51);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 214);
            this.dataGrid1.TabIndex = 4;
            // 
            // frmCariler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.rdAciklamasi);
            this.Controls.Add(this.rdKodu);
            this.Controls.Add(this.txtVeri);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAra);
            this.Menu = this.mainMenu1;
            this.Name = "frmCariler";
            this.Text = "CARİLER";
            this.Load += new System.EventHandler(this.frmCariler_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
