namespace Drarivel
{
    partial class frmEditDopyt
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEditDopyt
            // 
            this.Name = "frmEditDopyt";
            this.Text = "Editovať dopyt";
            this.ResumeLayout(false);
        }
    }
}
