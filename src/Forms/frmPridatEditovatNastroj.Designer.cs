namespace Drarivel
{
    partial class frmPridatEditovatNastroj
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
            this.lblDatumZaradenia = new System.Windows.Forms.Label();
            this.dtpDatumZaradenia = new System.Windows.Forms.DateTimePicker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lblPoradoveCislo = new System.Windows.Forms.Label();
            this.tbPoradoveCislo = new System.Windows.Forms.TextBox();
            this.lblKategoria = new System.Windows.Forms.Label();
            this.cbKategoria = new System.Windows.Forms.ComboBox();
            this.lblVyrobneCislo = new System.Windows.Forms.Label();
            this.tbVyrobneCislo = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.tbPoznamka = new System.Windows.Forms.TextBox();
            this.lblDovodVyradenia = new System.Windows.Forms.Label();
            this.tbDovodVyradenia = new System.Windows.Forms.TextBox();
            this.lblPocetPouziti = new System.Windows.Forms.Label();
            this.nudPocetPouziti = new System.Windows.Forms.NumericUpDown();
            this.lblPocetBruseni = new System.Windows.Forms.Label();
            this.nudPocetBruseni = new System.Windows.Forms.NumericUpDown();
            this.lblDatumVyradenia = new System.Windows.Forms.Label();
            this.dtpDatumVyradenia = new System.Windows.Forms.DateTimePicker();
            this.dgvSpec = new System.Windows.Forms.DataGridView();
            this.tbNazovSpec = new System.Windows.Forms.TextBox();
            this.tbDataSpec = new System.Windows.Forms.TextBox();
            this.chkBrusitelny = new System.Windows.Forms.CheckBox();
            this.btnPridatSpec = new System.Windows.Forms.Button();
            this.btnOdobratSpec = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetPouziti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetBruseni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpec)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDatumZaradenia
            // 
            this.lblDatumZaradenia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDatumZaradenia.Location = new System.Drawing.Point(1, 1);
            this.lblDatumZaradenia.Name = "lblDatumZaradenia";
            this.lblDatumZaradenia.Size = new System.Drawing.Size(120, 20);
            this.lblDatumZaradenia.Text = "Dátum zaradenia";
            this.lblDatumZaradenia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDatumZaradenia
            // 
            this.dtpDatumZaradenia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumZaradenia.Location = new System.Drawing.Point(122, 1);
            this.dtpDatumZaradenia.Name = "dtpDatumZaradenia";
            this.dtpDatumZaradenia.Size = new System.Drawing.Size(200, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(1, 22);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 20);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "Na sklade",
            "Vo výrobe",
            "Na brúsení",
            "Vyradený"});
            this.cbStatus.Location = new System.Drawing.Point(122, 22);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(200, 21);
            // 
            // lblPoradoveCislo
            // 
            this.lblPoradoveCislo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoradoveCislo.Location = new System.Drawing.Point(1, 43);
            this.lblPoradoveCislo.Name = "lblPoradoveCislo";
            this.lblPoradoveCislo.Size = new System.Drawing.Size(120, 20);
            this.lblPoradoveCislo.Text = "Poradové číslo";
            this.lblPoradoveCislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPoradoveCislo
            // 
            this.tbPoradoveCislo.Location = new System.Drawing.Point(122, 43);
            this.tbPoradoveCislo.Name = "tbPoradoveCislo";
            this.tbPoradoveCislo.Size = new System.Drawing.Size(200, 20);
            // 
            // lblKategoria
            // 
            this.lblKategoria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKategoria.Location = new System.Drawing.Point(1, 64);
            this.lblKategoria.Name = "lblKategoria";
            this.lblKategoria.Size = new System.Drawing.Size(120, 20);
            this.lblKategoria.Text = "Kategória";
            this.lblKategoria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKategoria
            // 
            this.cbKategoria.FormattingEnabled = true;
            this.cbKategoria.Location = new System.Drawing.Point(122, 64);
            this.cbKategoria.Name = "cbKategoria";
            this.cbKategoria.Size = new System.Drawing.Size(200, 21);
            // 
            // lblVyrobneCislo
            // 
            this.lblVyrobneCislo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVyrobneCislo.Location = new System.Drawing.Point(1, 85);
            this.lblVyrobneCislo.Name = "lblVyrobneCislo";
            this.lblVyrobneCislo.Size = new System.Drawing.Size(120, 20);
            this.lblVyrobneCislo.Text = "Výrobné číslo";
            this.lblVyrobneCislo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbVyrobneCislo
            // 
            this.tbVyrobneCislo.Location = new System.Drawing.Point(122, 85);
            this.tbVyrobneCislo.Name = "tbVyrobneCislo";
            this.tbVyrobneCislo.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoznamka.Location = new System.Drawing.Point(1, 106);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(120, 20);
            this.lblPoznamka.Text = "Poznámka";
            this.lblPoznamka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPoznamka
            // 
            this.tbPoznamka.Location = new System.Drawing.Point(122, 106);
            this.tbPoznamka.Name = "tbPoznamka";
            this.tbPoznamka.Size = new System.Drawing.Size(200, 20);
            // 
            // lblDovodVyradenia
            // 
            this.lblDovodVyradenia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDovodVyradenia.Location = new System.Drawing.Point(1, 127);
            this.lblDovodVyradenia.Name = "lblDovodVyradenia";
            this.lblDovodVyradenia.Size = new System.Drawing.Size(120, 20);
            this.lblDovodVyradenia.Text = "Dôvod vyradenia";
            this.lblDovodVyradenia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDovodVyradenia
            // 
            this.tbDovodVyradenia.Location = new System.Drawing.Point(122, 127);
            this.tbDovodVyradenia.Name = "tbDovodVyradenia";
            this.tbDovodVyradenia.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPocetPouziti
            // 
            this.lblPocetPouziti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPocetPouziti.Location = new System.Drawing.Point(1, 148);
            this.lblPocetPouziti.Name = "lblPocetPouziti";
            this.lblPocetPouziti.Size = new System.Drawing.Size(120, 20);
            this.lblPocetPouziti.Text = "Počet použití";
            this.lblPocetPouziti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPocetPouziti
            // 
            this.nudPocetPouziti.Location = new System.Drawing.Point(122, 148);
            this.nudPocetPouziti.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPocetPouziti.Name = "nudPocetPouziti";
            this.nudPocetPouziti.Size = new System.Drawing.Size(200, 20);
            // 
            // lblPocetBruseni
            // 
            this.lblPocetBruseni.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPocetBruseni.Location = new System.Drawing.Point(1, 169);
            this.lblPocetBruseni.Name = "lblPocetBruseni";
            this.lblPocetBruseni.Size = new System.Drawing.Size(120, 20);
            this.lblPocetBruseni.Text = "Počet brúsení";
            this.lblPocetBruseni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPocetBruseni
            // 
            this.nudPocetBruseni.Location = new System.Drawing.Point(122, 169);
            this.nudPocetBruseni.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPocetBruseni.Name = "nudPocetBruseni";
            this.nudPocetBruseni.Size = new System.Drawing.Size(200, 20);
            // 
            // lblDatumVyradenia
            // 
            this.lblDatumVyradenia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDatumVyradenia.Location = new System.Drawing.Point(1, 190);
            this.lblDatumVyradenia.Name = "lblDatumVyradenia";
            this.lblDatumVyradenia.Size = new System.Drawing.Size(120, 20);
            this.lblDatumVyradenia.Text = "Dátum vyradenia";
            this.lblDatumVyradenia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDatumVyradenia
            // 
            this.dtpDatumVyradenia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatumVyradenia.Location = new System.Drawing.Point(122, 190);
            this.dtpDatumVyradenia.Name = "dtpDatumVyradenia";
            this.dtpDatumVyradenia.ShowCheckBox = true;
            this.dtpDatumVyradenia.Checked = false;
            this.dtpDatumVyradenia.Size = new System.Drawing.Size(200, 20);
            // 
            // dgvSpec
            // 
            this.dgvSpec.AllowUserToAddRows = false;
            this.dgvSpec.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSpec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpec.Location = new System.Drawing.Point(326, 1);
            this.dgvSpec.MultiSelect = false;
            this.dgvSpec.Name = "dgvSpec";
            this.dgvSpec.RowHeadersVisible = false;
            this.dgvSpec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpec.Size = new System.Drawing.Size(330, 187);
            // 
            // tbNazovSpec
            // 
            this.tbNazovSpec.Location = new System.Drawing.Point(326, 190);
            this.tbNazovSpec.Name = "tbNazovSpec";
            this.tbNazovSpec.Size = new System.Drawing.Size(109, 20);
            // 
            // tbDataSpec
            // 
            this.tbDataSpec.Location = new System.Drawing.Point(436, 190);
            this.tbDataSpec.Name = "tbDataSpec";
            this.tbDataSpec.Size = new System.Drawing.Size(109, 20);
            // 
            // chkBrusitelny
            // 
            this.chkBrusitelny.Location = new System.Drawing.Point(594, 190);
            this.chkBrusitelny.Name = "chkBrusitelny";
            this.chkBrusitelny.Size = new System.Drawing.Size(15, 20);
            // 
            // btnPridatSpec
            // 
            this.btnPridatSpec.Location = new System.Drawing.Point(611, 189);
            this.btnPridatSpec.Name = "btnPridatSpec";
            this.btnPridatSpec.Size = new System.Drawing.Size(22, 22);
            this.btnPridatSpec.Text = "+";
            this.btnPridatSpec.Click += new System.EventHandler(this.btnPridatSpec_Click);
            // 
            // btnOdobratSpec
            // 
            this.btnOdobratSpec.Location = new System.Drawing.Point(634, 189);
            this.btnOdobratSpec.Name = "btnOdobratSpec";
            this.btnOdobratSpec.Size = new System.Drawing.Size(22, 22);
            this.btnOdobratSpec.Text = "-";
            this.btnOdobratSpec.Click += new System.EventHandler(this.btnOdobratSpec_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(660, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(660, 44);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmPridatEditovatNastroj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 213);
            this.Controls.Add(this.lblDatumZaradenia);
            this.Controls.Add(this.dtpDatumZaradenia);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lblPoradoveCislo);
            this.Controls.Add(this.tbPoradoveCislo);
            this.Controls.Add(this.lblKategoria);
            this.Controls.Add(this.cbKategoria);
            this.Controls.Add(this.lblVyrobneCislo);
            this.Controls.Add(this.tbVyrobneCislo);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.tbPoznamka);
            this.Controls.Add(this.lblDovodVyradenia);
            this.Controls.Add(this.tbDovodVyradenia);
            this.Controls.Add(this.lblPocetPouziti);
            this.Controls.Add(this.nudPocetPouziti);
            this.Controls.Add(this.lblPocetBruseni);
            this.Controls.Add(this.nudPocetBruseni);
            this.Controls.Add(this.lblDatumVyradenia);
            this.Controls.Add(this.dtpDatumVyradenia);
            this.Controls.Add(this.dgvSpec);
            this.Controls.Add(this.tbNazovSpec);
            this.Controls.Add(this.tbDataSpec);
            this.Controls.Add(this.chkBrusitelny);
            this.Controls.Add(this.btnPridatSpec);
            this.Controls.Add(this.btnOdobratSpec);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPridatEditovatNastroj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nástroj";
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetPouziti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocetBruseni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpec)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDatumZaradenia;
        private System.Windows.Forms.DateTimePicker dtpDatumZaradenia;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label lblPoradoveCislo;
        private System.Windows.Forms.TextBox tbPoradoveCislo;
        private System.Windows.Forms.Label lblKategoria;
        private System.Windows.Forms.ComboBox cbKategoria;
        private System.Windows.Forms.Label lblVyrobneCislo;
        private System.Windows.Forms.TextBox tbVyrobneCislo;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.TextBox tbPoznamka;
        private System.Windows.Forms.Label lblDovodVyradenia;
        private System.Windows.Forms.TextBox tbDovodVyradenia;
        private System.Windows.Forms.Label lblPocetPouziti;
        private System.Windows.Forms.NumericUpDown nudPocetPouziti;
        private System.Windows.Forms.Label lblPocetBruseni;
        private System.Windows.Forms.NumericUpDown nudPocetBruseni;
        private System.Windows.Forms.Label lblDatumVyradenia;
        private System.Windows.Forms.DateTimePicker dtpDatumVyradenia;
        private System.Windows.Forms.DataGridView dgvSpec;
        private System.Windows.Forms.TextBox tbNazovSpec;
        private System.Windows.Forms.TextBox tbDataSpec;
        private System.Windows.Forms.CheckBox chkBrusitelny;
        private System.Windows.Forms.Button btnPridatSpec;
        private System.Windows.Forms.Button btnOdobratSpec;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
