namespace Drarivel
{
    partial class frmTlacitStatistiku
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
            this.lblOd = new System.Windows.Forms.Label();
            this.cbOd = new System.Windows.Forms.ComboBox();
            this.lblDo = new System.Windows.Forms.Label();
            this.cbDo = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(12, 9);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(195, 15);
            this.lblOd.Text = "Štatistika zmätkovitosti za obdobie";
            // 
            // cbOd
            // 
            this.cbOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOd.Location = new System.Drawing.Point(12, 30);
            this.cbOd.Name = "cbOd";
            this.cbOd.Size = new System.Drawing.Size(80, 21);
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(98, 33);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(20, 15);
            this.lblDo.Text = "až";
            // 
            // cbDo
            // 
            this.cbDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDo.Location = new System.Drawing.Point(121, 30);
            this.cbDo.Name = "cbDo";
            this.cbDo.Size = new System.Drawing.Size(80, 21);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(215, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(264, 9);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // frmTlacitStatistiku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 63);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.cbOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.cbDo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTlacitStatistiku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tlačiť štatistiku";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.ComboBox cbOd;
        private System.Windows.Forms.Label lblDo;
        private System.Windows.Forms.ComboBox cbDo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
