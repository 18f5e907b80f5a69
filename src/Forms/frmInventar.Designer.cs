namespace Drarivel
{
    partial class frmInventar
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
            this.lblVyrobok = new System.Windows.Forms.Label();
            this.cbVyrobok = new System.Windows.Forms.ComboBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.lblUprava = new System.Windows.Forms.Label();
            this.cbUprava = new System.Windows.Forms.ComboBox();
            this.lblPocet = new System.Windows.Forms.Label();
            this.nudPocet = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVyrobok
            // 
            this.lblVyrobok.Location = new System.Drawing.Point(3, 4);
            this.lblVyrobok.Name = "lblVyrobok";
            this.lblVyrobok.Size = new System.Drawing.Size(110, 21);
            this.lblVyrobok.Text = "Výrobok";
            this.lblVyrobok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVyrobok
            // 
            this.cbVyrobok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyrobok.Location = new System.Drawing.Point(115, 4);
            this.cbVyrobok.Name = "cbVyrobok";
            this.cbVyrobok.Size = new System.Drawing.Size(300, 21);
            // 
            // lblMaterial
            // 
            this.lblMaterial.Location = new System.Drawing.Point(3, 28);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(110, 21);
            this.lblMaterial.Text = "Materiál";
            this.lblMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbMaterial
            // 
            this.cbMaterial.Location = new System.Drawing.Point(115, 28);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(300, 21);
            // 
            // lblUprava
            // 
            this.lblUprava.Location = new System.Drawing.Point(3, 52);
            this.lblUprava.Name = "lblUprava";
            this.lblUprava.Size = new System.Drawing.Size(110, 21);
            this.lblUprava.Text = "Úprava materiálu";
            this.lblUprava.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUprava
            // 
            this.cbUprava.Location = new System.Drawing.Point(115, 52);
            this.cbUprava.Name = "cbUprava";
            this.cbUprava.Size = new System.Drawing.Size(300, 21);
            // 
            // lblPocet
            // 
            this.lblPocet.Location = new System.Drawing.Point(3, 76);
            this.lblPocet.Name = "lblPocet";
            this.lblPocet.Size = new System.Drawing.Size(110, 21);
            this.lblPocet.Text = "Počet kusov";
            this.lblPocet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPocet
            // 
            this.nudPocet.Location = new System.Drawing.Point(115, 77);
            this.nudPocet.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudPocet.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPocet.Name = "nudPocet";
            this.nudPocet.Size = new System.Drawing.Size(80, 20);
            this.nudPocet.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(420, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnCancel.Location = new System.Drawing.Point(463, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(43, 43);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmInventar
            // 
            this.AcceptButton = this.btnOK;
            // bez škálovania: frmInventarnaVymena pridáva ovládacie prvky, Mono by ich so zdedenými neškáloval rovnako
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(507, 101);
            this.Controls.Add(this.lblVyrobok);
            this.Controls.Add(this.cbVyrobok);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.lblUprava);
            this.Controls.Add(this.cbUprava);
            this.Controls.Add(this.lblPocet);
            this.Controls.Add(this.nudPocet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmInventar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventár";
            this.Load += new System.EventHandler(this.frmInventar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Label lblVyrobok;
        protected System.Windows.Forms.ComboBox cbVyrobok;
        private System.Windows.Forms.Label lblMaterial;
        protected System.Windows.Forms.ComboBox cbMaterial;
        private System.Windows.Forms.Label lblUprava;
        protected System.Windows.Forms.ComboBox cbUprava;
        protected System.Windows.Forms.Label lblPocet;
        protected System.Windows.Forms.NumericUpDown nudPocet;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
