namespace PAPER_TERMINAL
{
    partial class frmAnaMenu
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
            this.btnDepoSayim = new System.Windows.Forms.Button();
            this.btnKonteyner = new System.Windows.Forms.Button();
            this.btnLotluAmbarKabul = new System.Windows.Forms.Button();
            this.btnCikis = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDepoSayim
            // 
            this.btnDepoSayim.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnDepoSayim.Location = new System.Drawing.Point(3, 3);
            this.btnDepoSayim.Name = "btnDepoSayim";
            this.btnDepoSayim.Size = new System.Drawing.Size(234, 60);
            this.btnDepoSayim.TabIndex = 0;
            this.btnDepoSayim.Text = "DEPO SAYIM";
            this.btnDepoSayim.Click += new System.EventHandler(this.btnDepoSayim_Click);
            // 
            // btnKonteyner
            // 
            this.btnKonteyner.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnKonteyner.Location = new System.Drawing.Point(3, 69);
            this.btnKonteyner.Name = "btnKonteyner";
            this.btnKonteyner.Size = new System.Drawing.Size(234, 60);
            this.btnKonteyner.TabIndex = 1;
            this.btnKonteyner.Text = "KONTEYNER TESLİM ALMA";
            this.btnKonteyner.Click += new System.EventHandler(this.btnKonteyner_Click);
            // 
            // btnLotluAmbarKabul
            // 
            this.btnLotluAmbarKabul.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnLotluAmbarKabul.Location = new System.Drawing.Point(3, 135);
            this.btnLotluAmbarKabul.Name = "btnLotluAmbarKabul";
            this.btnLotluAmbarKabul.Size = new System.Drawing.Size(234, 60);
            this.btnLotluAmbarKabul.TabIndex = 2;
            this.btnLotluAmbarKabul.Text = "LOTLU AMBAR KABUL";
            this.btnLotluAmbarKabul.Click += new System.EventHandler(this.btnLotluAmbarKabul_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.Color.Red;
            this.btnCikis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btnCikis.Location = new System.Drawing.Point(3, 201);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(234, 60);
            this.btnCikis.TabIndex = 3;
            this.btnCikis.Text = "ÇIKIŞ";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // frmAnaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnCikis);
            this.Controls.Add(this.btnLotluAmbarKabul);
            this.Controls.Add(this.btnKonteyner);
            this.Controls.Add(this.btnDepoSayim);
            this.Name = "frmAnaMenu";
            this.Text = "ANA MENÜ";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDepoSayim;
        private System.Windows.Forms.Button btnKonteyner;
        private System.Windows.Forms.Button btnLotluAmbarKabul;
        private System.Windows.Forms.Button btnCikis;
    }
}
