/*
 * A modal picker over the projects in one folder. Setting Path loads the list control, and the
 * control's events drive the dialog: ProjectChanged enables Open, and ProjectPicked closes the
 * dialog with OK. The caller then reads SelectedProject. The Settings value is only held here for
 * the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SettingsClass;

namespace EvdaDex
{
    /// <summary>Picks a project of the projects folder (Path): OK or a double click opens it.</summary>
    public class OpenProjectDialog : Form
    {
        ProjectsList projectsList = new ProjectsList();
        Button buttonOK = new Button();
        string path;
        Settings projectSettings;

        public OpenProjectDialog()
        {
            projectsList.SetBounds(12, 12, 420, 220);
            projectsList.ProjectChanged += new EventHandler(projectsList_ProjectChanged);
            projectsList.ProjectPicked += new EventHandler(projectsList_ProjectPicked);
            buttonOK.SetBounds(276, 240, 75, 23);
            buttonOK.Text = "Open";
            // Stays disabled until the list reports a selected project, so Enter cannot confirm an
            // empty choice.
            buttonOK.Enabled = false;
            buttonOK.DialogResult = DialogResult.OK;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(357, 240, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { projectsList, buttonOK, buttonCancel });
            ClientSize = new Size(444, 275);
            Text = "Open project";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public string Path
        {
            get { return path; }
            // Setting Path fills the list at once, so set it before showing the dialog.
            set { path = value; projectsList.ViewList(value); }
        }

        public Settings settings
        {
            get { return projectSettings; }
            set { projectSettings = value; }
        }

        public string SelectedProject
        {
            get { return projectsList.Selected; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus moves to the table once the form is visible, so arrow keys and Enter work at
            // once.
            projectsList.FocusTable();
        }

        void projectsList_ProjectChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = true;
        }

        void projectsList_ProjectPicked(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so a pick closes the dialog even if
            // Open is still disabled.
            DialogResult = DialogResult.OK;
        }
    }
}
