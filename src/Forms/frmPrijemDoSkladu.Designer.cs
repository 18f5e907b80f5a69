namespace Drarivel
{
    partial class frmPrijemDoSkladu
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
            this.lblUdaje = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUdaje
            // 
            this.lblUdaje.BackColor = System.Drawing.Color.LightBlue;
            this.lblUdaje.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUdaje.Location = new System.Drawing.Point(3, 3);
            this.lblUdaje.Name = "lblUdaje";
            this.lblUdaje.Size = new System.Drawing.Size(360, 105);
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(3, 113);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(130, 20);
            this.lblDatum.Text = "Dátum vykonania";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(135, 113);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(367, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnCancel.Location = new System.Drawing.Point(367, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(43, 43);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPrijemDoSkladu
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 137);
            this.Controls.Add(this.lblUdaje);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.dtpDatum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrijemDoSkladu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Príjem do skladu";
            this.Load += new System.EventHandler(this.frmPrijemDoSkladu_Load);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Label lblUdaje;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
