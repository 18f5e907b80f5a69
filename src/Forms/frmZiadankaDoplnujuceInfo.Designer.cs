namespace Drarivel
{
    partial class frmZiadankaDoplnujuceInfo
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
            this.lblFormular = new System.Windows.Forms.Label();
            this.cbFormular = new System.Windows.Forms.ComboBox();
            this.lblPocet = new System.Windows.Forms.Label();
            this.lblAdresat = new System.Windows.Forms.Label();
            this.tbAdresat = new System.Windows.Forms.TextBox();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.tbPoznamka = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFormular
            // 
            this.lblFormular.Location = new System.Drawing.Point(12, 12);
            this.lblFormular.Name = "lblFormular";
            this.lblFormular.Size = new System.Drawing.Size(70, 20);
            this.lblFormular.Text = "Formulár";
            // 
            // cbFormular
            // 
            this.cbFormular.Location = new System.Drawing.Point(85, 9);
            this.cbFormular.Name = "cbFormular";
            this.cbFormular.Size = new System.Drawing.Size(200, 21);
            // 
            // lblPocet
            // 
            this.lblPocet.Location = new System.Drawing.Point(85, 36);
            this.lblPocet.Name = "lblPocet";
            this.lblPocet.Size = new System.Drawing.Size(200, 20);
            // 
            // lblAdresat
            // 
            this.lblAdresat.Location = new System.Drawing.Point(12, 62);
            this.lblAdresat.Name = "lblAdresat";
            this.lblAdresat.Size = new System.Drawing.Size(70, 20);
            this.lblAdresat.Text = "Adresát";
            // 
            // tbAdresat
            // 
            this.tbAdresat.Location = new System.Drawing.Point(85, 59);
            this.tbAdresat.Multiline = true;
            this.tbAdresat.Name = "tbAdresat";
            this.tbAdresat.Size = new System.Drawing.Size(300, 70);
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.Location = new System.Drawing.Point(12, 138);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(70, 20);
            this.lblPoznamka.Text = "Poznámka";
            // 
            // tbPoznamka
            // 
            this.tbPoznamka.Location = new System.Drawing.Point(85, 135);
            this.tbPoznamka.Multiline = true;
            this.tbPoznamka.Name = "tbPoznamka";
            this.tbPoznamka.Size = new System.Drawing.Size(300, 70);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(293, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(342, 211);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmZiadankaDoplnujuceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 266);
            this.Controls.Add(this.lblFormular);
            this.Controls.Add(this.cbFormular);
            this.Controls.Add(this.lblPocet);
            this.Controls.Add(this.lblAdresat);
            this.Controls.Add(this.tbAdresat);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.tbPoznamka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmZiadankaDoplnujuceInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Doplňujúce informácie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFormular;
        private System.Windows.Forms.ComboBox cbFormular;
        private System.Windows.Forms.Label lblPocet;
        private System.Windows.Forms.Label lblAdresat;
        private System.Windows.Forms.TextBox tbAdresat;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.TextBox tbPoznamka;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
