/*
 * Copies a Windows install source into the project's Burn folder, identifies its edition from a
 * label file and edits the unattended-setup answers for it. LoadSource checks for
 * i386\txtsetup.sif, copies the tree with Copy and records a drive's volume label. It then calls
 * Identify, which looks the label up in the database catalog, sets project.windowsInformation,
 * refreshes the display and raises exactly one of the two events. LoadFromProject and
 * SaveToProject move values between the fields and project.windowsSettings. Reflect saves first
 * and then writes those values into project.winntsif. The project, database and settings fields
 * must be assigned before any of these run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// The Windows source and the setup answers. The source is copied into the project's Burn
    /// folder and its edition identified from the CD label file; the answers go into WINNT.SIF.
    /// </summary>
    public class windows_setup_module : UserControl
    {
        // File in the source root holding the CD label (e.g. WXPFPP_EN). Copying a CD writes it
        // from the volume label.
        public const string LabelFile = "cdlabel.txt";

        /// <summary>
        /// Every path and stored value goes through this: Burn uses its Name, and the state lives
        /// in windowsInformation, windowsSettings and winntsif.
        /// </summary>
        public project_class.Project project;
        /// <summary>
        /// Supplies the label catalog used by Identify and the "code|name" line lists that Fill
        /// puts into the combo boxes.
        /// </summary>
        public Database.t_database database;
        /// <summary>
        /// Only ProjectFolder is read from it, to build the Burn path.
        /// </summary>
        public SettingsClass.Settings settings;
        // Raised when a Windows source is identified or lost (ActivateModules/DeactivateModules).
        public event EventHandler WindowsLoaded, WindowsUnloaded;

        private Label labelSource = new Label(), labelEdition = new Label();
        private Button buttonSource = new Button();
        private TextBox textKey = new TextBox(), textName = new TextBox(), textOrg = new TextBox(), textComputer = new TextBox(), textArea = new TextBox();
        private ComboBox comboTimeZone = new ComboBox(), comboSystemLocale = new ComboBox(), comboUserLocale = new ComboBox(), comboInputLocale = new ComboBox(), comboCountry = new ComboBox();
        private CheckBox checkDhcp = new CheckBox();
        /// <summary>
        /// Y position of the next row; each AddRow advances it by 30, so rows sit at 10, 40, 70 and
        /// so on.
        /// </summary>
        private int top = 10;

        public windows_setup_module()
        {
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(813, 821);
            buttonSource.Text = "Windows source...";
            buttonSource.Click += new EventHandler(buttonSource_Click);
            // The order of these calls is the top-to-bottom order on screen, because each call
            // takes the current value of top.
            AddRow(null, buttonSource);
            AddRow("Source:", labelSource);
            AddRow("Edition:", labelEdition);
            AddRow("Product key:", textKey);
            AddRow("Full name:", textName);
            AddRow("Organization:", textOrg);
            AddRow("Computer name:", textComputer);
            AddRow("Time zone:", comboTimeZone);
            AddRow("Standards and formats:", comboUserLocale);
            AddRow("Language for non-Unicode programs:", comboSystemLocale);
            AddRow("Input language:", comboInputLocale);
            AddRow("Country (dialing):", comboCountry);
            AddRow("Area code:", textArea);
            checkDhcp.Text = "Obtain the network address automatically (DHCP)";
            AddRow(null, checkDhcp);
        }

        /// <summary>
        /// A captioned control sits at x=225 with width 380, to the right of a 210-wide caption
        /// that is dropped 3 pixels so its text lines up. A control without a caption starts at
        /// x=10 with width 400.
        /// </summary>
        private void AddRow(string caption, Control control)
        {
            if (caption != null)
                Controls.Add(new Label { Text = caption, Location = new Point(10, top + 3), Size = new Size(210, 20) });
            control.Location = new Point(caption == null ? 10 : 225, top);
            control.Width = caption == null ? 400 : 380;
            // Item "X|Some name" displays as "Some name". A line without '|' would give IndexOf -1
            // and display in full, but Fill never adds such lines.
            if (control is ComboBox)
            {
                ((ComboBox)control).DropDownStyle = ComboBoxStyle.DropDownList;
                ((ComboBox)control).FormattingEnabled = true;
                // Items are the "code|name" lines of the database; the name is shown.
                ((ComboBox)control).Format += delegate(object s, ListControlConvertEventArgs e) { e.Value = ((string)e.ListItem).Substring(((string)e.ListItem).IndexOf('|') + 1); };
            }
            Controls.Add(control);
            top += 30;
        }

        private string Burn()
        {
            // With ProjectFolder "C:\Projects" and Name "Demo" this gives
            // "C:\Projects\Demo\Burn\". The trailing backslash lets callers append names directly,
            // as in Burn() + LabelFile.
            return settings.ProjectFolder + @"\" + project.Name + @"\Burn\";
        }

        private void buttonSource_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the Burn folder and the project state untouched.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadSource(dialog.SelectedPath);
        }

        /// <summary>
        /// Copies a Windows CD or folder (with i386\txtsetup.sif, in any letter case) into Burn and identifies it.
        /// </summary>
        public bool LoadSource(string source)
        {
            // Array.Find returns null when no subfolder is named i386 in any letter case, and the
            // check below treats that as not a Windows source.
            string i386 = Array.Find(Directory.GetDirectories(source), d => Path.GetFileName(d).ToLower() == "i386");
            if (i386 == null || Array.Find(Directory.GetFiles(i386), f => Path.GetFileName(f).ToLower() == "txtsetup.sif") == null)
            {
                MessageBox.Show(LocalizationManager.GetString("mWin_NoWindowsSource"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The wait cursor covers the copy, which can take a long time for a full CD.
            Cursor = Cursors.WaitCursor;
            // lowerCase starts false, so names at the root keep their case and only the i386
            // subtree is lowered. Existing files in Burn are overwritten, and files absent from
            // the source stay. A drive root such as "D:\" is three characters long, which is what
            // the length test below relies on.
            Copy(source, Burn(), false);
            // A drive root has no label file: the volume label is kept in one.
            if (source.Length <= 3 && !File.Exists(Path.Combine(source, LabelFile)))
                File.WriteAllText(Burn() + LabelFile, new DriveInfo(source).VolumeLabel);
            Cursor = Cursors.Default;
            // Identify reads the label and txtsetup.sif from Burn, not from the source, so both
            // must already have been copied or written above.
            if (Identify())
                return true;
            // The copied files stay in Burn even when the label is unknown. Identify has already
            // set Loaded to false and raised WindowsUnloaded.
            MessageBox.Show(LocalizationManager.GetString("mWin_UnknownEdition"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // Windows names are not case-sensitive: i386 and what it holds are copied in lower case, as the
        // program writes them (a CD has I386\TXTSETUP.SIF); other names are kept.
        private static void Copy(string source, string target, bool lowerCase)
        {
            // CreateDirectory does nothing if the folder exists, so repeated loads merge into the
            // same tree.
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, lowerCase ? Path.GetFileName(file).ToLower() : Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(source))
            {
                // Once an i386 folder is met at any depth, the flag stays true for everything
                // below it. For example, "I386\SYSTEM32\A.DLL" lands as "i386\system32\a.dll".
                bool lower = lowerCase || Path.GetFileName(folder).ToLower() == "i386";
                Copy(folder, Path.Combine(target, lower ? Path.GetFileName(folder).ToLower() : Path.GetFileName(folder)), lower);
            }
        }

        // The label in Burn through the catalog gives language, edition and service pack.
        private bool Identify()
        {
            // label stays null unless both files exist in Burn and the trimmed label text matches
            // the catalog. Trim drops the line break an edited label file may end with.
            Database.WindowsLabels.WinLabel label = null;
            if (File.Exists(Burn() + LabelFile) && File.Exists(Burn() + @"i386\txtsetup.sif"))
                label = database.windowsLabels.FindByLabel(File.ReadAllText(Burn() + LabelFile).Trim());
            // Loaded is recomputed on every call. When no label is found, Language, ProductType
            // and ServicePack keep their earlier values, and only Loaded turns false.
            project.windowsInformation.Loaded = label != null;
            if (label != null)
            {
                project.windowsInformation.Language = label.languageShort;
                // Any version text other than "Professional" is stored as HOME.
                project.windowsInformation.ProductType = label.version == "Professional" ? "PROF" : "HOME";
                project.windowsInformation.ServicePack = label.servicePack;
            }
            ShowSource();
            // One of the two events fires on every call, even when the loaded state has not
            // changed.
            EventHandler handler = label != null ? WindowsLoaded : WindowsUnloaded;
            if (handler != null)
                handler(this, EventArgs.Empty);
            return label != null;
        }

        private void ShowSource()
        {
            labelSource.Text = project.windowsInformation.Loaded ? Burn() : LocalizationManager.GetString("mWin_NoSourceLoaded");
            // For example, PROF with ServicePack "SP2" and Language "EN" shows "Windows XP
            // Professional SP2 (EN)". When nothing is loaded the edition line is empty.
            labelEdition.Text = project.windowsInformation.Loaded ? "Windows XP " + (project.windowsInformation.ProductType == "PROF" ? "Professional" : "Home")
                + " " + project.windowsInformation.ServicePack + " (" + project.windowsInformation.Language + ")" : "";
        }

        // The source must still be in Burn when the module is shown.
        public void ValidCheck()
        {
            // Identify runs only when a loaded source has lost txtsetup.sif. It then finds no
            // label, clears Loaded and raises WindowsUnloaded.
            if (project.windowsInformation.Loaded && !File.Exists(Burn() + @"i386\txtsetup.sif"))
                Identify();
            ShowSource();
        }

        /// <summary>
        /// An empty list means the page is complete. A product key made only of spaces counts as
        /// missing.
        /// </summary>
        public List<string> GetProblems()
        {
            List<string> problems = new List<string>();
            if (!project.windowsInformation.Loaded)
                problems.Add(LocalizationManager.GetString("mWin_NoSourceLoaded"));
            if (textKey.Text.Trim() == "")
                problems.Add(LocalizationManager.GetString("mWin_NoProductKey"));
            return problems;
        }

        private static void Fill(ComboBox combo, ArrayList lines, string code)
        {
            // Items are added only while the combo is empty, so repeated LoadFromProject calls do
            // not duplicate them. Lines with no '|', or with '|' first, are skipped. Every element
            // of lines must be a string.
            if (combo.Items.Count == 0)
                foreach (string line in lines)
                    if (line.IndexOf('|') > 0)
                        combo.Items.Add(line);
            // The match includes the '|', so code "1" selects "1|..." but not "10|...". If several
            // lines match, the last one wins. If none match, the selection is left as it was,
            // which on a first fill means none.
            foreach (string line in combo.Items)
                if (line.StartsWith(code + "|"))
                    combo.SelectedItem = line;
        }

        private static string Code(ComboBox combo, string old)
        {
            // Returns the text before '|', so "X|Some name" gives "X". With nothing selected the
            // old code is returned, so a stored code missing from the list survives a save.
            return combo.SelectedItem == null ? old : ((string)combo.SelectedItem).Substring(0, ((string)combo.SelectedItem).IndexOf('|'));
        }

        public void LoadFromProject()
        {
            // The main window calls this from its loading thread.
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same method. The return then stops
                // this thread from touching the controls itself.
                Invoke(new MethodInvoker(LoadFromProject));
                return;
            }
            project_class.Project.WindowsSettings s = project.windowsSettings;
            textKey.Text = s.ProductKey;
            textName.Text = s.FullName;
            textOrg.Text = s.OrgName;
            textComputer.Text = s.ComputerName;
            textArea.Text = s.AreaCode;
            // The same database.locales list fills two combos, but each combo gets its own copy of
            // the lines and its own selection.
            Fill(comboTimeZone, database.timezones, s.TimeZone);
            Fill(comboSystemLocale, database.locales, s.SystemLocale);
            Fill(comboUserLocale, database.locales, s.UserLocale);
            Fill(comboInputLocale, database.keyboardLocales, s.InputLocale);
            Fill(comboCountry, database.tapiCodes, s.CountryCode);
            // The DHCP choice is kept on the project itself, not in windowsSettings.
            checkDhcp.Checked = project.DhcpChecked;
            // The Windows source labels are refreshed from windowsInformation, which this method
            // does not change.
            ShowSource();
        }

        public void SaveToProject()
        {
            project_class.Project.WindowsSettings s = project.windowsSettings;
            s.ProductKey = textKey.Text;
            s.FullName = textName.Text;
            s.OrgName = textOrg.Text;
            s.ComputerName = textComputer.Text;
            s.AreaCode = textArea.Text;
            // Each combo's code replaces the stored one only when something is selected; see Code.
            s.TimeZone = Code(comboTimeZone, s.TimeZone);
            s.SystemLocale = Code(comboSystemLocale, s.SystemLocale);
            s.UserLocale = Code(comboUserLocale, s.UserLocale);
            s.InputLocale = Code(comboInputLocale, s.InputLocale);
            s.CountryCode = Code(comboCountry, s.CountryCode);
            project.DhcpChecked = checkDhcp.Checked;
        }

        /// <summary>
        /// The answers into winntsif; the regional ones only as the service pack module sets.
        /// </summary>
        public void Reflect()
        {
            // Saving first makes winntsif receive what is on screen now, not the last saved
            // values.
            SaveToProject();
            project_class.Project.WindowsSettings s = project.windowsSettings;
            // Free-text answers are wrapped in double quotes, so a full name of Admin User is
            // written as "Admin User" with its quotes. The computer name and the codes are passed
            // bare.
            project.winntsif.SetItemValue("ProductKey", "\"" + s.ProductKey + "\"");
            project.winntsif.SetItemValue("FullName", "\"" + s.FullName + "\"");
            project.winntsif.SetItemValue("OrgName", "\"" + s.OrgName + "\"");
            project.winntsif.SetItemValue("ComputerName", s.ComputerName);
            project.winntsif.SetItemValue("TimeZone", s.TimeZone);
            // Each of the three locale answers is written only when its flag is set. Otherwise
            // SetItemValue is not called for that key at all.
            if (project.SpSettingStandard)
                project.winntsif.SetItemValue("UserLocale", s.UserLocale);
            if (project.SpSettingUnicode)
                project.winntsif.SetItemValue("SystemLocale", s.SystemLocale);
            if (project.SpSettingLanguage)
                project.winntsif.SetItemValue("InputLocale", s.InputLocale);
            // Country and area code are written on every call, whatever the flags.
            project.winntsif.SetItemValue("CountryCode", s.CountryCode);
            project.winntsif.SetItemValue("AreaCode", s.AreaCode);
        }
    }
}
