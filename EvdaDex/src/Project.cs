using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Text;

namespace project_class
{
    /// <summary>
    /// One disc project: every setting the modules collect, kept in the .ssp file, and the writers
    /// that turn it into the files of the unattended setup.
    /// </summary>
    [Serializable]
    public partial class Project
    {
        public string Name, Description, VersionApplication, VersionDatabase;
        public bool RegisteredEvdaDex, DhcpChecked, SpSettingLanguage, SpSettingStandard, SpSettingUnicode;
        // "Automatically adjust clock for daylight saving changes", on in Windows by default.
        public bool DaylightSaving = true;
        public Hashtable TweaksHashTable = new Hashtable();
        public Winntsif winntsif = new Winntsif();
        public RegistryFile registryFile = new RegistryFile();
        public ConfigRegistryFile configRegistryFile = new ConfigRegistryFile();
        public ServiceData serviceData = new ServiceData();
        public WindowsInformation windowsInformation = new WindowsInformation();
        public SpInformation spInformation = new SpInformation();
        public WinConfigSettings winConfigSettings = new WinConfigSettings();
        public DisplaySettings displaySettings = new DisplaySettings();
        public MiscFiles miscFiles = new MiscFiles();
        public InternetSecurityZones internetSecurityZones = new InternetSecurityZones();
        public PopupSettings popupSettings = new PopupSettings();
        public AccountsFile accountsFile = new AccountsFile();
        public AdvancedConfigSettings advancedConfigSettings = new AdvancedConfigSettings();
        public PowerSettings powerSettings = new PowerSettings();
        public OemInformation oemInformation = new OemInformation();
        public INFDrivers infDrivers = new INFDrivers();
        public MassDrivers massDrivers = new MassDrivers();
        public BuildProperties buildProperties = new BuildProperties();
        public List<BackupItem> backupItems = new List<BackupItem>();

        // Folder of the engine and its files on the installed machine ($OEM$\$Progs\PritaTia\EvdaDex\ProjectData).
        private static string EngineFolder(Database.WinLanguages.WinLanguage lang)
        {
            return lang.pathProgramFiles + @"\PritaTia\EvdaDex\ProjectData\";
        }

        public static Project LoadFromFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                return (Project)new BinaryFormatter() { Binder = new ProjectBinder() }.Deserialize(stream);
        }

