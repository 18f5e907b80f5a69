namespace Drarivel
{
    partial class frmEditVyrobok
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEditVyrobok
            // 
            this.Name = "frmEditVyrobok";
            this.Text = "Editovať výrobok";
            this.ResumeLayout(false);
        }
    }
}
