/*
 * A modal editor for the project's pop-up blocker settings. Launch copies project.popupSettings
 * into the controls, shows the dialog, and after it closes copies the check boxes and filter back,
 * then writes matching entries to project.configRegistryFile. Adding and removing sites changes
 * project.popupSettings.AllowedSites at each click, while the other settings are only taken over
 * after the dialog closes. Both project and database must be set before Launch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Pop-up blocker settings: allowed sites, sound, information bar and filter level
    /// (project.popupSettings), written to the configuration registry on close.
    /// </summary>
    public class PopupBlockerDialog : Form
    {
        /// <summary>
        /// Both public fields are read by Launch and the button handlers and must be assigned
        /// first.
        /// </summary>
        public project_class.Project project;
        public Database.t_database database;
        private TextBox textBoxSite;
        private Button buttonAdd;
        private ListBox listBoxSites;
        private Button buttonRemove;
        private CheckBox checkSound;
        private CheckBox checkInfobar;
        private Label labelFilter;
        private ComboBox comboBoxFilter;
        private Button buttonClose;

        public PopupBlockerDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBoxSite = new TextBox();
            this.buttonAdd = new Button();
            this.listBoxSites = new ListBox();
            this.buttonRemove = new Button();
            this.checkSound = new CheckBox();
            this.checkInfobar = new CheckBox();
            this.labelFilter = new Label();
            this.comboBoxFilter = new ComboBox();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.textBoxSite.Location = new Point(12, 12);
            this.textBoxSite.Size = new Size(260, 21);
            this.buttonAdd.Location = new Point(280, 11);
            this.buttonAdd.Size = new Size(75, 23);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.listBoxSites.Location = new Point(12, 42);
            this.listBoxSites.Size = new Size(260, 121);
            this.buttonRemove.Location = new Point(280, 42);
            this.buttonRemove.Size = new Size(75, 23);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.checkSound.Location = new Point(12, 172);
            this.checkSound.Size = new Size(340, 20);
            this.checkSound.Text = "Play a sound when a pop-up is blocked";
            this.checkInfobar.Location = new Point(12, 194);
            this.checkInfobar.Size = new Size(340, 20);
            this.checkInfobar.Text = "Show Information Bar when a pop-up is blocked";
            this.labelFilter.Location = new Point(12, 222);
            this.labelFilter.Size = new Size(80, 20);
            this.labelFilter.Text = "Filter level:";
            this.comboBoxFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFilter.Items.AddRange(new object[] { "Low: Allow pop-ups from secure sites", "Medium: Block most automatic pop-ups", "High: Block all pop-ups" });
            this.comboBoxFilter.Location = new Point(96, 219);
            this.comboBoxFilter.Size = new Size(259, 21);
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(280, 252);
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.Text = "Close";
            this.AcceptButton = this.buttonAdd;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(367, 287);
            this.Controls.Add(this.textBoxSite);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxSites);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.checkSound);
            this.Controls.Add(this.checkInfobar);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.comboBoxFilter);
            this.Controls.Add(this.buttonClose);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pop-up Blocker Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Launch()
        {
            listBoxSites.Items.AddRange(project.popupSettings.AllowedSites.ToArray());
            checkSound.Checked = project.popupSettings.Sound;
            checkInfobar.Checked = project.popupSettings.Infobar;
            // Filter must be 0 to 2, one per combo item, or setting SelectedIndex throws.
            comboBoxFilter.SelectedIndex = project.popupSettings.Filter;
            // The settings are copied back however the dialog was closed.
            ShowDialog();
            project.popupSettings.Sound = checkSound.Checked;
            project.popupSettings.Infobar = checkInfobar.Checked;
            project.popupSettings.Filter = comboBoxFilter.SelectedIndex;
            // Same entries as SubModuleInternet.LoadExtras; the filter variants share the slot "195X".
            Database.Registry registry = database.configRegistry.FindByID("195X" + (char)(97 + project.popupSettings.Filter));
            // The variant for the chosen level is found by suffix, e.g. Filter 1 gives "195Xb"
            // because 97 is 'a', and its true value is written under the shared ID "195X".
            project.configRegistryFile.ProcessRegular("195X", registry.TrueReg);
            registry = database.configRegistry.FindByID("195Y");
            // Sound and the information bar each write their entry's true or false value,
            // following the check box.
            project.configRegistryFile.ProcessRegular(registry.Id, project.popupSettings.Sound ? registry.TrueReg : registry.FalseReg);
            registry = database.configRegistry.FindByID("195W");
            project.configRegistryFile.ProcessRegular(registry.Id, project.popupSettings.Infobar ? registry.TrueReg : registry.FalseReg);
            project.popupSettings.WriteToRegistry(project.configRegistryFile);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string site = textBoxSite.Text.Trim();
            // Blank and duplicate sites are ignored; an accepted site goes into the project list
            // at once, so it is kept however the dialog closes.
            if (site != "" && !project.popupSettings.AllowedSites.Contains(site))
            {
                project.popupSettings.AllowedSites.Add(site);
                listBoxSites.Items.Add(site);
            }
            textBoxSite.Text = "";
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxSites.SelectedIndex != -1)
            {
                // The site is removed from the project list and the list box together, keeping the
                // two in the same order.
                project.popupSettings.AllowedSites.Remove((string)listBoxSites.SelectedItem);
                listBoxSites.Items.RemoveAt(listBoxSites.SelectedIndex);
            }
        }
    }
}
