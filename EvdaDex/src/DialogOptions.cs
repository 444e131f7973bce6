/*
 * Builds a modal preferences dialog in code and moves values between its controls and a Settings
 * object. The Settings setter fills the controls, and the Project setter locks the projects
 * folder. OK checks the proxy address and the folder before writing every value back. The OK
 * button has no DialogResult of its own, so the dialog stays open when a check fails. ProxyChanged
 * is raised only after the settings hold the new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PritaTia.UIlibrary;
using SettingsClass;

namespace EvdaDex
{
    /// <summary>
    /// Preferences: confirmations and warnings, export passwords, the hotfix cache, the projects
    /// folder and the proxy. OK writes them into Settings (the caller saves) and raises
    /// ProxyChanged when the proxy changed. The projects folder is fixed while a project is open,
    /// since the open project is saved into it.
    /// </summary>
    public class DialogOptions : Form
    {
        CheckBox checkDoNotConfirm = new CheckBox();
        CheckBox checkNoGBWarning = new CheckBox();
        CheckBox checkPasswordExport = new CheckBox();
        CheckBox checkHotfixCache = new CheckBox();
        TextBox textProjectFolder = new TextBox();
        Button buttonBrowse = new Button();
        RadioButton radioSystemProxy = new RadioButton();
        RadioButton radioOwnProxy = new RadioButton();
        TextBox textProxyAddress = new TextBox();
        CheckBox checkNtlm = new CheckBox();
        TextBox textLogin = new TextBox();
        TextBox textPassword = new TextBox();
        TextBox textDomain = new TextBox();
        /// <summary>
        /// The Settings property sets this and OK writes into it, so that property must be set
        /// before the dialog is shown.
        /// </summary>
        Settings settings;

        public event EventHandler ProxyChanged;

        public DialogOptions()
        {
            checkDoNotConfirm.Text = "Do not ask to confirm closing, leaving or deleting projects";
            checkNoGBWarning.Text = "Do not warn when less than 1 GB is free for a new project";
            checkPasswordExport.Text = "Protect exported projects with a password";
            checkHotfixCache.Text = "Copy the hotfix cache into the project when building";
            // The four check boxes are stacked 24 pixels apart from y 12 (12, 36, 60, 84), above
            // the folder row at 112.
            int top = 12;
            foreach (CheckBox check in new CheckBox[] { checkDoNotConfirm, checkNoGBWarning, checkPasswordExport, checkHotfixCache })
            {
                check.SetBounds(12, top, 400, 20);
                top += 24;
            }
            Label labelFolder = new Label();
            labelFolder.SetBounds(12, 115, 90, 20);
            labelFolder.Text = "Projects folder:";
            textProjectFolder.SetBounds(104, 112, 227, 20);
            buttonBrowse.SetBounds(337, 111, 75, 23);
            buttonBrowse.Text = "Browse...";
            buttonBrowse.Click += new EventHandler(buttonBrowse_Click);

            GroupBox groupProxy = new GroupBox();
            groupProxy.SetBounds(12, 144, 400, 160);
            groupProxy.Text = "Proxy";
            radioSystemProxy.SetBounds(10, 18, 380, 20);
            radioSystemProxy.Text = "Use the system proxy settings";
            radioOwnProxy.SetBounds(10, 40, 100, 20);
            radioOwnProxy.Text = "Use the proxy";
            // Both radio buttons sit in the same group box, so checking one clears the other. This
            // handler therefore also runs when own proxy is cleared.
            radioOwnProxy.CheckedChanged += new EventHandler(UpdateProxyControls);
            textProxyAddress.SetBounds(112, 40, 278, 20);
            checkNtlm.SetBounds(26, 64, 364, 20);
            checkNtlm.Text = "Log on with the Windows account (NTLM)";
            checkNtlm.CheckedChanged += new EventHandler(UpdateProxyControls);
            textPassword.UseSystemPasswordChar = true;
            groupProxy.Controls.AddRange(new Control[] { radioSystemProxy, radioOwnProxy, textProxyAddress, checkNtlm });
            string[] labels = { "Login:", "Password:", "Domain:" };
            TextBox[] texts = { textLogin, textPassword, textDomain };
            // Each login, password and domain row sits 22 pixels below the one before, with its
            // label 3 pixels lower than its box.
            for (int i = 0; i < 3; i++)
            {
                Label label = new Label();
                label.SetBounds(26, 91 + i * 22, 80, 20);
                label.Text = labels[i];
                texts[i].SetBounds(112, 88 + i * 22, 278, 20);
                groupProxy.Controls.AddRange(new Control[] { label, texts[i] });
            }

            Button buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.SetBounds(256, 314, 75, 23);
            buttonOK.Text = "OK";
            // OK sets DialogResult only after validation passes. Enter reaches the same handler
            // through AcceptButton.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(337, 314, 75, 23);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { checkDoNotConfirm, checkNoGBWarning, checkPasswordExport, checkHotfixCache,
                labelFolder, textProjectFolder, buttonBrowse, groupProxy, buttonOK, buttonCancel });
            ClientSize = new Size(424, 349);
            Text = "Preferences";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public Settings Settings
        {
            set
            {
                settings = value;
                checkDoNotConfirm.Checked = value.DoNotConfirmMenuActions;
                checkNoGBWarning.Checked = value.TurnOffGBWarning;
                checkPasswordExport.Checked = value.PasswordProtectExportedProjects;
                checkHotfixCache.Checked = value.TransferHotfixCacheToProject;
                textProjectFolder.Text = value.ProjectFolder;
                Settings.ProxySettings proxy = value.Proxy;
                radioSystemProxy.Checked = proxy.UseSystemProxySettings;
                radioOwnProxy.Checked = !proxy.UseSystemProxySettings;
                // A null Url shows as an empty box, which OK reads back as no address.
                textProxyAddress.Text = proxy.Url == null ? "" : proxy.Url.ToString();
                checkNtlm.Checked = proxy.Ntlm;
                textLogin.Text = proxy.Login;
                textPassword.Text = proxy.Password;
                textDomain.Text = proxy.Domain;
                // This is called directly because setting Checked to the value it already has
                // raises no CheckedChanged, which would leave the enabled states stale.
                UpdateProxyControls(this, EventArgs.Empty);
            }
        }

        /// <summary>The open project, null when none is open.</summary>
        public project_class.Project Project
        {
            // Any non-null project locks both the text and Browse, and null unlocks them.
            set { textProjectFolder.ReadOnly = value != null; buttonBrowse.Enabled = value == null; }
        }

        /// <summary>
        /// Own proxy enables the address and the NTLM choice, and the login fields also need NTLM
        /// to be off. For example, own proxy with NTLM checked leaves the address enabled but
        /// login, password and domain disabled. Disabled boxes keep their text, and OK still saves
        /// it.
        /// </summary>
        void UpdateProxyControls(object sender, EventArgs e)
        {
            textProxyAddress.Enabled = checkNtlm.Enabled = radioOwnProxy.Checked;
            textLogin.Enabled = textPassword.Enabled = textDomain.Enabled = radioOwnProxy.Checked && !checkNtlm.Checked;
        }

        void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The folder browser starts at the typed folder. On Cancel the text is left as it
                // was.
                dialog.SelectedPath = textProjectFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textProjectFolder.Text = dialog.SelectedPath;
            }
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // An address without a scheme, such as "localhost:3128", is taken as http.
            Uri url = null;
            string address = textProxyAddress.Text.Trim();
            if (address != "" && !Uri.TryCreate(address.Contains("://") ? address : "http://" + address, UriKind.Absolute, out url) || radioOwnProxy.Checked && url == null)
            {
                MessageBox.Show(LocalizationManager.GetString("dOptions_WrongProxy"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only emptiness is checked here. The folder itself is not tested for existence.
            if (textProjectFolder.Text.Trim() == "")
            {
                MessageBox.Show(LocalizationManager.GetString("dOptions_NoProjectFolder"), LocalizationManager.GetString("GeneralErrorTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            settings.DoNotConfirmMenuActions = checkDoNotConfirm.Checked;
            settings.TurnOffGBWarning = checkNoGBWarning.Checked;
            settings.PasswordProtectExportedProjects = checkPasswordExport.Checked;
            settings.TransferHotfixCacheToProject = checkHotfixCache.Checked;
            // The folder is stored trimmed, matching the check above. The proxy text boxes are
            // stored as typed.
            settings.ProjectFolder = textProjectFolder.Text.Trim();

            Settings.ProxySettings proxy = settings.Proxy;
            // The stored login, password and domain are compared with ?? "" because a text box set
            // from null reads back empty. This keeps an untouched empty field from counting as a
            // change. Uri's != operator compares the addresses by value.
            bool proxyChanged = proxy.UseSystemProxySettings != radioSystemProxy.Checked || proxy.Url != url || proxy.Ntlm != checkNtlm.Checked ||
                (proxy.Login ?? "") != textLogin.Text || (proxy.Password ?? "") != textPassword.Text || (proxy.Domain ?? "") != textDomain.Text;
            // The address and credentials are stored even when the system proxy is chosen, so they
            // come back if own proxy is checked again.
            proxy.UseSystemProxySettings = radioSystemProxy.Checked;
            proxy.Url = url;
            proxy.Ntlm = checkNtlm.Checked;
            proxy.Login = textLogin.Text;
            proxy.Password = textPassword.Text;
            proxy.Domain = textDomain.Text;

            // DialogResult is set before ProxyChanged is raised. The settings already hold the new
            // proxy when handlers run, and the dialog closes after they return.
            DialogResult = DialogResult.OK;
            if (proxyChanged && ProxyChanged != null)
                ProxyChanged(this, EventArgs.Empty);
        }
    }
}
