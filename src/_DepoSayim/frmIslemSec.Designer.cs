namespace PAPER_TERMINAL._DepoSayim
{
    partial class frmIslemSec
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
            this.btnNormal = new System.Windows.Forms.Button();
            this.btnPratik = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnNormal
            // 
            this.btnNormal.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnNormal.Location = new System.Drawing.Point(3, 30);
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.Size = new System.Drawing.Size(234, 90);
            this.btnNormal.TabIndex = 0;
            this.btnNormal.Text = "NORMAL";
            this.btnNormal.Click += new System.EventHandler(this.btnNormal_Click);
            // 
            // btnPratik
            // 
            this.btnPratik.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.btnPratik.Location = new System.Drawing.Point(3, 140);
            this.btnPratik.Name = "btnPratik";
            this.btnPratik.Size = new System.Drawing.Size(234, 90);
            this.btnPratik.TabIndex = 1;
            this.btnPratik.Text = "PRATİK";
            this.btnPratik.Click += new System.EventHandler(this.btnPratik_Click);
            // 
            // frmIslemSec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnPratik);
            this.Controls.Add(this.btnNormal);
            this.Name = "frmIslemSec";
            this.Text = "SAYIM ŞEKLİ";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNormal;
        private System.Windows.Forms.Button btnPratik;
    }
}
