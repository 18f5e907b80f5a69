namespace Drarivel
{
    partial class frmLogin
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
            this.lblUzivatel = new System.Windows.Forms.Label();
            this.cbUzivatel = new System.Windows.Forms.ComboBox();
            this.lblHeslo = new System.Windows.Forms.Label();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUzivatel
            // 
            this.lblUzivatel.Location = new System.Drawing.Point(8, 12);
            this.lblUzivatel.Name = "lblUzivatel";
            this.lblUzivatel.Size = new System.Drawing.Size(60, 21);
            this.lblUzivatel.Text = "Užívateľ";
            this.lblUzivatel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUzivatel
            // 
            this.cbUzivatel.Location = new System.Drawing.Point(70, 12);
            this.cbUzivatel.Name = "cbUzivatel";
            this.cbUzivatel.Size = new System.Drawing.Size(170, 21);
            this.cbUzivatel.TabIndex = 0;
            // 
            // lblHeslo
            // 
            this.lblHeslo.Location = new System.Drawing.Point(8, 55);
            this.lblHeslo.Name = "lblHeslo";
            this.lblHeslo.Size = new System.Drawing.Size(60, 20);
            this.lblHeslo.Text = "Heslo";
            this.lblHeslo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(70, 55);
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(170, 20);
            this.tbHeslo.TabIndex = 1;
            this.tbHeslo.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(248, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(248, 45);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.TabIndex = 3;
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(293, 90);
            this.Controls.Add(this.lblUzivatel);
            this.Controls.Add(this.cbUzivatel);
            this.Controls.Add(this.lblHeslo);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prihlásenie do programu DRARIVEL";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogin_FormClosed);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUzivatel;
        private System.Windows.Forms.ComboBox cbUzivatel;
        private System.Windows.Forms.Label lblHeslo;
        private System.Windows.Forms.TextBox tbHeslo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
