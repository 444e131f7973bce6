using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace project_class
{
    public partial class Project
    {
        /// <summary>
        /// WINNT.SIF: the lines of the database template with the values the modules set.
        /// </summary>
        [Serializable]
        public class Winntsif
        {
            private List<string> lines = new List<string>();

            public void FromList(ArrayList list)
            {
                lines.Clear();
                foreach (string line in list)
                    lines.Add(line);
            }

            /// <summary>
            /// Sets the value of the first "key=" line; a key the template lacks is added to its
            /// [Unattended] section.
            /// </summary>
            public void SetItemValue(string key, string value)
            {
                for (int i = 0; i < lines.Count; i++)
                    if (lines[i].IndexOf('=') > 0 && string.Compare(lines[i].Substring(0, lines[i].IndexOf('=')).Trim(), key, true) == 0)
                    {
                        lines[i] = lines[i].Substring(0, lines[i].IndexOf('=') + 1) + value;
                        return;
                    }
                int section = lines.FindIndex(delegate(string line) { return string.Compare(line.Trim(), "[Unattended]", true) == 0; });
                if (section < 0)
                    lines.Insert(section = 0, "[Unattended]");
                lines.Insert(section + 1, key + "=" + value);
            }

            public void ToFile(string fileName)
            {
                Write(fileName, string.Join("\r\n", lines.ToArray()) + "\r\n", false);
            }
        }

        /// <summary>
        /// tweaks.reg: the registry text of the checked tweaks.
        /// </summary>
        [Serializable]
        public class RegistryFile
        {
            private List<string> regs = new List<string>();

            public void EmptyRegs()
            {
                regs.Clear();
            }

            public void Add(int index, string registryText, string shortName)
            {
                regs.Add(registryText);
            }

            public void SaveToFile(string fileName)
            {
                string text = "REGEDIT4\r\n\r\n";
                foreach (string reg in regs)
                    text += RegBlock(reg);
                Write(fileName, text, false);
            }
        }

        /// <summary>
        /// winconfig.reg: one registry block per setting id of the Windows settings pages.
        /// </summary>
        [Serializable]
        public class ConfigRegistryFile
        {
            private Dictionary<string, string> regs = new Dictionary<string, string>();

            // Stores the block under the id, replacing what the id held before.
            public void ProcessRegular(string id, string regText)
            {
                regs[id] = regText;
            }

            /// <summary>
            /// Options that share one binary value (e.g. UserPreferencesMask): the entry bbId starts
            /// from originalReg and each call sets or clears bit propertyIndex of byte cypherIndex
            /// of its hex data.
            /// </summary>
            public void ProcessBitBastard(string bbId, int cypherIndex, int propertyIndex, string originalReg, bool value)
            {
                string reg = Regex.Replace(regs.ContainsKey(bbId) ? regs[bbId] : originalReg, @"\\\r?\n\s*", "");
                int start = reg.LastIndexOf("hex:") + 4, end = reg.IndexOf('\r', start);
                if (end < 0) end = reg.Length;
                string[] bytes = reg.Substring(start, end - start).Split(',');
                int b = Convert.ToInt32(bytes[cypherIndex].Trim(), 16);
                bytes[cypherIndex] = (value ? b | (1 << propertyIndex) : b & ~(1 << propertyIndex)).ToString("x2");
                regs[bbId] = reg.Substring(0, start) + string.Join(",", bytes) + reg.Substring(end);
            }

            public void SaveToFile(string fileName)
            {
                string text = "REGEDIT4\r\n\r\n";
                foreach (string reg in regs.Values)
                    text += RegBlock(reg);
                Write(fileName, text, false);
            }
        }

        /// <summary>
        /// The services of the Home and Professional editions (Database.Service) as set in the
        /// services page.
        /// </summary>
        [Serializable]
        public class ServiceData
        {
            public ArrayList servicesHome = new ArrayList(), servicesPro = new ArrayList();

            // The startup type of each non-critical service into winconfig.reg.
            public void AppendToFile(string fileName, bool isPro)
            {
                string text = "";
                foreach (Database.Service s in isPro ? servicesPro : servicesHome)
                    if (!s.Critical)
                        text += RegBlock(@"[HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + s.Property + "]\r\n\"Start\"=dword:0000000"
                            + (s.StartUp == "automatic" ? "2" : s.StartUp == "manual" ? "3" : "4"));
                Write(fileName, text, true);
            }

            // services.cmd starts or stops each non-critical service as set.
            public void SaveToCMDFile(string fileName, bool isPro)
            {
                string text = "@echo off\r\n";
                foreach (Database.Service s in isPro ? servicesPro : servicesHome)
                    if (!s.Critical)
                        text += "net " + (s.Status == "started" ? "start" : "stop") + " \"" + s.Property + "\"\r\n";
                Write(fileName, text, false);
            }
        }

        [Serializable]
        public class WindowsInformation
        {
            public string ProductType, Language, ServicePack;
            public bool Loaded;
        }

        [Serializable]
        public class SpInformation
        {
            public string Sp;
        }

        [Serializable]
        public class WinConfigSettings
        {
            public int wallpaperIndex, screensaverIndex, cookiesSettings = 2;
            public string wallpaperName, themeReg;
            // The Display page's default, for which nothing is written until another colour is picked.
            public Color backgroundColor = Color.FromArgb(0, 78, 152);
            public bool colorInitialized;

            public void AppendThemeToFile(string fileName)
            {
                Write(fileName, RegBlock(themeReg), true);
            }
        }

        [Serializable]
        public class DisplaySettings
        {
            public int ResolutionX = 1024, ResolutionY = 768, Frequency = 60, Colors = 32;
        }

        [Serializable]
        public class MiscFiles
        {
            public long SizeAddedWallpapers, SizeAddedScreensavers;
        }

        /// <summary>
        /// Internet Explorer zones: Internet, Local intranet, Trusted sites, Restricted sites.
        /// </summary>
        [Serializable]
        public class InternetSecurityZones
        {
            [Serializable]
            public class Zone
            {
                public int Security, DefaultSecurity;
                public List<string> Sites = new List<string>();

                public Zone(int security)
                {
                    Security = DefaultSecurity = security;
                }
            }

            public Zone[] Zones = { new Zone(2), new Zone(1), new Zone(0), new Zone(3) };

            /// <summary>
            /// The sites of each zone into the ZoneMap, e.g. "http://www.example.com" in Trusted
            /// sites gives Domains\example.com\www "http"=2.
            /// </summary>
            public void WriteToRegistry(ConfigRegistryFile file)
            {
                int[] zoneIds = { 3, 1, 2, 4 };
                for (int i = 1; i < Zones.Length; i++)
                {
                    string text = null;
                    foreach (string site in Zones[i].Sites)
                    {
                        string scheme = site.Contains("://") ? site.Substring(0, site.IndexOf("://")) : "*";
                        string[] host = site.Substring(site.Contains("://") ? site.IndexOf("://") + 3 : 0).TrimEnd('/').Split('.');
                        string key = host.Length > 2 ? string.Join(".", host, host.Length - 2, 2) + @"\" + string.Join(".", host, 0, host.Length - 2) : string.Join(".", host);
                        text += @"[HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings\ZoneMap\Domains\" + key + "]\r\n\"" + scheme + "\"=dword:0000000" + zoneIds[i] + "\r\n\r\n";
                    }
                    file.ProcessRegular("ZoneSites" + i, text);
                }
            }
        }

        [Serializable]
        public class PopupSettings
        {
            public int Filter = 1;
            public bool Sound = true, Infobar = true;
            public List<string> AllowedSites = new List<string>();

            // The sites whose pop-ups are allowed.
            public void WriteToRegistry(ConfigRegistryFile file)
            {
                string text = null;
                foreach (string site in AllowedSites)
                    text += "\"" + site + "\"=hex:00,00\r\n";
                file.ProcessRegular("PopupAllow", text == null ? null : "[HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\New Windows\\Allow]\r\n" + text);
            }
        }

        /// <summary>
        /// The user accounts created on the installed machine (accounts.bat).
        /// </summary>
        [Serializable]
        public class AccountsFile
        {
            [Serializable]
            public class Account
            {
                public string Name, Password, FullName, Description;
                // 0 Administrators, 1 Power Users, 2 Users.
                public int Group = 2;
            }

            public List<Account> accounts = new List<Account>();

            public void SaveToFile(string fileName, Database.WinLanguages.WinLanguage lang)
            {
                string text = "@echo off\r\n";
                foreach (Account a in accounts)
                {
                    text += "net user \"" + a.Name + "\" \"" + a.Password + "\" /add /fullname:\"" + a.FullName + "\" /comment:\"" + a.Description + "\"\r\n";
                    if (a.Group < 2)
                        text += "net localgroup \"" + (a.Group == 0 ? lang.admins : lang.powerUsers) + "\" \"" + a.Name + "\" /add\r\n";
                }
                Write(fileName, text, false);
            }
        }

        [Serializable]
        public class AdvancedConfigSettings
        {
            public bool AllAccountsConfig;
        }

        /// <summary>
        /// Power schemes by name; the scheme fetched last is the one made active (power.bat).
        /// </summary>
        [Serializable]
        public class PowerSettings
        {
            [Serializable]
            public class PowerScheme
            {
                // Minutes, "0" for never; NB is on batteries.
                public string monitor, monitorNB, hdd, hddNB, standby, standbyNB, hibernate, hibernateNB;
            }

            public bool enableHibernation, enableBatteryIcon, enableResumePassword;
            private Dictionary<string, PowerScheme> schemes = new Dictionary<string, PowerScheme>();
            private string active;

            public PowerScheme GetPowerScheme(string name)
            {
                if (!schemes.ContainsKey(name))
                    schemes[name] = new PowerScheme();
                active = name;
                return schemes[name];
            }

            public void SaveToFile(string fileName)
            {
                string text = "@echo off\r\npowercfg /hibernate " + (enableHibernation ? "on" : "off") + "\r\n"
                    + "powercfg /globalpowerflag " + (enableBatteryIcon ? "on" : "off") + " /option batteryicon\r\n"
                    + "powercfg /globalpowerflag " + (enableResumePassword ? "on" : "off") + " /option resumepassword\r\n";
                if (active != null)
                {
                    PowerScheme s = schemes[active];
                    string[] values = { "monitor-timeout-ac", s.monitor, "monitor-timeout-dc", s.monitorNB, "disk-timeout-ac", s.hdd, "disk-timeout-dc", s.hddNB,
                        "standby-timeout-ac", s.standby, "standby-timeout-dc", s.standbyNB, "hibernate-timeout-ac", enableHibernation ? s.hibernate : null, "hibernate-timeout-dc", enableHibernation ? s.hibernateNB : null };
                    // Creating fails harmlessly for a scheme Windows already has; it is changed then.
                    text += "powercfg /create \"" + active + "\"\r\npowercfg /change \"" + active + "\"";
                    for (int i = 0; i < values.Length; i += 2)
                        if (values[i + 1] != null)
                            text += " /" + values[i] + " " + values[i + 1];
                    text += "\r\npowercfg /setactive \"" + active + "\"\r\n";
                }
                Write(fileName, text, false);
            }
        }

        [Serializable]
        public class OemInformation
        {
            public bool generateOEM, OOBE;
            public string Manufacturer, Model, SupportInformation;

            // oeminfo.ini of the System Properties dialog.
            public void SaveToFile(string fileName)
            {
                string text = "[General]\r\nManufacturer=" + Manufacturer + "\r\nModel=" + Model + "\r\n\r\n[Support Information]\r\n";
                string[] lines = (SupportInformation ?? "").Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                    text += "Line" + (i + 1) + "=" + lines[i] + "\r\n";
                Write(fileName, text, false);
            }
        }

        // Options of the build module (BuildModule.Properties).
        [Serializable]
        public class BuildProperties
        {
            public string VolumeLabel, BootImage, IsoFile;
        }

        /// <summary>
        /// A file or folder of the Data Preserver, packed under $OEM$\$1\Installs\Backup\Id and
        /// restored into ExtractPath.
        /// </summary>
        [Serializable]
        public class BackupItem
        {
            public Guid Id;
            public string Name, ExtractPath;
            public long Size;
        }
    }
}
