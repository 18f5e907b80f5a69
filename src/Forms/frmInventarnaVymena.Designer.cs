namespace Drarivel
{
    partial class frmInventarnaVymena
    {
        private void InitializeComponent()
        {
            this.lblVyrobok2 = new System.Windows.Forms.Label();
            this.cbVyrobok2 = new System.Windows.Forms.ComboBox();
            this.lblMaterial2 = new System.Windows.Forms.Label();
            this.cbMaterial2 = new System.Windows.Forms.ComboBox();
            this.lblUprava2 = new System.Windows.Forms.Label();
            this.cbUprava2 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVyrobok
            // 
            this.lblVyrobok.Text = "Vydať výrobok";
            // 
            // lblVyrobok2
            // 
            this.lblVyrobok2.Location = new System.Drawing.Point(3, 84);
            this.lblVyrobok2.Name = "lblVyrobok2";
            this.lblVyrobok2.Size = new System.Drawing.Size(110, 21);
            this.lblVyrobok2.Text = "Prijať ako výrobok";
            this.lblVyrobok2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVyrobok2
            // 
            this.cbVyrobok2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVyrobok2.Location = new System.Drawing.Point(115, 84);
            this.cbVyrobok2.Name = "cbVyrobok2";
            this.cbVyrobok2.Size = new System.Drawing.Size(300, 21);
            // 
            // lblMaterial2
            // 
            this.lblMaterial2.Location = new System.Drawing.Point(3, 108);
            this.lblMaterial2.Name = "lblMaterial2";
            this.lblMaterial2.Size = new System.Drawing.Size(110, 21);
            this.lblMaterial2.Text = "Materiál";
            this.lblMaterial2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbMaterial2
            // 
            this.cbMaterial2.Location = new System.Drawing.Point(115, 108);
            this.cbMaterial2.Name = "cbMaterial2";
            this.cbMaterial2.Size = new System.Drawing.Size(300, 21);
            // 
            // lblUprava2
            // 
            this.lblUprava2.Location = new System.Drawing.Point(3, 132);
            this.lblUprava2.Name = "lblUprava2";
            this.lblUprava2.Size = new System.Drawing.Size(110, 21);
            this.lblUprava2.Text = "Úprava materiálu";
            this.lblUprava2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbUprava2
            // 
            this.cbUprava2.Location = new System.Drawing.Point(115, 132);
            this.cbUprava2.Name = "cbUprava2";
            this.cbUprava2.Size = new System.Drawing.Size(300, 21);
            // 
            // lblPocet
            // 
            this.lblPocet.Location = new System.Drawing.Point(3, 160);
            // 
            // nudPocet
            // 
            this.nudPocet.Location = new System.Drawing.Point(115, 161);
            // 
            // frmInventarnaVymena
            // 
            this.ClientSize = new System.Drawing.Size(507, 185);
            this.Controls.Add(this.lblVyrobok2);
            this.Controls.Add(this.cbVyrobok2);
            this.Controls.Add(this.lblMaterial2);
            this.Controls.Add(this.cbMaterial2);
            this.Controls.Add(this.lblUprava2);
            this.Controls.Add(this.cbUprava2);
            this.Name = "frmInventarnaVymena";
            this.Text = "Inventárna výmena";
            this.Load += new System.EventHandler(this.frmInventarnaVymena_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPocet)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblVyrobok2;
        private System.Windows.Forms.ComboBox cbVyrobok2;
        private System.Windows.Forms.Label lblMaterial2;
        private System.Windows.Forms.ComboBox cbMaterial2;
        private System.Windows.Forms.Label lblUprava2;
        private System.Windows.Forms.ComboBox cbUprava2;
    }
}
