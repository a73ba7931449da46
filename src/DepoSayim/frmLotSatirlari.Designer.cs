namespace PAPER_TERMINAL.DepoSayim
{
    partial class frmLotSatirlari
    {
        private System.Windows.Forms.DataGrid dataGrid1;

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
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.lblSatirSil = new System.Windows.Forms.LinkLabel();
            this.btnOnayla = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnKapat = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnOnayla.SuspendLayout();
            this.btnKapat.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 34);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 186);
            this.dataGrid1.TabIndex = 0;
            // 
            // lblSatirSil
            // 
            this.lblSatirSil.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSatirSil.Location = new System.Drawing.Point(0, 0);
            this.lblSatirSil.Name = "lblSatirSil";
            this.lblSatirSil.Size = new System.Drawing.Size(240, 34);
            this.lblSatirSil.TabIndex = 25;
            this.lblSatirSil.Text = "\r\nSEÇİLEN LOTU SİL";
            this.lblSatirSil.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSatirSil.Click += new System.EventHandler(this.lblSatirSil_Click);
            // 
            // btnOnayla
            // 
            this.btnOnayla.BackColor = System.Drawing.Color.Chartreuse;
            this.btnOnayla.Controls.Add(this.label7);
            this.btnOnayla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOnayla.Location = new System.Drawing.Point(0, 220);
            this.btnOnayla.Name = "btnOnayla";
            this.btnOnayla.Size = new System.Drawing.Size(240, 37);
            this.btnOnayla.Click += new System.EventHandler(this.btnOnayla_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(52, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 20);
            this.label7.Text = "ONAYLA";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.Color.Red;
            this.btnKapat.Controls.Add(this.label8);
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnKapat.Location = new System.Drawing.Point(0, 257);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(240, 37);
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(52, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 20);
            this.label8.Text = "KAPAT";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmLotSatirlari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.btnOnayla);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.lblSatirSil);
            this.Name = "frmLotSatirlari";
            this.Text = "SATIR LOTLARI";
            this.Load += new System.EventHandler(this.frmLotSatirlari_Load);
            this.btnOnayla.ResumeLayout(false);
            this.btnKapat.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel lblSatirSil;
        private System.Windows.Forms.Panel btnOnayla;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel btnKapat;
        private System.Windows.Forms.Label label8;
    }
}
