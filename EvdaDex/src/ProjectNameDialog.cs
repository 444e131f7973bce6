using System;

namespace EvdaDex
{
    /// <summary>
    /// Asks for another name for a project whose name is taken (import, copy from disc).
    /// NewProjectName is "" when cancelled; the caller asks again while the name is taken.
    /// </summary>
    public class ProjectNameDialog : ProjectNameForm
    {
        public ProjectNameDialog() : base("Project name", false)
        {
        }

        public string OldProjectName
        {
            set { oldName = value; textName.Text = value; textName.SelectAll(); }
        }

        public string NewProjectName
        {
            get { return DialogResult == System.Windows.Forms.DialogResult.OK ? EnteredName : ""; }
        }
    }
}
