/*
 * Keeps the application's preferences (flags, version strings, remembered folder paths and proxy
 * options) in one serializable object that is written with BinaryFormatter to settings.sss under
 * the AppDomain's "DataDirectory" value. Load reads that file through a binder that accepts only
 * three type names, then FillNulls replaces null reference fields that have a parameterless
 * constructor. If the file is absent or deserialization raises SerializationException, Load
 * returns a new instance whose project folder is DataDirectory\Projects. Callers are expected to
 * Load once, change properties, then Save, which also clears the first-start flag.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Reflection;
using System.Net;
namespace SettingsClass
{
    /// <summary>
    /// BinaryFormatter stores the private fields, not the properties, so renaming, adding or
    /// removing a field changes the layout that Load must read back; a mismatch that surfaces as
    /// SerializationException ends in Load's default-instance branch.
    /// </summary>
    [Serializable]
    public class Settings
    {

        #region Properties
        /// <summary>
        /// True only for an instance that has never been saved, because Save sets it to false
        /// before writing; a reloaded file therefore reports false.
        /// </summary>
        bool firstStart = true;

        public bool FirstStart
        {
            get { return firstStart; }
            set { firstStart = value; }
        }

        bool playStudioActivated;

        public bool PlayStudioActivated
        {
            get { return playStudioActivated; }
            set { playStudioActivated = value; }
        }
        string versionApplication;

        public string VersionApplication
        {
            get { return versionApplication; }
            set { versionApplication = value; }
        }
        string versionDatabase;

        public string VersionDatabase
        {
            get { return versionDatabase; }
            set { versionDatabase = value; }
        }

        /// <summary>
        /// The empty-string initializers apply only to instances built with new; deserialization
        /// restores whatever value was stored, including null, and FillNulls cannot replace a null
        /// string because string has no parameterless constructor.
        /// </summary>
        string pathWindowsSetup = "";

        public string PathWindowsSetup
        {
            get { return pathWindowsSetup; }
            set { pathWindowsSetup = value; }
        }
        string pathServicePack = "";

        public string PathServicePack
        {
            get { return pathServicePack; }
            set { pathServicePack = value; }
        }
        string pathDrivers = "";

        public string PathDrivers
        {
            get { return pathDrivers; }
            set { pathDrivers = value; }
        }
        string pathApps = "";

        public string PathApps
        {
            get { return pathApps; }
            set { pathApps = value; }
        }
        string pathExportImport = "";

        public string PathExportImport
        {
            get { return pathExportImport; }
            set { pathExportImport = value; }
        }
        string pathBackupAddFileDir = "";

        public string PathBackupAddFileDir
        {
            get { return pathBackupAddFileDir; }
            set { pathBackupAddFileDir = value; }
        }
        string pathBackupLoadArchive = "";

        public string PathBackupLoadArchive
        {
            get { return pathBackupLoadArchive; }
            set { pathBackupLoadArchive = value; }
        }
        string pathBackupBackupArchive = "";

        public string PathBackupBackupArchive
        {
            get { return pathBackupBackupArchive; }
            set { pathBackupBackupArchive = value; }
        }
        string pathBuildSaveIso = "";

        public string PathBuildSaveIso
        {
            get { return pathBuildSaveIso; }
            set { pathBuildSaveIso = value; }
        }
        string pathBuildOpenIso = "";

        public string PathBuildOpenIso
        {
            get { return pathBuildOpenIso; }
            set { pathBuildOpenIso = value; }
        }

        string pathDriverPackOpenNew = "";

        public string PathDriverPackOpenNew
        {
            get { return pathDriverPackOpenNew; }
            set { pathDriverPackOpenNew = value; }
        }

        string pathDriverPackAddDriver = "";

        public string PathDriverPackAddDriver
        {
            get { return pathDriverPackAddDriver; }
            set { pathDriverPackAddDriver = value; }
        }

        bool doNotAskBatchISOFileNames = true;

        public bool DoNotAskBatchISOFileNames
        {
            get { return doNotAskBatchISOFileNames; }
            set { doNotAskBatchISOFileNames = value; }
        }
        bool generateISONames = true;

        public bool GenerateISONames
        {
            get { return generateISONames; }
            set { generateISONames = value; }
        }
        bool confirmAppAdding = true;

        public bool ConfirmAppAdding
        {
            get { return confirmAppAdding; }
            set { confirmAppAdding = value; }
        }
        /// <summary>
        /// No initializer here: Load sets it only on the fallback instances, so a loaded file keeps
        /// the saved value, which may be null.
        /// </summary>
        string projectFolder;

        public string ProjectFolder
        {
            get { return projectFolder; }
            set { projectFolder = value; }
        }
        bool checkForUpdatesOnStartUp;

        public bool CheckForUpdatesOnStartUp
        {
            get { return checkForUpdatesOnStartUp; }
            set { checkForUpdatesOnStartUp = value; }
        }
        string appFolder;

        public string AppFolder
        {
            get { return appFolder; }
            set { appFolder = value; }
        }
        bool defaultDhcpChecked;

        public bool DefaultDhcpChecked
        {
            get { return defaultDhcpChecked; }
            set { defaultDhcpChecked = value; }
        }
        bool showWelcomeScreenOnStartup = true;

        public bool ShowWelcomeScreenOnStartup
        {
            get { return showWelcomeScreenOnStartup; }
            set { showWelcomeScreenOnStartup = value; }
        }
        bool doNotConfirmMenuActions;

        public bool DoNotConfirmMenuActions
        {
            get { return doNotConfirmMenuActions; }
            set { doNotConfirmMenuActions = value; }
        }

        bool turnOffGBWarning;

        public bool TurnOffGBWarning
        {
            get { return turnOffGBWarning; }
            set { turnOffGBWarning = value; }
        }
        bool setWinConfigUndocked = true;

        public bool SetWinConfigUndocked
        {
            get { return setWinConfigUndocked; }
            set { setWinConfigUndocked = value; }
        }
        bool passwordProtectExportedProjects;

        public bool PasswordProtectExportedProjects
        {
            get { return passwordProtectExportedProjects; }
            set { passwordProtectExportedProjects = value; }
        }

        bool transferHotfixCacheToProject;

        public bool TransferHotfixCacheToProject
        {
            get { return transferHotfixCacheToProject; }
            set { transferHotfixCacheToProject = value; }
        }
        bool autoAcceptEula;

        public bool AutoAcceptEula
        {
            get { return autoAcceptEula; }
            set { autoAcceptEula = value; }
        }

        bool dontAskDriverName = true;

        public bool DontAskDriverName
        {
            get { return dontAskDriverName; }
            set { dontAskDriverName = value; }
        }

        bool dontShowVisualWarnings;

        public bool DontShowVisualWarnings
        {
            get { return dontShowVisualWarnings; }
            set { dontShowVisualWarnings = value; }
        }

        bool doNotEjectDisc;

        public bool DoNotEjectDisc
        {
            get { return doNotEjectDisc; }
            set { doNotEjectDisc = value; }
        }

        /// <summary>
        /// Always non-null on a new instance; after loading, FillNulls creates a fresh
        /// ProxySettings if the stored field was null.
        /// </summary>
        ProxySettings proxy = new ProxySettings();

        public ProxySettings Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }
        /// <summary>
        /// Serialized as part of Settings, which is why the binder also admits this type and Uri,
        /// the type of Url.
        /// </summary>
        [Serializable]
        public class ProxySettings
        {
            bool useSystemProxySettings = true;

            public bool UseSystemProxySettings
            {
                get { return useSystemProxySettings; }
                set { useSystemProxySettings = value; }
            }
            Uri url;

            public Uri Url
            {
                get { return url; }
                set { url = value; }
            }
            string login;

            public string Login
            {
                get { return login; }
                set { login = value; }
            }
            string password;

            public string Password
            {
                get { return password; }
                set { password = value; }
            }
            string domain;

            public string Domain
            {
                get { return domain; }
                set { domain = value; }
            }
            /// <summary>
            /// Defaults to true, so a new instance authenticates with the current user's default
            /// credentials unless this is cleared.
            /// </summary>
            bool ntlm = true;

            public bool Ntlm
            {
                get { return ntlm; }
                set { ntlm = value; }
            }

            /// <summary>
            /// Builds a new proxy on every read and has no backing field, so it is never
            /// serialized. With system settings on it returns WebRequest.DefaultWebProxy and
            /// ignores Url and the credentials. Otherwise it points a WebProxy at Url; for example
            /// UseSystemProxySettings false and Ntlm false yields a NetworkCredential made from
            /// Login, Password and Domain, while Ntlm true uses default credentials and ignores
            /// those three.
            /// </summary>
            public IWebProxy Proxy
            {
                get
                {
                    if (useSystemProxySettings)
                        return WebRequest.DefaultWebProxy;

                    WebProxy proxy = new WebProxy();
                    proxy.Address = this.url;
                    if (ntlm)
                    {
                        proxy.UseDefaultCredentials = true;
                    }
                    else
                    {
                        proxy.Credentials = new NetworkCredential(this.login, this.password, this.domain);
                    }
                    return proxy;
                }
            }
        }
        #endregion
        #region Save-Load functions
        /// <summary>
        /// Maps types by full name alone, ignoring the assembly name, and throws
        /// SerializationException for any other name; Load catches that exception and falls back to
        /// a default instance.
        /// </summary>
        sealed class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(Settings).FullName)
                    return typeof(Settings);
                if (typeName == typeof(ProxySettings).FullName)
                    return typeof(ProxySettings);
                if (typeName == typeof(Uri).FullName)
                    return typeof(Uri);
                throw new SerializationException("Unexpected type in settings file: " + typeName);
            }
        }
        /// <summary>
        /// Requires the "DataDirectory" AppDomain value to be set to a string; if it is null,
        /// Path.Combine throws ArgumentNullException before anything is written.
        /// </summary>
        public void Save()
        {
            // Cleared before serialization so that both the file and the in-memory object record
            // that the first start has passed.
            if (firstStart)
                firstStart = false;

            string filePath = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "settings.sss");
            // Creates the folder on first save so that opening the FileStream does not fail on a
            // missing directory.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            IFormatter formatter = new BinaryFormatter();
            // FileMode.Create truncates any existing file, and FileShare.None keeps other readers
            // out while the new content is written.
            Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(stream, this);
            stream.Close();
        }
        /// <summary>
        /// Walks every public and non-public instance field of the object's runtime type. For each
        /// field of class type that is currently null, it tries the parameterless constructor and
        /// ignores any failure. For Settings this revives a null proxy, while string and Uri fields
        /// stay null because those types cannot be built that way. It does not recurse into the
        /// objects it inspects or creates.
        /// </summary>
        public static void FillNulls(object objectToFill)
        {
            foreach(FieldInfo field in objectToFill.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if(field.FieldType.IsClass && field.GetValue(objectToFill) == null)
                {
                    try
                    {
                        field.SetValue(objectToFill, Activator.CreateInstance(field.FieldType));
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Only SerializationException is handled; I/O errors and a root object that is not a
        /// Settings still propagate to the caller.
        /// </summary>
        public static Settings Load()
        {
            string filePath = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "settings.sss");
            if (File.Exists(filePath))
            {
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    // The binder has to be set before Deserialize, because every type name in the
                    // stream is resolved through it.
                    formatter.Binder = new SettingsBinder();
                    using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        Settings restoredSettings = (Settings)formatter.Deserialize(stream);
                        // Fills in nested objects that an older or incomplete file left null, so
                        // callers can read Proxy without checking it first.
                        FillNulls(restoredSettings);
                        return restoredSettings;
                    }
                }
                catch (SerializationException)
                {
                    // A file that cannot be deserialized gives the same result as a missing one:
                    // all field defaults, FirstStart true, and a project folder under
                    // DataDirectory. The unreadable file stays on disk until the next Save
                    // overwrites it.
                    return new Settings() { projectFolder = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Projects") };
                }
            }
            else
            {
                return new Settings() { projectFolder = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Projects") };
            }
        }
        #endregion
    }
}
