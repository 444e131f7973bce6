using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PritaTia.UIlibrary;

namespace EvdaDex
{
    /// <summary>
    /// Removes the leftovers of projects: folders in the projects folder without their project
    /// file (Name\Name.ssp), as left by a new project never saved or an import or a delete that
    /// stopped halfway. Such folders are not in the projects list but keep their name taken. The
    /// open project is spared, since a new one has no project file until it is first saved.
    /// </summary>
    public class DialogCleanUp : Form
    {
        CheckedListBox listLeftovers = new CheckedListBox();
        Button buttonRemove = new Button();
        string projectFolder;

        public DialogCleanUp()
        {
            Label labelInfo = new Label();
            labelInfo.SetBounds(12, 9, 400, 30);
            labelInfo.Text = "These folders of the projects folder hold no project. The checked ones are removed with all their files.";
            listLeftovers.SetBounds(12, 42, 400, 160);
            listLeftovers.CheckOnClick = true;
            listLeftovers.ItemCheck += new ItemCheckEventHandler(listLeftovers_ItemCheck);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.SetBounds(256, 210, 75, 23);
            buttonRemove.Text = "Remove";
            buttonRemove.Enabled = false;
            buttonRemove.Click += new EventHandler(buttonRemove_Click);
            Button buttonClose = new Button();
            buttonClose.SetBounds(337, 210, 75, 23);
            buttonClose.Text = "Close";
            buttonClose.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelInfo, listLeftovers, buttonRemove, buttonClose });
            ClientSize = new Size(424, 245);
            Text = "Clean up";
            CancelButton = buttonClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public DialogResult ShowDialog(string projectFolder, string openProjectName)
        {
            this.projectFolder = projectFolder;
            if (Directory.Exists(projectFolder))
                foreach (string folder in Directory.GetDirectories(projectFolder))
                {
                    string name = Path.GetFileName(folder);
                    if (!File.Exists(Path.Combine(folder, name + ".ssp")) && !string.Equals(name, openProjectName, StringComparison.OrdinalIgnoreCase))
                        listLeftovers.Items.Add(name, true);
                }
            return ShowDialog();
        }

        // Raised before the item's check changes, so that change is counted here.
        void listLeftovers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            buttonRemove.Enabled = listLeftovers.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0) > 0;
        }

        void buttonRemove_Click(object sender, EventArgs e)
        {
            foreach (string name in listLeftovers.CheckedItems)
            {
                try
                {
                    Directory.Delete(Path.Combine(projectFolder, name), true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(LocalizationManager.GetString("dCleanUp_RemoveFailed", name, ex.Message), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
