/*
 * Shows the installed versions when the page loads. The check button then fetches the offered
 * version for the application and for the database, and enables only the update buttons whose
 * offer is newer. Every service call runs synchronously on the UI thread. Failures are shown as
 * error text in a label or a message box rather than thrown on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using PritaTia.UIlibrary;
using PritaTia.UpdateEngine.Updater;

namespace PritaTia.UpdateEngine.UpdaterUI
{
	/// <summary>
	/// Update page: shows the installed application and database versions and asks the update service
	/// (Updater.Instance) for newer ones. A database update is applied as an .ssu; an application update is
	/// saved as setupUpd.msi in the temp folder and installed by UpdateLauncher.exe, which restarts EvdaDex.exe.
	/// </summary>
	public class UpdaterControl : UserControl
	{
		private Label installedLabel = new Label();
		private Label availableLabel = new Label();
		private TextBox historyTextBox = new TextBox();
		private Button checkButton = new Button();
		private Button updateApplicationButton = new Button();
		private Button updateDatabaseButton = new Button();

		public UpdaterControl()
		{
			installedLabel.SetBounds(8, 8, 560, 34);
			availableLabel.SetBounds(8, 46, 560, 34);
			checkButton.SetBounds(8, 84, 140, 23);
			checkButton.Name = "checkButton";
			checkButton.Text = "Check for updates";
			checkButton.Click += new EventHandler(checkButton_Click);
			updateApplicationButton.SetBounds(154, 84, 140, 23);
			updateApplicationButton.Name = "updateApplicationButton";
			updateApplicationButton.Text = "Update application";
			updateApplicationButton.Enabled = false;
			updateApplicationButton.Click += new EventHandler(updateApplicationButton_Click);
			updateDatabaseButton.SetBounds(300, 84, 140, 23);
			updateDatabaseButton.Name = "updateDatabaseButton";
			updateDatabaseButton.Text = "Update database";
			updateDatabaseButton.Enabled = false;
			updateDatabaseButton.Click += new EventHandler(updateDatabaseButton_Click);
			historyTextBox.SetBounds(8, 114, 560, 300);
			historyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			historyTextBox.Multiline = true;
			historyTextBox.ReadOnly = true;
			historyTextBox.ScrollBars = ScrollBars.Vertical;
			Size = new System.Drawing.Size(576, 422);
			Controls.AddRange(new Control[] { installedLabel, availableLabel, checkButton, updateApplicationButton, updateDatabaseButton, historyTextBox });
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				// Both versions are read inside one try, so a failure on either replaces the whole
				// label with the error text.
				installedLabel.Text = "Installed application version: " + VersionInfo.Load(VersionInfo.VersionType.ApplicationVersion).CurrentVersion + Environment.NewLine +
					"Installed database version: " + VersionInfo.Load(VersionInfo.VersionType.DatabaseVersion).CurrentVersion;
			}
			catch (Exception ex)
			{
				installedLabel.Text = LocalizationManager.GetString("Error") + " - " + ex.Message;
			}
		}

		private void checkButton_Click(object sender, EventArgs e)
		{
			availableLabel.Text = "";
			historyTextBox.Text = "";
			// Both buttons are disabled before checking, so a check that throws leaves them
			// disabled.
			updateApplicationButton.Enabled = updateDatabaseButton.Enabled = false;
			try
			{
				// The application is checked first. If that call throws, the database check is
				// skipped, and both buttons stay disabled.
				updateApplicationButton.Enabled = Check(VersionInfo.VersionType.ApplicationVersion, "application");
				updateDatabaseButton.Enabled = Check(VersionInfo.VersionType.DatabaseVersion, "database");
				// The up-to-date text appears only when neither check found a newer version.
				if (!updateApplicationButton.Enabled && !updateDatabaseButton.Enabled)
				{
					availableLabel.Text = "EvdaDex is up to date.";
				}
			}
			catch (Exception ex)
			{
				availableLabel.Text = LocalizationManager.GetString("Error") + " - " + ex.Message;
			}
		}

		// Shows the version the service offers when it is newer than the installed one.
		private bool Check(VersionInfo.VersionType type, string what)
		{
			VersionInfo offered;
			// The type picks which version document is downloaded from the service.
			using (StringReader reader = new StringReader(Updater.Instance.DownloadString(type == VersionInfo.VersionType.ApplicationVersion ? "ApplicationVersionInfo.xml" : "DatabaseVersionInfo.xml")))
			{
				offered = (VersionInfo)new XmlSerializer(typeof(VersionInfo)).Deserialize(reader);
			}
			// Nothing is offered when the installed version compares equal or greater. Only a
			// strictly newer offer enables an update.
			if (VersionInfo.Load(type).CompareTo(offered.CurrentVersion) >= 0)
			{
				return false;
			}
			// Text is appended because both checks share the label and the history box after they
			// were cleared at the start of the click.
			availableLabel.Text += "A newer " + what + " version is available: " + offered.CurrentVersion + Environment.NewLine;
			historyTextBox.Text += offered.CurrentVersion + " (" + what + "):" + Environment.NewLine + offered.RevisionHistory + Environment.NewLine;
			return true;
		}

		private void updateApplicationButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The installer is saved under a fixed name in the temp folder.
				Updater.Instance.DownloadFile("setupUpd.msi", Path.Combine(Path.GetTempPath(), "setupUpd.msi"));
				// The trailing separator is trimmed because a backslash right before the closing
				// quote would escape that quote when the command line is parsed.
				string installFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
				Process.Start(Path.Combine(installFolder, "UpdateLauncher.exe"), "\"" + installFolder + "\" EvdaDex.exe");
				// The application exits only when both the download and the launcher start
				// succeeded; any exception leaves it running and shows the error.
				Application.Exit();
			}
			catch (Exception ex)
			{
				MessageBox.Show(FindForm(), LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void updateDatabaseButton_Click(object sender, EventArgs e)
		{
			string fileName = Path.Combine(Path.GetTempPath(), "database.ssu");
			try
			{
				// A failed download shows the error and returns, so ApplySSU never sees a missing
				// or partial file from this call.
				Updater.Instance.DownloadFile("database.ssu", fileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(FindForm(), LocalizationManager.GetString("Error") + " - " + ex.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DatabaseFileUpdater updater = new DatabaseFileUpdater();
			// ParentForm is set before ApplySSU so the updater has the hosting form.
			updater.ParentForm = FindForm();
			updater.ApplySSU(fileName);
		}
	}
}
