/*
 * Builds a project's Burn tree, drives the module picture buttons in the side bar, and saves and
 * loads project files. A build starts in build_module1_BeforeStart, which runs several checks and
 * then hands Finalize to a ProgressForm as its DoWork handler. Finalize writes every generated
 * file below ProjectFolder\<project name>\Burn, and uses Control.Invoke for the steps that touch
 * module controls so that they run on the thread that owns those controls. The module and side
 * buttons keep their highlight in sync by swapping images named after each PictureBox's Tag.
 * LoadProject attaches every module to the loaded project and calls InitBuildModule last, because
 * that method reads project.Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extractor;

namespace EvdaDex
{
    public partial class evdadex_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Produces the whole unattended-setup tree for the current project in a fixed order. It
        /// copies engine files and installers, rebuilds the hotfix and wallpaper folders, turns
        /// module state into WINNT.SIF, registry, batch and script files, and ends by saving the
        /// project itself into Burn. A failed engine-file copy only shows a message. Any exception
        /// thrown here ends the method and reaches the ProgressForm, which exposes it as Error.
        /// </summary>
        private void Finalize(object sender, System.EventArgs e)
        {

            // ProjectData and i386 are created up front because several later steps write into
            // them without checking. CreateDirectory also creates any missing parent folders.
            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\");

            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\");

            // GetFileSystemEntries returns subdirectories as well as files, so the list passed to
            // DirectCopyList holds both kinds of path.
            System.Collections.Generic.List<string> engineFiles = new System.Collections.Generic.List<string>();
            foreach (string str in System.IO.Directory.GetFileSystemEntries(settings.AppFolder + @"\EngineFiles\"))
                engineFiles.Add(str);


            CopyDialog cd = new CopyDialog();
            // If the copy fails, the error is shown and the build carries on with the remaining
            // steps.
            if (!cd.DirectCopyList(engineFiles, settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData"))
            {
                System.Windows.Forms.MessageBox.Show(PritaTia.UIlibrary.LocalizationManager.GetString("main_FileCopyError"), PritaTia.UIlibrary.LocalizationManager.GetString("GeneralErrorTitle"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\NET Framework 2.0\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\NET Framework 2.0\");
            // The overwrite flag lets a rebuild replace installers left by an earlier build.
            System.IO.File.Copy(settings.AppFolder + @"\Framework\dotnetfx.exe", settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\NET Framework 2.0\dotnetfx.exe", true);


            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Windows Installer 3.1\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Windows Installer 3.1\");
            System.IO.File.Copy(settings.AppFolder + @"\Installer\WindowsInstaller-KB893803-v2-x86.exe", settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Windows Installer 3.1\WindowsInstaller-KB893803-v2-x86.exe", true);

            // The Hotfixes folder is made anew from the files of the chosen hotfixes, so only those go
            // onto the disc.
            if (System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Hotfixes\"))
                System.IO.Directory.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Hotfixes\", true);
            // The folder is created only when there is at least one hotfix. Calling
            // CreateDirectory again for each one has no effect. File.Copy runs without overwrite,
            // so two hotfixes whose files share a name cannot both be copied into the newly
            // emptied folder.
            foreach (project_class.Project.Hotfix hotfix in project.hotfixes)
            {
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Hotfixes\");
                System.IO.File.Copy(hotfix.FileName, settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\Hotfixes\" + Path.GetFileName(hotfix.FileName));
            }


            // Each module is reflected through Invoke so that its controls are read on their own
            // thread. The call goes through windows_setup_module1, but any control owned by the UI
            // thread would serve.
            windows_setup_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                windows_setup_module1.Reflect();
            })));
            // The advanced module is reflected and then saved into the project before WINNT.SIF is
            // built from the project below.
            windows_setup_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                advanced_config_module1.Reflect();
                advanced_config_module1.SaveToProject();
            })));

            // Builds the OemPnPDriversPath value by prefixing each INF driver folder with D\ and
            // each mass-storage sub-driver folder with M\, separated by semicolons.
            string oemDriverPath = "";
            foreach (project_class.Project.INFDrivers.INFDriver dr in project.infDrivers.drivers)
            {
                oemDriverPath += "D\\" + dr.GetFolderName() + ";";
            }

            // The first build that finds txtsetup.sif keeps it as txtsetup_original.sif. Every
            // build then restores txtsetup.sif from that copy before the mass-storage drivers are
            // finalized, so the file is the same at this point on every build.
            if (!System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup_original.sif") && System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup.sif"))
                System.IO.File.Copy(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup.sif", settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup_original.sif", true);
            if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup_original.sif"))
                System.IO.File.Copy(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup_original.sif", settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\txtsetup.sif", true);

            // Each mass driver adds one M\ entry per sub-driver and is then finalized against the
            // project root folder, not the Burn folder.
            foreach (project_class.Project.MassDrivers.MassDriver massDrv in project.massDrivers.drivers)
            {
                foreach (project_class.Project.MassDrivers.InfSubDriver subdrv in massDrv.subDrivers)
                {
                    oemDriverPath += "M\\" + subdrv.GetFolderName() + ";";
                }
                massDrv.Finalize(settings.ProjectFolder + @"\" + project.Name);
            }


            // Trims the trailing semicolon. For example, "D\A;D\B;M\C;" becomes "D\A;D\B;M\C".
            // With no drivers the string stays empty, and the value written is two quote marks.
            if (oemDriverPath != "")
                oemDriverPath = oemDriverPath.Substring(0, oemDriverPath.Length - 1);
            // The value is wrapped in double quotes before it is stored in WINNT.SIF.
            project.winntsif.SetItemValue("OemPnPDriversPath", "\"" + oemDriverPath + "\"");


            // When the application is not registered, the product key is replaced with the trial
            // key just before WINNT.SIF is written, which overrides any key the user entered.
            if (!PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered)
                project.winntsif.SetItemValue("ProductKey", "TRIAL-TRIAL-TRIAL-TRIAL-TRIAL");
            project.winntsif.ToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\WINNT.SIF");

            // The tweaking module is reflected before registryFile is saved, so tweaks.reg holds
            // the module's current values.
            windows_setup_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                tweaking_module1.Reflect();
            })));
            project.registryFile.SaveToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\tweaks.reg");
            project.configRegistryFile.SaveToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\winconfig.reg");
            // The service data, daylight-saving and theme appends follow the save of
            // winconfig.reg, so their text lands after the config registry content. The boolean
            // passed in is true only for the PROF product type.
            project.serviceData.AppendToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\winconfig.reg", project.windowsInformation.ProductType == "PROF");
            project.serviceData.SaveToCMDFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\services.cmd", project.windowsInformation.ProductType == "PROF");
            project.AppendDaylightSavingRegToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\winconfig.reg");
            project.winConfigSettings.AppendThemeToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\winconfig.reg");
            // The Windows language entry found by the project's language code is passed to several
            // generators below.
            project.accountsFile.SaveToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\accounts.bat", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));

            // With all-accounts configuration on, saccount.bat and daccount.bat are generated.
            // Otherwise any copies left by an earlier build are removed so they do not reach the
            // disc.
            if (project.advancedConfigSettings.AllAccountsConfig)
            {
                project.GenerateAllAccountsBat(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\saccount.bat", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));
                project.GenerateAllAccountsUndoBat(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\daccount.bat", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));
            }
            else
            {
                if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\saccount.bat"))
                    System.IO.File.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\saccount.bat");
                if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\daccount.bat"))
                    System.IO.File.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\daccount.bat");
            }

            project.powerSettings.SaveToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\power.bat");

            // Empty and null wallpaper names both fall back to Bliss.jpg. The empty case is
            // handled here and the null case after the folder is rebuilt, since a null name does
            // not equal the empty string.
            if (project.winConfigSettings.wallpaperName == "") project.winConfigSettings.wallpaperName = "Bliss.jpg";

            // The Wallpaper folder is emptied and recreated, so it holds only the current
            // wallpaper. That is why the File.Copy calls without overwrite below do not hit an
            // existing target.
            if (System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\"))
                System.IO.Directory.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\", true);

            System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\");

            if (project.winConfigSettings.wallpaperName == null) project.winConfigSettings.wallpaperName = "Bliss.jpg";

            // The extension test ignores case, so .JPG and .jpg both take this branch. In both
            // branches the file is taken from $$\Web under the chosen name.
            if (Path.GetExtension(project.winConfigSettings.wallpaperName).ToLower() == ".jpg")
            {

                string fileAdr = settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\" + project.winConfigSettings.wallpaperName;
                System.IO.File.Copy(fileAdr, settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\" + project.winConfigSettings.wallpaperName);

                // The JPEG is also saved as Wallpaper.bmp; the Image is disposed once it is saved,
                // so the source file is not left open.
                System.Drawing.Image img = System.Drawing.Image.FromFile(Path.GetFullPath(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\" + project.winConfigSettings.wallpaperName));


                if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\Wallpaper.bmp"))
                    System.IO.File.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\Wallpaper.bmp");

                // Saves a bitmap conversion of the JPEG as Wallpaper.bmp, next to the copied JPEG.
                img.Save(Path.GetFullPath(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\Wallpaper.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                img.Dispose();
            }
            else
            {
                string fileAdr = settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\" + project.winConfigSettings.wallpaperName;
                System.IO.File.Copy(fileAdr, settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\Web\Wallpaper\" + project.winConfigSettings.wallpaperName);
            }

            project.GenerateEngineScript(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\EngineScript.ssa", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));

            // With OEM generation on, oeminfo.ini is written into $$\system32. Otherwise
            // oeminfo.ini and oemlogo.bmp from an earlier build are deleted.
            if (project.oemInformation.generateOEM)
            {
                project.oemInformation.SaveToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\system32\oeminfo.ini");
            }
            else
            {
                if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\system32\oemlogo.bmp"))
                    System.IO.File.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\system32\oemlogo.bmp");
                if (System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\system32\oeminfo.ini"))
                    System.IO.File.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\system32\oeminfo.ini");
            }


            if (project.oemInformation.OOBE)
            {
                // sysprep.exe is extracted from Support\Tools\Deploy.cab only when it is not
                // already present. The output folder is created first if it is missing.
                if (!System.IO.File.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\System32\sysprep.exe"))
                {
                    Extractor.CAB.CabFile cabFile = new Extractor.CAB.CabFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\Support\Tools\Deploy.cab");
                    string outputDir = settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$$\System32\";
                    if (!System.IO.Directory.Exists(outputDir))
                    {
                        System.IO.Directory.CreateDirectory(outputDir);
                    }
                    cabFile.OutputDirectory = outputDir;
                    cabFile.Extract("sysprep.exe");
                }
            }

            // defaults.reg is written verbatim from the string resource named defaults in rest.
            System.IO.File.WriteAllText(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\defaults.reg", rest.GetString("defaults"));

            // The resource name is built from the cookie setting plus one. For example, a setting
            // of 0 reads Cookie01 and a setting of 2 reads Cookie03.
            System.IO.File.WriteAllText(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\cookie.vbs", rest.GetString("Cookie0" + System.Convert.ToString(project.winConfigSettings.cookiesSettings + 1)));

            // Hotfixes are copied to the same relative path the all-users folder has in
            // pathEvdaDex. Otherwise a leftover All Users tree from an earlier build is
            // removed.
            if (settings.TransferHotfixCacheToProject && System.IO.Directory.Exists(System.IO.Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Common\\Hotfixes")))
            {
                cd = new CopyDialog();
                // Drops the first three characters of pathEvdaDex and everything up to and
                // including the next backslash, then appends \Common\Hotfixes. For example,
                // C:\Root\All Users\Data becomes All Users\Data\Common\Hotfixes. If no backslash
                // remains, IndexOf returns -1, so the whole remainder is kept.
                string str = database.winLanguages.FindByVeryShort(project.windowsInformation.Language).pathEvdaDex.Substring(3);
                str = str.Substring(str.IndexOf(@"\") + 1) + @"\Common\Hotfixes";
                // The source is the Common\Hotfixes folder under the AppDomain's DataDirectory,
                // and the copy goes under $OEM$\$Docs.
                cd.DirectCopyDirectory(System.IO.Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Common\\Hotfixes"), settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Docs\" + str);
            }
            else if (System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Docs\All Users\"))
            {
                System.IO.Directory.Delete(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Docs\All Users\", true);
            }


            // cmdlines.txt and setup.cmd go into the $OEM$ root. ssengine.reg goes under
            // $1\Installs rather than into the $Progs ProjectData folder used by the other files.
            project.GenerateCmdLines(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\cmdlines.txt");
            project.GenerateSetupCmd(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\setup.cmd");
            project.GenerateEngineReg(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$1\Installs\EvdaDex\ProjectData\ssengine.reg", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));

            project.GenerateUserReg(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\accounts.reg", database.winLanguages.FindByVeryShort(project.windowsInformation.Language));
            // The project is saved into Burn as project.ssp last. SaveProject pulls module state
            // into the project once more before writing.
            SaveProject(settings.ProjectFolder + @"\" + project.Name + @"\Burn\project.ssp");
        }

        /// <summary>
        /// Runs before a build starts. Each check can cancel it through e.Cancel, and the checks
        /// run in order: service-pack conflict, driver count, module problems, and finally Finalize
        /// under a progress dialog.
        /// </summary>
        private void build_module1_BeforeStart(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The warning appears only when a service-pack setting is chosen and neither the
            // Windows source's service pack nor spInformation.Sp is SP2 or SP3. Answering No
            // cancels the build.
            if (this.project.SpSettingLanguage || this.project.SpSettingStandard || this.project.SpSettingUnicode)
            {
                if (project.windowsInformation.ServicePack != "SP3" && project.windowsInformation.ServicePack != "SP2" && this.project.spInformation.Sp != "SP2" && this.project.spInformation.Sp != "SP3")
                {
                    if (System.Windows.Forms.MessageBox.Show(PritaTia.UIlibrary.LocalizationManager.GetString("main_SP2Conflict"), PritaTia.UIlibrary.LocalizationManager.GetString("GeneralWarningTitle"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // More than 677 INF and mass storage drivers combined asks first. Answering No cancels
            // the build.
            if (this.project.infDrivers.Count() + this.project.massDrivers.CountAll() > 677)
            {
                if (System.Windows.Forms.MessageBox.Show(PritaTia.UIlibrary.LocalizationManager.GetString("main_TooManyDriversConflict"), PritaTia.UIlibrary.LocalizationManager.GetString("GeneralWarningTitle"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            //Let us get all problems!
            List<string> problems = new List<string>();
            // Only the Windows setup and advanced configuration modules report problems. Their
            // lists are shown together in one dialog.
            problems.AddRange(this.windows_setup_module1.GetProblems());
            problems.AddRange(this.advanced_config_module1.GetProblems());

            if (problems.Count != 0)
            {
                DialogProblems probForm = new DialogProblems();
                // An OK result from the problems dialog cancels the build, while any other result
                // lets it continue.
                if (probForm.ShowDialog(problems) == System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Autosave is switched off before Finalize runs on the worker, and turned back on here
            // only when Finalize fails.
            this.timerAutosave.Enabled = false;
            // The dialog shows a marquee that cannot be aborted. ShowDialog returns only after
            // Finalize ends, and any exception it threw is then available as Error.
            PritaTia.UIlibrary.ProgressForm waitFDialog = new PritaTia.UIlibrary.ProgressForm();
            waitFDialog.Title = PritaTia.UIlibrary.LocalizationManager.GetString("GeneralPleaseWaitTitle");
            waitFDialog.Description = PritaTia.UIlibrary.LocalizationManager.GetString("main_FinalizingProject");
            waitFDialog.ProgressStyle = ProgressBarStyle.Marquee;
            waitFDialog.Abortable = false;
            waitFDialog.DoWork += new DoWorkEventHandler(Finalize);
            waitFDialog.ShowDialog(this);
            if (waitFDialog.Error != null)
            {
                // A NullReferenceException is rethrown to the caller instead of being shown. Every
                // other error shows its message, cancels the build and turns autosave back on.
                if (waitFDialog.Error is System.NullReferenceException)
                {
                    throw waitFDialog.Error;
                }
                MessageBox.Show(PritaTia.UIlibrary.LocalizationManager.GetString("main_ErrorDuringFinalization", new object[]{ waitFDialog.Error.Message }), PritaTia.UIlibrary.LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                this.timerAutosave.Enabled = true;
            }
        }

        /// <summary>
        /// Runs base processing first, then sets the result to 1 for the message whose id is held
        /// in autoPlayMessageId, which replaces whatever base processing returned.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == this.autoPlayMessageId)
                m.Result = (IntPtr)1;
        }

        /// <summary>
        /// Shows the active image. The PictureBox's Tag holds a resource name prefix, and the image
        /// is loaded as "&lt;Tag&gt;___Active". A null sender or Tag leaves the image unchanged.
        /// </summary>
        private void buttonEnter(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (((System.Windows.Forms.PictureBox)sender).Tag == null) return;
            ((System.Windows.Forms.PictureBox)sender).Image = (System.Drawing.Image)this.resourceManager.GetObject(((System.Windows.Forms.PictureBox)sender).Tag.ToString() + "___Active");
        }

        /// <summary>
        /// Restores the "&lt;Tag&gt;___Normal" image, except for the currently selected module,
        /// group or tool picture, which keeps its active image after the mouse leaves.
        /// </summary>
        private void buttonLeave(object sender, System.EventArgs e)
        {
            if (sender == null) return;

            if (this.selectedModulePicture != (System.Windows.Forms.PictureBox)sender && this.selectedGroupPicture != (System.Windows.Forms.PictureBox)sender && this.selectedToolPicture != (System.Windows.Forms.PictureBox)sender)
            {
                ((System.Windows.Forms.PictureBox)sender).Image = (System.Drawing.Image)this.resourceManager.GetObject(((System.Windows.Forms.PictureBox)sender).Tag.ToString() + "___Normal");
            }
        }

        /// <summary>
        /// Every module button follows the same pattern: do nothing if the button is already
        /// selected, show the project panel if it is hidden, hide all modules, show this one, and
        /// move the highlight. For this module the showing, validity check and selection run
        /// through Invoke.
        /// </summary>
        private void pictureButtonWinSetup_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonWinSetup) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();

            this.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.windows_setup_module1.Visible = true;
                this.windows_setup_module1.ValidCheck();
                this.UpdateSelection(this.pictureButtonWinSetup, e);
            })));
        }

        private void pictureButtonSPHotfix_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonSPHotfix) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            // The SP and hotfix module is readied before it becomes visible.
            this.sp_hotfix_module1.GetReady();
            this.sp_hotfix_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonSPHotfix, e);
        }

        private void pictureButtonDrivers_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonDrivers) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            this.drivers_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonDrivers, e);
        }

        private void pictureButtonApps_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonApps) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            this.applications_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonApps, e);
        }

        private void pictureButtonWinconfig_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonWinconfig) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            // The config module is loaded before it is shown.
            this.winconfig_module1.LoadModule();
            this.winconfig_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonWinconfig, e);
        }

        private void pictureButtonTweaks_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonTweaks) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            this.tweaking_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonTweaks, e);
        }

        private void pictureButtonBuild_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonBuild) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            // The build module's DHCP default is taken from the project here, replacing the
            // settings value that InitBuildModule assigned.
            this.build_module1.DefaultDhcpChecked = this.project.DhcpChecked;
            this.build_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonBuild, e);
        }

        private void pictureButtonAdvanced_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonAdvanced) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();

            // The Windows setup module is reflected before the advanced module loads users and
            // gets ready, the same order Finalize uses.
            this.windows_setup_module1.Reflect();
            this.advanced_config_module1.LoadUsers();
            this.advanced_config_module1.GetReady();
            this.advanced_config_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonAdvanced, e);
        }

        private void pictureButtonDataPreserver_Click(object sender, System.EventArgs e)
        {
            if (this.selectedModulePicture == this.pictureButtonDataPreserver) return;

            if (!this.panelProjects.Visible) this.ShowProject();
            this.deactivate_all_modules();
            this.data_preserver_module1.Visible = true;
            this.UpdateSelection(this.pictureButtonDataPreserver, e);
        }

        /// <summary>
        /// The side buttons switch the main view and move the group highlight, without the
        /// already-selected check the module buttons use.
        /// </summary>
        private void pictureSideButtonTools_Click(object sender, System.EventArgs e)
        {
            this.ShowTools();
            this.UpdateGroupSelection(this.pictureSideButtonTools, e);
        }

        private void pictureSideButtonProjects_Click(object sender, System.EventArgs e)
        {
            this.ShowWelcome();
            this.UpdateGroupSelection(this.pictureSideButtonProjects, e);
        }

        private void pictureSideButtonSingleProject_Click(object sender, System.EventArgs e)
        {
            this.ShowProject();
            this.UpdateGroupSelection(this.pictureSideButtonSingleProject, e);
        }

        /// <summary>
        /// The selected field changes before buttonLeave runs, so the old picture no longer counts
        /// as selected and gets its Normal image. The new one then gets Active. On the first
        /// selection the old value is null, so buttonLeave returns at once.
        /// </summary>
        private void UpdateSelection(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PictureBox oldSelection = this.selectedModulePicture;
            this.selectedModulePicture = (System.Windows.Forms.PictureBox)sender;
            this.buttonLeave(oldSelection, e);
            this.buttonEnter(this.selectedModulePicture, e);
        }

        /// <summary>
        /// Unlike the module and tool variants, this one does not call buttonEnter, so the new
        /// group picture keeps whatever image it already shows.
        /// </summary>
        private void UpdateGroupSelection(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PictureBox oldSelection = this.selectedGroupPicture;
            this.selectedGroupPicture = (System.Windows.Forms.PictureBox)sender;
            this.buttonLeave(oldSelection, e);
        }

        private void UpdateToolSelection(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PictureBox oldSelection = this.selectedToolPicture;
            this.selectedToolPicture = (System.Windows.Forms.PictureBox)sender;
            this.buttonLeave(oldSelection, e);
            this.buttonEnter(this.selectedToolPicture, e);
        }

        private void evdadex_form_SizeChanged(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Writes only WINNT.SIF after making sure the folders exist. Here the two modules are
        /// reflected directly rather than through Invoke.
        /// </summary>
        private void button11_Click(object sender, System.EventArgs e)
        {
            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\$OEM$\$Progs\PritaTia\EvdaDex\ProjectData\");

            if (!System.IO.Directory.Exists(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\"))
                System.IO.Directory.CreateDirectory(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\");

            windows_setup_module1.Reflect();
            advanced_config_module1.Reflect();
            project.winntsif.ToFile(settings.ProjectFolder + @"\" + project.Name + @"\Burn\i386\WINNT.SIF");
        }

        /// <summary>
        /// Saves the current project to a fixed path on drive C through SaveProject.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            SaveProject(@"c:\save.dat");
        }


        /// <summary>
        /// Called on each new or loaded project; the handlers are detached first so that they are
        /// attached only once.
        /// </summary>
        private void InitBuildModule()
        {
            build_module1.BeforeStartBuildProject -= this.build_module1_BeforeStart;
            build_module1.AfterFinishBuildProject -= this.build_module1_AfterFinish;
            build_module1.ChangeMediumBuildProject -= this.build_module1_ChangeMedium;
            build_module1.BeforeStartBuildProject += this.build_module1_BeforeStart;
            build_module1.AfterFinishBuildProject += this.build_module1_AfterFinish;
            build_module1.ChangeMediumBuildProject += this.build_module1_ChangeMedium;
            // BurnSourceDir is built from project.Name, so this must run after a project is set.
            // The settings DHCP default applies until the Build button replaces it with the
            // project's own value.
            build_module1.BurnSourceDir = settings.ProjectFolder + @"\" + project.Name + @"\Burn\";
            build_module1.DefaultDhcpChecked = settings.DefaultDhcpChecked;
        }

        /// <summary>
        /// Saves the current project to its own .ssp file, reloads that file into a separate
        /// object, renames it, and writes it as &lt;projectName&gt;.ssp in the same project folder.
        /// The in-memory project keeps its name. If projectName equals the current name, the
        /// project's own file is rewritten with the registration flag set.
        /// </summary>
        private void PrepareExport(string projectName)
        {
            SaveProject(System.IO.Path.Combine(settings.ProjectFolder, project.Name + @"\" + project.Name + ".ssp"));
            project_class.Project oldProj;
            oldProj = new project_class.Project();
            oldProj = project_class.Project.LoadFromFile(System.IO.Path.Combine(settings.ProjectFolder, project.Name + @"\" + project.Name + ".ssp"));
            oldProj.Name = projectName;
            oldProj.RegisteredEvdaDex = PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered;

            oldProj.SaveToFile(System.IO.Path.Combine(settings.ProjectFolder, project.Name + @"\" + projectName + ".ssp"));
        }

        /// <summary>
        /// Deletes the copy written by PrepareExport, if it exists and is not the project's own file.
        /// </summary>
        private void CleanExport(string projectName)
        {
            if (projectName != project.Name && System.IO.File.Exists(System.IO.Path.Combine(settings.ProjectFolder, project.Name + @"\" + projectName + ".ssp")))
                System.IO.File.Delete(System.IO.Path.Combine(settings.ProjectFolder, project.Name + @"\" + projectName + ".ssp"));
        }

        /// <summary>
        /// Each module writes its state into the project through Invoke on its own control before
        /// the build properties, application and database versions, and registration flag are
        /// copied in and the file is written.
        /// </summary>
        private void SaveProject(string filename)
        {
            winconfig_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.winconfig_module1.SaveToProject();
            })));
            windows_setup_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.windows_setup_module1.SaveToProject();
            })));
            advanced_config_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.advanced_config_module1.SaveToProject();
            })));
            data_preserver_module1.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.data_preserver_module1.SaveToProject();
            })));

            project.buildProperties = build_module1.Properties;
            project.VersionApplication = settings.VersionApplication;
            project.VersionDatabase = settings.VersionDatabase;
            project.RegisteredEvdaDex = PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered;

            project.SaveToFile(filename);
        }

        /// <summary>
        /// Replaces the current project with the one in the file and attaches every module to it.
        /// Some loads run through Invoke and some directly. InitBuildModule runs last, after
        /// project.Name is available.
        /// </summary>
        private void LoadProject(string filename)
        {
            project = project_class.Project.LoadFromFile(filename);

            // A project saved by a registered copy is refused by an unregistered one: project
            // becomes null and nothing else is loaded, so callers have to check for null.
            if (project.RegisteredEvdaDex == true && PritaTia.Authentication.AuthenticationUI.RegistrationManager.Instance.Registered == false)
            {
                project = null;
                return;
            }

            // The config registry, WINNT.SIF and tweak registry objects start empty on every load,
            // and WINNT.SIF is then refilled from the database's entries rather than from the
            // file.
            project.configRegistryFile = new project_class.Project.ConfigRegistryFile();
            project.winntsif = new project_class.Project.Winntsif();
            project.registryFile = new project_class.Project.RegistryFile();

            this.project.winntsif.FromList(this.database.winntsif);


            this.applications_module1.project = this.project;
            this.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.applications_module1.LoadFromProject();
            })));
            this.drivers_module1.project = this.project;
            this.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.drivers_module1.LoadFromProject();
            })));
            this.tweaking_module1.project = this.project;
            this.tweaking_module1.LoadFromProject();
            this.winconfig_module1.Project = this.project;
            this.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.winconfig_module1.LoadFromProject();
            })));
            this.sp_hotfix_module1.project = this.project;
            this.Invoke((EventHandler)(new EventHandler(delegate (object a, System.EventArgs b)
            {
                this.sp_hotfix_module1.LoadFromProject();
            })));

            windows_setup_module1.project = project;
            windows_setup_module1.LoadFromProject();
            this.advanced_config_module1.project = this.project;


            // Users are loaded into the advanced module only when Windows information exists and
            // is marked loaded, and this happens before the module reads the rest of its state.
            if (project.windowsInformation != null && project.windowsInformation.Loaded)
                this.advanced_config_module1.LoadUsers();

            this.advanced_config_module1.LoadFromProject();
            this.data_preserver_module1.Project = this.project;
            this.data_preserver_module1.LoadFromProject();

            this.build_module1.Properties = project.buildProperties;

            // The project date comes from the file's creation time, not from data stored in the
            // project.
            this.projectDate = GetDate(System.IO.File.GetCreationTime(filename));

            InitBuildModule();
        }

        private string GetDate(DateTime time)
        {
            // Day, month and year are joined with slashes and no zero padding, so day 5 of month 3
            // starts "5/3/".
            return time.Day + "/" + time.Month + "/" + time.Year;
        }
    }
}
