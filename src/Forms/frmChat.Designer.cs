namespace Drarivel
{
    partial class frmChat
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
            this.dgvUzivatelia = new System.Windows.Forms.DataGridView();
            this.tbKonverzacia = new System.Windows.Forms.TextBox();
            this.tbSprava = new System.Windows.Forms.TextBox();
            this.btnOdoslat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUzivatelia)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvUzivatelia
            // 
            this.dgvUzivatelia.AllowUserToAddRows = false;
            this.dgvUzivatelia.AllowUserToDeleteRows = false;
            this.dgvUzivatelia.AllowUserToResizeRows = false;
            this.dgvUzivatelia.Location = new System.Drawing.Point(3, 3);
            this.dgvUzivatelia.MultiSelect = false;
            this.dgvUzivatelia.Name = "dgvUzivatelia";
            this.dgvUzivatelia.ReadOnly = true;
            this.dgvUzivatelia.RowHeadersVisible = false;
            this.dgvUzivatelia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUzivatelia.Size = new System.Drawing.Size(240, 354);
            this.dgvUzivatelia.TabIndex = 2;
            this.dgvUzivatelia.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvUzivatelia_CellFormatting);
            this.dgvUzivatelia.SelectionChanged += new System.EventHandler(this.dgvUzivatelia_SelectionChanged);
            // 
            // tbKonverzacia
            // 
            this.tbKonverzacia.BackColor = System.Drawing.SystemColors.Window;
            this.tbKonverzacia.Location = new System.Drawing.Point(246, 3);
            this.tbKonverzacia.Multiline = true;
            this.tbKonverzacia.Name = "tbKonverzacia";
            this.tbKonverzacia.ReadOnly = true;
            this.tbKonverzacia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbKonverzacia.Size = new System.Drawing.Size(311, 305);
            this.tbKonverzacia.TabIndex = 3;
            // 
            // tbSprava
            // 
            this.tbSprava.Location = new System.Drawing.Point(246, 312);
            this.tbSprava.Multiline = true;
            this.tbSprava.Name = "tbSprava";
            this.tbSprava.Size = new System.Drawing.Size(265, 45);
            this.tbSprava.TabIndex = 0;
            // 
            // btnOdoslat
            // 
            this.btnOdoslat.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOdoslat.Location = new System.Drawing.Point(514, 313);
            this.btnOdoslat.Name = "btnOdoslat";
            this.btnOdoslat.Size = new System.Drawing.Size(43, 43);
            this.btnOdoslat.TabIndex = 1;
            this.btnOdoslat.UseVisualStyleBackColor = true;
            this.btnOdoslat.Click += new System.EventHandler(this.btnOdoslat_Click);
            // 
            // frmChat
            // 
            this.AcceptButton = this.btnOdoslat;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 360);
            this.Controls.Add(this.dgvUzivatelia);
            this.Controls.Add(this.tbKonverzacia);
            this.Controls.Add(this.tbSprava);
            this.Controls.Add(this.btnOdoslat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmChat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Chat";
            this.Shown += new System.EventHandler(this.frmChat_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUzivatelia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvUzivatelia;
        private System.Windows.Forms.TextBox tbKonverzacia;
        private System.Windows.Forms.TextBox tbSprava;
        private System.Windows.Forms.Button btnOdoslat;
    }
}
