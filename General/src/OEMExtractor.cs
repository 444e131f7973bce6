/*
 * Parses a driver setup file organised in [Disks], [SCSI], [Files.SCSI.x] and [HardwareIds.SCSI.x]
 * sections. ExtractFrom reads the text into the shared field file, recreates the public lists, and
 * fills the parallel NominalNames and InternalStrings lists from [SCSI] and DiskPairs from
 * [Disks]. A caller then passes an InternalStrings entry to ExtractInfs, ExtractSyss or
 * ExtractHWIDs, which rescan the text for that driver's sections. Each returned storageFolder can
 * be turned into a folder with FindFolderName. The other public methods need ExtractFrom to have
 * run first, since they read file or append to the lists it creates.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace General
{
    public class OEMExtractor
    {
        /// <summary>
        /// Full text of the last file read by ExtractFrom; each extractor rescans it with its own
        /// StringReader.
        /// </summary>
        private string file;

        /// <summary>
        /// Description of each [SCSI] entry, at the same index as that entry's key in
        /// InternalStrings.
        /// </summary>
        public List<string> NominalNames;
        public List<string> InternalStrings;

        /// <summary>
        /// Disk tag from [Disks] and the folder taken from its last comma field, with the leading
        /// character removed.
        /// </summary>
        public class DiskPair
        {
            public string name;
            public string folderName;
        }

        /// <summary>
        /// First two comma fields of an 'inf' entry: the disk tag and the INF file name.
        /// </summary>
        public class InfPair
        {
            public string storageFolder;
            public string infFileName;
        }

        /// <summary>
        /// Same layout for a 'driver' entry: the disk tag and the driver file name.
        /// </summary>
        public class SysPair
        {
            public string storageFolder;
            public string sysFileName;
        }

        /// <summary>
        /// First two comma fields of an 'id' entry in a [HardwareIds.SCSI.x] section.
        /// </summary>
        public class HWIDPair
        {
            public string idString;
            public string externalString;
        }

        public List<DiskPair> DiskPairs;

        /// <summary>
        /// Cuts at the first ';' outside double quotes; the quote state toggles on each '"'.
        /// </summary>
        private string DeleteComment(string s)
        {
            bool quot = false;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"') quot = !quot;

                if (s[i] == ';' && !quot)
                {
                    return s.Remove(i);
                }
            }

            return s;
        }

        /// <summary>
        /// Cuts at the first comma outside double quotes, so '"Desc", x' gives '"Desc"'.
        /// </summary>
        private string DeleteAfterComma(string s)
        {
            bool quot = false;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"') quot = !quot;

                if (s[i] == ',' && !quot)
                {
                    return s.Remove(i);
                }
            }

            return s;
        }

        /// <summary>
        /// Appends one DiskPair per [Disks] entry, so DiskPairs must already exist and a second
        /// call adds duplicates. For 'd1 = "Driver disk", \tag, \drv', the name is 'd1' and the
        /// folder is 'drv'. With no comma, the whole value is used, because LastIndexOf returns -1
        /// and the cut starts at 0.
        /// </summary>
        public void ExtractDisks()
        {
            StringReader sr = new StringReader(file);

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                // 7 is the length of '[disks]'.
                if (line.Length >= 7 && line.Substring(0, 7).ToLower() == "[disks]")
                {
                    string s;
                    // Reads through the next section header inclusive, so the outer loop does not
                    // examine that header.
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string name = s.Substring(0, s.IndexOf("="));
                            string path = s.Substring(name.Length + 1).Trim();
                            name = name.Trim();
                            path = path.Substring(path.LastIndexOf(",") + 1);
                            path = path.Trim();
                            if (path != "") path = path.Remove(0, 1); //Убираем обратный слэш в начале
                            DiskPair dp = new DiskPair();
                            dp.name = name;
                            dp.folderName = path;
                            DiskPairs.Add(dp);

                        }
                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Appends each [SCSI] entry. The key goes to InternalStrings, and the description, with
        /// its comment and anything after an unquoted comma removed and its quotes stripped, goes
        /// to NominalNames at the same index. For example, 'drvA = "Controller A"' adds 'drvA' and
        /// 'Controller A'.
        /// </summary>
        public void ExtractSubDrivers()
        {
            StringReader sr = new StringReader(file);

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length >= 6 && line.Substring(0, 6).ToLower() == "[scsi]")
                {
                    string s;
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string name = s.Substring(0, s.IndexOf("="));
                            string driver = s.Substring(name.Length + 1).Trim();
                            name = name.Trim();
                            driver = DeleteAfterComma(DeleteComment(driver));
                            driver = driver.Trim();
                            if (driver != "" && driver[0] == '"')
                                driver = driver.Substring(1, driver.Length - 2);

                            NominalNames.Add(driver);
                            InternalStrings.Add(name);
                        }
                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Returns the 'inf' entries of every section headed [Files.SCSI.internalString], comparing
        /// header and key case-insensitively. 'inf = d1, oem.inf' yields storageFolder 'd1' and
        /// infFileName 'oem.inf'. Each entry needs at least two comma fields, and the split does
        /// not respect quotes.
        /// </summary>
        public List<InfPair> ExtractInfs(string internalString)
        {
            StringReader sr = new StringReader(file);

            List<InfPair> infs = new List<InfPair>();

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                // 13 is the length of '[files.scsi.' plus the closing ']'.
                if (line.Length >= 13 + internalString.Length && line.Substring(0, 13 + internalString.Length).ToLower() == "[files.scsi." + internalString.ToLower() + "]")
                {
                    string s; 
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string name = s.Substring(0, s.IndexOf("="));
                            name = name.Trim();
                            if (name.ToLower() == "inf")
                            {
                                string fileName = s.Substring(s.IndexOf("=") + 1).Trim();
                                fileName = DeleteComment(fileName);

                                string[] r = fileName.Split(',');

                                for (int i = 0; i < r.Length; i++)
                                {
                                    r[i] = r[i].Trim();
                                    // A field that opens with '"' loses its first and last
                                    // characters.
                                    if (r[i].StartsWith("\"")) r[i] = r[i].Substring(1, r[i].Length - 2);
                                }

                                InfPair sp = new InfPair();
                                sp.storageFolder = r[0];
                                sp.infFileName = r[1];
                                infs.Add(sp);
                            }
                        }
                        
                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }

            sr.Close();

            return infs;
        }

        /// <summary>
        /// Same scan as ExtractInfs over the same sections, but for 'driver' entries. 'driver = d1,
        /// oem.sys, drvsvc' yields 'd1' and 'oem.sys', and fields after the second are dropped.
        /// </summary>
        public List<SysPair> ExtractSyss(string internalString)
        {
            StringReader sr = new StringReader(file);

            List<SysPair> syss = new List<SysPair>();

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length >= 13 + internalString.Length && line.Substring(0, 13 + internalString.Length).ToLower() == "[files.scsi." + internalString.ToLower() + "]")
                {
                    string s;
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string name = s.Substring(0, s.IndexOf("="));
                            name = name.Trim();
                            if (name.ToLower() == "driver")
                            {
                                string fileName = s.Substring(s.IndexOf("=") + 1).Trim();
                                fileName = DeleteComment(fileName);

                                string[] r = fileName.Split(',');

                                for (int i = 0; i < r.Length; i++)
                                {
                                    r[i] = r[i].Trim();
                                    if (r[i].StartsWith("\"")) r[i] = r[i].Substring(1, r[i].Length - 2);
                                }

                                SysPair sp = new SysPair();
                                sp.storageFolder = r[0];
                                sp.sysFileName = r[1];
                                syss.Add(sp);
                            }
                        }

                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }

            sr.Close();

            return syss;
        }

        /// <summary>
        /// Scans [HardwareIds.SCSI.internalString] sections for 'id' entries. 'id = "PCI\VEN_X",
        /// "drvsvc"' yields idString 'PCI\VEN_X' and externalString 'drvsvc'.
        /// </summary>
        public List<HWIDPair> ExtractHWIDs(string internalString)
        {
            StringReader sr = new StringReader(file);

            List<HWIDPair> ids = new List<HWIDPair>();

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                // 19 is the length of '[hardwareids.scsi.' plus the closing ']'.
                if (line.Length >= 19 + internalString.Length && line.Substring(0, 19 + internalString.Length).ToLower() == "[hardwareids.scsi." + internalString.ToLower() + "]")
                {
                    string s;
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string name = s.Substring(0, s.IndexOf("="));
                            name = name.Trim();
                            if (name.ToLower() == "id")
                            {
                                string fileName = s.Substring(s.IndexOf("=") + 1).Trim();
                                fileName = DeleteComment(fileName);

                                string[] r = fileName.Split(',');

                                for (int i = 0; i < r.Length; i++)
                                {
                                    r[i] = r[i].Trim();
                                    if (r[i].StartsWith("\"")) r[i] = r[i].Substring(1, r[i].Length - 2);
                                }

                                HWIDPair sp = new HWIDPair();
                                sp.idString = r[0];
                                sp.externalString = r[1];
                                ids.Add(sp);
                            }

                        }

                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }

            sr.Close();

            return ids;
        }

        /// <summary>
        /// Returns the folder of the first DiskPair whose name equals the argument exactly, case
        /// included. An empty string means no match, the same result as a disk whose value had no
        /// folder part.
        /// </summary>
        public string FindFolderName(string name)
        {

            foreach (DiskPair d in DiskPairs)
            {
                if (d.name == name)
                    return d.folderName;
            }
            return "";
        }

        /// <summary>
        /// Replaces all three lists with new empty ones before parsing, so results from an earlier
        /// file are dropped.
        /// </summary>
        public void ExtractFrom(string source)
        {
            NominalNames = new List<string>(); InternalStrings = new List<string>();

            DiskPairs = new List<DiskPair>();

            StreamReader sr = new StreamReader(source);
            file = sr.ReadToEnd();

            ExtractSubDrivers();
            ExtractDisks();

            sr.Close();
        }
    }
}
