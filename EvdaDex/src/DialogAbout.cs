/*
 * A small modal About box built in code. Display fills in the version label, shows the box and
 * then disposes it, so each instance serves one showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>The About box: the versions of the program and of its database.</summary>
    public class DialogAbout : Form
    {
        /// <summary>
        /// This label is a field, unlike the title, because Display sets its text after
        /// construction.
        /// </summary>
        Label labelVersions = new Label();

        public DialogAbout()
        {
            Label labelTitle = new Label();
            labelTitle.SetBounds(12, 12, 280, 24);
            labelTitle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            labelTitle.Text = "EvdaDex";
            labelVersions.SetBounds(12, 42, 280, 40);
            Button buttonOK = new Button();
            buttonOK.SetBounds(217, 90, 75, 23);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { labelTitle, labelVersions, buttonOK });
            ClientSize = new Size(304, 125);
            Text = "About EvdaDex";
            // Enter and Escape both press OK, and OK's DialogResult closes the box.
            AcceptButton = CancelButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void Display(string versionApplication, string versionDatabase)
        {
            labelVersions.Text = "Version: " + versionApplication + Environment.NewLine + "Database version: " + versionDatabase;
            ShowDialog();
            // After disposal this instance cannot be shown again, so create a new DialogAbout for
            // each showing.
            Dispose();
        }
    }
}
