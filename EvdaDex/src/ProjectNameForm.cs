/*
 * Builds the shared name dialog in code and keeps its OK button in step with the typed name. The
 * constructor lays out the controls and wires TextChanged to CheckName. When the description box
 * is shown, the error label and buttons move down. Subclasses set oldName, allowOldName and
 * projectsFolder, then call CheckName again, because the check reads those fields. CheckName
 * writes the error text and enables or disables OK, and EnteredName gives subclasses the trimmed
 * name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// Common screen of the project name dialogs: a name, optionally a description, and OK only
    /// while the name is usable. A name is refused when empty, when General.FileNames.IsCorrectName
    /// rejects it, or when a folder of that name is already in the projects folder (the callers
    /// create or move the folder without checking).
    /// </summary>
    public class ProjectNameForm : Form
    {
        protected TextBox textName = new TextBox();
        protected TextBox textDescription = new TextBox();
        protected Label labelError = new Label();
        protected Button buttonOK = new Button();
        /// <summary>
        /// Folder the typed name is looked up in; while it is null, no folder check is made.
        /// </summary>
        protected string projectsFolder;
        /// <summary>The project's present name; kept when allowOldName, else refused as taken.</summary>
        protected string oldName;
        protected bool allowOldName;

        protected ProjectNameForm(string title, bool withDescription)
        {
            Label labelName = new Label();
            labelName.SetBounds(12, 15, 80, 20);
            labelName.Text = "Name:";
            textName.Name = "textName";
            textName.SetBounds(98, 12, 254, 20);
            textName.TextChanged += new EventHandler(CheckName);
            Controls.AddRange(new Control[] { labelName, textName });
            // Vertical position of the error label: 38 puts it under the name box, 104 under the
            // description box (38 + 60 + 6).
            int top = 38;
            if (withDescription)
            {
                Label labelDescription = new Label();
                labelDescription.SetBounds(12, 41, 80, 20);
                labelDescription.Text = "Description:";
                textDescription.Name = "textDescription";
                textDescription.SetBounds(98, 38, 254, 60);
                textDescription.Multiline = true;
                Controls.AddRange(new Control[] { labelDescription, textDescription });
                top = 104;
            }
            labelError.Name = "labelError";
            labelError.SetBounds(12, top, 340, 30);
            labelError.ForeColor = Color.Firebrick;
            buttonOK.Name = "buttonOK";
            buttonOK.SetBounds(196, top + 34, 75, 23);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(277, top + 34, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelError, buttonOK, buttonCancel });
            // The height leaves a 12-pixel margin below the buttons: 38 + 69 = 107 without a
            // description, 104 + 69 = 173 with one.
            ClientSize = new Size(364, top + 69);
            Text = title;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Runs the check once at start, so with the empty name the error shows and OK is
            // disabled before anything is typed.
            CheckName(this, EventArgs.Empty);
        }

        protected string EnteredName
        {
            get { return textName.Text.Trim(); }
        }

        protected void CheckName(object sender, EventArgs e)
        {
            string name = EnteredName;
            // A name equal to oldName ignoring case skips the folder check. It passes only when
            // allowOldName is set and the case matches exactly, so with oldName XP, "XP" passes
            // but "xp" is refused as taken. Leading and trailing spaces are trimmed first.
            string error = null;
            if (name == "")
                error = LocalizationManager.GetString("dProjectName_Empty");
            else if (!General.FileNames.IsCorrectName(name))
                error = LocalizationManager.GetString("dProjectName_Incorrect");
            else if (string.Equals(name, oldName, StringComparison.OrdinalIgnoreCase) ? !(allowOldName && name == oldName) :
                projectsFolder != null && Directory.Exists(Path.Combine(projectsFolder, name)))
                error = LocalizationManager.GetString("dProjectName_Exists", name);
            labelError.Text = error;
            buttonOK.Enabled = error == null;
        }
    }
}
