using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PritaTia.UIlibrary;
using project_class;

namespace EvdaDex
{
    /// <summary>
    /// Applications to install, recognised in the catalog by the MD5 hash of their installer and
    /// copied to $OEM$\$1\Installs\Applications; the table order (with restarts) is the install
    /// order kept in the project.
    /// </summary>
    public class applications_module : UserControl
    {
        public Project project;
        public Database.t_database database;
        public SettingsClass.Settings settings;

        private AppTable appTable = new AppTable();

        public applications_module()
        {
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(813, 821);
            appTable.Location = new Point(10, 45);
            Controls.Add(appTable);
            AddButton("Add application...", 10, delegate { using (OpenFileDialog d = new OpenFileDialog { Filter = "Installers (*.exe;*.msi)|*.exe;*.msi" }) if (d.ShowDialog(this) == DialogResult.OK) AddApplication(d.FileName); });
            // The restart goes above the selected row, or first when nothing is selected; a
            // restart entry has no FileName, which is how LoadFromProject tells it from an
            // application.
            AddButton("Add restart", 130, delegate { int i = Math.Max(appTable.SelectedRow, 0); project.applications.Insert(i, new Project.Application { Name = "Computer Restart" }); appTable.AddRestartAt(i, ""); });
            // Swap(i) exchanges entries i and i + 1, so moving up passes the row above;
            // SelectedRow is read before the table row moves.
            AddButton("Up", 250, delegate { if (appTable.CanUp()) { Swap(appTable.SelectedRow - 1); appTable.MoveUp(); } });
            AddButton("Down", 370, delegate { if (appTable.CanDown()) { Swap(appTable.SelectedRow); appTable.MoveDown(); } });
            // The project entry is removed by row index, so table rows and project.applications
            // must always stay in the same order.
            AddButton("Remove", 490, delegate { if (appTable.CanRemove()) { RemoveApplication(appTable.SelectedRow); appTable.RemoveRow(); } });
        }

        private void AddButton(string text, int left, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(left, 10), Width = 110 };
            button.Click += click;
            Controls.Add(button);
        }

        private void Swap(int i)
        {
            Project.Application app = project.applications[i];
            project.applications[i] = project.applications[i + 1];
            project.applications[i + 1] = app;
        }

        private string Folder()
        {
            // The path ends in a backslash so a file name can be appended directly.
            return settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Applications\";
        }

        // The entry goes, and its installer with it when no other entry uses that file.
        private void RemoveApplication(int i)
        {
            string fileName = project.applications[i].FileName;
            project.applications.RemoveAt(i);
            // Restarts have a null FileName and never match; names are compared ignoring case.
            if (fileName != null && !project.applications.Exists(a => string.Compare(a.FileName, fileName, true) == 0))
                File.Delete(Folder() + fileName);
        }

        public void AddApplication(string fileName)
        {
            AppHasher hasher = new AppHasher();
            hasher.fileName = fileName;
            hasher.ShowDialog();
            // Only installers whose hash is found in the catalog are added.
            Database.AppInfo info = database.appInfos.FindByHash(hasher.hash);
            if (info == null)
            {
                MessageBox.Show(LocalizationManager.GetString("mApp_Unknown", Path.GetFileName(fileName)), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Directory.CreateDirectory(Folder());
            // An existing copy of the same name is overwritten, so two entries can share one file,
            // which RemoveApplication allows for.
            File.Copy(fileName, Folder() + Path.GetFileName(fileName), true);
            Project.Application app = new Project.Application { Name = info.Name, FileName = Path.GetFileName(fileName), Hash = info.Hash, Actions = info.Actions, Icon = info.Icon, Type = info.Type, Size = new FileInfo(fileName).Length };
            project.applications.Add(app);
            appTable.AddApp(Folder() + app.FileName, app.Name, app.Type, (int)app.Size, app.Hash, app.Icon);
        }

        public void LoadFromProject()
        {
            appTable.Clear();
            foreach (Project.Application app in project.applications)
                if (app.FileName == null)
                    appTable.AddRestart("");
                else
                    appTable.AddApp(Folder() + app.FileName, app.Name, app.Type, (int)app.Size, app.Hash, app.Icon);
        }
    }
}
