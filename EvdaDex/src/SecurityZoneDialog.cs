/*
 * Shows and edits the site list of one zone of a project's security settings. Launch titles the
 * dialog from the zone number, keeps that zone's Sites list and fills the list box from it. The
 * Add and Remove handlers change the list and the list box together. Once the modal dialog closes,
 * Launch writes all zones to the project's registry file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Edits the site list of a security zone (1 Local intranet, 2 Trusted sites, 3 Restricted sites).
    /// </summary>
    public class SecurityZoneDialog : Form
    {
        private TextBox textBoxSite;
        private Button buttonAdd;
        private ListBox listBoxSites;
        private Button buttonRemove;
        private Button buttonClose;
        private System.Collections.Generic.List<string> sites;

        public SecurityZoneDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AcceptButton is Add, so Enter adds the typed site instead of closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxSite = new TextBox();
            this.buttonAdd = new Button();
            this.listBoxSites = new ListBox();
            this.buttonRemove = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.textBoxSite.Location = new Point(12, 12);
            this.textBoxSite.Size = new Size(260, 21);
            this.buttonAdd.Location = new Point(280, 11);
            this.buttonAdd.Size = new Size(75, 23);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.listBoxSites.Location = new Point(12, 42);
            this.listBoxSites.Size = new Size(260, 160);
            this.buttonRemove.Location = new Point(280, 42);
            this.buttonRemove.Size = new Size(75, 23);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(280, 180);
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.Text = "Close";
            this.AcceptButton = this.buttonAdd;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(367, 215);
            this.Controls.Add(this.textBoxSite);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxSites);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonClose);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Launch(int zone, project_class.Project project)
        {
            // Titles are indexed by zone, 0 Internet to 3 Restricted sites, so zone must lie in 0
            // to 3.
            string[] names = { "Internet", "Local intranet", "Trusted sites", "Restricted sites" };
            this.Text = names[zone];
            sites = project.internetSecurityZones.Zones[zone].Sites;
            listBoxSites.Items.AddRange(sites.ToArray());
            ShowDialog();
            // Writes however the dialog is closed, so edits are always saved.
            project.internetSecurityZones.WriteToRegistry(project.configRegistryFile);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string site = textBoxSite.Text.Trim();
            // Blank input and case-sensitive duplicates are skipped; the box is cleared either
            // way.
            if (site != "" && !sites.Contains(site))
            {
                sites.Add(site);
                listBoxSites.Items.Add(site);
            }
            textBoxSite.Text = "";
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxSites.SelectedIndex != -1)
            {
                sites.Remove((string)listBoxSites.SelectedItem);
                listBoxSites.Items.RemoveAt(listBoxSites.SelectedIndex);
            }
        }
    }
}
