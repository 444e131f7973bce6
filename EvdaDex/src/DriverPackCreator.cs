/*
 * A user control for building driver pack files. The New and Open buttons pick a file, and
 * OpenDriverPack loads its information into the text boxes and its drivers into the list,
 * remembering the path in fileName. Every later edit (saving information, adding, extracting or
 * removing a driver) goes through Change, which reopens the pack at fileName, runs one action,
 * refills the list and disposes the pack again, so no pack stays open between clicks. The info and
 * driver groups stay disabled until a pack has opened, so no edit button can run before fileName
 * is set. Errors from any step are shown in a message box, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvdaDex.DriverPackLib;
using General;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// DriverPack Creator tool: makes or opens a driver pack (.ssd), edits its information and adds
    /// drivers from folders (their INF read), lists, extracts and removes them.
    /// </summary>
    public class DriverPackCreator : UserControl
    {
        private TabControl tabControl = new TabControl();
        private TabPage tabPage = new TabPage();
        private Button newButton = new Button();
        private Button openButton = new Button();
        private Label fileLabel = new Label();
        private GroupBox infoGroupBox = new GroupBox();
        private TextBox nameTextBox = new TextBox();
        private TextBox versionTextBox = new TextBox();
        private TextBox authorTextBox = new TextBox();
        private TextBox classTextBox = new TextBox();
        private TextBox descriptionTextBox = new TextBox();
        private Button saveInfoButton = new Button();
        private GroupBox driversGroupBox = new GroupBox();
        private ListView driversListView = new ListView();
        private Button addDriverButton = new Button();
        private Button extractDriverButton = new Button();
        private Button removeDriverButton = new Button();
        private SaveFileDialog newDialog = new SaveFileDialog();
        private OpenFileDialog openDialog = new OpenFileDialog();
        private FolderBrowserDialog driverFolderDialog = new FolderBrowserDialog();
        private FolderBrowserDialog extractFolderDialog = new FolderBrowserDialog();
        /// <summary>
        /// Path of the pack last opened; assigned only after the DriverPack constructor succeeds,
        /// and reopened by Change for each edit.
        /// </summary>
        private string fileName;

        public DriverPackCreator()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AnchorStyles topWide = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            newButton.SetBounds(8, 8, 90, 23);
            newButton.Text = "New...";
            newButton.Click += new EventHandler(newButton_Click);
            openButton.SetBounds(104, 8, 90, 23);
            openButton.Text = "Open...";
            openButton.Click += new EventHandler(openButton_Click);
            fileLabel.SetBounds(200, 13, 380, 18);
            fileLabel.Anchor = topWide;
            fileLabel.AutoEllipsis = true;
            fileLabel.Text = "No driver pack is open.";

            infoGroupBox.SetBounds(8, 38, 572, 168);
            infoGroupBox.Anchor = topWide;
            infoGroupBox.Text = "Driver pack";
            int y = 18;
            foreach (KeyValuePair<string, TextBox> field in new KeyValuePair<string, TextBox>[] {
                new KeyValuePair<string, TextBox>("Name:", nameTextBox), new KeyValuePair<string, TextBox>("Version:", versionTextBox),
                new KeyValuePair<string, TextBox>("Author:", authorTextBox), new KeyValuePair<string, TextBox>("Class:", classTextBox),
                new KeyValuePair<string, TextBox>("Description:", descriptionTextBox) })
            {
                Label label = new Label();
                label.SetBounds(8, y + 3, 80, 18);
                label.Text = field.Key;
                field.Value.SetBounds(92, y, 470, 20);
                field.Value.Anchor = topWide;
                infoGroupBox.Controls.Add(label);
                infoGroupBox.Controls.Add(field.Value);
                y += 24;
            }
            saveInfoButton.SetBounds(442, y + 2, 120, 23);
            saveInfoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            saveInfoButton.Text = "Save information";
            saveInfoButton.Click += new EventHandler(saveInfoButton_Click);
            infoGroupBox.Controls.Add(saveInfoButton);

            driversGroupBox.SetBounds(8, 212, 572, 290);
            driversGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            driversGroupBox.Text = "Drivers";
            driversListView.SetBounds(8, 18, 556, 234);
            driversListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            driversListView.View = View.Details;
            driversListView.FullRowSelect = true;
            driversListView.HideSelection = false;
            driversListView.Columns.Add("Name", 260);
            driversListView.Columns.Add("INF file", 160);
            driversListView.Columns.Add("Size", 100);
            addDriverButton.SetBounds(8, 258, 110, 23);
            addDriverButton.Text = "Add driver...";
            addDriverButton.Click += new EventHandler(addDriverButton_Click);
            extractDriverButton.SetBounds(124, 258, 110, 23);
            extractDriverButton.Text = "Extract...";
            extractDriverButton.Click += new EventHandler(extractDriverButton_Click);
            removeDriverButton.SetBounds(240, 258, 110, 23);
            removeDriverButton.Text = "Remove";
            removeDriverButton.Click += new EventHandler(removeDriverButton_Click);
            foreach (Button button in new Button[] { addDriverButton, extractDriverButton, removeDriverButton })
            {
                button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            }
            driversGroupBox.Controls.AddRange(new Control[] { driversListView, addDriverButton, extractDriverButton, removeDriverButton });

            newDialog.DefaultExt = "ssd";
            newDialog.Filter = openDialog.Filter = "EvdaDex driver packs|*.ssd|All files|*.*";
            newDialog.Title = "New driver pack...";
            openDialog.Title = "Open driver pack...";
            driverFolderDialog.Description = "Select the folder of the driver (with its INF file)..";
            extractFolderDialog.Description = "Select the folder to extract the driver to..";

            tabPage.Text = "DriverPack Creator";
            tabPage.Size = new Size(595, 519);
            tabPage.Controls.AddRange(new Control[] { newButton, openButton, fileLabel, infoGroupBox, driversGroupBox });
            tabControl.TabPages.Add(tabPage);
            tabControl.Dock = DockStyle.Fill;
            Size = new Size(603, 545);
            Controls.Add(tabControl);
            Font = new Font("Tahoma", 8.25F);
            EnableEditing(false);
        }

        /// <summary>
        /// Opens a driver pack and shows its information and drivers.
        /// </summary>
        public void OpenDriverPack(string path)
        {
            // On any failure the error is shown and EnableEditing is skipped, so a failed first
            // open leaves editing disabled.
            try
            {
                // The pack is read and disposed right away; later edits reopen it by path.
                using (DriverPack pack = new DriverPack(path))
                {
                    DriverPack.DriverPackInfo info = pack.Info;
                    nameTextBox.Text = info.Name;
                    versionTextBox.Text = info.Version;
                    authorTextBox.Text = info.Author;
                    classTextBox.Text = info.ClassType;
                    descriptionTextBox.Text = info.Description;
                    fileName = path;
                    fileLabel.Text = path;
                    FillDrivers(pack);
                }
                EnableEditing(true);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void FillDrivers(DriverPack pack)
        {
            driversListView.Items.Clear();
            foreach (PackedDriver driver in pack.Drivers)
            {
                PackedDriver.PackedDriverInfo info = driver.Info;
                // Size is shown in raw bytes, e.g. 2048 becomes "2048 B".
                ListViewItem item = new ListViewItem(new string[] { info.Name, info.InfFileName, driver.Size + " B" });
                // The driver's path inside the pack is kept on the row so extract and remove can
                // rebuild a PackedDriver from it.
                item.Tag = driver.PathInFile;
                driversListView.Items.Add(item);
            }
        }

        private void EnableEditing(bool enabled)
        {
            // Disabling a group box disables every control in it, including the buttons that call
            // Change.
            infoGroupBox.Enabled = driversGroupBox.Enabled = enabled;
        }

        private void ShowError(Exception ex)
        {
            MessageBox.Show(LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            if (newDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The chosen file is deleted first, so OpenDriverPack is given a path where no file
            // exists instead of the old contents.
            if (File.Exists(newDialog.FileName))
            {
                File.Delete(newDialog.FileName);
            }
            OpenDriverPack(newDialog.FileName);
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenDriverPack(openDialog.FileName);
            }
        }

        private void saveInfoButton_Click(object sender, EventArgs e)
        {
            // A new info object is built from all five boxes, so saving replaces every field,
            // including any left empty.
            DriverPack.DriverPackInfo info = new DriverPack.DriverPackInfo();
            info.Name = nameTextBox.Text;
            info.Version = versionTextBox.Text;
            info.Author = authorTextBox.Text;
            info.ClassType = classTextBox.Text;
            info.Description = descriptionTextBox.Text;
            Change(delegate(DriverPack pack) { pack.Info = info; });
        }

        private void addDriverButton_Click(object sender, EventArgs e)
        {
            if (driverFolderDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // A trailing separator is trimmed so Path.GetFileName(folder) gives the folder's own
            // name, e.g. C:\Drv\Net\ becomes C:\Drv\Net and gives Net.
            string folder = driverFolderDialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar);
            Change(delegate(DriverPack pack)
            {
                string inf = null;
                // Only the top folder is searched; the first .inf in the order GetFiles returns
                // wins, and ToLower makes the extension test case-insensitive.
                foreach (string file in Directory.GetFiles(folder))
                {
                    if (Path.GetExtension(file).ToLower() == ".inf")
                    {
                        inf = file;
                        break;
                    }
                }
                if (inf == null)
                {
                    // Thrown inside the action before anything is added, so Change shows the
                    // message and disposes the pack.
                    throw new Exception("The folder " + folder + " holds no INF file.");
                }
                InfExtractor extractor = new InfExtractor();
                extractor.ExtractFrom(inf);
                PackedDriver.PackedDriverInfo info = new PackedDriver.PackedDriverInfo();
                // Surrounding quotes are stripped from the name read from the INF; an empty result
                // falls back to the folder name.
                info.Name = extractor.GetDriver().Trim('"');
                if (info.Name == "")
                {
                    info.Name = Path.GetFileName(folder);
                }
                info.InfFileName = Path.GetFileName(inf);
                // Every file of the folder and its subfolders is passed, with the folder itself as
                // the root.
                pack.AddDriver(folder, new List<string>(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)), info);
            });
        }

        private void extractDriverButton_Click(object sender, EventArgs e)
        {
            // The selection is checked first, so the folder dialog opens only when a driver is
            // selected.
            if (driversListView.SelectedItems.Count == 0 || extractFolderDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Only the first selected row is used, even when several are selected.
            string pathInFile = (string)driversListView.SelectedItems[0].Tag;
            Change(delegate(DriverPack pack) { new PackedDriver(pathInFile, pack).Extract(extractFolderDialog.SelectedPath); });
        }

        private void removeDriverButton_Click(object sender, EventArgs e)
        {
            if (driversListView.SelectedItems.Count == 0)
            {
                return;
            }
            string pathInFile = (string)driversListView.SelectedItems[0].Tag;
            Change(delegate(DriverPack pack) { new PackedDriver(pathInFile, pack).Remove(); });
        }

        private delegate void PackAction(DriverPack pack);

        // Opens the pack for one change and shows its drivers again.
        private void Change(PackAction action)
        {
            // The wait cursor is set before the pack opens and restored in finally, so it resets
            // even when the action throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                using (DriverPack pack = new DriverPack(fileName))
                {
                    action(pack);
                    // The list is refilled from the same open pack, so it shows the change; if the
                    // action throws, this refill is skipped and the old rows stay.
                    FillDrivers(pack);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
