namespace PAPER_TERMINAL
{
    partial class frmMessagaBox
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
            this.lblMesaj = new System.Windows.Forms.Label();
            this.btnTamam = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEvet = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnHayir = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTamam.SuspendLayout();
            this.btnEvet.SuspendLayout();
            this.btnHayir.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMesaj
            // 
            this.lblMesaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMesaj.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblMesaj.Location = new System.Drawing.Point(0, 0);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Size = new System.Drawing.Size(240, 157);
            this.lblMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTamam
            // 
            this.btnTamam.BackColor = System.Drawing.Color.Chartreuse;
            this.btnTamam.Controls.Add(this.label1);
            this.btnTamam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnTamam.Location = new System.Drawing.Point(0, 157);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(240, 37);
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(52, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 20);
            this.label1.Text = "TAMAM";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnEvet
            // 
            this.btnEvet.BackColor = System.Drawing.Color.Chartreuse;
            this.btnEvet.Controls.Add(this.label2);
            this.btnEvet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnEvet.Location = new System.Drawing.Point(0, 194);
            this.btnEvet.Name = "btnEvet";
            this.btnEvet.Size = new System.Drawing.Size(240, 37);
            this.btnEvet.Click += new System.EventHandler(this.btnEvet_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(52, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 20);
            this.label2.Text = "EVET";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Click += new System.EventHandler(this.btnEvet_Click);
            // 
            // btnHayir
            // 
            this.btnHayir.BackColor = System.Drawing.Color.Red;
            this.btnHayir.Controls.Add(this.label3);
            this.btnHayir.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnHayir.Location = new System.Drawing.Point(0, 231);
            this.btnHayir.Name = "btnHayir";
            this.btnHayir.Size = new System.Drawing.Size(240, 37);
            this.btnHayir.Click += new System.EventHandler(this.btnHayir_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(52, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 20);
            this.label3.Text = "HAYIR";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label3.Click += new System.EventHandler(this.btnHayir_Click);
            // 
            // frmMessagaBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.lblMesaj);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.btnEvet);
            this.Controls.Add(this.btnHayir);
            this.Name = "frmMessagaBox";
            this.btnTamam.ResumeLayout(false);
            this.btnEvet.ResumeLayout(false);
            this.btnHayir.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMesaj;
        private System.Windows.Forms.Panel btnTamam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel btnEvet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel btnHayir;
        private System.Windows.Forms.Label label3;
    }
}
