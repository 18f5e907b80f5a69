namespace Drarivel
{
    partial class frmNewDopyt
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
            this.lblTyp = new System.Windows.Forms.Label();
            this.cbTyp = new System.Windows.Forms.ComboBox();
            this.lblZakaznik = new System.Windows.Forms.Label();
            this.cbZakaznik = new System.Windows.Forms.ComboBox();
            this.lblVyrobok = new System.Windows.Forms.Label();
            this.cbVyrobok = new System.Windows.Forms.ComboBox();
            this.lblCisloOBJ = new System.Windows.Forms.Label();
            this.tbCisloOBJ = new System.Windows.Forms.TextBox();
            this.lblZakCislo = new System.Windows.Forms.Label();
            this.tbZakCislo = new System.Windows.Forms.TextBox();
            this.lblKontrakt = new System.Windows.Forms.Label();
            this.cbKontrakt = new System.Windows.Forms.ComboBox();
            this.cbNacenovanie = new System.Windows.Forms.ComboBox();
            this.btnNacenovanie = new System.Windows.Forms.Button();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.lblUprava = new System.Windows.Forms.Label();
            this.cbUprava = new System.Windows.Forms.ComboBox();
            this.lblPrijatia = new System.Windows.Forms.Label();
            this.dtpPrijatia = new System.Windows.Forms.DateTimePicker();
            this.lblPotvrdeny = new System.Windows.Forms.Label();
            this.dtpPotvrdeny = new System.Windows.Forms.DateTimePicker();
            this.lblPocetKusov = new System.Windows.Forms.Label();
            this.nudPocetKusov = new System.Windows.Forms.NumericUpDown();
            this.lblDoVyroby = new System.Windows.Forms.Label();
            this.nudDoVyroby = new System.Windows.Forms.NumericUpDown();
            this.lblZoSkladu = new System.Windows.Forms.Label();
            this.nudZoSkladu = new System.Windows.Forms.NumericUpDown();
            this.lblCena = new System.Windows.Forms.Label();
            this.nudCena = new System.Windows.Forms.NumericUpDown();
            this.lblPociatStav = new System.Windows.Forms.Label();
            this.nudPociatStav = new System.Windows.Forms.NumericUpDown();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.tbPoznamka = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetKusov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoVyroby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoSkladu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPociatStav)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(12, 15);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Text = "Typ dopytu:";
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.Items.AddRange(new object[] {
            "Objednávka",
            "Objednávka do kontraktu",
            "Kontrakt",
            "Call Off",
            "Cenová ponuka"});
            this.cbTyp.Location = new System.Drawing.Point(150, 12);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(220, 21);
            this.cbTyp.SelectedIndexChanged += new System.EventHandler(this.cbTyp_SelectedIndexChanged);
            // 
            // lblZakaznik
            // 
            this.lblZakaznik.AutoSize = true;
            this.lblZakaznik.Location = new System.Drawing.Point(12, 42);
            this.lblZakaznik.Name = "lblZakaznik";
            this.lblZakaznik.Text = "Zákazník:";
            // 
            // cbZakaznik
            // 
            this.cbZakaznik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZakaznik.Location = new System.Drawing.Point(150, 39);
            this.cbZakaznik.Name = "cbZakaznik";
            this.cbZakaznik.Size = new System.Drawing.Size(220, 21);
            this.cbZakaznik.SelectedIndexChanged += new System.EventHandler(this.cbZakaznik_SelectedIndexChanged);
            // 
            // lblVyrobok
            // 
            this.lblVyrobok.AutoSize = true;
            this.lblVyrobok.Location = new System.Drawing.Point(12, 69);
            this.lblVyrobok.Name = "lblVyrobok";
            this.lblVyrobok.Text = "Výrobok:";
            // 
            // cbVyrobok
            // 
            this.cbVyrobok.DisplayMember = "Vyrobok";
            this.cbVyrobok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyrobok.Location = new System.Drawing.Point(150, 66);
            this.cbVyrobok.Name = "cbVyrobok";
            this.cbVyrobok.Size = new System.Drawing.Size(220, 21);
            this.cbVyrobok.ValueMember = "IDVyrobok";
            this.cbVyrobok.SelectedIndexChanged += new System.EventHandler(this.cbVyrobok_SelectedIndexChanged);
            // 
            // lblCisloOBJ
            // 
            this.lblCisloOBJ.AutoSize = true;
            this.lblCisloOBJ.Location = new System.Drawing.Point(12, 96);
            this.lblCisloOBJ.Name = "lblCisloOBJ";
            this.lblCisloOBJ.Text = "Číslo dopytu:";
            // 
            // tbCisloOBJ
            // 
            this.tbCisloOBJ.Location = new System.Drawing.Point(150, 93);
            this.tbCisloOBJ.Name = "tbCisloOBJ";
            this.tbCisloOBJ.Size = new System.Drawing.Size(220, 20);
            // 
            // lblZakCislo
            // 
            this.lblZakCislo.AutoSize = true;
            this.lblZakCislo.Location = new System.Drawing.Point(12, 123);
            this.lblZakCislo.Name = "lblZakCislo";
            this.lblZakCislo.Text = "Zákazkové číslo:";
            // 
            // tbZakCislo
            // 
            this.tbZakCislo.Location = new System.Drawing.Point(150, 120);
            this.tbZakCislo.Name = "tbZakCislo";
            this.tbZakCislo.Size = new System.Drawing.Size(220, 20);
            // 
            // lblKontrakt
            // 
            this.lblKontrakt.AutoSize = true;
            this.lblKontrakt.Location = new System.Drawing.Point(12, 150);
            this.lblKontrakt.Name = "lblKontrakt";
            this.lblKontrakt.Text = "Kontrakt:";
            // 
            // cbKontrakt
            // 
            this.cbKontrakt.DisplayMember = "CisloOBJ";
            this.cbKontrakt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKontrakt.Location = new System.Drawing.Point(150, 147);
            this.cbKontrakt.Name = "cbKontrakt";
            this.cbKontrakt.Size = new System.Drawing.Size(220, 21);
            this.cbKontrakt.ValueMember = "CisloOBJ";
            // 
            // cbNacenovanie
            // 
            this.cbNacenovanie.DisplayMember = "Popis";
            this.cbNacenovanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNacenovanie.Location = new System.Drawing.Point(150, 147);
            this.cbNacenovanie.Name = "cbNacenovanie";
            this.cbNacenovanie.Size = new System.Drawing.Size(190, 21);
            this.cbNacenovanie.ValueMember = "IDNacenovanie";
            // 
            // btnNacenovanie
            // 
            this.btnNacenovanie.Location = new System.Drawing.Point(345, 146);
            this.btnNacenovanie.Name = "btnNacenovanie";
            this.btnNacenovanie.Size = new System.Drawing.Size(25, 23);
            this.btnNacenovanie.Text = "+";
            this.btnNacenovanie.UseVisualStyleBackColor = true;
            this.btnNacenovanie.Click += new System.EventHandler(this.btnNacenovanie_Click);
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(12, 177);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Text = "Materiál:";
            // 
            // cbMaterial
            // 
            this.cbMaterial.Location = new System.Drawing.Point(150, 174);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(220, 21);
            // 
            // lblUprava
            // 
            this.lblUprava.AutoSize = true;
            this.lblUprava.Location = new System.Drawing.Point(12, 204);
            this.lblUprava.Name = "lblUprava";
            this.lblUprava.Text = "Úprava materiálu:";
            // 
            // cbUprava
            // 
            this.cbUprava.Location = new System.Drawing.Point(150, 201);
            this.cbUprava.Name = "cbUprava";
            this.cbUprava.Size = new System.Drawing.Size(220, 21);
            // 
            // lblPrijatia
            // 
            this.lblPrijatia.AutoSize = true;
            this.lblPrijatia.Location = new System.Drawing.Point(392, 15);
            this.lblPrijatia.Name = "lblPrijatia";
            this.lblPrijatia.Text = "Dátum prijatia:";
            // 
            // dtpPrijatia
            // 
            this.dtpPrijatia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPrijatia.Location = new System.Drawing.Point(550, 12);
            this.dtpPrijatia.Name = "dtpPrijatia";
            this.dtpPrijatia.Size = new System.Drawing.Size(130, 20);
            // 
            // lblPotvrdeny
            // 
            this.lblPotvrdeny.AutoSize = true;
            this.lblPotvrdeny.Location = new System.Drawing.Point(392, 42);
            this.lblPotvrdeny.Name = "lblPotvrdeny";
            this.lblPotvrdeny.Text = "Potvrdený dátum:";
            // 
            // dtpPotvrdeny
            // 
            this.dtpPotvrdeny.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPotvrdeny.Location = new System.Drawing.Point(550, 39);
            this.dtpPotvrdeny.Name = "dtpPotvrdeny";
            this.dtpPotvrdeny.Size = new System.Drawing.Size(130, 20);
            // 
            // lblPocetKusov
            // 
            this.lblPocetKusov.AutoSize = true;
            this.lblPocetKusov.Location = new System.Drawing.Point(392, 69);
            this.lblPocetKusov.Name = "lblPocetKusov";
            this.lblPocetKusov.Text = "Počet kusov:";
            // 
            // nudPocetKusov
            // 
            this.nudPocetKusov.Location = new System.Drawing.Point(550, 66);
            this.nudPocetKusov.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPocetKusov.Name = "nudPocetKusov";
            this.nudPocetKusov.Size = new System.Drawing.Size(130, 20);
            this.nudPocetKusov.ValueChanged += new System.EventHandler(this.cbTyp_SelectedIndexChanged);
            // 
            // lblDoVyroby
            // 
            this.lblDoVyroby.AutoSize = true;
            this.lblDoVyroby.Location = new System.Drawing.Point(392, 96);
            this.lblDoVyroby.Name = "lblDoVyroby";
            this.lblDoVyroby.Text = "Počet kusov do výroby:";
            // 
            // nudDoVyroby
            // 
            this.nudDoVyroby.Location = new System.Drawing.Point(550, 93);
            this.nudDoVyroby.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudDoVyroby.Name = "nudDoVyroby";
            this.nudDoVyroby.Size = new System.Drawing.Size(130, 20);
            // 
            // lblZoSkladu
            // 
            this.lblZoSkladu.AutoSize = true;
            this.lblZoSkladu.Location = new System.Drawing.Point(392, 123);
            this.lblZoSkladu.Name = "lblZoSkladu";
            this.lblZoSkladu.Text = "Počet kusov zo skladu:";
            // 
            // nudZoSkladu
            // 
            this.nudZoSkladu.Location = new System.Drawing.Point(550, 120);
            this.nudZoSkladu.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudZoSkladu.Name = "nudZoSkladu";
            this.nudZoSkladu.Size = new System.Drawing.Size(130, 20);
            // 
            // lblCena
            // 
            this.lblCena.AutoSize = true;
            this.lblCena.Location = new System.Drawing.Point(392, 150);
            this.lblCena.Name = "lblCena";
            this.lblCena.Text = "Cena za kus:";
            // 
            // nudCena
            // 
            this.nudCena.DecimalPlaces = 2;
            this.nudCena.Location = new System.Drawing.Point(550, 147);
            this.nudCena.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudCena.Name = "nudCena";
            this.nudCena.Size = new System.Drawing.Size(130, 20);
            // 
            // lblPociatStav
            // 
            this.lblPociatStav.AutoSize = true;
            this.lblPociatStav.Location = new System.Drawing.Point(392, 177);
            this.lblPociatStav.Name = "lblPociatStav";
            this.lblPociatStav.Text = "Počiatočný stav kontraktu:";
            // 
            // nudPociatStav
            // 
            this.nudPociatStav.Location = new System.Drawing.Point(550, 174);
            this.nudPociatStav.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPociatStav.Name = "nudPociatStav";
            this.nudPociatStav.Size = new System.Drawing.Size(130, 20);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.AutoSize = true;
            this.lblPoznamka.Location = new System.Drawing.Point(12, 231);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Text = "Poznámka:";
            // 
            // tbPoznamka
            // 
            this.tbPoznamka.Location = new System.Drawing.Point(150, 228);
            this.tbPoznamka.Multiline = true;
            this.tbPoznamka.Name = "tbPoznamka";
            this.tbPoznamka.Size = new System.Drawing.Size(430, 48);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(588, 231);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(637, 231);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            // 
            // frmNewDopyt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(692, 286);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.cbTyp);
            this.Controls.Add(this.lblZakaznik);
            this.Controls.Add(this.cbZakaznik);
            this.Controls.Add(this.lblVyrobok);
            this.Controls.Add(this.cbVyrobok);
            this.Controls.Add(this.lblCisloOBJ);
            this.Controls.Add(this.tbCisloOBJ);
            this.Controls.Add(this.lblZakCislo);
            this.Controls.Add(this.tbZakCislo);
            this.Controls.Add(this.lblKontrakt);
            this.Controls.Add(this.cbKontrakt);
            this.Controls.Add(this.cbNacenovanie);
            this.Controls.Add(this.btnNacenovanie);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.lblUprava);
            this.Controls.Add(this.cbUprava);
            this.Controls.Add(this.lblPrijatia);
            this.Controls.Add(this.dtpPrijatia);
            this.Controls.Add(this.lblPotvrdeny);
            this.Controls.Add(this.dtpPotvrdeny);
            this.Controls.Add(this.lblPocetKusov);
            this.Controls.Add(this.nudPocetKusov);
            this.Controls.Add(this.lblDoVyroby);
            this.Controls.Add(this.nudDoVyroby);
            this.Controls.Add(this.lblZoSkladu);
            this.Controls.Add(this.nudZoSkladu);
            this.Controls.Add(this.lblCena);
            this.Controls.Add(this.nudCena);
            this.Controls.Add(this.lblPociatStav);
            this.Controls.Add(this.nudPociatStav);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.tbPoznamka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNewDopyt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nový dopyt";
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetKusov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoVyroby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoSkladu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPociatStav)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTyp;
        protected System.Windows.Forms.ComboBox cbTyp;
        private System.Windows.Forms.Label lblZakaznik;
        protected System.Windows.Forms.ComboBox cbZakaznik;
        private System.Windows.Forms.Label lblVyrobok;
        protected System.Windows.Forms.ComboBox cbVyrobok;
        private System.Windows.Forms.Label lblCisloOBJ;
        protected System.Windows.Forms.TextBox tbCisloOBJ;
        private System.Windows.Forms.Label lblZakCislo;
        protected System.Windows.Forms.TextBox tbZakCislo;
        private System.Windows.Forms.Label lblKontrakt;
        protected System.Windows.Forms.ComboBox cbKontrakt;
        protected System.Windows.Forms.ComboBox cbNacenovanie;
        private System.Windows.Forms.Button btnNacenovanie;
        private System.Windows.Forms.Label lblMaterial;
        protected System.Windows.Forms.ComboBox cbMaterial;
        private System.Windows.Forms.Label lblUprava;
        protected System.Windows.Forms.ComboBox cbUprava;
        private System.Windows.Forms.Label lblPrijatia;
        protected System.Windows.Forms.DateTimePicker dtpPrijatia;
        private System.Windows.Forms.Label lblPotvrdeny;
        protected System.Windows.Forms.DateTimePicker dtpPotvrdeny;
        private System.Windows.Forms.Label lblPocetKusov;
        protected System.Windows.Forms.NumericUpDown nudPocetKusov;
        private System.Windows.Forms.Label lblDoVyroby;
        protected System.Windows.Forms.NumericUpDown nudDoVyroby;
        private System.Windows.Forms.Label lblZoSkladu;
        protected System.Windows.Forms.NumericUpDown nudZoSkladu;
        private System.Windows.Forms.Label lblCena;
        protected System.Windows.Forms.NumericUpDown nudCena;
        private System.Windows.Forms.Label lblPociatStav;
        protected System.Windows.Forms.NumericUpDown nudPociatStav;
        private System.Windows.Forms.Label lblPoznamka;
        protected System.Windows.Forms.TextBox tbPoznamka;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
