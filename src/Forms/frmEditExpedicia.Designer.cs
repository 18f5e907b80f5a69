namespace Drarivel
{
    partial class frmEditExpedicia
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
            this.dGVZaznamy = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGVZaznamy)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVZaznamy
            // 
            this.dGVZaznamy.AllowUserToAddRows = false;
            this.dGVZaznamy.AllowUserToDeleteRows = false;
            this.dGVZaznamy.Location = new System.Drawing.Point(3, 3);
            this.dGVZaznamy.Name = "dGVZaznamy";
            this.dGVZaznamy.RowHeadersVisible = false;
            this.dGVZaznamy.Size = new System.Drawing.Size(720, 150);
            this.dGVZaznamy.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVZaznamy_CellFormatting);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(727, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnCancel.Location = new System.Drawing.Point(727, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(43, 43);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEditExpedicia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(773, 156);
            this.Controls.Add(this.dGVZaznamy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEditExpedicia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Editovať expedičné záznamy";
            this.Load += new System.EventHandler(this.frmEditExpedicia_Load);
            this.Shown += new System.EventHandler(this.frmEditExpedicia_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dGVZaznamy)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dGVZaznamy;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
