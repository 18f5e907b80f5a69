// Stand-in for Microsoft.VisualBasic's Interaction.InputBox, which Mono here does not install.
// A small modal dialog that returns the typed text, "" on Cancel.
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        /// <summary>
        /// XPos and YPos are ignored and the box is always centred, whereas Visual Basic's InputBox
        /// places it at those coordinates.
        /// </summary>
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = Prompt, Left = 10, Top = 10, Width = 360 };
                TextBox textBox = new TextBox { Text = DefaultResponse, Left = 10, Top = 35, Width = 360 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 214, Top = 65 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 295, Top = 65 };
                form.Text = Title;
                form.ClientSize = new System.Drawing.Size(380, 100);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? textBox.Text : "";
            }
        }
    }
}
