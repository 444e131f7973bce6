using System;
using SettingsClass;

namespace EvdaDex
{
    /// <summary>
    /// Edits the name and description of a project of Settings.ProjectFolder. OldName may be kept
    /// (only the description changes); any other name must be free.
    /// </summary>
    public class RenameProjectDialog : ProjectNameForm
    {
        public RenameProjectDialog() : base("Rename project", true)
        {
            allowOldName = true;
        }

        public Settings Settings
        {
            set { projectsFolder = value.ProjectFolder; CheckName(this, EventArgs.Empty); }
        }

        public string ProjectName
        {
            get { return EnteredName; }
            set { textName.Text = value; }
        }

        public string ProjectsDescription
        {
            get { return textDescription.Text; }
            set { textDescription.Text = value; }
        }

        public string OldName
        {
            get { return oldName; }
            set { oldName = value; CheckName(this, EventArgs.Empty); }
        }
    }
}
