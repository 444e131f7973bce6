using System;
using System.IO;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// The projects of a projects folder: each sub-folder that holds a project file of its own
    /// name (Projects\XP\XP.ssp). A click selects (ProjectChanged), a double click or Enter opens
    /// (ProjectPicked).
    /// </summary>
    public class ProjectsList : UserControl
    {
        ListView listView = new ListView();
        bool folderNotFoundRaised;

        public event EventHandler ProjectPicked;
        public event EventHandler ProjectChanged;
        public event EventHandler FolderNotFound;

        public ProjectsList()
        {
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            listView.HideSelection = false;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.Columns.Add("Project", 250);
            listView.Columns.Add("Last change", 150);
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            listView.ItemActivate += new EventHandler(listView_ItemActivate);
            Controls.Add(listView);
        }

        /// <summary>Name of the selected project, null when none is selected.</summary>
        public string Selected
        {
            get { return listView.SelectedItems.Count > 0 ? listView.SelectedItems[0].Text : null; }
        }

        public int Count
        {
            get { return listView.Items.Count; }
        }

        /// <summary>Fills the list from the folder; a missing folder gives an empty list.</summary>
        public void ViewList(string folder)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            if (Directory.Exists(folder))
            {
                string[] folders = Directory.GetDirectories(folder);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string projectFolder in folders)
                {
                    string name = Path.GetFileName(projectFolder);
                    string file = Path.Combine(projectFolder, name + ".ssp");
                    if (File.Exists(file))
                        listView.Items.Add(name).SubItems.Add(File.GetLastWriteTime(file).ToString());
                }
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Like ViewList, but a missing folder raises FolderNotFound once. The default folder
        /// (DataDirectory\Projects), or a folder asked for again from the FolderNotFound handler,
        /// is created instead, so a first run neither loops nor reports an error.
        /// </summary>
        public void UpdateList(string folder)
        {
            if (!Directory.Exists(folder))
            {
                string defaultFolder = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory") ?? "", "Projects");
                if (folderNotFoundRaised || FolderNotFound == null || string.Equals(Path.GetFullPath(folder), Path.GetFullPath(defaultFolder), StringComparison.OrdinalIgnoreCase))
                    Directory.CreateDirectory(folder);
                else
                {
                    folderNotFoundRaised = true;
                    try { FolderNotFound(this, EventArgs.Empty); }
                    finally { folderNotFoundRaised = false; }
                    return;
                }
            }
            ViewList(folder);
        }

        public void FocusTable()
        {
            listView.Focus();
            if (listView.Items.Count > 0 && listView.SelectedItems.Count == 0)
                listView.FocusedItem = listView.Items[0];
        }

        void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0 && ProjectChanged != null)
                ProjectChanged(this, EventArgs.Empty);
        }

        void listView_ItemActivate(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0 && ProjectPicked != null)
                ProjectPicked(this, EventArgs.Empty);
        }
    }
}
