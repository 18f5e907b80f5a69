namespace Drarivel
{
    partial class frmNacenovanie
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.nudMaterial = new System.Windows.Forms.NumericUpDown();
            this.lblCas = new System.Windows.Forms.Label();
            this.nudCas = new System.Windows.Forms.NumericUpDown();
            this.lblSadzba = new System.Windows.Forms.Label();
            this.nudSadzba = new System.Windows.Forms.NumericUpDown();
            this.lblMarza = new System.Windows.Forms.Label();
            this.nudMarza = new System.Windows.Forms.NumericUpDown();
            this.lblCena = new System.Windows.Forms.Label();
            this.nudCena = new System.Windows.Forms.NumericUpDown();
            this.lblSpolu = new System.Windows.Forms.Label();
            this.lblNaklady = new System.Windows.Forms.Label();
            this.btnTlacit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSadzba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCena)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.LightBlue;
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(406, 76);
            // 
            // lblMaterial
            // 
            this.lblMaterial.Location = new System.Drawing.Point(12, 102);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(180, 20);
            this.lblMaterial.Text = "Materiál (€/ks)";
            // 
            // nudMaterial
            // 
            this.nudMaterial.DecimalPlaces = 2;
            this.nudMaterial.Location = new System.Drawing.Point(200, 100);
            this.nudMaterial.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudMaterial.Name = "nudMaterial";
            this.nudMaterial.Size = new System.Drawing.Size(100, 20);
            this.nudMaterial.ValueChanged += new System.EventHandler(this.Vstup_ValueChanged);
            // 
            // lblCas
            // 
            this.lblCas.Location = new System.Drawing.Point(12, 128);
            this.lblCas.Name = "lblCas";
            this.lblCas.Size = new System.Drawing.Size(180, 20);
            this.lblCas.Text = "Čas výroby (min/ks)";
            // 
            // nudCas
            // 
            this.nudCas.DecimalPlaces = 2;
            this.nudCas.Location = new System.Drawing.Point(200, 126);
            this.nudCas.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudCas.Name = "nudCas";
            this.nudCas.Size = new System.Drawing.Size(100, 20);
            this.nudCas.ValueChanged += new System.EventHandler(this.Vstup_ValueChanged);
            // 
            // lblSadzba
            // 
            this.lblSadzba.Location = new System.Drawing.Point(12, 154);
            this.lblSadzba.Name = "lblSadzba";
            this.lblSadzba.Size = new System.Drawing.Size(180, 20);
            this.lblSadzba.Text = "Hodinová sadzba (€/h)";
            // 
            // nudSadzba
            // 
            this.nudSadzba.DecimalPlaces = 2;
            this.nudSadzba.Location = new System.Drawing.Point(200, 152);
            this.nudSadzba.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudSadzba.Name = "nudSadzba";
            this.nudSadzba.Size = new System.Drawing.Size(100, 20);
            this.nudSadzba.ValueChanged += new System.EventHandler(this.Vstup_ValueChanged);
            // 
            // lblMarza
            // 
            this.lblMarza.Location = new System.Drawing.Point(12, 180);
            this.lblMarza.Name = "lblMarza";
            this.lblMarza.Size = new System.Drawing.Size(180, 20);
            this.lblMarza.Text = "Marža (%)";
            // 
            // nudMarza
            // 
            this.nudMarza.DecimalPlaces = 2;
            this.nudMarza.Location = new System.Drawing.Point(200, 178);
            this.nudMarza.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudMarza.Name = "nudMarza";
            this.nudMarza.Size = new System.Drawing.Size(100, 20);
            this.nudMarza.ValueChanged += new System.EventHandler(this.Vstup_ValueChanged);
            // 
            // lblCena
            // 
            this.lblCena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCena.Location = new System.Drawing.Point(12, 216);
            this.lblCena.Name = "lblCena";
            this.lblCena.Size = new System.Drawing.Size(180, 20);
            this.lblCena.Text = "Cena (€/ks)";
            // 
            // nudCena
            // 
            this.nudCena.DecimalPlaces = 2;
            this.nudCena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.nudCena.Location = new System.Drawing.Point(200, 214);
            this.nudCena.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.nudCena.Name = "nudCena";
            this.nudCena.Size = new System.Drawing.Size(100, 20);
            this.nudCena.ValueChanged += new System.EventHandler(this.nudCena_ValueChanged);
            // 
            // lblSpolu
            // 
            this.lblSpolu.Location = new System.Drawing.Point(12, 244);
            this.lblSpolu.Name = "lblSpolu";
            this.lblSpolu.Size = new System.Drawing.Size(288, 20);
            // 
            // lblNaklady
            // 
            this.lblNaklady.Location = new System.Drawing.Point(12, 268);
            this.lblNaklady.Name = "lblNaklady";
            this.lblNaklady.Size = new System.Drawing.Size(288, 20);
            // 
            // btnTlacit
            // 
            this.btnTlacit.Location = new System.Drawing.Point(277, 292);
            this.btnTlacit.Name = "btnTlacit";
            this.btnTlacit.Size = new System.Drawing.Size(43, 43);
            this.btnTlacit.Text = "Tlačiť";
            this.btnTlacit.UseVisualStyleBackColor = true;
            this.btnTlacit.Click += new System.EventHandler(this.btnTlacit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(326, 292);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(375, 292);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmNacenovanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 347);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.nudMaterial);
            this.Controls.Add(this.lblCas);
            this.Controls.Add(this.nudCas);
            this.Controls.Add(this.lblSadzba);
            this.Controls.Add(this.nudSadzba);
            this.Controls.Add(this.lblMarza);
            this.Controls.Add(this.nudMarza);
            this.Controls.Add(this.lblCena);
            this.Controls.Add(this.nudCena);
            this.Controls.Add(this.lblSpolu);
            this.Controls.Add(this.lblNaklady);
            this.Controls.Add(this.btnTlacit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNacenovanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Naceňovanie";
            this.Load += new System.EventHandler(this.frmNacenovanie_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSadzba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMarza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCena)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.NumericUpDown nudMaterial;
        private System.Windows.Forms.Label lblCas;
        private System.Windows.Forms.NumericUpDown nudCas;
        private System.Windows.Forms.Label lblSadzba;
        private System.Windows.Forms.NumericUpDown nudSadzba;
        private System.Windows.Forms.Label lblMarza;
        private System.Windows.Forms.NumericUpDown nudMarza;
        private System.Windows.Forms.Label lblCena;
        private System.Windows.Forms.NumericUpDown nudCena;
        private System.Windows.Forms.Label lblSpolu;
        private System.Windows.Forms.Label lblNaklady;
        private System.Windows.Forms.Button btnTlacit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
