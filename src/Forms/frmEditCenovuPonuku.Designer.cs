namespace Drarivel
{
    partial class frmEditCenovuPonuku
    {
        private void InitializeComponent()
        {
            this.dgvNacenovania = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNacenovania)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvNacenovania
            // 
            this.dgvNacenovania.AllowUserToAddRows = false;
            this.dgvNacenovania.AllowUserToDeleteRows = false;
            this.dgvNacenovania.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvNacenovania.MultiSelect = false;
            this.dgvNacenovania.Name = "dgvNacenovania";
            this.dgvNacenovania.ReadOnly = true;
            this.dgvNacenovania.RowHeadersVisible = false;
            this.dgvNacenovania.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNacenovania.Size = new System.Drawing.Size(652, 150);
            this.dgvNacenovania.SelectionChanged += new System.EventHandler(this.dgvNacenovania_SelectionChanged);
            // 
            // frmEditCenovuPonuku
            // 
            this.Controls.Add(this.dgvNacenovania);
            this.Name = "frmEditCenovuPonuku";
            this.Text = "Editovať cenovú ponuku";
            ((System.ComponentModel.ISupportInitialize)(this.dgvNacenovania)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvNacenovania;
    }
}
