/*
 * Shows the catalog's service packs and hotfixes that match the Windows source's language, and
 * writes each choice straight into the project. GetReady fills the service pack list, selects the
 * project's saved pack and lists that pack's hotfixes. Changed and listHotfixes_ItemCheck copy
 * user edits back to the project. The shared loading flag keeps both handlers from writing while
 * the code itself sets the controls. A hotfix can only be ticked through AddHotfix, which hashes
 * the chosen file and matches it against the listed hotfixes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// The service pack and hotfixes for the Windows source, from the catalog; every change goes
    /// straight into the project. A hotfix is chosen by giving its file, recognised in the catalog
    /// by its MD5 hash.
    /// </summary>
    public class sp_hotfix_module : UserControl
    {
        public project_class.Project project;
        public Database.t_database database;

        private ListBox listSp = new ListBox();
        private CheckedListBox listHotfixes = new CheckedListBox();
        private CheckBox checkLanguage = new CheckBox(), checkStandard = new CheckBox(), checkUnicode = new CheckBox();
        /// <summary>
        /// Set while code fills or changes the controls, so the handlers ignore the events this
        /// raises; without it, GetReady selecting the saved pack would clear the project's
        /// hotfixes.
        /// </summary>
        private bool loading;

        public sp_hotfix_module()
        {
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(813, 821);
            Controls.Add(new Label { Text = "Service pack:", Location = new Point(10, 10), AutoSize = true });
            listSp.SetBounds(10, 30, 600, 80);
            listSp.DisplayMember = "Index";
            listSp.SelectedIndexChanged += new EventHandler(Changed);
            Controls.Add(new Label { Text = "Hotfixes:", Location = new Point(10, 120), AutoSize = true });
            listHotfixes.SetBounds(10, 140, 600, 300);
            listHotfixes.CheckOnClick = true;
            listHotfixes.DisplayMember = "Name";
            listHotfixes.ItemCheck += new ItemCheckEventHandler(listHotfixes_ItemCheck);
            Button buttonAdd = new Button { Text = "Add hotfixes...", Location = new Point(10, 445), Width = 110 };
            buttonAdd.Click += delegate { using (OpenFileDialog d = new OpenFileDialog { Filter = "Hotfixes (*.exe)|*.exe", Multiselect = true }) if (d.ShowDialog(this) == DialogResult.OK) foreach (string file in d.FileNames) AddHotfix(file); };
            checkLanguage.Text = "Set the input language at setup";
            checkStandard.Text = "Set the standards and formats at setup";
            checkUnicode.Text = "Set the language for non-Unicode programs at setup";
            int y = 450;
            foreach (CheckBox check in new CheckBox[] { checkLanguage, checkStandard, checkUnicode })
            {
                // Starting from 450, the three boxes land at y = 475, 500 and 525, below the Add
                // button at 445.
                check.SetBounds(10, y += 25, 600, 22);
                check.CheckedChanged += new EventHandler(Changed);
                Controls.Add(check);
            }
            Controls.AddRange(new Control[] { listSp, listHotfixes, buttonAdd });
        }

        // The catalog's language code (e.g. ENU) of the Windows source.
        private string Language()
        {
            // When no catalog language matches, this returns null, and then only catalog entries
            // whose Language is null pass the filters in GetReady and ListHotfixes.
            Database.WinLanguages.WinLanguage lang = database.winLanguages.FindByVeryShort(project.windowsInformation.Language);
            return lang == null ? null : lang.shortName;
        }

        /// <summary>
        /// Lists the service packs of the source's language and the hotfixes for the chosen (or
        /// the source's) service pack.
        /// </summary>
        public void GetReady()
        {
            loading = true;
            listSp.Items.Clear();
            // The blank entry stands for no chosen service pack; it is the one selected when the
            // project's Sp is null or "".
            listSp.Items.Add(new Database.ServicePack { Index = "" });
            foreach (Database.ServicePack sp in database.spInfos.sps)
                if (sp.Language == Language())
                    listSp.Items.Add(sp);
            // If no entry matches the saved Sp, nothing is selected and ListHotfixes falls back to
            // the source's own service pack.
            foreach (Database.ServicePack sp in listSp.Items)
                if (sp.Index == (project.spInformation.Sp ?? ""))
                    listSp.SelectedItem = sp;
            ListHotfixes();
            checkLanguage.Checked = project.SpSettingLanguage;
            checkStandard.Checked = project.SpSettingStandard;
            checkUnicode.Checked = project.SpSettingUnicode;
            loading = false;
        }

        private void ListHotfixes()
        {
            // With nothing or the blank entry selected, hotfixes for
            // windowsInformation.ServicePack are listed; selecting pack "2" lists those whose Sp
            // is "2".
            string sp = listSp.SelectedItem == null || ((Database.ServicePack)listSp.SelectedItem).Index == "" ? project.windowsInformation.ServicePack : ((Database.ServicePack)listSp.SelectedItem).Index;
            listHotfixes.Items.Clear();
            foreach (Database.Hotfix hotfix in database.hotfixInfos.hotfixes)
                if (hotfix.Sp == sp && hotfix.Language == Language())
                    listHotfixes.Items.Add(hotfix, project.hotfixes.Exists(h => h.Name == hotfix.Name));
        }

        private void Changed(object sender, EventArgs e)
        {
            if (loading)
                return;
            loading = true;
            // The blank entry is stored as "", not null; null is stored only when nothing is
            // selected.
            project.spInformation.Sp = listSp.SelectedItem == null ? null : ((Database.ServicePack)listSp.SelectedItem).Index;
            // Hotfixes are for one service pack: another one starts from none.
            if (sender == listSp)
            {
                // The check boxes also call Changed, so the hotfixes are cleared only when the
                // pack list itself changes.
                project.hotfixes.Clear();
                ListHotfixes();
            }
            project.SpSettingLanguage = checkLanguage.Checked;
            project.SpSettingStandard = checkStandard.Checked;
            project.SpSettingUnicode = checkUnicode.Checked;
            loading = false;
        }

        private void listHotfixes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (loading)
                return;
            // A hotfix is ticked by giving its file (AddHotfix); unticking drops it.
            if (e.NewValue == CheckState.Checked)
                e.NewValue = CheckState.Unchecked;
            else
                project.hotfixes.RemoveAll(h => h.Name == ((Database.Hotfix)listHotfixes.Items[e.Index]).Name);
        }

        /// <summary>
        /// Identifies a hotfix file by its MD5 hash among the listed hotfixes and ticks it; the build
        /// copies the file to $OEM$\$1\Installs\Hotfixes.
        /// </summary>
        public void AddHotfix(string fileName)
        {
            AppHasher hasher = new AppHasher();
            hasher.fileName = fileName;
            // The hash is read only after the modal dialog closes.
            hasher.ShowDialog();
            Database.Hotfix hotfix = database.hotfixInfos.FindByHash(hasher.hash);
            // Requiring the hotfix to be listed limits matches to the selected pack and the
            // source's language.
            if (hotfix == null || !listHotfixes.Items.Contains(hotfix))
            {
                MessageBox.Show(LocalizationManager.GetString("mSp_UnknownHotfix", Path.GetFileName(fileName)), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Removing first means adding the same hotfix again replaces its file instead of
            // duplicating it.
            project.hotfixes.RemoveAll(h => h.Name == hotfix.Name);
            project.hotfixes.Add(new project_class.Project.Hotfix { Name = hotfix.Name, FileName = fileName, Actions = hotfix.Actions, Id = hotfix.Id });
            // Without loading set, listHotfixes_ItemCheck would cancel this tick.
            loading = true;
            listHotfixes.SetItemChecked(listHotfixes.Items.IndexOf(hotfix), true);
            loading = false;
        }

        public void LoadFromProject()
        {
            // Runs only after the source is loaded, since Language and ListHotfixes read
            // windowsInformation.
            if (project.windowsInformation.Loaded)
                GetReady();
        }
    }
}