        /// <summary>
        /// Lets the formatter read only the types a saved project holds: the project model's own,
        /// the Database types it keeps and the framework types in its graph.
        /// </summary>
        sealed class ProjectBinder : SerializationBinder
        {
            static readonly Type[] frameworkTypes = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), EqualityComparer<string>.Default.GetType(),
                typeof(Hashtable), typeof(ArrayList), typeof(System.Drawing.Color), typeof(Guid), typeof(string) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != null && IsAllowed(type))
                    return type;
                throw new SerializationException("Unexpected type in project file: " + typeName);
            }

            static bool IsAllowed(Type type)
            {
                if (Array.IndexOf(frameworkTypes, type) >= 0)
                    return true;
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsAllowed(type.GetGenericTypeDefinition()) && Array.TrueForAll(type.GetGenericArguments(), IsAllowed);
                return type.Assembly == typeof(Project).Assembly && type.Namespace == "project_class" || type.Assembly == typeof(Database.Service).Assembly;
            }
        }

        public void SaveToFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                new BinaryFormatter().Serialize(stream, this);
        }

        /// <summary>
        /// Bytes the project adds to the disc: the given size (engine and framework) plus the
        /// backup items and the wallpapers and screensavers added.
        /// </summary>
        public long GetProjectSize(long size)
        {
            foreach (BackupItem item in backupItems)
                size += item.Size;
            return size + miscFiles.SizeAddedWallpapers + miscFiles.SizeAddedScreensavers;
        }

        /// <summary>
        /// Writes text in the ANSI code page with no byte order mark (Windows setup, regedit and
        /// cmd read no other), creating the folder first.
        /// </summary>
        internal static void Write(string fileName, string text, bool append)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (dir != "" && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            byte[] bytes = Encoding.Default.GetBytes(text);
            using (FileStream stream = new FileStream(fileName, append ? FileMode.Append : FileMode.Create, FileAccess.Write))
                stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// A registry block for appending to a REGEDIT4 file: any header line dropped, CRLF line
        /// ends, and a blank line after it.
        /// </summary>
        internal static string RegBlock(string text)
        {
            if (text == null) return "";
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n").TrimEnd('\r', '\n');
            if (text.StartsWith("REGEDIT4") || text.StartsWith("Windows Registry Editor"))
                text = text.IndexOf("\r\n") < 0 ? "" : text.Substring(text.IndexOf("\r\n") + 2);
            text = text.Trim('\r', '\n');
            return text == "" ? "" : text + "\r\n\r\n";
        }

        // A string value in .reg files doubles its backslashes and escapes quotes.
        internal static string RegString(string value)
        {
            return "\"" + value.Replace(@"\", @"\\").Replace("\"", "\\\"") + "\"";
        }

        public void AppendDaylightSavingRegToFile(string fileName)
        {
            Write(fileName, RegBlock(@"[HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\TimeZoneInformation]" + "\r\n"
                + "\"DisableAutoDaylightTimeSet\"=" + (DaylightSaving ? "-" : "dword:00000001")), true);
        }

        /// <summary>
        /// saccount.bat loads the Default User hive and imports into it the user part of
        /// tweaks.reg and winconfig.reg (written before, next to it), so every account created
        /// later starts with the same configuration. daccount.bat unloads the hive again.
        /// </summary>
        public void GenerateAllAccountsBat(string fileName, Database.WinLanguages.WinLanguage lang)
        {
            string dir = Path.GetDirectoryName(fileName), reg = "REGEDIT4\r\n\r\n";
            foreach (string name in new string[] { "tweaks.reg", "winconfig.reg" })
                if (File.Exists(Path.Combine(dir, name)))
                    reg += RegBlock(File.ReadAllText(Path.Combine(dir, name), Encoding.Default).Replace("[HKEY_CURRENT_USER", @"[HKEY_USERS\EvdaDexDefaultUser"));
            Write(Path.Combine(dir, "alluser.reg"), reg, false);
            Write(fileName, "@echo off\r\nreg load \"HKU\\EvdaDexDefaultUser\" \"" + lang.pathDocumentsAndSettings + "\\Default User\\NTUSER.DAT\"\r\n"
                + "reg import \"%~dp0alluser.reg\"\r\n", false);
        }

        public void GenerateAllAccountsUndoBat(string fileName, Database.WinLanguages.WinLanguage lang)
        {
            Write(fileName, "@echo off\r\nreg unload \"HKU\\EvdaDexDefaultUser\"\r\n", false);
        }

        // cmdlines.txt runs setup.cmd from the $OEM$ folder at the end of the GUI setup.
        public void GenerateCmdLines(string fileName)
        {
            Write(fileName, "[COMMANDS]\r\n\"setup.cmd\"\r\n", false);
        }

        /// <summary>
        /// setup.cmd installs Windows Installer 3.1 and the .NET Framework the engine needs, then
        /// makes the engine the shell of the first logon (ssengine.reg).
        /// </summary>
        public void GenerateSetupCmd(string fileName)
        {
            Write(fileName, "@echo off\r\n"
                + "start \"\" /wait \"%SystemDrive%\\Installs\\Windows Installer 3.1\\WindowsInstaller-KB893803-v2-x86.exe\" /quiet /norestart\r\n"
                + "start \"\" /wait \"%SystemDrive%\\Installs\\NET Framework 2.0\\dotnetfx.exe\" /q:a /c:\"install.exe /q\"\r\n"
                + "regedit /s \"%SystemDrive%\\Installs\\EvdaDex\\ProjectData\\ssengine.reg\"\r\n", false);
        }

        // The engine puts Explorer.exe back as the shell when the script has run.
        public void GenerateEngineReg(string fileName, Database.WinLanguages.WinLanguage lang)
        {
            Write(fileName, "REGEDIT4\r\n\r\n" + RegBlock(@"[HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon]" + "\r\n"
                + "\"Shell\"=" + RegString(EngineFolder(lang) + "EvdaDexSetStudioEngineApplication.exe")), false);
        }

        /// <summary>
        /// accounts.reg ends the automatic logon setup used for the engine and offers the first
        /// account created (or the Administrator) at the next logon.
        /// </summary>
        public void GenerateUserReg(string fileName, Database.WinLanguages.WinLanguage lang)
        {
            string user = accountsFile.accounts.Count > 0 ? accountsFile.accounts[0].Name : lang.administrator;
            Write(fileName, "REGEDIT4\r\n\r\n" + RegBlock(@"[HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon]" + "\r\n"
                + "\"AutoAdminLogon\"=\"0\"\r\n\"DefaultPassword\"=-\r\n\"DefaultUserName\"=" + RegString(user)), false);
        }

        /// <summary>
        /// EngineScript.ssa: the script of the first-logon engine (format: EngineScript.LoadSections
        /// in 013), packed as the plain text entry "enginescript". It applies the files the build
        /// writes into ProjectData and restores each backup item.
        /// </summary>
        public void GenerateEngineScript(string fileName, Database.WinLanguages.WinLanguage lang)
        {
            string dir = EngineFolder(lang);
            StringBuilder groups = new StringBuilder(), sections = new StringBuilder();

            AddTask(groups, sections, "Windows settings", new string[] { "Registry settings", "Services", "Power options", "Display" });
            AddSection(sections, "Registry settings", "EstimatedTime=20\r\nTryAllActions=true",
                Action("executeExternalReg", "fileName", dir + "defaults.reg"),
                Action("executeExternalReg", "fileName", dir + "tweaks.reg"),
                Action("executeExternalReg", "fileName", dir + "winconfig.reg"),
                Action("runFile", "fileName", lang.pathWindows + @"\system32\cscript.exe", "arguments", "//B \"" + dir + "cookie.vbs\""));
            AddSection(sections, "Services", "EstimatedTime=30", Action("runFile", "fileName", dir + "services.cmd"));
            AddSection(sections, "Power options", "EstimatedTime=5", Action("runFile", "fileName", dir + "power.bat"));
            AddSection(sections, "Display", "EstimatedTime=5", Action("setScreen", "screenWidth", displaySettings.ResolutionX.ToString(),
                "screenHeight", displaySettings.ResolutionY.ToString(), "bitsPerPixel", displaySettings.Colors.ToString(), "frequency", displaySettings.Frequency.ToString()));

            AddTask(groups, sections, "User accounts", new string[] { "Accounts" });
            List<string> actions = new List<string>();
            actions.Add(Action("runFile", "fileName", dir + "accounts.bat"));
            actions.Add(Action("executeExternalReg", "fileName", dir + "accounts.reg"));
            if (advancedConfigSettings.AllAccountsConfig)
            {
                actions.Add(Action("runFile", "fileName", dir + "saccount.bat"));
                actions.Add(Action("runFile", "fileName", dir + "daccount.bat"));
            }
            AddSection(sections, "Accounts", "EstimatedTime=10\r\nTryAllActions=true", actions.ToArray());

            // Each backup item is restored from $OEM$\$1\Installs\Backup\<Id> into its folder.
            if (backupItems.Count > 0)
            {
                List<string> names = new List<string>();
                foreach (BackupItem item in backupItems)
                    names.Add(item.Id.ToString());
                AddTask(groups, sections, "Data Preserver", names.ToArray());
                foreach (BackupItem item in backupItems)
                    AddSection(sections, item.Id.ToString(), "EstimatedTime=" + (item.Size / 5000000 + 5) + "\r\nCanDisable=true\r\nDescriptionTitle=Restore " + item.Name,
                        Action("extractSSP", "fileNameSrc", @"%SystemDrive%\Installs\Backup\" + item.Id + @"\*", "fileNameDst", item.ExtractPath, "recursive", "true"));
            }

            AddHotfixTasks(groups, sections);
            AddApplicationTasks(groups, sections);

            if (File.Exists(fileName))
                File.Delete(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (EvdaDex.SSstringPacker.SSstringPackFile pack = new EvdaDex.SSstringPacker.SSstringPackFile(fileName))
                pack.AddText("[EngineScript]\r\nShowReport=true\r\n" + groups + "\r\n" + sections, "enginescript");
        }

        // A group section naming its tasks; the group itself is listed in the root section.
        private static void AddTask(StringBuilder groups, StringBuilder sections, string group, string[] tasks)
        {
            groups.Append(group + "\r\n");
            AddSection(sections, group, null, tasks);
        }

        private static void AddSection(StringBuilder sections, string name, string attributes, params string[] lines)
        {
            sections.Append("[" + name + "]\r\n");
            if (attributes != null)
                sections.Append(attributes + "\r\n");
            foreach (string line in lines)
                sections.Append(line + "\r\n");
            sections.Append("\r\n");
        }

        // One action line: '#' and an XML element named after the action, with its attributes.
        private static string Action(string kind, params string[] attributes)
        {
            string s = "#<" + kind;
            for (int i = 0; i < attributes.Length; i += 2)
                s += " " + attributes[i] + "=\"" + SecurityElement.Escape(attributes[i + 1]).Replace("\r", "&#13;").Replace("\n", "&#10;") + "\"";
            return s + "/>";
        }
    }
}
