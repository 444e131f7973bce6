using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvdaDex.DriverPackLib;
using General;
using PritaTia.UIlibrary;
using project_class;

namespace EvdaDex
{
    /// <summary>
    /// Drivers of the disc: PnP driver folders under $OEM$\$1\D and mass storage drivers
    /// (txtsetup.oem) under $OEM$\$1\M, each in a numbered folder; changes go straight into the
    /// project.
    /// </summary>
    public class drivers_module : UserControl
    {
        public Project project;
        public SettingsClass.Settings settings;

        private ListView listDrivers = new ListView();

        public drivers_module()
        {
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(813, 821);
            listDrivers.SetBounds(10, 45, 790, 600);
            listDrivers.View = View.Details;
            listDrivers.FullRowSelect = true;
            listDrivers.Columns.Add("Driver", 400);
            listDrivers.Columns.Add("Class", 150);
            listDrivers.Columns.Add("Folder", 200);
            Controls.Add(listDrivers);
            AddButton("Add PnP driver...", 10, delegate { using (FolderBrowserDialog d = new FolderBrowserDialog()) if (d.ShowDialog(this) == DialogResult.OK) AddPnpDriver(d.SelectedPath); });
            AddButton("Add mass storage driver...", 170, delegate { string f = Open("txtsetup.oem|txtsetup.oem"); if (f != null) AddMassDriver(f); });
            AddButton("Add from driver pack...", 330, delegate { string f = Open("Driver pack (*.ssd)|*.ssd"); if (f != null) AddDriverPack(f); });
            AddButton("Remove", 490, new EventHandler(Remove));
        }

        private void AddButton(string text, int left, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(left, 10), Width = 150 };
            button.Click += click;
            Controls.Add(button);
        }

