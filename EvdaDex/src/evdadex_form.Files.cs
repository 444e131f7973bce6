/*
 * Handles the main window's file work: packing the open project folder into a single archive,
 * unpacking such an archive into a new project folder, and dispatching files that are opened,
 * dropped or passed in by their extension. Import runs in two background passes behind
 * ProgressForm dialogs: the first scans the archive headers for the project file, total size and
 * encryption, and the second extracts every entry once the user has settled the password and
 * target name. Export and both import passes share form fields (encryptingPassword, fileToImport,
 * the importing names and the byte counters), so the dialog-side code must set them before each
 * pass starts. The same file also holds the tool-panel switching handlers, a mouse gesture that
 * reveals a hidden tool, and an export of the current settings as loose script files on the
 * desktop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using PritaTia.UpdateEngine.UpdaterUI;
using PritaTia.UIlibrary;
using EvdaDex.DriverPackLib;
using General;
using PritaTia.SSpacker;
using Database;
using System.Security.Cryptography;
using PritaTia.Authentication.AuthenticationUI;

namespace EvdaDex
{
    public partial class evdadex_form : Form
    {
        void exportStripMenuItem_Click(object sender, EventArgs e)
        {
            Export();
        }

        void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Import();
        }

        void Import()
        {
            // The stored path is the last archive chosen, so its folder becomes the dialog's start
            // folder; an empty setting leaves the dialog's default.
            if (settings.PathExportImport != "")
                importProjectDialog.InitialDirectory = Path.GetDirectoryName(settings.PathExportImport);

            if (importProjectDialog.ShowDialog(this) != DialogResult.OK)
                return;

            settings.PathExportImport = importProjectDialog.FileName;
            Import(importProjectDialog.FileName);
        }

        void Import(string fileName)
        {
            // Stored in a field because the background passes read the path from here rather than
            // from an argument.
            this.fileToImport = fileName;

            EnterPasswordDialog passDialog = null;
            // Reset so that a scan which finds no project file leaves it null, which is reported
            // below as an invalid archive.
            importingOriginalProjectName = null;

            //load pack and get the name of the exported project
            progressForm = new ProgressForm();
            progressForm.Title = LocalizationManager.GetString("ImportLoadTitle");
            progressForm.Description = LocalizationManager.GetString("ImportLoad");
            progressForm.ProgressStyle = ProgressBarStyle.Marquee;
            progressForm.Abortable = false;
            progressForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressForm_ImportLoad);
            // The first pass (progressForm_ImportLoad) fills importingOriginalProjectName,
            // projectFileNameToImport and bytesAll, and sets Result to true when any entry is
            // encrypted.
            progressForm.ShowDialog(this);

            importingNewProjectName = importingOriginalProjectName;

            if (progressForm.Error != null)
            {
                MessageBox.Show(
                    LocalizationManager.GetString("errImport") + Environment.NewLine + Environment.NewLine +
                    progressForm.Error.Message,
                    LocalizationManager.GetString("errImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (importingNewProjectName == null)
            {
                MessageBox.Show(
                    LocalizationManager.GetString("errImport") + Environment.NewLine + Environment.NewLine +
                    LocalizationManager.GetString("errImportNotValid"),
                    LocalizationManager.GetString("errImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Result is true only if at least one entry is encrypted; the user is asked for a
            // password then, and an empty one cancels the import.
            if ((Boolean)progressForm.Result)
            {
                passDialog = new EnterPasswordDialog();
                passDialog.Mode = EnterPasswordDialog.PasswordDialogMode.Import;
                passDialog.ShowDialog(this);

                if (passDialog.Password == "")
                    return;
            }

            // A null password means entries are read without decryption; the ternary also turns an
            // empty password into null.
            if (passDialog == null)
                this.encryptingPassword = null;
            else
                this.encryptingPassword = passDialog.Password != ""?passDialog.Password:null;

            {
                project_class.Project newProject = null;
                DateTime exportedDate;
                // A unique temporary path receives only the project file, so its name, description
                // and date can be shown before anything is written to the project folder.
                string tempName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

                try
                {
                    using (SSPackFile sspFile = new SSPackFile(fileToImport))
                    {
                        sspFile.EncryptingPassword = this.encryptingPassword;
                        // projectFileNameToImport was found by the first pass; a wrong password or
                        // damaged entry throws here and is reported by the catch block.
                        var header = sspFile.GetHeader(projectFileNameToImport);
                        sspFile.Extract(header, tempName);
                        newProject = project_class.Project.LoadFromFile(tempName);

                        exportedDate = header.CreationTime;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        LocalizationManager.GetString("errImport") + Environment.NewLine + Environment.NewLine +
                        ex.Message,
                        LocalizationManager.GetString("errImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    // Runs on success and failure alike, so the temporary copy never outlives this
                    // step.
                    if (File.Exists(tempName))
                        File.Delete(tempName);
                }

                //Ask for project name and license file
                {
                    using (DialogProjectInfo dlg = new DialogProjectInfo())
                    {
                        // Answering No cancels; exportedDate is only definitely assigned here
                        // because the catch block above always returns.
                        if (dlg.ShowDialog(newProject.Name, newProject.Description, exportedDate.ToString(), false) == DialogResult.No)
                            return;
                    }
                }

                bool skipImport = false;
                // A project marked as made by a registered copy can still be imported into an
                // unregistered one after confirmation, but it is then not opened; the welcome
                // screen is shown instead.
                if (newProject.RegisteredEvdaDex && !RegistrationManager.Instance.Registered)
                {
                    if (MessageBox.Show(LocalizationManager.GetString("fullInTrialImported"), LocalizationManager.GetString("fullInTrialImportedTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                    skipImport = true;
                }

                // Repeats until the chosen name has no folder under ProjectFolder; for example
                // "Alpha" existing and the user typing "Alpha2" ends the loop if "Alpha2" is free.
                // An empty name cancels.
                while (Directory.Exists(Path.Combine(settings.ProjectFolder, importingNewProjectName)))
                {
                    ProjectNameDialog dialogProjectName = new ProjectNameDialog();
                    dialogProjectName.OldProjectName = importingNewProjectName;

                    dialogProjectName.ShowDialog(this);
                    if (dialogProjectName.NewProjectName == "")
                        return;

                    importingNewProjectName = dialogProjectName.NewProjectName;
                }

                //import the project files
                progressForm = new ProgressForm();
                progressForm.Title = LocalizationManager.GetString("ImportTitle");
                progressForm.Description = string.Format(LocalizationManager.GetString("Import"), importingNewProjectName);
                progressForm.ProgressStyle = ProgressBarStyle.Blocks;
                progressForm.Abortable = true;
                // The second pass (progressForm_Import) extracts into
                // ProjectFolder\importingNewProjectName and renames the project file when the name
                // changed.
                progressForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressForm_Import);
                progressForm.ShowDialog(this);

                if (progressForm.Error != null)
                {
                    // A failed or aborted import removes the partly written folder so a later
                    // import under the same name is not blocked by the loop above.
                    if (Directory.Exists(Path.Combine(settings.ProjectFolder, importingNewProjectName)))
                        Directory.Delete(Path.Combine(settings.ProjectFolder, importingNewProjectName), true);

                    MessageBox.Show(
                        LocalizationManager.GetString("errImport") + Environment.NewLine + Environment.NewLine +
                        progressForm.Error.Message,
                        LocalizationManager.GetString("errImportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (!skipImport)
                        OpenProjectWithProgressForm(importingNewProjectName);
                    else
                        ShowWelcome();
                }
            }
        }

        void Export()
        {
            EnterPasswordDialog passDialog = null;

            // The suggested file is the project name with the ".ssx" extension in the dialog's
            // start folder.
            exportProjectDialog.FileName = Path.Combine(exportProjectDialog.InitialDirectory, project.Name + ".ssx");
            if (exportProjectDialog.ShowDialog(this) != DialogResult.OK)
                return;

            if (settings.PasswordProtectExportedProjects)
            {
                passDialog = new EnterPasswordDialog();
                passDialog.Mode = EnterPasswordDialog.PasswordDialogMode.Export;
                passDialog.ShowDialog(this);

                // An empty password counts as cancelling the export.
                if (passDialog.Password == "")
                    return;
            }

            // The checks above leave either no dialog or a non-empty password, so the password is
            // null exactly when protection is off.
            if (passDialog == null)
                this.encryptingPassword = null;
            else
                this.encryptingPassword = passDialog.Password != "" ? passDialog.Password : null;

            // Autosave stays off while the pack is written and is turned back on below whether or
            // not the export failed.
            timerAutosave.Enabled = false;

            progressForm = new ProgressForm();
            progressForm.Title = LocalizationManager.GetString("ExportTitle");
            progressForm.Description = string.Format(LocalizationManager.GetString("Export"), project.Name);
            progressForm.ProgressStyle = ProgressBarStyle.Blocks;
            progressForm.Abortable = true;
            progressForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressForm_Export);
            progressForm.ShowDialog(this);

            // The partial archive is deleted on failure, including a cancel raised from
            // exportedProject_ProgressChanged.
            if (progressForm.Error != null)
            {
                MessageBox.Show(
                    LocalizationManager.GetString("errExport") + Environment.NewLine + Environment.NewLine +
                    progressForm.Error.Message,
                    LocalizationManager.GetString("errExportTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (File.Exists(exportProjectDialog.FileName))
                    File.Delete(exportProjectDialog.FileName);
            }

            timerAutosave.Enabled = true;
        }

        //import
        void progressForm_ImportLoad(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // bytesAll is the sum of all entry sizes and later serves as the denominator of the
            // import progress.
            bytesAll = 0;
            e.Result = false;
            
            using (SSPackFile sspFile = new SSPackFile(fileToImport))
            {
                foreach (SSPackFile.FileHeader header in sspFile.Files)
                {
                    bytesAll += header.Size;

                    if (header.Encrypted)
                        e.Result = true;

                    // Picks an ".ssp" entry that sits exactly one folder deep, such as
                    // "Alpha\Alpha.ssp" whose folder "Alpha" has no separator; if several match,
                    // the last one wins.
                    if (Path.GetExtension(header.Name) == ".ssp" && Path.GetDirectoryName(header.Name).Contains(Path.DirectorySeparatorChar.ToString()) == false)
                    {
                        importingOriginalProjectName = Path.GetFileNameWithoutExtension(header.Name);
                        projectFileNameToImport = header.Name;
                    }
                }
            }
        }

        void progressForm_Import(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // bytesProcessed counts only whole entries already extracted; the share of the current
            // entry comes from the progress event.
            bytesProcessed = 0;

            using (SSPackFile sspFile = new SSPackFile(fileToImport))
            {
                sspFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(importedProject_ProgressChanged);
                sspFile.EncryptingPassword = this.encryptingPassword;
                String fileName;
                String projectFolder = Path.Combine(settings.ProjectFolder, importingNewProjectName);

                //copy project
                foreach (SSPackFile.FileHeader header in sspFile.Files)
                {
                    fileName = header.Name;
                    // The first folder segment of each entry name is replaced by the new project
                    // name: with new name "Beta", "Alpha\Drivers\a.inf" becomes
                    // "Beta\Drivers\a.inf". Names are split on a backslash, matching how
                    // progressForm_Export builds them.
                    fileName = importingNewProjectName + fileName.Remove(0, fileName.IndexOf('\\'));

                    String targetPath = Path.Combine(settings.ProjectFolder, fileName);
                    // Entries whose names climb out of the new project folder, such as
                    // "Alpha\..\..\x", are rejected before anything is written at that path; the
                    // exception ends the pass and Import deletes the folder.
                    if (!IsInsideFolder(targetPath, projectFolder))
                        throw new InvalidDataException(LocalizationManager.GetString("errImportNotValid"));

                    bytesCurrentFile = header.Size;
                    sspFile.Extract(header, targetPath);
                    bytesProcessed += bytesCurrentFile;
                }
            }

            //change project name
            {
                // When the name changed, the project file is loaded from its old file name, saved
                // under the new one with the new Name, and the old file removed, so the folder
                // holds "Beta\Beta.ssp" as OpenSSP expects.
                if (importingNewProjectName != importingOriginalProjectName)
                {
                    project_class.Project newProject = project_class.Project.LoadFromFile(Path.Combine(settings.ProjectFolder, Path.Combine(importingNewProjectName, importingOriginalProjectName + ".ssp")));
                    newProject.Name = importingNewProjectName;
                    newProject.SaveToFile(Path.Combine(settings.ProjectFolder, Path.Combine(importingNewProjectName, importingNewProjectName + ".ssp")));

                    File.Delete(Path.Combine(settings.ProjectFolder, Path.Combine(importingNewProjectName, importingOriginalProjectName + ".ssp")));
                }
                else
                    project_class.Project.LoadFromFile(Path.Combine(settings.ProjectFolder, Path.Combine(importingOriginalProjectName, importingOriginalProjectName + ".ssp")));
            }
        }

        //export
        void progressForm_Export(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The chosen target is removed first so the pack starts from an empty file.
            if (File.Exists(exportProjectDialog.FileName))
                File.Delete(exportProjectDialog.FileName);

            // The target file's base name becomes the root folder inside the archive and the name
            // of the one project file that is packed.
            string shortFileName = Path.GetFileNameWithoutExtension(exportProjectDialog.FileName);
            // Under the project's own name (case ignored) the project's file is exported as it is.
            if (string.Compare(shortFileName, project.Name, true) == 0)
                shortFileName = project.Name;

            // PrepareExport and CleanExport take the same name; CleanExport runs in the finally
            // block even if packing fails or is aborted.
            PrepareExport(shortFileName);

            //get all files
            bytesAll = 0;
            bytesProcessed = 0;
            // GetFiles lists the project folder itself, then every file and folder below it, and
            // adds up file sizes into bytesAll; the root entry is removed because it has no
            // relative name.
            List<String> list = GetFiles(Path.Combine(settings.ProjectFolder, project.Name), ref bytesAll);
            list.Remove(Path.Combine(settings.ProjectFolder, project.Name));

            //compress
            try
            {
                using (SSPackFile sspFile = new SSPackFile(exportProjectDialog.FileName))
                {
                    sspFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(exportedProject_ProgressChanged);
                    sspFile.EncryptingPassword = this.encryptingPassword;
                    sspFile.Compress = true;

                    string fileName;

                    //add all project files
                    foreach (String file in list)
                    {
                        // Project files under other names are left out, so the archive carries
                        // only the ".ssp" matching shortFileName, the one the import scan looks
                        // for.
                        if (Path.GetExtension(file) == ".ssp" && Path.GetFileNameWithoutExtension(file) != shortFileName)
                            continue;

                        // The folder prefix plus one separator is cut off and shortFileName put in
                        // front, with backslashes throughout: "C:\P\Alpha\Drivers\a.inf" exported
                        // as "beta.ssx" becomes "beta\Drivers\a.inf".
                        fileName = Path.Combine(shortFileName, file.Remove(0, Path.Combine(settings.ProjectFolder, project.Name).Length + 1)).Replace(Path.DirectorySeparatorChar, '\\');
                        // Folder entries are handed to Add as well, but the byte counters only
                        // move for files, keeping them consistent with the total from GetFiles.
                        if (File.Exists(file))
                            bytesCurrentFile = new System.IO.FileInfo(file).Length;
                        sspFile.Add(file, fileName);
                        if (File.Exists(file))
                            bytesProcessed += bytesCurrentFile;    
                    }
                }
            }
            finally
            {
                //clean
                CleanExport(shortFileName);
            }
        }

        void exportedProject_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Throwing from the pack's progress event is how a cancel stops the running Add or
            // Extract; the error then reaches the caller through progressForm.Error.
            if (progressForm.CancelationPending == true)
                throw new Exception(LocalizationManager.GetString("abortedByUser"));

            // The current file's bytes are first divided by 100 and then scaled by its percentage:
            // with 1000 done, a 500-byte file at 40 % and 2000 total, 500/100*40 = 200 and
            // (1000+200)*100/2000 = 60 %.
            if (bytesAll != 0)
                progressForm.ProgressPercent = (int)((bytesProcessed + (bytesCurrentFile / 100 * e.ProgressPercentage)) * 100 / bytesAll);
        }

        void importedProject_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (progressForm.CancelationPending == true)
                throw new Exception(LocalizationManager.GetString("abortedByUser"));

            // Same formula as the export handler; bytesAll comes from the header scan, and a zero
            // total leaves the bar untouched.
            if (bytesAll != 0)
                progressForm.ProgressPercent = (int)((bytesProcessed + (bytesCurrentFile / 100 * e.ProgressPercentage)) * 100 / bytesAll);
        }

        private static bool IsInsideFolder(String path, String folder)
        {
            // Both paths are made absolute, so ".." segments are resolved before the check; the
            // trailing separator stops "C:\P\Beta" from also accepting "C:\P\BetaX\f".
            String fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Walks the tree depth-first, listing a folder before its contents; size gains only file
        /// lengths, and a path that no longer exists is still listed but adds nothing.
        /// </summary>
        static List<String> GetFiles(String path, ref long size)
        {
            List<string> list = new List<string>();
            list.Add(path);

            if (File.Exists(path))
                size += new System.IO.FileInfo(path).Length;
            else if (Directory.Exists(path))
                foreach (FileSystemInfo element in new DirectoryInfo(path).GetFileSystemInfos())
                    list.AddRange(GetFiles(element.FullName, ref size));

            return list;
        }

        //general
        void timerGeneral_Tick(Object sender, EventArgs e)
        {
            // The size is shown in whole megabytes by integer division, so 5,767,168 bytes reads
            // as "5 MB"; with no project the label is cleared.
            labelProject.Text = project == null ? "" : project.Name + " - " + this.projectDate + " - " + (project.GetProjectSize(sizeDotNet + sizeEngine) / 1024 / 1024) + " MB";
        }

        //tools

        void pictureToolsSlipstreamer_Click(object sender, EventArgs e)
        {
            // Clicking the tool that is already shown does nothing; otherwise every module is
            // hidden before this one is shown.
            if (selectedToolPicture == pictureToolsSlipstreamer)
                return;

            DeactivateToolModules();
            toolModuleSlipstreamer.Visible = true;

            UpdateToolSelection(pictureToolsSlipstreamer, e);
        }

        void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The proxy handler runs during the dialog, so the updater and news feed use a changed
            // proxy at once, even if the dialog is then cancelled.
            using (DialogOptions dlgOptions = new DialogOptions())
            {
                dlgOptions.Settings = settings;
                dlgOptions.Project = project;
                dlgOptions.ProxyChanged += new EventHandler(
                    delegate(Object sender2, EventArgs e2)
                    {
                        Updater.Instance.Proxy = settings.Proxy.Proxy;
                        rssControl.Proxy = settings.Proxy.Proxy;
                        rssControl.LoadChannel();
                    }
                );

                // Only OK refreshes the welcome page and project list from the possibly new
                // ProjectFolder and saves the settings.
                if (dlgOptions.ShowDialog(this) == DialogResult.OK)
                {
                    if (panelWelcome.Visible == true)
                        ShowWelcome();

                    projectsList.UpdateList(settings.ProjectFolder);
                    settings.Save();
                }
            }
        }

        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogAbout aboutBox = new DialogAbout();
            aboutBox.Display(settings.VersionApplication, settings.VersionDatabase);
        }

        void evdaDexUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tools panel is shown first when hidden, then the same path as clicking the
            // tool's picture is taken.
            if (panelTools.Visible == false)
                ShowTools();
            pictureToolsUpdate_Click(pictureToolsUpdate, e);
        }

        void pictureToolsDriverPackCreator_Click(object sender, EventArgs e)
        {
            if (selectedToolPicture == pictureToolsDriverPackCreator)
                return;

            DeactivateToolModules();
            toolModuleDriverPackCreator.Visible = true;

            UpdateToolSelection(pictureToolsDriverPackCreator, e);
        }

        void driverPackCreatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panelTools.Visible == false)
                ShowTools();
            pictureToolsDriverPackCreator_Click(pictureToolsDriverPackCreator, e);
        }

        private void dataPreserverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panelTools.Visible == false)
                ShowTools();
            pictureToolsDataPreserver_Click(pictureToolsDataPreserver, e);
        }


        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void burnEvdaDexISOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        //files
        public void OpenFile(String args)
        {
            // The extension is lowercased before it is compared, so ".SSP" and ".ssp" are treated
            // alike.
            String extension = Path.GetExtension(args).ToLower();
            // Invoke runs the dispatch on the form's thread, so OpenFile may be called from
            // another thread.
            this.Invoke(new EventHandler(
                delegate(Object a, EventArgs b)
                {   
                    // A form that is hidden or disabled, as while one of its modal dialogs is up,
                    // cannot focus, and the request is dropped without a message.
                    if (this.CanFocus == false)
                        return;

                    if (IsFileValid(args) == true)
                    {
                        if (extension == ".ssp")
                            OpenSSP(args);
                        else if (extension == ".ssx")
                            OpenSSX(args);
                        else if (extension == ".ssd")
                            OpenSSD(args);
                        else if (extension == ".ssb")
                            OpenSSB(args);
                        else if (extension == ".evdadex")
                            OpenEVDADEX(args);
                        else if (extension == ".ssu")
                            OpenSSU(args);
                    }
                    else
                        MessageBox.Show(string.Format(LocalizationManager.GetString("errOpen"), args), LocalizationManager.GetString("errOpenTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            ));
        }

        private void evdadex_form_DragEnter(object sender, DragEventArgs e)
        {
            // Only a drop of exactly one file that IsFileValid accepts shows the copy cursor;
            // anything else is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && ((String[])e.Data.GetData(DataFormats.FileDrop)).Length == 1 && IsFileValid(((String[])e.Data.GetData(DataFormats.FileDrop))[0]) == true)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;    
        }

        private void evdadex_form_DragDrop(object sender, DragEventArgs e)
        {
            // DragDrop only fires after DragEnter allowed it, so the list holds a single valid
            // file.
            OpenFile(((String[])e.Data.GetData(DataFormats.FileDrop))[0]);
        }

        private static Boolean IsFileValid(String fileName)
        {
            String extension = Path.GetExtension(fileName).ToLower();
            // The file must exist and have one of the handled extensions; a key file ".evdadex" is
            // accepted only while the program is unregistered.
            return File.Exists(fileName) == true &&
                (extension == ".ssp" ||
                extension == ".ssx" ||
                extension == ".ssd" ||
                extension == ".ssb" ||
                extension == ".ssu" ||
                (extension == ".evdadex" && RegistrationManager.Instance.Registered == false));
        }

        private void OpenSSP(String fileName)
        {
            string projectName = Path.GetFileNameWithoutExtension(fileName);
            // Only the project file inside its own project folder under ProjectFolder is opened;
            // any other ".ssp" path is silently ignored and the open project stays open.
            if (Path.GetFullPath(fileName).ToLower() != Path.GetFullPath(Path.Combine(settings.ProjectFolder, projectName + "\\" + projectName + ".ssp")).ToLower())
                return;

            // Opening a new project first asks about the current one; declining keeps it open and
            // stops here.
            if (this.CloseOpenedProject() == false)
                return;

            timerAutosave.Enabled = false;

            // LoadProjectProgress reads selectedProjectName, so it must be set before the progress
            // dialog starts.
            this.selectedProjectName = projectName;

            ProgressForm progressForm = new ProgressForm();
            progressForm.Title = "Please Wait...";
            progressForm.Description = "Loading project, please wait...";
            progressForm.ProgressStyle = ProgressBarStyle.Marquee;
            progressForm.Abortable = false;
            progressForm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadProjectProgress);
            progressForm.ShowDialog(this);

            if (progressForm.Error != null)
            {
                MessageBox.Show(LocalizationManager.GetString("main_UnableToOpenProject"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                timerAutosave.Enabled = true;
                ShowWelcome();
                return;
            }

            // A load that ends without error but leaves project null is reported with the
            // trial-version message, and the welcome screen stays as it is.
            if (project == null)
            {
                MessageBox.Show("Projects created in full versions of EvdaDex cannot be opened in trial version.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                timerAutosave.Enabled = true;
                return;
            }

            selectedModulePicture = null;
            // Clearing the selected picture first makes the click handler treat the setup module
            // as newly chosen.
            pictureButtonWinSetup_Click(pictureButtonWinSetup, new EventArgs());

            timerAutosave.Enabled = true;
        }

        private void OpenSSX(String fileName)
        {
            if (this.CloseOpenedProject() == false)
                return;
            
            // Confirmation leads into the same Import path as the menu, skipping only the file
            // dialog.
            if (MessageBox.Show(string.Format(LocalizationManager.GetString("importProj"), fileName), LocalizationManager.GetString("importProjTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                this.Import(fileName);
        }

        private void OpenSSD(String fileName)
        {
            if (this.CloseOpenedProject() == false)
                return;

            ShowTools();
            // The tool is switched to before the pack is opened, so the pack loads into the
            // visible module.
            pictureToolsDriverPackCreator_Click(this, new EventArgs());
            toolModuleDriverPackCreator.OpenDriverPack(fileName);
        }

        private void OpenSSB(String fileName)
        {
            if (this.CloseOpenedProject() == false)
                return;

            this.ShowTools();
            this.pictureToolsDataPreserver_Click(this, new EventArgs());
            toolModuleDataPreserver.LoadArchive(fileName);
        }

        private void OpenSSU(String fileName)
        {
            if (CloseOpenedProject() == false)
                return;

            // The database update is applied only after any open project has been closed.
            new DatabaseFileUpdater() { ParentForm = this }.ApplySSU(fileName);
            return;
        }

        private void OpenEVDADEX(String fileName)
        {
            RegistrationInfo(fileName);
        }

        private Boolean CloseOpenedProject()
        {
            // With no project open there is nothing to save or confirm.
            if (project == null)
                return true;

            // Yes saves the project to ProjectFolder\Name\Name.ssp and clears the screen; No
            // leaves it open and makes the caller stop. There is no choice to close without
            // saving.
            if (MessageBox.Show(LocalizationManager.GetString("closeProj"), LocalizationManager.GetString("closeProjTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));

                this.ShowNothing();
                project = null;
                return true;
            }

            return false;
        }

        void pictureToolsIsoBurner_Click(object sender, EventArgs e)
        {
            if (selectedToolPicture == pictureToolsIsoBurner)
                return;

            DeactivateToolModules();
            toolModuleIsoBurner.Visible = true;

            UpdateToolSelection(pictureToolsIsoBurner, e);
        }

        void iSOBurnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panelTools.Visible == false)
                ShowTools();
            pictureToolsIsoBurner_Click(pictureToolsIsoBurner, e);
        }

        private void pictureToolsPlayStudio_Click(object sender, EventArgs e)
        {
            if (selectedToolPicture == pictureToolsPlayStudio)
                return;

            DeactivateToolModules();
            toolModulePlayStudio.Visible = true;

            UpdateToolSelection(pictureToolsPlayStudio, e);
        }

        private void playStudioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panelTools.Visible == false)
                ShowTools();
            pictureToolsPlayStudio_Click(pictureToolsPlayStudio, e);
        }

        private void timerGesture_Tick(object sender, EventArgs e)
        {
            // The differences are the previous sample minus the current position, so a negative
            // diffX means the pointer moved right.
            int diffX = mouseX - Control.MousePosition.X;
            int diffY = mouseY - Control.MousePosition.Y;
            // Movements under 50 pixels (horizontal plus vertical) return before the position is
            // stored, so slow motion adds up until it passes the threshold.
            if ((Math.Abs(diffX) + Math.Abs(diffY)) < 50)
                return;

            // Mostly horizontal moves count only when they reverse direction: lastMove true waits
            // for a rightward move, false for a leftward one, and each counted move flips it. A
            // mostly vertical move resets the count.
            if (Math.Abs(diffX) > Math.Abs(diffY))
            {
                if (diffX < 0)
                {
                    if (lastMove == true)
                    {
                        sideMoves++;
                        lastMove = !lastMove;
                    }
                }
                else
                    if (lastMove == false)
                    {
                        sideMoves++;
                        lastMove = !lastMove;
                    }
            }
            else
                sideMoves = 0;

            // After 31 reversals the timer is stopped and the tool is shown and remembered in the
            // settings.
            if (sideMoves > 30)
            {
                this.timerGesture.Enabled = false;

                settings.PlayStudioActivated = true;
                pictureToolsPlayStudio.Visible = true;
                picturePlayStudioInactive.Visible = true;
                playStudioToolStripMenuItem.Visible = true;

                MessageBox.Show(LocalizationManager.GetString("main_Poem"), LocalizationManager.GetString("GeneralInformationTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            mouseX = Control.MousePosition.X;
            mouseY = Control.MousePosition.Y;
        }

        private void pictureToolsDataPreserver_Click(object sender, EventArgs e)
        {
            if (selectedToolPicture == pictureToolsDataPreserver)
                return;

            DeactivateToolModules();
            toolModuleDataPreserver.Visible = true;

            UpdateToolSelection(pictureToolsDataPreserver, e);
        }

        private void evdadex_form_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete and Enter shortcuts act only on the welcome page and only while the
            // matching button is enabled.
            if (this.panelWelcome.Visible)
            {
                if (e.KeyCode == Keys.Delete && buttonDelete.Enabled )
                    buttonDelete_Click(sender, e);

                if (e.KeyCode == Keys.Return && buttonOpen.Enabled)
                    buttonOpen_Click(sender, e);
            }
        }

        private void cleanUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogCleanUp cleanUpDialog = new DialogCleanUp();
            // An empty project name is passed when no project is open.
            cleanUpDialog.ShowDialog(settings.ProjectFolder, project == null ? "" : project.Name);
        }

        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegistrationInfo(null);
        }

        private void RegistrationInfo(String fileName)
        {
            // An open project is closed first only while unregistered; a registered copy keeps it
            // open.
            if (RegistrationManager.Instance.Registered == false)
                if (CloseOpenedProject() == false)
                    return;

            // The registration dialog reaches its service through the user's configured proxy.
            RegistrationManager.Instance.ServiceProxy = settings.Proxy.Proxy;

            using (DialogRegistration dialogBoxRegistration = new DialogRegistration("EvdaDex")) 
            {
                // A key file opened from disk is handed to the dialog; the menu passes null and
                // leaves the field unset.
                if (fileName != null)
                    dialogBoxRegistration.KeyFileName = fileName;

                dialogBoxRegistration.ShowDialog(this);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            //Current user's desktop
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "winconfig") + Path.DirectorySeparatorChar;
            try
            {
                // Existing copies of the five output files are removed first; any failure to
                // create or clear the folder stops the export with a message.
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                if (File.Exists(path + "tweaks.reg")) File.Delete(path + "tweaks.reg");
                if (File.Exists(path + "winconfig.reg")) File.Delete(path + "winconfig.reg");
                if (File.Exists(path + "services.cmd")) File.Delete(path + "services.cmd");
                if (File.Exists(path + "power.bat")) File.Delete(path + "power.bat");
                if (File.Exists(path + "cookie.vbs")) File.Delete(path + "cookie.vbs");
            }
            catch
            {
                MessageBox.Show("Cannot delete/create path.");
                return;
            }
            // Each of the three modules runs Reflect on the form's thread before anything is
            // written from the project.
            windows_setup_module1.Invoke(new EventHandler(delegate(Object a, EventArgs b)
                {
                    windows_setup_module1.Reflect();
                }));
            windows_setup_module1.Invoke(new EventHandler(delegate(Object a, EventArgs b)
            {
                advanced_config_module1.Reflect();
            })); 
            windows_setup_module1.Invoke(new EventHandler(delegate(Object a, EventArgs b)
            {
                tweaking_module1.Reflect();
            }));

            // winconfig.reg is written by SaveToFile first and then extended by the three Append
            // calls, so this order must hold.
            project.registryFile.SaveToFile(path + "tweaks.reg");
            project.configRegistryFile.SaveToFile(path + "winconfig.reg");
            // The boolean passed to both service writers is true only when the Windows product
            // type is "PROF".
            project.serviceData.AppendToFile(path + "winconfig.reg", project.windowsInformation.ProductType == "PROF");
            project.serviceData.SaveToCMDFile(path + "services.cmd", project.windowsInformation.ProductType == "PROF");
            project.AppendDaylightSavingRegToFile(path + "winconfig.reg");
            project.winConfigSettings.AppendThemeToFile(path + "winconfig.reg");
            project.powerSettings.SaveToFile(path + "power.bat");
            // The script text comes from a resource chosen by the cookie setting plus one: setting
            // 0 selects "Cookie01", setting 2 selects "Cookie03".
            System.IO.File.WriteAllText(path + "cookie.vbs", rest.GetString("Cookie0" + Convert.ToString(project.winConfigSettings.cookiesSettings+1)));
        }
    }
}
