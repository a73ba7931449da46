namespace PAPER_TERMINAL.KonteynerTeslimAlma
{
    partial class frmKonteynerListesi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.btnBasla = new System.Windows.Forms.Button();
            this.miYenile = new System.Windows.Forms.MenuItem();
            this.miKapat = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miYenile);
            this.mainMenu1.MenuItems.Add(this.miKapat);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 235);
            this.dataGrid1.TabIndex = 0;
            // 
            // btnBasla
            // 
            this.btnBasla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBasla.Location = new System.Drawing.Point(0, 235);
            this.btnBasla.Name = "btnBasla";
            this.btnBasla.Size = new System.Drawing.Size(240, 33);
            this.btnBasla.TabIndex = 1;
            this.btnBasla.Text = "BAŞLA";
            this.btnBasla.Click += new System.EventHandler(this.btnBasla_Click);
            // 
            // miYenile
            // 
            this.miYenile.Text = "YENİLE";
            this.miYenile.Click += new System.EventHandler(this.miYenile_Click);
            // 
            // miKapat
            // 
            this.miKapat.Text = "KAPAT";
            this.miKapat.Click += new System.EventHandler(this.miKapat_Click);
            // 
            // frmKonteynerListesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.btnBasla);
            this.Menu = this.mainMenu1;
            this.Name = "frmKonteynerListesi";
            this.Text = "ALINACAK SİPARİŞLER";
            this.Load += new System.EventHandler(this.frmKonteynerListesi_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miYenile;
        private System.Windows.Forms.MenuItem miKapat;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Button btnBasla;
    }
}
