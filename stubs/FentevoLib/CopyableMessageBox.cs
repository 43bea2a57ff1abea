// Stand-in for the maker's copyable message box: a dialog with a title, the message in a
// read-only text box that can be selected and copied, and an OK button.
using System.Drawing;
using System.Windows.Forms;

namespace Fentevo.CustomComponents.CopyableMessageBox
{
    public enum MessageIcon { Information, Warning, Error }

    public class CopyableMessageBox : Form
    {
        public CopyableMessageBox(string caption, string text, string title, Point location, MessageIcon icon)
        {
            Text = title;
            Size = new Size(480, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = location.IsEmpty ? FormStartPosition.CenterScreen : FormStartPosition.Manual;
            Location = location;

            var lblCaption = new Label { Text = string.IsNullOrEmpty(caption) ? icon.ToString() : caption, Dock = DockStyle.Top, Height = 30, Font = new Font(Font, FontStyle.Bold) };
            var tbxText = new TextBox { Text = text, ReadOnly = true, Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 40 };
            Controls.Add(tbxText);
            Controls.Add(lblCaption);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
