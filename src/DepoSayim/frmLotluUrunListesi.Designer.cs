namespace PAPER_TERMINAL.DepoSayim
{
    partial class frmLotluUrunListesi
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
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.btnOnayla = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnKapat = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkHatirla = new System.Windows.Forms.CheckBox();
            this.cmbKategori = new System.Windows.Forms.ComboBox();
            this.btnAra = new System.Windows.Forms.Button();
            this.rdAciklama = new System.Windows.Forms.RadioButton();
            this.rdKodu = new System.Windows.Forms.RadioButton();
            this.txtArama = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnOnayla.SuspendLayout();
            this.btnKapat.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 80);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 140);
            this.dataGrid1.TabIndex = 0;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.chkHatirla);
            this.panel1.Controls.Add(this.cmbKategori);
            this.panel1.Controls.Add(this.btnAra);
            this.panel1.Controls.Add(this.rdAciklama);
            this.panel1.Controls.Add(this.rdKodu);
            this.panel1.Controls.Add(this.txtArama);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 80);
            // 
            // chkHatirla
            // 
            this.chkHatirla.Location = new System.Drawing.Point(155, 54);
            this.chkHatirla.Name = "chkHatirla";
            this.chkHatirla.Size = new System.Drawing.Size(82, 20);
            this.chkHatirla.TabIndex = 8;
            this.chkHatirla.Text = "HATIRLA";
            // 
            // cmbKategori
            // 
            this.cmbKategori.DisplayMember = "ACIKLAMA";
            this.cmbKategori.Location = new System.Drawing.Point(70, 3);
            this.cmbKategori.Name = "cmbKategori";
            this.cmbKategori.Size = new System.Drawing.Size(167, 22);
            this.cmbKategori.TabIndex = 5;
            this.cmbKategori.ValueMember = "ID";
            // 
            // btnAra
            // 
            this.btnAra.Location = new System.Drawing.Point(181, 29);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(56, 21);
            this.btnAra.TabIndex = 3;
            this.btnAra.Text = "ARA";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // rdAciklama
            // 
            this.rdAciklama.Location = new System.Drawing.Point(70, 54);
            this.rdAciklama.Name = "rdAciklama";
            this.rdAciklama.Size = new System.Drawing.Size(111, 20);
            this.rdAciklama.TabIndex = 2;
            this.rdAciklama.TabStop = false;
            this.rdAciklama.Text = "AÇIKLAMA";
            // 
            // rdKodu
            // 
            this.rdKodu.Checked = true;
            this.rdKodu.Location = new System.Drawing.Point(3, 54);
            this.rdKodu.Name = "rdKodu";
            this.rdKodu.Size = new System.Drawing.Size(61, 20);
            this.rdKodu.TabIndex = 2;
            this.rdKodu.TabStop = false;
            this.rdKodu.Text = "KODU";
            // 
            // txtArama
            // 
            this.txtArama.Location = new System.Drawing.Point(70, 29);
            this.txtArama.Name = "txtArama";
            this.txtArama.Size = new System.Drawing.Size(118, 21);
            this.txtArama.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "KATEGORİ";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "ARAMA";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 80);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 140);
            // 
            // frmLotluUrunListesi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOnayla);
            this.Controls.Add(this.btnKapat);
            this.Name = "frmLotluUrunListesi";
            this.Text = "LOTLU ÜRÜN LİSTESİ";
            this.Load += new System.EventHandler(this.frmLotluUrunListesi_Load);
            this.btnOnayla.ResumeLayout(false);
            this.btnKapat.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel btnOnayla;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel btnKapat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.RadioButton rdAciklama;
        private System.Windows.Forms.RadioButton rdKodu;
        private System.Windows.Forms.TextBox txtArama;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbKategori;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.CheckBox chkHatirla;
    }
}
