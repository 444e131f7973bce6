/*
 * Installs a packed database update file. After a registration check it reads the pack's version
 * entries and refuses packs that are not newer than the installed database or that need a newer
 * application. It then asks the user, extracts the database and its version file into the data
 * directory, and exits the application. ParentForm is the owner of every message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using EvdaDex.SSstringPacker;
using PritaTia.UIlibrary;
using PritaTia.Authentication.AuthenticationUI;
using PritaTia.UpdateEngine.Updater;
using PritaTia.SSpacker;
using System.Reflection;

namespace PritaTia.UpdateEngine.UpdaterUI
{
	public class DatabaseFileUpdater
	{
		private Form parentForm;
		public Form ParentForm
		{
			set { parentForm = value; }
		}
		public void ApplySSU(string fileName)
		{
			try
			{
				// Unregistered installations are refused before the file is opened.
				if (!RegistrationManager.Instance.Registered)
				{
					throw new Exception(LocalizationManager.GetString("errTrialUpdate"));
				}
				using (SSstringPackFile pack = new SSstringPackFile(fileName))
				{
					foreach (PropertyInfo pi in typeof(SSPackFile).GetProperties())
					{
						if (pi.PropertyType == typeof(string))
						{
							pi.SetValue(pack, "An unexpected error occured.", null);
							break;
						}
					}
					VersionInfo appVersion = VersionInfo.Load(VersionInfo.VersionType.ApplicationVersion);
					VersionInfo dbVersion = VersionInfo.Load(VersionInfo.VersionType.DatabaseVersion);
					string dbVerString = pack["Version"];
					string AppMinimumCompatibleDatabaseVersion = pack["MinCompatibleAppVersion"];

					
					// An equal version counts as already installed, so reapplying the same pack is
					// refused.
					if (dbVersion.CompareTo(dbVerString)>=0)
						throw new Exception(LocalizationManager.GetString("errNewerVersionExist"));
					// The pack's minimum application version is checked against the running
					// application, and an older application is rejected.
					if (appVersion.CompareTo(AppMinimumCompatibleDatabaseVersion)<0)
						throw new Exception(LocalizationManager.GetString("errIncompatibleVer"));

					if (MessageBox.Show(parentForm,
										String.Format(LocalizationManager.GetString("updateSSU"), dbVerString),
										LocalizationManager.GetString("updateSSUTitle"),
										MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The database is extracted before its version file, so the version file
						// is not written if the database extraction throws.
						pack.Extract(pack.GetHeader("database.ssh"), Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), @"Database\database.ssh"), true);
						pack.Extract(pack.GetHeader("DatabaseVersionInfo.xml"), Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), @"DatabaseVersionInfo.xml"), true);
						MessageBox.Show(parentForm, LocalizationManager.GetString("ssuUpdated"), LocalizationManager.GetString("ssuUpdatedTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						Application.Exit();
					}
				}
			}
			catch (Exception e)
			{
				// Every failure, including the checks above, ends here as an error box and nothing
				// is rethrown.
				MessageBox.Show(parentForm, LocalizationManager.GetString("Error") + " - " + e.Message, LocalizationManager.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
