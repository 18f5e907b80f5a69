namespace Drarivel
{
    partial class frmPridatNastrojeDoSkladu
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
            this.lblPocet = new System.Windows.Forms.Label();
            this.nudPocet = new System.Windows.Forms.NumericUpDown();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.tbPoznamka = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTyp
            // 
            this.lblTyp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTyp.Location = new System.Drawing.Point(1, 1);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(80, 20);
            this.lblTyp.Text = "Typ";
            this.lblTyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTyp
            // 
            this.cbTyp.FormattingEnabled = true;
            this.cbTyp.Location = new System.Drawing.Point(82, 1);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(250, 21);
            // 
            // lblPocet
            // 
            this.lblPocet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPocet.Location = new System.Drawing.Point(1, 23);
            this.lblPocet.Name = "lblPocet";
            this.lblPocet.Size = new System.Drawing.Size(80, 20);
            this.lblPocet.Text = "Počet kusov";
            this.lblPocet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPocet
            // 
            this.nudPocet.Location = new System.Drawing.Point(82, 23);
            this.nudPocet.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPocet.Name = "nudPocet";
            this.nudPocet.Size = new System.Drawing.Size(250, 20);
            this.nudPocet.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPoznamka.Location = new System.Drawing.Point(1, 44);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(80, 20);
            this.lblPoznamka.Text = "Poznámka";
            this.lblPoznamka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPoznamka
            // 
            this.tbPoznamka.Location = new System.Drawing.Point(82, 44);
            this.tbPoznamka.Name = "tbPoznamka";
            this.tbPoznamka.Size = new System.Drawing.Size(250, 20);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(334, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(377, 1);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmPridatNastrojeDoSkladu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 66);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.cbTyp);
            this.Controls.Add(this.lblPocet);
            this.Controls.Add(this.nudPocet);
            this.Controls.Add(this.lblPoznamka);
            this.Controls.Add(this.tbPoznamka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPridatNastrojeDoSkladu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pridať nástroje do skladu";
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.ComboBox cbTyp;
        private System.Windows.Forms.Label lblPocet;
        private System.Windows.Forms.NumericUpDown nudPocet;
        private System.Windows.Forms.Label lblPoznamka;
        private System.Windows.Forms.TextBox tbPoznamka;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
