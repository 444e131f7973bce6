using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace project_class
{
    public partial class Project
    {
        /// <summary>
        /// Plug and Play drivers, each in its folder $OEM$\$1\D\folder (OemPnPDriversPath).
        /// </summary>
        [Serializable]
        public class INFDrivers
        {
            [Serializable]
            public class INFDriver
            {
                public string Folder;

                public string GetFolderName()
                {
                    return Folder;
                }
            }

            public List<INFDriver> drivers = new List<INFDriver>();

            public int Count()
            {
                return drivers.Count;
            }
        }

        /// <summary>
        /// Mass storage drivers (txtsetup.oem), loaded by the text mode setup: each sub-driver is
        /// in $OEM$\$1\M\folder.
        /// </summary>
        [Serializable]
        public class MassDrivers
        {
            [Serializable]
            public class InfSubDriver
            {
                // Name is the service; its .sys files and hardware ids (e.g. PCI\VEN_8086&DEV_24DF).
                public string Folder, Name, Description;
                public List<string> SysFiles = new List<string>(), HardwareIds = new List<string>();

                public string GetFolderName()
                {
                    return Folder;
                }
            }

            [Serializable]
            public class MassDriver
            {
                public List<InfSubDriver> subDrivers = new List<InfSubDriver>();

                /// <summary>
                /// Copies the .sys files into Burn\i386 and adds the sub-drivers to the sections of
                /// Burn\i386\txtsetup.sif that make text mode setup load them.
                /// </summary>
                public void Finalize(string projectDir)
                {
                    string i386 = Path.Combine(projectDir, @"Burn\i386\"), sif = i386 + "txtsetup.sif";
                    // Latin-1 keeps every byte of the file as it is.
                    Encoding latin1 = Encoding.GetEncoding(28591);
                    List<string> lines = new List<string>(File.ReadAllLines(sif, latin1));
                    foreach (InfSubDriver sub in subDrivers)
                    {
                        foreach (string sys in sub.SysFiles)
                        {
                            string source = Path.Combine(projectDir, @"Burn\$OEM$\$1\M\" + sub.Folder + @"\" + sys);
                            if (File.Exists(source))
                                File.Copy(source, i386 + sys, true);
                            Insert(lines, "SourceDisksFiles", sys + " = 1,,,,,,4_,4,1,,,1,4");
                        }
                        foreach (string id in sub.HardwareIds)
                            Insert(lines, "HardwareIdsDatabase", id + " = \"" + sub.Name + "\"");
                        Insert(lines, "SCSI.Load", sub.Name + " = " + sub.SysFiles[0] + ",4");
                        Insert(lines, "SCSI", sub.Name + " = \"" + sub.Description + "\"");
                    }
                    File.WriteAllText(sif, string.Join("\r\n", lines.ToArray()) + "\r\n", latin1);
                }

                // Adds the line at the top of the section, creating the section if missing.
                private static void Insert(List<string> lines, string section, string line)
                {
                    int i = lines.FindIndex(delegate(string l) { return string.Compare(l.Trim(), "[" + section + "]", true) == 0; });
                    if (i < 0)
                    {
                        lines.Add("[" + section + "]");
                        i = lines.Count - 1;
                    }
                    lines.Insert(i + 1, line);
                }
            }

            public List<MassDriver> drivers = new List<MassDriver>();

            public int CountAll()
            {
                int count = 0;
                foreach (MassDriver driver in drivers)
                    count += driver.subDrivers.Count;
                return count;
            }
        }
    }
}