        private string Open(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        private string Burn()
        {
            return settings.ProjectFolder + @"\" + project.Name + @"\Burn\";
        }

        // First free number under $OEM$\$1\D or M; short names keep OemPnPDriversPath short.
        private string NewFolder(string kind)
        {
            // Numbering checks the disk, not the project, and takes the first gap: with D\2 and
            // D\3 present this returns "1"; with D\1 and D\2 it returns "3".
            int i = 1;
            while (Directory.Exists(Burn() + @"$OEM$\$1\" + kind + @"\" + i))
                i++;
            return i.ToString();
        }

        public void AddPnpDriver(string folder)
        {
            // Only INF files directly in the chosen folder count; subfolders are not searched.
            if (Directory.GetFiles(folder, "*.inf").Length == 0)
            {
                MessageBox.Show(LocalizationManager.GetString("mDrv_NoInf"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Project.INFDrivers.INFDriver driver = new Project.INFDrivers.INFDriver { Folder = NewFolder("D") };
            // The whole chosen folder, subfolders included, is copied and overwrites anything
            // already at the target.
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(folder, Burn() + @"$OEM$\$1\D\" + driver.Folder, true);
            project.infDrivers.drivers.Add(driver);
            ShowInfDriver(driver);
        }

        /// <summary>
        /// The controllers of a txtsetup.oem become the sub-drivers; its folder is copied whole.
        /// </summary>
        public void AddMassDriver(string oemFile)
        {
            OEMExtractor oem = new OEMExtractor();
            oem.ExtractFrom(oemFile);
            Project.MassDrivers.MassDriver driver = new Project.MassDrivers.MassDriver();
            // One number serves the whole txtsetup.oem; every sub-driver's Folder starts with it.
            string folder = NewFolder("M");
            // InternalStrings and NominalNames are read with the same index, so their entries must
            // line up.
            for (int i = 0; i < oem.InternalStrings.Count; i++)
            {
                Project.MassDrivers.InfSubDriver sub = new Project.MassDrivers.InfSubDriver { Description = oem.NominalNames[i] };
                List<OEMExtractor.SysPair> syss = oem.ExtractSyss(oem.InternalStrings[i]);
                // A controller without system files gives no sub-driver.
                if (syss.Count == 0)
                    continue;
                // The disk folder comes from the first system file; with an empty name the
                // sub-driver's Folder is just the number, e.g. "3", otherwise e.g. "3\disk1".
                string disk = oem.FindFolderName(syss[0].storageFolder);
                sub.Folder = folder + (disk == "" ? "" : @"\" + disk);
                foreach (OEMExtractor.SysPair sys in syss)
                    sub.SysFiles.Add(sys.sysFileName);
                // The first system file's name is only a fallback; each hardware id then
                // overwrites it, so the last id's text wins.
                sub.Name = Path.GetFileNameWithoutExtension(sub.SysFiles[0]);
                foreach (OEMExtractor.HWIDPair id in oem.ExtractHWIDs(oem.InternalStrings[i]))
                {
                    sub.HardwareIds.Add(id.idString.Trim('"'));
                    sub.Name = id.externalString.Trim('"');
                }
                driver.subDrivers.Add(sub);
            }
            // Nothing is copied and nothing is added when no controller was usable.
            if (driver.subDrivers.Count == 0)
            {
                MessageBox.Show(LocalizationManager.GetString("mDrv_NoMassDriver"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The entire folder holding txtsetup.oem is copied, not just the listed files.
            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path.GetDirectoryName(oemFile), Burn() + @"$OEM$\$1\M\" + folder, true);
            project.massDrivers.drivers.Add(driver);
            ShowMassDriver(driver);
        }

        // Each driver of the pack is extracted into its own PnP driver folder.
        public void AddDriverPack(string packFile)
        {
            using (DriverPack pack = new DriverPack(packFile))
                foreach (PackedDriver packed in pack.Drivers)
                {
                    // Each number is taken after the previous driver was extracted, so that folder
                    // must exist on disk for the next call to move past it.
                    Project.INFDrivers.INFDriver driver = new Project.INFDrivers.INFDriver { Folder = NewFolder("D") };
                    packed.Extract(Burn() + @"$OEM$\$1\D\" + driver.Folder);
                    project.infDrivers.drivers.Add(driver);
                    ShowInfDriver(driver);
                }
        }

        private void ShowInfDriver(Project.INFDrivers.INFDriver driver)
        {
            ListViewItem item = new ListViewItem(new string[] { driver.Folder, "", @"D\" + driver.Folder });
            try
            {
                InfExtractor inf = new InfExtractor();
                // Only the first INF file found is read; with none, the index throws and the catch
                // below keeps the folder name.
                inf.ExtractFrom(Directory.GetFiles(Burn() + @"$OEM$\$1\D\" + driver.Folder, "*.inf")[0]);
                item.Text = inf.GetDriver().Trim('"');
                item.SubItems[1].Text = inf.DriverClass;
            }
            catch
            {
                // A missing or unreadable INF is listed by its folder.
            }
            item.Tag = driver;
            listDrivers.Items.Add(item);
        }

        private void ShowMassDriver(Project.MassDrivers.MassDriver driver)
        {
            // Every sub-driver row carries the same MassDriver, so removing any of them removes
            // the whole driver.
            foreach (Project.MassDrivers.InfSubDriver sub in driver.subDrivers)
                listDrivers.Items.Add(new ListViewItem(new string[] { sub.Description, "Mass storage", @"M\" + sub.Folder }) { Tag = driver });
        }

        private void Remove(object sender, EventArgs e)
        {
            if (listDrivers.SelectedItems.Count == 0)
                return;
            // Any Tag that is not an INFDriver is taken as a MassDriver.
            object driver = listDrivers.SelectedItems[0].Tag;
            string folder;
            if (driver is Project.INFDrivers.INFDriver)
            {
                project.infDrivers.drivers.Remove((Project.INFDrivers.INFDriver)driver);
                folder = @"D\" + ((Project.INFDrivers.INFDriver)driver).Folder;
            }
            else
            {
                project.massDrivers.drivers.Remove((Project.MassDrivers.MassDriver)driver);
                // The number before the first backslash of the first sub-driver's folder names the
                // whole copy, e.g. "3\disk1" deletes M\3.
                folder = @"M\" + ((Project.MassDrivers.MassDriver)driver).subDrivers[0].Folder.Split('\\')[0];
            }
            if (Directory.Exists(Burn() + @"$OEM$\$1\" + folder))
                Directory.Delete(Burn() + @"$OEM$\$1\" + folder, true);
            // The list is rebuilt rather than one row removed, because a mass storage driver can
            // have several rows.
            LoadFromProject();
        }

        public void LoadFromProject()
        {
            listDrivers.Items.Clear();
            foreach (Project.INFDrivers.INFDriver driver in project.infDrivers.drivers)
                ShowInfDriver(driver);
            foreach (Project.MassDrivers.MassDriver driver in project.massDrivers.drivers)
                ShowMassDriver(driver);
        }
    }
}
