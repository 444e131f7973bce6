/*
 * Builds a fixed-size modal dialog in code that names a folder which cannot be created. Its three
 * buttons each carry a DialogResult (OK, Ignore, Cancel), which the caller reads from ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Tells that a restore folder cannot be created. OK: choose another folder, Ignore: skip the item, Cancel: abort.
    /// </summary>
    public class BadExtractFolderDialog : Form
    {
        public BadExtractFolderDialog(string path)
        {
            Label labelMessage = new Label();
            labelMessage.SetBounds(12, 12, 370, 48);
            labelMessage.Text = "The folder \"" + path + "\" cannot be created.";
            Controls.Add(labelMessage);
            AddButton("Other folder...", DialogResult.OK, 145);
            AddButton("Skip", DialogResult.Ignore, 226);
            // AddButton returns the button so that Abort can also become the CancelButton, and
            // Escape then closes the dialog with Cancel.
            CancelButton = AddButton("Abort", DialogResult.Cancel, 307);
            ClientSize = new Size(394, 100);
            Text = "Restore";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Puts a 75 by 23 button at the given left edge on the row at y 66 and sets its
        /// DialogResult, so a click closes the modal dialog with that result and needs no handler.
        /// </summary>
        Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.SetBounds(left, 66, 75, 23);
            button.Text = text;
            button.DialogResult = result;
            Controls.Add(button);
            return button;
        }
    }
}
