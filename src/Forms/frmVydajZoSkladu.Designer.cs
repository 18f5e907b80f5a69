namespace Drarivel
{
    partial class frmVydajZoSkladu
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmVydajZoSkladu
            // 
            this.Name = "frmVydajZoSkladu";
            this.Text = "Výdaj zo skladu";
            this.Load += new System.EventHandler(this.frmVydajZoSkladu_Load);
            this.ResumeLayout(false);
        }
    }
}
