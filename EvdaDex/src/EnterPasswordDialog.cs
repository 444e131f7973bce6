/*
 * A modal password prompt whose Mode decides whether a second, confirming entry is shown and
 * required. Each keystroke in either box re-checks whether OK may be pressed, and the Mode setter
 * repeats that check after changing which rows are visible. The caller reads Password after the
 * dialog closes; only an OK close returns the typed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PritaTia.UIlibrary
{
    /// <summary>
    /// Asks for a password. Export and Backup ask twice and OK needs both entries equal; Import and Restore ask once.
    /// Password is "" unless the dialog was closed with OK.
    /// </summary>
    public class EnterPasswordDialog : Form
    {
        public enum PasswordDialogMode { Import, Export, Backup, Restore }

        Label labelPassword = new Label();
        Label labelConfirm = new Label();
        TextBox textPassword = new TextBox();
        TextBox textConfirm = new TextBox();
        Button buttonOK = new Button();
        Button buttonCancel = new Button();
        /// <summary>
        /// Set Mode before showing: the confirm row is visible after the constructor, and only the
        /// Mode setter hides it.
        /// </summary>
        PasswordDialogMode mode;

        public EnterPasswordDialog()
        {
            labelPassword.SetBounds(12, 15, 100, 20);
            labelPassword.Text = "Password:";
            textPassword.SetBounds(118, 12, 184, 20);
            labelConfirm.SetBounds(12, 41, 100, 20);
            labelConfirm.Text = "Confirm:";
            textConfirm.SetBounds(118, 38, 184, 20);
            textPassword.UseSystemPasswordChar = textConfirm.UseSystemPasswordChar = true;
            textPassword.TextChanged += new EventHandler(text_TextChanged);
            textConfirm.TextChanged += new EventHandler(text_TextChanged);
            buttonOK.SetBounds(146, 72, 75, 23);
            buttonOK.Text = "OK";
            buttonOK.Enabled = false;
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.SetBounds(227, 72, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelPassword, textPassword, labelConfirm, textConfirm, buttonOK, buttonCancel });
            ClientSize = new Size(314, 107);
            Text = "Password";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public PasswordDialogMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                labelConfirm.Visible = textConfirm.Visible = Confirming;
                // Re-runs the OK check because a new mode changes whether the confirm text
                // matters.
                text_TextChanged(this, EventArgs.Empty);
            }
        }

        public string Password
        {
            // Reading this before an OK close, or after Cancel, gives "" even if text was typed.
            get { return DialogResult == DialogResult.OK ? textPassword.Text : ""; }
        }

        bool Confirming
        {
            get { return mode == PasswordDialogMode.Export || mode == PasswordDialogMode.Backup; }
        }

        void text_TextChanged(object sender, EventArgs e)
        {
            // An empty password always disables OK; e.g. in Export mode "abc" with confirm "ab"
            // stays disabled, while Import mode enables OK on "abc" alone.
            buttonOK.Enabled = textPassword.Text != "" && (!Confirming || textConfirm.Text == textPassword.Text);
        }
    }
}
