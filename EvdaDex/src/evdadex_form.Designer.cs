using System;
using System.Windows.Forms;
using System.IO;

using SettingsClass;

using PritaTia.UIlibrary;

namespace EvdaDex
{
    partial class evdadex_form
    {
        private void buttonRename_Click(object sender, EventArgs e)
        {
            string oldProjectName = this.projectsList.Selected;

            project_class.Project act_proj;

            //Load the project.
            try
            {
                act_proj = project_class.Project.LoadFromFile(Path.Combine(Path.Combine(settings.ProjectFolder, oldProjectName), oldProjectName + ".ssp"));
            }
            catch
            {
                MessageBox.Show(LocalizationManager.GetString("main_ImpossibleToRenameProject"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            RenameProjectDialog dialog = new RenameProjectDialog();
            dialog.Settings = this.settings;

            //fill the dialog with the project data.
            dialog.ProjectsDescription = act_proj.Description;
            dialog.ProjectName = act_proj.Name;
            dialog.OldName = act_proj.Name;
            
            dialog.ShowDialog();
            if(dialog.DialogResult == DialogResult.OK)
            {
                //Save project using new parameters 
                try
                {
                    act_proj.Description = dialog.ProjectsDescription;

                    if (dialog.OldName != dialog.ProjectName)
                    {
                        Directory.Move(Path.Combine(this.settings.ProjectFolder, oldProjectName), Path.Combine(this.settings.ProjectFolder, dialog.ProjectName));
                        File.Move(Path.Combine(Path.Combine(this.settings.ProjectFolder, dialog.ProjectName), oldProjectName + ".ssp"), Path.Combine(Path.Combine(this.settings.ProjectFolder, dialog.ProjectName), dialog.ProjectName + ".ssp"));
                        act_proj.Name = dialog.ProjectName;
                    }
                    else
                    {
                        this.labelProjectDescriptionValue.Text = act_proj.Description;
                    }
                    act_proj.SaveToFile(Path.Combine(Path.Combine(this.settings.ProjectFolder, dialog.ProjectName), dialog.ProjectName + ".ssp"));

                    if (dialog.OldName != dialog.ProjectName)
                    {
                        this.projectsList.UpdateList(this.settings.ProjectFolder);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(LocalizationManager.GetString("main_ErrorWhileRenaming") + ' ' + ex.Message, LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            deactivate_all_modules();
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvdaDex Reference Manual.pdf"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void projectsList_FolderNotFound(object sender, EventArgs e)
        {
            settings.ProjectFolder = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Projects");
            this.projectsList.UpdateList(settings.ProjectFolder);
            
            settings.Save();

            MessageBox.Show(LocalizationManager.GetString("main_NoProjectFolder"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.homepage.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
