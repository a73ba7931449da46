namespace PAPER_TERMINAL.DepoSayim
{
    partial class frmLotBilgisi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLotBilgisi));
            this.label1 = new System.Windows.Forms.Label();
            this.txtLotNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLenght = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtInc = new System.Windows.Forms.TextBox();
            this.btnKapat = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnOnayla = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBirim = new System.Windows.Forms.Label();
            this.chkTabaka = new System.Windows.Forms.CheckBox();
            this.chkSonBobin = new System.Windows.Forms.CheckBox();
            this.btnKapat.SuspendLayout();
            this.btnOnayla.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 29);
            this.label1.Text = "LOT NO";
            // 
            // txtLotNo
            // 
            this.txtLotNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtLotNo.Location = new System.Drawing.Point(99, 3);
            this.txtLotNo.Name = "txtLotNo";
            this.txtLotNo.Size = new System.Drawing.Size(138, 29);
            this.txtLotNo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 29);
            this.label2.Text = "MİKTAR";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtMiktar.Location = new System.Drawing.Point(99, 46);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(138, 29);
            this.txtMiktar.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 29);
            this.label3.Text = "BİRİM";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(3, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 29);
            this.label4.Text = "WEIGHT";
            // 
            // txtWeight
            // 
            this.txtWeight.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtWeight.Location = new System.Drawing.Point(99, 117);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(138, 29);
            this.txtWeight.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(3, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 29);
            this.label5.Text = "INC";
            // 
            // txtLenght
            // 
            this.txtLenght.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtLenght.Location = new System.Drawing.Point(99, 152);
            this.txtLenght.Name = "txtLenght";
            this.txtLenght.Size = new System.Drawing.Size(138, 29);
            this.txtLenght.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(0, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 29);
            this.label6.Text = "LENGHT";
            // 
            // txtInc
            // 
            this.txtInc.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtInc.Location = new System.Drawing.Point(52, 187);
            this.txtInc.Name = "txtInc";
            this.txtInc.Size = new System.Drawing.Size(52, 29);
            this.txtInc.TabIndex = 5;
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
            // lblBirim
            // 
            this.lblBirim.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblBirim.Location = new System.Drawing.Point(99, 81);
            this.lblBirim.Name = "lblBirim";
            this.lblBirim.Size = new System.Drawing.Size(138, 29);
            this.lblBirim.Text = "-----------------";
            // 
            // chkTabaka
            // 
            this.chkTabaka.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.chkTabaka.Location = new System.Drawing.Point(3, 25);
            this.chkTabaka.Name = "chkTabaka";
            this.chkTabaka.Size = new System.Drawing.Size(90, 20);
            this.chkTabaka.TabIndex = 13;
            this.chkTabaka.Text = "TABAKA";
            this.chkTabaka.CheckStateChanged += new System.EventHandler(this.chkTabaka_CheckStateChanged);
            // 
            // chkSonBobin
            // 
            this.chkSonBobin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.chkSonBobin.Location = new System.Drawing.Point(135, 187);
            this.chkSonBobin.Name = "chkSonBobin";
            this.chkSonBobin.Size = new System.Drawing.Size(102, 29);
            this.chkSonBobin.TabIndex = 13;
            this.chkSonBobin.Text = "SON BOBİN";
            this.chkSonBobin.CheckStateChanged += new System.EventHandler(this.chkSonBobin_CheckStateChanged);
            // 
            // frmLotBilgisi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.chkSonBobin);
            this.Controls.Add(this.chkTabaka);
            this.Controls.Add(this.btnOnayla);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.txtInc);
            this.Controls.Add(this.txtLenght);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMiktar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblBirim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLotNo);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmLotBilgisi";
            this.Text = "LOT BİLGİSİ";
            this.Load += new System.EventHandler(this.frmLotBilgisi_Load);
            this.btnKapat.ResumeLayout(false);
            this.btnOnayla.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLotNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMiktar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLenght;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtInc;
        private System.Windows.Forms.Panel btnKapat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel btnOnayla;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBirim;
        private System.Windows.Forms.CheckBox chkTabaka;
        private System.Windows.Forms.CheckBox chkSonBobin;
    }
}
