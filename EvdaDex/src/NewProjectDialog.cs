using System;

namespace EvdaDex
{
    /// <summary>Asks for the name and description of a new project in ProjectsPath.</summary>
    public class NewProjectDialog : ProjectNameForm
    {
        public NewProjectDialog() : base("New project", true)
        {
        }

        public string ProjectsPath
        {
            set { projectsFolder = value; CheckName(this, EventArgs.Empty); }
        }

        public string ProjectName
        {
            get { return EnteredName; }
        }

        public string ProjectDescription
        {
            get { return textDescription.Text; }
        }
    }
}
