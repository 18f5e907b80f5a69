namespace Drarivel
{
    partial class frmVybratTypVyhodnotenia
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
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.dgvVysledok = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVysledok)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTyp
            // 
            this.lblTyp.Location = new System.Drawing.Point(12, 15);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(100, 20);
            this.lblTyp.Text = "Vyhodnotiť podľa";
            // 
            // cbTyp
            // 
            this.cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTyp.Items.AddRange(new object[] { "Obdobie (mesiac)", "Zákazník", "Status", "Užívateľ" });
            this.cbTyp.Location = new System.Drawing.Point(115, 12);
            this.cbTyp.Name = "cbTyp";
            this.cbTyp.Size = new System.Drawing.Size(150, 21);
            // 
            // lblOd
            // 
            this.lblOd.Location = new System.Drawing.Point(12, 44);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(100, 20);
            this.lblOd.Text = "Dátum prijatia od";
            // 
            // dtpOd
            // 
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(115, 41);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(100, 20);
            // 
            // lblDo
            // 
            this.lblDo.Location = new System.Drawing.Point(225, 44);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(25, 20);
            this.lblDo.Text = "do";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(253, 41);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(100, 20);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(486, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(535, 12);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // dgvVysledok
            // 
            this.dgvVysledok.AllowUserToAddRows = false;
            this.dgvVysledok.AllowUserToDeleteRows = false;
            this.dgvVysledok.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVysledok.Location = new System.Drawing.Point(12, 72);
            this.dgvVysledok.Name = "dgvVysledok";
            this.dgvVysledok.ReadOnly = true;
            this.dgvVysledok.RowHeadersVisible = false;
            this.dgvVysledok.Size = new System.Drawing.Size(566, 300);
            // 
            // frmVybratTypVyhodnotenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 384);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.cbTyp);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.Controls.Add(this.dgvVysledok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmVybratTypVyhodnotenia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vyhodnotenie naceňovania";
            ((System.ComponentModel.ISupportInitialize)(this.dgvVysledok)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.ComboBox cbTyp;
        private System.Windows.Forms.Label lblOd;
        private System.Windows.Forms.DateTimePicker dtpOd;
        private System.Windows.Forms.Label lblDo;
        private System.Windows.Forms.DateTimePicker dtpDo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
        private System.Windows.Forms.DataGridView dgvVysledok;
    }
}
