using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PritaTia.UIlibrary;
using project_class;

namespace EvdaDex
{
    /// <summary>
    /// User accounts made on the installed machine, whether the configuration applies to every
    /// account, and the OEM information.
    /// </summary>
    public class advanced_config_module : UserControl
    {
        /// <summary>
        /// project and database must both be set before LoadUsers runs or any button is used; the
        /// constructor never reads them.
        /// </summary>
        public Project project;
        public Database.t_database database;

        private ListView listAccounts = new ListView();
        private TextBox textName = new TextBox(), textPassword = new TextBox(), textFullName = new TextBox(), textDescription = new TextBox();
        private ComboBox comboGroup = new ComboBox();
        private CheckBox checkAllAccounts = new CheckBox(), checkOem = new CheckBox(), checkOobe = new CheckBox();
        private TextBox textManufacturer = new TextBox(), textModel = new TextBox(), textSupport = new TextBox();

        public advanced_config_module()
        {
            Font = new Font("Tahoma", 8.25F);
            Size = new Size(813, 821);
            listAccounts.SetBounds(10, 10, 790, 200);
            listAccounts.View = View.Details;
            listAccounts.FullRowSelect = true;
            listAccounts.Columns.Add("Account", 200);
            listAccounts.Columns.Add("Full name", 300);
            listAccounts.Columns.Add("Group", 200);
            Controls.Add(listAccounts);
            int y = 220;
            // The array order is the screen order, 26 pixels apart (rows at 220, 246, 272, 298 and
            // 324), and each label is picked by which control it sits beside.
            foreach (Control c in new Control[] { textName, textPassword, textFullName, textDescription, comboGroup })
            {
                Controls.Add(new Label { Text = c == textName ? "Name:" : c == textPassword ? "Password:" : c == textFullName ? "Full name:" : c == textDescription ? "Description:" : "Group:", Location = new Point(10, y + 3), AutoSize = true });
                c.SetBounds(120, y, 300, 20);
                Controls.Add(c);
                y += 26;
            }
            comboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            AddButton("Add account", 440, 220, new EventHandler(AddAccount));
            // Only the first selected row is removed, found through the Account stored in its Tag
            // by LoadUsers; the list is then rebuilt from the project.
            AddButton("Remove account", 440, 250, delegate { if (listAccounts.SelectedItems.Count > 0) { project.accountsFile.accounts.Remove((Project.AccountsFile.Account)listAccounts.SelectedItems[0].Tag); LoadUsers(); } });
            checkAllAccounts.Text = "Apply the Windows configuration to every account";
            checkOem.Text = "OEM information";
            // The manufacturer, model and support boxes follow this check box on every change.
            checkOem.CheckedChanged += delegate { GetReady(); };
            checkOobe.Text = "Windows welcome (OOBE) on the first start";
            y = 360;
            // Rows are 28 pixels apart from 360, so textSupport starts at 500 and is the only row
            // 100 pixels tall.
            foreach (Control c in new Control[] { checkAllAccounts, checkOobe, checkOem, textManufacturer, textModel, textSupport })
            {
                if (c is TextBox)
                    Controls.Add(new Label { Text = c == textManufacturer ? "Manufacturer:" : c == textModel ? "Model:" : "Support:", Location = new Point(10, y + 3), AutoSize = true });
                // Check boxes sit at x 10 and are 600 wide; text boxes sit at x 120 beside their
                // label and are 500 wide.
                c.SetBounds(c is TextBox ? 120 : 10, y, c is TextBox ? 500 : 600, c == textSupport ? 100 : 22);
                Controls.Add(c);
                y += 28;
            }
            textSupport.Multiline = true;
        }

        private void AddButton(string text, int left, int top, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(left, top), Width = 120 };
            button.Click += click;
            Controls.Add(button);
        }

        private void AddAccount(object sender, EventArgs e)
        {
            string name = textName.Text.Trim();
            // Names are trimmed and compared ignoring case, so "Admin" is refused when "admin"
            // exists; an empty name is refused too.
            if (name == "" || project.accountsFile.accounts.Exists(delegate(Project.AccountsFile.Account a) { return string.Compare(a.Name, name, true) == 0; }))
            {
                MessageBox.Show(LocalizationManager.GetString("mAdv_BadAccountName"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Group is an index into the three names listed by LoadUsers: 0 admins, 1 power users,
            // 2 users; no selection (-1) becomes 0. The password is kept exactly as typed.
            project.accountsFile.accounts.Add(new Project.AccountsFile.Account { Name = name, Password = textPassword.Text, FullName = textFullName.Text, Description = textDescription.Text, Group = Math.Max(comboGroup.SelectedIndex, 0) });
            // The boxes are cleared only after a successful add, so a refused name keeps what was
            // typed.
            textName.Text = textPassword.Text = textFullName.Text = textDescription.Text = "";
            LoadUsers();
        }

        /// <summary>
        /// Lists the accounts with the group names of the Windows source's language.
        /// </summary>
        public void LoadUsers()
        {
            // An unknown language falls back to a new WinLanguage, so the list still fills, with
            // whatever group names that object holds.
            Database.WinLanguages.WinLanguage lang = database.winLanguages.FindByVeryShort(project.windowsInformation.Language) ?? new Database.WinLanguages.WinLanguage();
            string[] groups = { lang.admins, lang.powerUsers, lang.users };
            comboGroup.Items.Clear();
            comboGroup.Items.AddRange(groups);
            // Every reload puts the group back to index 2, the users group.
            comboGroup.SelectedIndex = 2;
            listAccounts.Items.Clear();
            // Each stored Group must stay within 0 to 2, because it indexes the three-name array
            // above.
            foreach (Project.AccountsFile.Account a in project.accountsFile.accounts)
                listAccounts.Items.Add(new ListViewItem(new string[] { a.Name, a.FullName, groups[a.Group] }) { Tag = a });
        }

        public void GetReady()
        {
            textManufacturer.Enabled = textModel.Enabled = textSupport.Enabled = checkOem.Checked;
        }

        /// <summary>
        /// GetReady is called at the end because CheckedChanged does not fire when the loaded value
        /// equals the current one.
        /// </summary>
        public void LoadFromProject()
        {
            checkAllAccounts.Checked = project.advancedConfigSettings.AllAccountsConfig;
            checkOem.Checked = project.oemInformation.generateOEM;
            checkOobe.Checked = project.oemInformation.OOBE;
            textManufacturer.Text = project.oemInformation.Manufacturer;
            textModel.Text = project.oemInformation.Model;
            textSupport.Text = project.oemInformation.SupportInformation;
            GetReady();
        }

        /// <summary>
        /// Accounts are not copied here; the account buttons already change project.accountsFile
        /// directly.
        /// </summary>
        public void Reflect()
        {
            project.advancedConfigSettings.AllAccountsConfig = checkAllAccounts.Checked;
            project.oemInformation.generateOEM = checkOem.Checked;
            project.oemInformation.OOBE = checkOobe.Checked;
            project.oemInformation.Manufacturer = textManufacturer.Text;
            project.oemInformation.Model = textModel.Text;
            project.oemInformation.SupportInformation = textSupport.Text;
        }

        public void SaveToProject()
        {
            Reflect();
        }

        public List<string> GetProblems()
        {
            List<string> problems = new List<string>();
            // A manufacturer is required only while OEM information is on; text of only spaces
            // counts as empty. An empty list means no problems.
            if (checkOem.Checked && textManufacturer.Text.Trim() == "")
                problems.Add(LocalizationManager.GetString("mAdv_NoManufacturer"));
            return problems;
        }
    }
}
