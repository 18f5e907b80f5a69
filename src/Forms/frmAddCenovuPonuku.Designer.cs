namespace Drarivel
{
    partial class frmAddCenovuPonuku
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

        private void InitializeComponent()
        {
            this.lblVyrobok = new System.Windows.Forms.Label();
            this.tbVyrobok = new System.Windows.Forms.TextBox();
            this.lblZakaznik = new System.Windows.Forms.Label();
            this.tbZakaznik = new System.Windows.Forms.TextBox();
            this.lblRozmery = new System.Windows.Forms.Label();
            this.tbRozmery = new System.Windows.Forms.TextBox();
            this.lblSegmenty = new System.Windows.Forms.Label();
            this.tbSegmenty = new System.Windows.Forms.TextBox();
            this.lblPrijatia = new System.Windows.Forms.Label();
            this.dtpPrijatia = new System.Windows.Forms.DateTimePicker();
            this.lblMaterial1 = new System.Windows.Forms.Label();
            this.cbMaterial1 = new System.Windows.Forms.ComboBox();
            this.lblMaterial2 = new System.Windows.Forms.Label();
            this.cbMaterial2 = new System.Windows.Forms.ComboBox();
            this.lblMaterial3 = new System.Windows.Forms.Label();
            this.cbMaterial3 = new System.Windows.Forms.ComboBox();
            this.lblMaterial4 = new System.Windows.Forms.Label();
            this.cbMaterial4 = new System.Windows.Forms.ComboBox();
            this.lblPocet = new System.Windows.Forms.Label();
            this.nudPocet = new System.Windows.Forms.NumericUpDown();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.tbPoznamka = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVyrobok
            // 
            this.lblVyrobok.AutoSize = true;
            this.lblVyrobok.Location = new System.Drawing.Point(12, 15);
            this.lblVyrobok.Name = "lblVyrobok";
            this.lblVyrobok.Text = "Názov výrobku:";
            // 
            // tbVyrobok
            // 
            this.tbVyrobok.Location = new System.Drawing.Point(110, 12);
            this.tbVyrobok.Name = "tbVyrobok";
            this.tbVyrobok.ReadOnly = true;
            this.tbVyrobok.TabStop = false;
            this.tbVyrobok.Size = new System.Drawing.Size(200, 20);
            // 
            // lblZakaznik
            // 
            this.lblZakaznik.AutoSize = true;
            this.lblZakaznik.Location = new System.Drawing.Point(12, 42);
            this.lblZakaznik.Name = "lblZakaznik";
            this.lblZakaznik.Text = "Zákazník:";
            // 
            // tbZakaznik
            // 
            this.tbZakaznik.Location = new System.Drawing.Point(110, 39);
            this.tbZakaznik.Name = "tbZakaznik";
            this.tbZakaznik.ReadOnly = true;
            this.tbZakaznik.TabStop = false;
            this.tbZakaznik.Size = new System.Drawing.Size(200, 20);
            // 
            // lblRozmery
            // 
            this.lblRozmery.AutoSize = true;
            this.lblRozmery.Location = new System.Drawing.Point(12, 69);
            this.lblRozmery.Name = "lblRozmery";
            this.lblRozmery.Text = "Spojené rozmery:";
            // 
            // tbRozmery
            // 
            this.tbRozmery.Location = new System.Drawing.Point(110, 66);
            this.tbRozmery.Name = "tbRozmery";
            this.tbRozmery.ReadOnly = true;
            this.tbRozmery.TabStop = false;
            this.tbRozmery.Size = new System.Drawing.Size(200, 20);
            // 
            // lblSegmenty
            // 
            this.lblSegmenty.AutoSize = true;
            this.lblSegmenty.Location = new System.Drawing.Point(12, 96);
            this.lblSegmenty.Name = "lblSegmenty";
            this.lblSegmenty.Text = "Počet segmentov:";
            // 
            // tbSegmenty
            // 
            this.tbSegmenty.Location = new System.Drawing.Point(110, 93);
            this.tbSegmenty.Name = "tbSegmenty";
            this.tbSegmenty.ReadOnly = true;
            this.tbSegmenty.TabStop = false;
            this.tbSegmenty.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPrijatia
            // 
            this.lblPrijatia.AutoSize = true;
            this.lblPrijatia.Location = new System.Drawing.Point(12, 123);
            this.lblPrijatia.Name = "lblPrijatia";
            this.lblPrijatia.Text = "Dátum prijatia:";
            // 
            // dtpPrijatia
            // 
            this.dtpPrijatia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPrijatia.Location = new System.Drawing.Point(110, 120);
            this.dtpPrijatia.Name = "dtpPrijatia";
            this.dtpPrijatia.Size = new System.Drawing.Size(200, 20);
            // 
            // lblMaterial1
            // 
            this.lblMaterial1.AutoSize = true;
            this.lblMaterial1.Location = new System.Drawing.Point(330, 15);
            this.lblMaterial1.Name = "lblMaterial1";
            this.lblMaterial1.Text = "Materiál č.1:";
            // 
            // cbMaterial1
            // 
            this.cbMaterial1.Location = new System.Drawing.Point(480, 12);
            this.cbMaterial1.Name = "cbMaterial1";
            this.cbMaterial1.Size = new System.Drawing.Size(160, 21);
            // 
            // lblMaterial2
            // 
            this.lblMaterial2.AutoSize = true;
            this.lblMaterial2.Location = new System.Drawing.Point(330, 42);
            this.lblMaterial2.Name = "lblMaterial2";
            this.lblMaterial2.Text = "Materiál č.2:";
            // 
            // cbMaterial2
            // 
            this.cbMaterial2.Location = new System.Drawing.Point(480, 39);
            this.cbMaterial2.Name = "cbMaterial2";
            this.cbMaterial2.Size = new System.Drawing.Size(160, 21);
            // 
            // lblMaterial3
            // 
            this.lblMaterial3.AutoSize = true;
            this.lblMaterial3.Location = new System.Drawing.Point(330, 69);
            this.lblMaterial3.Name = "lblMaterial3";
            this.lblMaterial3.Text = "Materiál č.3:";
            // 
            // cbMaterial3
            // 
            this.cbMaterial3.Location = new System.Drawing.Point(480, 66);
            this.cbMaterial3.Name = "cbMaterial3";
            this.cbMaterial3.Size = new System.Drawing.Size(160, 21);
            // 
            // lblMaterial4
            // 
            this.lblMaterial4.AutoSize = true;
            this.lblMaterial4.Location = new System.Drawing.Point(330, 96);
            this.lblMaterial4.Name = "lblMaterial4";
            this.lblMaterial4.Text = "Materiál č.4:";
            // 
            // cbMaterial4
            // 
            this.cbMaterial4.Location = new System.Drawing.Point(480, 93);
            this.cbMaterial4.Name = "cbMaterial4";
            this.cbMaterial4.Size = new System.Drawing.Size(160, 21);
            // 
            // lblPocet
            // 
            this.lblPocet.AutoSize = true;
            this.lblPocet.Location = new System.Drawing.Point(330, 123);
            this.lblPocet.Name = "lblPocet";
            this.lblPocet.Text = "Počet naceňovaných kusov:";
            // 
            // nudPocet
            // 
            this.nudPocet.Location = new System.Drawing.Point(480, 120);
            this.nudPocet.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPocet.Name = "nudPocet";
            this.nudPocet.Size = new System.Drawing.Size(160, 20);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(12, 150);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Text = "Poznámka:";
            // 
            // tbPoznamka
            // 
            this.tbPoznamka.Location = new System.Drawing.Point(110, 147);
            this.tbPoznamka.Multiline = true;
            this.tbPoznamka.Name = "tbPoznamka";
            this.tbPoznamka.Size = new System.Drawing.Size(432, 43);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(548, 147);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(597, 147);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            // 
            // frmAddCenovuPonuku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(652, 200);
            this.Controls.Add(this.lblVyrobok);
            this.Controls.Add(this.tbVyrobok);
            this.Controls.Add(this.lblZakaznik);
            this.Controls.Add(this.tbZakaznik);
            this.Controls.Add(this.lblRozmery);
            this.Controls.Add(this.tbRozmery);
            this.Controls.Add(this.lblSegmenty);
            this.Controls.Add(this.tbSegmenty);
            this.Controls.Add(this.lblPrijatia);
            this.Controls.Add(this.dtpPrijatia);
            this.Controls.Add(this.lblMaterial1);
            this.Controls.Add(this.cbMaterial1);
            this.Controls.Add(this.lblMaterial2);
            this.Controls.Add(this.cbMaterial2);
            this.Controls.Add(this.lblMaterial3);
            this.Controls.Add(this.cbMaterial3);
            this.Controls.Add(this.lblMaterial4);
            this.Controls.Add(this.cbMaterial4);
            this.Controls.Add(this.lblPocet);
            this.Controls.Add(this.nudPocet);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.tbPoznamka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAddCenovuPonuku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pridať cenovú ponuku";
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVyrobok;
        private System.Windows.Forms.TextBox tbVyrobok;
        private System.Windows.Forms.Label lblZakaznik;
        private System.Windows.Forms.TextBox tbZakaznik;
        private System.Windows.Forms.Label lblRozmery;
        private System.Windows.Forms.TextBox tbRozmery;
        private System.Windows.Forms.Label lblSegmenty;
        private System.Windows.Forms.TextBox tbSegmenty;
        private System.Windows.Forms.Label lblPrijatia;
        protected System.Windows.Forms.DateTimePicker dtpPrijatia;
        private System.Windows.Forms.Label lblMaterial1;
        protected System.Windows.Forms.ComboBox cbMaterial1;
        private System.Windows.Forms.Label lblMaterial2;
        protected System.Windows.Forms.ComboBox cbMaterial2;
        private System.Windows.Forms.Label lblMaterial3;
        protected System.Windows.Forms.ComboBox cbMaterial3;
        private System.Windows.Forms.Label lblMaterial4;
        protected System.Windows.Forms.ComboBox cbMaterial4;
        private System.Windows.Forms.Label lblPocet;
        protected System.Windows.Forms.NumericUpDown nudPocet;
        private System.Windows.Forms.Label lblPoznamka;
        protected System.Windows.Forms.TextBox tbPoznamka;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
