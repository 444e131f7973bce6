using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Cache;
using System.Drawing.Imaging;
using project_class;
using Microsoft.Win32;
using System.Runtime.Remoting;
using System.Text;
using EvdaDex.DriverPackLib;
using EvdaDex;
using PritaTia.SSpacker;
using System.Media;
using General;
using Database;
using System.Runtime.CompilerServices;
using PritaTia.UpdateEngine.Updater;
using PritaTia.UIlibrary;
using PritaTia.ErrorLogging.ErrorLoggingUI;
using EvdaDex.SSstringPacker;
using PritaTia.Authentication.AuthenticationUI;
using PritaTia.Rss.RssControl;

namespace EvdaDex
{
    public partial class evdadex_form : Form
    {
        /// <summary>
        /// Runs as the ProgressForm's DoWork handler. It reads the .ssp once so the registration
        /// flag can be checked, then resets the modules and calls LoadProject on the same path. An
        /// exception ends up in the ProgressForm's Error. A null project with no exception tells
        /// OpenProjectWithProgressForm that the project was refused. Path example: ProjectFolder
        /// "C:\P" and selectedProjectName "Demo" give "C:\P\Demo\Demo.ssp".
        /// </summary>
        private void LoadProjectProgress(object sender, DoWorkEventArgs e)
        {
            try
            {
                project = Project.LoadFromFile(Path.Combine(settings.ProjectFolder, selectedProjectName + "\\" + selectedProjectName + ".ssp"));
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // A project flagged as made with a registered copy is refused when this copy is not
            // registered. Setting project to null without throwing is how the caller tells this
            // case apart from a load failure.
            if (project.RegisteredEvdaDex == true && PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered == false)
            {
                project = null;
                return;
            }
            // Module state left over from the previous project is cleared before LoadProject fills
            // the modules from the file.
            ResetAllModules();
            try
            {
                this.LoadProject(Path.Combine(settings.ProjectFolder, selectedProjectName + "\\" + selectedProjectName + ".ssp"));

            }
            catch (Exception exc)
            {
                // Clearing project means a failed load leaves no half-loaded project behind; the
                // caller then shows an error message and the welcome panel.
                project = null;
                throw exc;
            }
            // The project date comes from the .ssp file's creation time, not from the current
            // time.
            projectDate = GetDate(File.GetCreationTime(Path.Combine(settings.ProjectFolder, selectedProjectName + "\\" + selectedProjectName + ".ssp")));
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project == null ||
                settings.DoNotConfirmMenuActions == true ||
                MessageBox.Show(LocalizationManager.GetString("main_CloseProjectQuestion"), LocalizationManager.GetString("main_CloseProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Captured before ShowNothing hides everything. A value of true means all three
                // panels were already hidden. In that case a cancelled dialog leaves the form
                // blank instead of opening the welcome panel.
                bool RememberVisibiltyTools = panelProjects.Visible == false && panelTools.Visible == false && panelWelcome.Visible == false;
                ShowNothing();

                if (project != null)
                {
                    // The save happens before project is set to null, so edits made since the last
                    // autosave reach the .ssp.
                    SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
                }
                project = null;
                // The old module picture is kept in a local, the field is cleared, and then
                // buttonLeave receives the old picture. The same swap is used for
                // selectedGroupPicture and selectedToolPicture elsewhere in this file.
                PictureBox LastSelectedModule = selectedModulePicture;
                selectedModulePicture = null;
                this.buttonLeave(LastSelectedModule, new EventArgs());
                OpenProjectDialog opd = new OpenProjectDialog();
                opd.Path = settings.ProjectFolder;
                opd.settings = settings;
                if (opd.ShowDialog(this) == DialogResult.OK)
                {
                    // Loading, error reporting and the registration check are all handled inside
                    // OpenProjectWithProgressForm.
                    OpenProjectWithProgressForm(opd.SelectedProject);
                }
                else
                {
                    if (RememberVisibiltyTools == false)
                        ShowWelcome();
                }
            }
        }


        /// <summary>
        /// Writes the open project to whatever path the save dialog returns, rather than to the
        /// project-folder path the other handlers use.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                SaveProject(saveFileDialog.FileName);
        }
        /// <summary>
        /// The DoWork handler for project creation only resets the modules; the marquee progress
        /// form stays up while it runs.
        /// </summary>
        private void NewProjectProgress(object sender, DoWorkEventArgs e)
        {
            ResetAllModules();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (settings.TurnOffGBWarning == false)
            {
                // The drive is taken from the first character of ProjectFolder; for example,
                // "D:\Projects" gives 'D'.
                char Drive = settings.ProjectFolder[0];
                DriveInfo Disk = new DriveInfo(Drive.ToString());
                long FreeSpace = Disk.AvailableFreeSpace;
                // 1073741824 bytes is 1 GiB. Below that, only a warning is shown, and creation
                // continues whatever the user answers.
                if (FreeSpace < 1073741824)
                {
                    MessageBox.Show(LocalizationManager.GetString("main_LowDiskSpace", settings.ProjectFolder[0].ToString().ToUpper()), LocalizationManager.GetString("GeneralWarningTitle"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (project == null ||
                settings.DoNotConfirmMenuActions == true ||
                MessageBox.Show(LocalizationManager.GetString("main_CloseProjectQuestion"), LocalizationManager.GetString("main_CloseProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool RememberVisibiltyTools = panelWelcome.Visible == false && panelTools.Visible == false && panelProjects.Visible == false;
                ShowNothing();

                if (project != null)
                {
                    SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
                }
                project = null;
                PictureBox LastSelectedModule = selectedModulePicture;
                selectedModulePicture = null;
                this.buttonLeave(LastSelectedModule, new EventArgs());
                NewProjectDialog npd = new NewProjectDialog();
                npd.ProjectsPath = settings.ProjectFolder;
                if (npd.ShowDialog(this) == DialogResult.OK)
                {
                    // Autosave is paused while the new project is assembled, so the autosave
                    // worker does not save a project that is only partly set up.
                    timerAutosave.Enabled = false;
                    project = new Project();
                    project.Name = npd.ProjectName;
                    project.Description = npd.ProjectDescription;
                    // The new project's winntsif settings are seeded from database.winntsif.
                    project.winntsif.FromList(database.winntsif);

                    #region Create Burn Folder
                    // Creating <ProjectFolder>\<Name>\Burn also creates the project folder itself;
                    // CreateDirectory does nothing for folders that already exist.
                    Directory.CreateDirectory(settings.ProjectFolder + "\\" + project.Name + "\\Burn");
                    #endregion
                    // Home and Pro services are added through SubModuleServices.GetCopy, not as
                    // the database's own Service objects.
                    foreach (Service s in database.serviceInfos.servicesHome)
                        project.serviceData.servicesHome.Add(SubModuleServices.GetCopy(s));
                    foreach (Service s in database.serviceInfos.servicesPro)
                        project.serviceData.servicesPro.Add(SubModuleServices.GetCopy(s));
                    // selectedProjectName comes from the projects list's current selection, not
                    // from npd.ProjectName.
                    selectedProjectName = projectsList.Selected;


                    ProgressForm prgf = new ProgressForm();
                    prgf.Title = LocalizationManager.GetString("GeneralPleaseWaitTitle");
                    prgf.Description = LocalizationManager.GetString("main_CreatingProject");
                    prgf.ProgressStyle = ProgressBarStyle.Marquee;
                    prgf.Abortable = false;
                    prgf.DoWork += new DoWorkEventHandler(NewProjectProgress);
                    // ShowDialog blocks until NewProjectProgress has finished. Any exception it
                    // raised is kept in prgf.Error and rethrown on the UI thread below.
                    prgf.ShowDialog(this);

                    if (prgf.Error != null)
                        throw prgf.Error;

                    this.InitBuildModule();

                    // No .ssp has been written in this method yet, so the date is taken from the
                    // current time rather than from a file.
                    projectDate = GetDate(DateTime.Now);
                    selectedModulePicture = null;

                    // Opens the Windows setup module as the first view, the same as after opening
                    // an existing project.
                    pictureButtonWinSetup_Click(pictureButtonWinSetup, e);
                    openToolStripMenuItem.Enabled = true;
                    timerAutosave.Enabled = true;

                }
                else
                {
                    if (RememberVisibiltyTools == false)
                        ShowWelcome();
                }
            }
        }


        /// <summary>
        /// Turns off all nine module menu items together. ShowWelcome, ShowNothing and ShowTools
        /// call it whenever no project is open.
        /// </summary>
        private void DisableModules()
        {
            windowsSetupToolStripMenuItem.Enabled = false;
            servicePacksHotfixesToolStripMenuItem.Enabled = false;
            driversToolStripMenuItem.Enabled = false;
            applicationsToolStripMenuItem.Enabled = false;
            windowsConfigurationToolStripMenuItem.Enabled = false;
            tweakingToolStripMenuItem.Enabled = false;
            advancedToolStripMenuItem.Enabled = false;
            buildProjectToolStripMenuItem.Enabled = false;
            projectDataPreserverToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The counterpart of DisableModules, called by ShowProject and ShowTools when a project is
        /// open.
        /// </summary>
        private void EnableModules()
        {
            windowsSetupToolStripMenuItem.Enabled = true;
            servicePacksHotfixesToolStripMenuItem.Enabled = true;
            driversToolStripMenuItem.Enabled = true;
            applicationsToolStripMenuItem.Enabled = true;
            windowsConfigurationToolStripMenuItem.Enabled = true;
            tweakingToolStripMenuItem.Enabled = true;
            advancedToolStripMenuItem.Enabled = true;
            buildProjectToolStripMenuItem.Enabled = true;
            projectDataPreserverToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Hides the tool pictures and the tool module panels and disables the tool menu items.
        /// </summary>
        private void DisableTools()
        {
            evdaDexUpdateToolStripMenuItem.Enabled = false;
            servicePackSlipstreamerToolStripMenuItem.Enabled = false;
            dataPreserverToolStripMenuItem.Enabled = false;
            driverPackCreatorToolStripMenuItem.Enabled = false;
            iSOBurnerToolStripMenuItem.Enabled = false;
            playStudioToolStripMenuItem.Enabled = false;
            pictureToolsDataPreserver.Visible = false;
            pictureToolsSlipstreamer.Visible = false;
            pictureToolsUpdate.Visible = false;
            pictureToolsDriverPackCreator.Visible = false;
            pictureToolsIsoBurner.Visible = false;
            pictureToolsPlayStudio.Visible = false;
            toolModuleDriverPackCreator.Visible = false;
            toolModuleSlipstreamer.Visible = false;
            toolModuleUpdate.Visible = false;
            toolModuleIsoBurner.Visible = false;
            toolModuleDataPreserver.Visible = false;
            toolModulePlayStudio.Visible = false;
        }

        /// <summary>
        /// With a project open, Play Studio is the only tool left available. Its menu item is
        /// enabled while the other tool pictures and modules are hidden. pictureToolsPlayStudio's
        /// own visibility is not changed here.
        /// </summary>
        private void EnableToolsWithProject()
        {
            evdaDexUpdateToolStripMenuItem.Enabled = false;
            servicePackSlipstreamerToolStripMenuItem.Enabled = false;
            dataPreserverToolStripMenuItem.Enabled = false;
            driverPackCreatorToolStripMenuItem.Enabled = false;
            iSOBurnerToolStripMenuItem.Enabled = false;
            playStudioToolStripMenuItem.Enabled = true;
            pictureToolsDataPreserver.Visible = false;
            pictureToolsSlipstreamer.Visible = false;
            pictureToolsUpdate.Visible = false;
            pictureToolsDriverPackCreator.Visible = false;
            pictureToolsIsoBurner.Visible = false;
            toolModuleDriverPackCreator.Visible = false;
            toolModuleSlipstreamer.Visible = false;
            toolModuleUpdate.Visible = false;
            toolModuleIsoBurner.Visible = false;
            toolModuleDataPreserver.Visible = false;

            // For example, when pictureToolsUpdate is selected, its selection is released. Play
            // Studio is then opened and highlighted only if settings.PlayStudioActivated is set;
            // otherwise no tool remains selected.
            if (selectedToolPicture != pictureToolsPlayStudio)
            {
                PictureBox PictureBox = selectedToolPicture;
                selectedToolPicture = null;
                this.buttonLeave(PictureBox, new EventArgs());
                if (settings.PlayStudioActivated == true)
                {
                    pictureToolsPlayStudio_Click(pictureToolsPlayStudio, new EventArgs());
                    buttonEnter(pictureToolsPlayStudio, new EventArgs());
                }
            }
        }

        /// <summary>
        /// With no project, every tool menu item is enabled and every tool picture is shown, except
        /// Play Studio, whose picture depends on settings.PlayStudioActivated. The tool module
        /// panels themselves are not shown here.
        /// </summary>
        private void EnableToolsNoProject()     // without project
        {
            evdaDexUpdateToolStripMenuItem.Enabled = true;
            servicePackSlipstreamerToolStripMenuItem.Enabled = true;
            dataPreserverToolStripMenuItem.Enabled = true;
            driverPackCreatorToolStripMenuItem.Enabled = true;
            iSOBurnerToolStripMenuItem.Enabled = true;
            playStudioToolStripMenuItem.Enabled = true;
            pictureToolsDataPreserver.Visible = true;
            pictureToolsSlipstreamer.Visible = true;
            pictureToolsUpdate.Visible = true;
            pictureToolsDriverPackCreator.Visible = true;
            pictureToolsIsoBurner.Visible = true;
            pictureToolsPlayStudio.Visible = settings.PlayStudioActivated;
        }

        private void ShowWelcome()
        {
            panelProjects.Visible = false;
            panelTools.Visible = false;
            panelWelcome.Visible = true;
            // ViewList loads the projects folder. The Open menu item is enabled only when at least
            // one project exists. UpdateList is called on the same folder at the end.
            projectsList.ViewList(settings.ProjectFolder);
            openToolStripMenuItem.Enabled = projectsList.Count > 0;

            pictureSideButtonProjects.Visible = true;
            pictureSideButtonSingleProject.Visible = false;

            // The Projects side button is highlighted first, and then the previous group picture
            // is released through the local-swap pattern.
            this.buttonEnter(pictureSideButtonProjects, new EventArgs());

            PictureBox LastSelectedGroup = selectedGroupPicture;
            selectedGroupPicture = pictureSideButtonProjects;
            this.buttonLeave(LastSelectedGroup, new EventArgs());

            closeToolStripMenuItem.Enabled = false;
            exportStripMenuItem.Enabled = false;

            importToolStripMenuItem.Enabled = true;
            openFromCDToolStripMenuItem.Enabled = true;

            // Open, Delete and Rename stay disabled until projectsList_ProjectChanged reports a
            // selection.
            buttonOpen.Enabled = false;
            buttonDelete.Enabled = false;
            buttonRename.Enabled = false;

            EnableToolsNoProject();
            DisableModules();
            projectsList.UpdateList(settings.ProjectFolder);
            projectsList.FocusTable();
        }

        /// <summary>
        /// This method needs a non-null project, because it reads project.windowsInformation at the
        /// end.
        /// </summary>
        private void ShowProject()
        {
            panelWelcome.Visible = false;
            panelTools.Visible = false;
            panelProjects.Visible = true;

            pictureSideButtonProjects.Visible = false;
            pictureSideButtonSingleProject.Visible = true;
            buttonEnter(pictureSideButtonSingleProject, new EventArgs());
            PictureBox LastSelectedGroup = selectedGroupPicture;
            selectedGroupPicture = pictureSideButtonSingleProject;
            this.buttonLeave(LastSelectedGroup, new EventArgs());

            closeToolStripMenuItem.Enabled = true;
            exportStripMenuItem.Enabled = true;
            importToolStripMenuItem.Enabled = false;
            openFromCDToolStripMenuItem.Enabled = false;
            EnableModules();
            EnableToolsWithProject();

            // Modules are activated only once the project's Windows information is loaded;
            // otherwise they are shown deactivated.
            if (project.windowsInformation.Loaded)
                ActivateModules(this, new EventArgs());
            else
                DeactivateModules(this, new EventArgs());
        }

        /// <summary>
        /// Hides all panels and clears both the group and module selections. The menus are set up
        /// as if no project were open, but the project field itself is left unchanged.
        /// </summary>
        private void ShowNothing()
        {
            panelWelcome.Visible = false;
            panelProjects.Visible = false;
            panelTools.Visible = false;

            pictureSideButtonProjects.Visible = true;
            pictureSideButtonSingleProject.Visible = false;

            PictureBox LastSelectedGroup = selectedGroupPicture;
            selectedGroupPicture = null;
            this.buttonLeave(LastSelectedGroup, new EventArgs());

            PictureBox LastSelectedModule = selectedModulePicture;
            selectedModulePicture = null;
            this.buttonLeave(LastSelectedModule, new EventArgs());

            closeToolStripMenuItem.Enabled = false;
            exportStripMenuItem.Enabled = false;
            importToolStripMenuItem.Enabled = true;
            openFromCDToolStripMenuItem.Enabled = true;
            DisableModules();
            EnableToolsNoProject();
        }

        /// <summary>
        /// Shows the tools panel. Which side button is visible, and whether modules or only Play
        /// Studio are offered, depends on whether a project is open.
        /// </summary>
        private void ShowTools()
        {
            panelProjects.Visible = false;
            panelTools.Visible = true;
            panelWelcome.Visible = false;

            pictureSideButtonProjects.Visible = project == null;
            pictureSideButtonSingleProject.Visible = project != null;

            this.buttonEnter(pictureSideButtonTools, new EventArgs());
            PictureBox LastSelectedGroup = selectedGroupPicture;
            selectedGroupPicture = pictureSideButtonTools;
            this.buttonLeave(LastSelectedGroup, new EventArgs());

            if (project == null)
            {
                DisableModules();
                EnableToolsNoProject();
            }
            else
            {
                EnableModules();
                EnableToolsWithProject();
            }
        }

        private void OpenProjectWithProgressForm(string projectName)
        {
            // Autosave is paused for the load. It is switched back on in each of the three outcome
            // branches below.
            timerAutosave.Enabled = false;
            if (project != null)
            {
                // Any project that is already open is saved before it is replaced.
                SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
            }
            // selectedProjectName is how the name reaches LoadProjectProgress, since the DoWork
            // handler receives no argument.
            selectedProjectName = projectName;
            ProgressForm prgf = new ProgressForm();
            prgf.Title = LocalizationManager.GetString("GeneralPleaseWaitTitle");
            prgf.Description = LocalizationManager.GetString("main_LoadingProject");
            prgf.ProgressStyle = ProgressBarStyle.Marquee;
            prgf.Abortable = false;
            prgf.DoWork += new DoWorkEventHandler(LoadProjectProgress);
            prgf.ShowDialog(this);

            // There are three outcomes. An exception leads to an error message and the welcome
            // panel. No exception with a null project means a registration-restricted project.
            // Otherwise the project is open and the Windows setup module is shown.
            if (prgf.Error != null)
            {
                MessageBox.Show(LocalizationManager.GetString("main_UnableToOpenProject"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                timerAutosave.Enabled = true;
                ShowWelcome();
            }
            else
            {
                if (project == null)
                {
                    MessageBox.Show(LocalizationManager.GetString("main_TrialOpeningLimited"), LocalizationManager.GetString("GeneralInformationTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    timerAutosave.Enabled = true;
                    ShowWelcome();
                }
                else
                {
                    // The module selection is cleared so the Windows setup click starts with no
                    // module selected.
                    selectedModulePicture = null;
                    pictureButtonWinSetup_Click(pictureButtonWinSetup, new EventArgs());
                    timerAutosave.Enabled = true;
                }
            }
        }

        private void projectsList_ProjectPicked(object sender, EventArgs e)
        {
            OpenProjectWithProgressForm(projectsList.Selected);
        }

        /// <summary>
        /// Fills the detail labels for the selected list entry and shows "!!!" in any label whose
        /// value cannot be read. The project file path is built the same way as when opening.
        /// </summary>
        private void projectsList_ProjectChanged(object sender, EventArgs e)
        {
            string FilePath = Path.Combine(settings.ProjectFolder, projectsList.Selected + "\\" + projectsList.Selected + ".ssp");
            if (File.Exists(FilePath))
                labelProjectCreatedValue.Text = System.IO.File.GetCreationTime(FilePath).ToString();
            else
                labelProjectCreatedValue.Text = "!!!";

            if (File.Exists(FilePath))
                labelProjectLastChangeValue.Text = File.GetLastWriteTime(FilePath).ToString();
            else
                labelProjectLastChangeValue.Text = "!!!";

            if (File.Exists(FilePath))
            {
                try
                {
                    // The whole .ssp is loaded into a separate instance just to read the
                    // description and size. Any failure to load is caught and shown as "!!!".
                    Project reloadProject = Project.LoadFromFile(FilePath);
                    labelProjectDescriptionValue.Text = reloadProject.Description;
                    // The size is divided by 1048576 to show MB; for example, 3145728 gives "3
                    // MB".
                    labelProjectSizeValue.Text = (reloadProject.GetProjectSize(sizeEngine + sizeDotNet) / 1048576) + " MB";
                }
                catch
                {
                    labelProjectDescriptionValue.Text = "!!!";
                    labelProjectSizeValue.Text = "!!!";
                }
            }
            else
            {
                labelProjectDescriptionValue.Text = "!!!";
                labelProjectSizeValue.Text = "!!!";
            }
            // The buttons are enabled even when the entry's .ssp is missing, so a broken project
            // can still be deleted or renamed.
            buttonOpen.Enabled = true;
            buttonDelete.Enabled = true;
            buttonRename.Enabled = true;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            newToolStripMenuItem_Click(sender, e);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            projectsList_ProjectPicked(sender, e);
        }

        /// <summary>
        /// DoWork handler for deletion. It deletes the .ssp and then the whole project folder
        /// recursively. Any exception reaches the ProgressForm's Error.
        /// </summary>
        private void RemoveProject(object sender, EventArgs e)
        {
            try
            {
                File.Delete(Path.Combine(settings.ProjectFolder, projectsList.Selected + "\\" + projectsList.Selected + ".ssp"));
                Directory.Delete(Path.Combine(settings.ProjectFolder, projectsList.Selected), true);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (settings.DoNotConfirmMenuActions == true || MessageBox.Show(LocalizationManager.GetString("main_DeleteProjectQuestion", projectsList.Selected),
               LocalizationManager.GetString("main_DeleteProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ProgressForm prgf = new ProgressForm();
                prgf.Title = LocalizationManager.GetString("GeneralPleaseWaitDialog");
                prgf.Description = LocalizationManager.GetString("main_DeletingProject");
                prgf.ProgressStyle = ProgressBarStyle.Marquee;
                prgf.Abortable = false;
                prgf.DoWork += new DoWorkEventHandler(RemoveProject);
                prgf.ShowDialog(this);

                if (prgf.Error != null)
                {
                    MessageBox.Show(LocalizationManager.GetString("main_CantRemoveProject"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The detail labels are reset and the buttons disabled whether or not the deletion
                // failed. The list is then refreshed from disk.
                labelProjectCreatedValue.Text = "-";
                labelProjectLastChangeValue.Text = "-";
                labelProjectDescriptionValue.Text = "-";
                labelProjectSizeValue.Text = "-";

                buttonDelete.Enabled = false;
                buttonOpen.Enabled = false;
                buttonRename.Enabled = false;

                projectsList.UpdateList(settings.ProjectFolder);
                openToolStripMenuItem.Enabled = projectsList.Count > 0;
            }
        }

        /// <summary>
        /// The project is saved before the user is asked. Answering No cancels the close, but the
        /// save has already happened. settings.Save runs even when the close is cancelled.
        /// </summary>
        private void evdadex_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (project != null)
            {
                SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
                if (settings.DoNotConfirmMenuActions == false && MessageBox.Show(LocalizationManager.GetString("main_CloseEvdaDexQuestion"), LocalizationManager.GetString("main_CloseEvdaDex"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

            settings.Save();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project is saved first, and only then is the user asked to confirm closing. On
            // Yes the panels are hidden and project is set to null.
            SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
            if (project == null ||
                settings.DoNotConfirmMenuActions == true ||
                MessageBox.Show(LocalizationManager.GetString("main_CloseActiveProjectQuestion"), LocalizationManager.GetString("main_CloseProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ShowNothing();
                project = null;
            }
        }

        /// <summary>
        /// These two handlers give the close label an underline while the mouse is over it.
        /// </summary>
        private void labelClose_MouseEnter(object sender, EventArgs e)
        {
            labelClose.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Underline);
        }

        private void labelClose_MouseLeave(object sender, EventArgs e)
        {
            labelClose.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular);
        }

        /// <summary>
        /// Only hides the panels and resets the menus; the project field is not cleared here.
        /// </summary>
        private void labelClose_Click(object sender, EventArgs e)
        {
            ShowNothing();
        }

        /// <summary>
        /// A new save starts only when the worker is idle and a project is open, so ticks that
        /// arrive during a running save are skipped.
        /// </summary>
        private void timerAutosave_Tick(object sender, EventArgs e)
        {
            if (backgroundWorkerAutosave.IsBusy == false && project != null)
                backgroundWorkerAutosave.RunWorkerAsync();
        }

        private void backgroundWorkerAutosave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void backgroundWorkerAutosave_DoWork(object sender, DoWorkEventArgs e)
        {
            // project is checked again on the worker thread, because it can be cleared between the
            // timer tick and the moment the worker runs.
            if (project != null)
            {
                SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking the tool that is already selected does nothing. Otherwise the other tool
        /// modules are deactivated, the update module is shown and the selection is moved to this
        /// picture.
        /// </summary>
        private void pictureToolsUpdate_Click(object sender, EventArgs e)
        {
            if (selectedToolPicture == pictureToolsUpdate)
                return;
            DeactivateToolModules();
            toolModuleUpdate.Visible = true;
            UpdateToolSelection(pictureToolsUpdate, e);
        }

        private void panelWelcome_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Edit menu

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = GetActiveTextBox(this);
            if (tb != null)
                tb.Undo();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = GetActiveTextBox(this);
            if (tb != null)
                tb.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = GetActiveTextBox(this);
            if (tb != null)
                tb.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TextBox tb = GetActiveTextBox(this);
            if (tb != null)
                tb.Paste();
        }

        /// <summary>
        /// Follows ActiveControl down through nested ContainerControls, such as user controls,
        /// until it reaches a TextBox. It returns null when the focused control is of any other
        /// type. For example, form → UserControl → TextBox returns that TextBox.
        /// </summary>
        static TextBox GetActiveTextBox(ContainerControl control)
        {
            if (control.ActiveControl is System.Windows.Forms.TextBox)
                return (TextBox)control.ActiveControl;
            if (control.ActiveControl is ContainerControl)
                return GetActiveTextBox((ContainerControl)control.ActiveControl);
            return null;
        }

        #endregion Edit menu

        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            TextBox tb = GetActiveTextBox(this);
            // Undo, Cut and Paste need an enabled, editable TextBox, while Copy only needs
            // selected text, so Copy stays available in read-only boxes.
            undoToolStripMenuItem.Enabled = tb != null && tb.CanUndo && !tb.ReadOnly && tb.Enabled;
            cutToolStripMenuItem.Enabled = tb != null && tb.SelectedText.Length > 0 && !tb.ReadOnly && tb.Enabled;
            copyToolStripMenuItem.Enabled = tb != null && tb.SelectedText.Length > 0;
            pasteToolStripMenuItem.Enabled = tb != null && Clipboard.ContainsText() && !tb.ReadOnly && tb.Enabled;
        }

        private void editToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Disabled menu items do not respond to their shortcut keys, so all four are
            // re-enabled when the menu closes. The handlers already do nothing when no TextBox has
            // focus.
            undoToolStripMenuItem.Enabled = true;
            cutToolStripMenuItem.Enabled = true;
            copyToolStripMenuItem.Enabled = true;
            pasteToolStripMenuItem.Enabled = true;
        }

        private void openFromCDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project == null ||
                settings.DoNotConfirmMenuActions == true ||
                MessageBox.Show(LocalizationManager.GetString("main_CloseProjectQuestion"), LocalizationManager.GetString("main_CloseProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This follows the same pattern as the Open handler: it remembers whether all
                // panels were hidden so that the welcome panel is reopened on cancel only if some
                // panel was visible.
                bool RememberVisibiltyTools = panelProjects.Visible == false && panelTools.Visible == false && panelWelcome.Visible == false;
                ShowNothing();

                if (project != null)
                {
                    SaveProject(Path.Combine(settings.ProjectFolder, project.Name + "\\" + project.Name + ".ssp"));
                }
                project = null;

                folderBrowserDialog1.Description = "Please, select a drive or folder containing Windows Installation made by EvdaDex.";
                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // A disc or folder counts as a EvdaDex build only if project.ssp sits in
                    // its root.
                    if (File.Exists(Path.Combine(folderBrowserDialog1.SelectedPath, "project.ssp")))
                    {
                        timerAutosave.Enabled = false;
                        try
                        {
                            // Any failure to load leads to an error message and the same cleanup
                            // as the other exits: project is set to null, autosave is resumed and
                            // the welcome panel is shown if needed.
                            project = Project.LoadFromFile(Path.Combine(folderBrowserDialog1.SelectedPath, "project.ssp"));
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(LocalizationManager.GetString("main_UnableToImport"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            project = null;
                            timerAutosave.Enabled = true;
                            if (RememberVisibiltyTools == false)
                                ShowWelcome();
                            return;
                        }

                        // Shows the project's name, description and file creation time; answering
                        // No cancels the import.
                        DialogProjectInfo dpi = new DialogProjectInfo();
                        if (dpi.ShowDialog(project.Name, project.Description, File.GetCreationTime(Path.Combine(folderBrowserDialog1.SelectedPath, "project.ssp")).ToString(), true) == DialogResult.No)
                        {
                            project = null;
                            timerAutosave.Enabled = true;
                            if (RememberVisibiltyTools == false)
                                ShowWelcome();
                            return;
                        }

                        // On an unregistered copy, the user may still import a project flagged as
                        // registered. The files are then copied and saved, but the check after
                        // saving stops the project from being opened.
                        if (project.RegisteredEvdaDex == true && PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered == false)
                        {
                            if (MessageBox.Show(LocalizationManager.GetString("main_ImportAnywayQuestion"), LocalizationManager.GetString("GeneralQuestionTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                project = null;
                                timerAutosave.Enabled = true;
                                if (RememberVisibiltyTools == false)
                                    ShowWelcome();
                                return;
                            }
                        }

                        // Loops until the name is a correct one and free in ProjectFolder. An empty
                        // name from the dialog cancels the import.
                        while (!General.FileNames.IsCorrectName(project.Name) || Directory.Exists(Path.Combine(settings.ProjectFolder, project.Name)))
                        {
                            // For example, if "Demo" already exists in ProjectFolder, the dialog
                            // repeats until the user gives a free, valid name such as "Demo2", or
                            // an empty name.
                            ProjectNameDialog pnd = new ProjectNameDialog();
                            pnd.OldProjectName = project.Name;
                            pnd.ShowDialog(this);
                            if (pnd.NewProjectName == "")
                            {
                                project = null;
                                timerAutosave.Enabled = true;
                                if (RememberVisibiltyTools == false)
                                    ShowWelcome();
                                return;
                            }
                            project.Name = pnd.NewProjectName;
                        }

                        // Makes sure the projects folder exists before the per-project folder is
                        // created inside it.
                        Directory.CreateDirectory(settings.ProjectFolder);
                        if (!Directory.Exists(Path.Combine(settings.ProjectFolder, project.Name + "\\")))
                            Directory.CreateDirectory(Path.Combine(settings.ProjectFolder, project.Name + "\\"));

                        // Only the top-level entries of the chosen folder, files and directories
                        // alike, are queued. CopyDialog copies them into the project's Burn
                        // folder.
                        List<string> fileList = new List<string>();
                        string[] fles = Directory.GetFileSystemEntries(folderBrowserDialog1.SelectedPath);
                        foreach (string file in fles)
                            fileList.Add(file);

                        CopyDialog cpd = new CopyDialog();
                        cpd.Text = LocalizationManager.GetString("main_Importing");
                        cpd.Action = LocalizationManager.GetString("main_Import");
                        cpd.DeleteSpecialDestination = true;
                        cpd.SpecialDestination = settings.ProjectFolder + "\\" + project.Name;
                        // If the copy does not end with OK, the partly imported project folder is
                        // deleted, ignoring any deletion errors, and the import is abandoned.
                        if (cpd.CopyList(fileList, settings.ProjectFolder + "\\" + project.Name + "\\Burn\\") != DialogResult.OK)
                        {
                            if (Directory.Exists(Path.Combine(settings.ProjectFolder, project.Name + "\\")))
                            {
                                try
                                {
                                    Directory.Delete(Path.Combine(settings.ProjectFolder, project.Name + "\\"), true);
                                }
                                catch { }
                            }
                            project = null;
                            timerAutosave.Enabled = true;
                            if (RememberVisibiltyTools == false)
                                ShowWelcome();
                            return;
                        }

                        // The .ssp is written under the possibly new name before the registration
                        // check is repeated, so the imported project stays on disk even when it is
                        // not opened.
                        project.SaveToFile(Path.Combine(settings.ProjectFolder, Path.Combine(project.Name, project.Name + ".ssp")));
                        if (project.RegisteredEvdaDex == true && PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered == false)
                        {
                            project = null;
                            timerAutosave.Enabled = true;
                            if (RememberVisibiltyTools == false)
                                ShowWelcome();
                            return;
                        }
                        string proj = project.Name;
                        // project is set to null first, so OpenProjectWithProgressForm does not
                        // save it again. The project is then reloaded from the .ssp just written,
                        // through the normal open path.
                        project = null;
                        OpenProjectWithProgressForm(proj);
                    }
                    else
                        MessageBox.Show(LocalizationManager.GetString("main_DoesntContain"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The folder dialog was cancelled; the welcome panel is reopened only if some
                    // panel was visible before.
                    if (RememberVisibiltyTools == false)
                        ShowWelcome();
                }
            }
        }
    }
}
