/*
 * A modal prompt for a folder path. The caller sets PromptLabelText and, optionally, a starting
 * Path, then shows the dialog and reads Path back. The Browse button opens a folder browser that
 * starts at the current text and copies the chosen folder into the text box, so typed and browsed
 * paths end up in the same place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Asks for a folder path: a prompt, a text box with a browse button, OK and Cancel.
    /// </summary>
    public class EnterPathDialog : Form
    {
        Label labelPrompt = new Label();
        TextBox textPath = new TextBox();
        Button buttonBrowse = new Button();
        Button buttonOK = new Button();
        Button buttonCancel = new Button();

        public EnterPathDialog()
        {
            labelPrompt.SetBounds(12, 12, 370, 20);
            textPath.SetBounds(12, 36, 289, 20);
            buttonBrowse.SetBounds(307, 34, 75, 23);
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);
            buttonOK.SetBounds(226, 70, 75, 23);
            buttonOK.Text = "OK";
            // OK closes with whatever text is in the box; nothing here checks that the folder
            // exists.
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.SetBounds(307, 70, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelPrompt, textPath, buttonBrowse, buttonOK, buttonCancel });
            ClientSize = new Size(394, 105);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string PromptLabelText
        {
            // Write-only; the prompt text is never read back.
            set { labelPrompt.Text = value; }
        }

        public string Path
        {
            get { return textPath.Text; }
            set { textPath.Text = value; }
        }

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowser = new FolderBrowserDialog())
            {
                // Starting from the typed text lets the browser open where the user has already
                // pointed.
                folderBrowser.SelectedPath = textPath.Text;
                // If the browser is cancelled, the typed text stays as it was.
                if (folderBrowser.ShowDialog(this) == DialogResult.OK)
                    textPath.Text = folderBrowser.SelectedPath;
            }
        }
    }
}
