using System;
using System.Collections.Generic;
using System.IO;

namespace General
{
    /// <summary>
    /// Parses a setup description file held in memory; ExtractFrom fills every list and the version
    /// fields in one pass per section.
    /// </summary>
    public class InfExtractor
    {
        public class Item
        {
            private string name;
            private string value;

            public string Value
            {
                get { return value; }
                set { this.value = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
        }

        private List<Item> manufacturers = new List<Item>();

        private List<string> drivers = new List<string>();

        private List<Item> variables = new List<Item>();

        private List<string> files = new List<string>();
        private string file;

        private string driverVersion;

        private string driverDate;

        private string driverClass;

        private string driverWindows;

        public string DriverWindows
        {
            get { return driverWindows; }
            set { driverWindows = value; }
        }

        public string DriverDate
        {
            get { return driverDate; }
            set { driverDate = value; }
        }

        public string DriverClass
        {
            get { return driverClass; }
            set { driverClass = value; }
        }

        public string DriverVersion
        {
            get { return driverVersion; }
            set { driverVersion = value; }
        }

        public List<Item> Manufacturers
        {
            get { return manufacturers; }
            set { manufacturers = value; }
        }

        public List<string> Drivers
        {
            get { return drivers; }
            set { drivers = value; }
        }

        public List<Item> Variables
        {
            get { return variables; }
            set { variables = value; }
        }

        public List<string> Files
        {
            get { return files; }
            set { files = value; }
        }

        private string GetDir(string path)
        {
            // Keeps the trailing separator, so "c:\drv\a.inf" gives "c:\drv\".
            return path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar))  + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// A semicolon inside double quotes is text, not a comment start, so quote state is tracked
        /// character by character.
        /// </summary>
        private string DeleteComment(string s)
        {
            bool quot = false;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"') quot = !quot;

                if (s[i] == ';' && !quot)
                {
                    return s.Remove(i).TrimEnd();
                }
            }

            return s;
        }

        /// <summary>
        /// Cuts at the first comma outside quotes, so "a,b" gives "a" but "\"a,b\"" stays whole.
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
        /// Text between unquoted percent signs is lowered so tokens match variable names
        /// case-insensitively, e.g. "%MyCo%" becomes "%myco%" before lookup.
        /// </summary>
        private string ReplaceVariables(string str)
        {
            string s = str;
            bool lower = false;
            bool quot = false;

            //Переводим всё в строчные буквы (до первого или после второго процента) [строка, приведенная к строчными буквам]
            for (int i = 0; i < s.Length; i++)
            {
                if (lower)
                {
                    // Insert then Remove swaps a single character in place, keeping the indices of
                    // the loop valid.
                    s = s.Insert(i, s[i].ToString().ToLower());
                    s = s.Remove(i + 1, 1);
                }
                if (s[i] == '"') quot = !quot;
                if (s[i] == '%' && !quot) lower = !lower;
            }

            //Подставляем вместо метасимволов извесные значения
            foreach (Item m in variables)
            {
                // The loop repeats until no token is left, so a value that contains its own token
                // never ends.
                while (s.IndexOf("%" + m.Name.ToLower() + "%") != -1)
                    s = s.Replace("%" + m.Name.ToLower() + "%", m.Value);
            }

            return s;
        }

        private void ExtractFiles(string source)
        {
            // A new list replaces the old one, so a list handed out earlier through Files is not
            // cleared.
            files = new List<string>();
                        
            StringReader sr = new StringReader(file);

            //Готовим данные для извлечения файлов
            string line;
            string s;
            string dir = GetDir(source).ToLower();

            //Вытаскиваем всё из тега [SourceFilesSCSI.x86] или [SourceDisksFiles]
            while ((line = sr.ReadLine()) != null)
            {
                // Matches every section starting with this prefix, including platform-suffixed
                // ones, and collects the key left of "=" from each.
                if (line.Trim().ToLower().StartsWith("[sourcedisksfiles"))
                {
                    do
                    {
                        s = sr.ReadLine();
                        if (s != null) s = s.Trim();
                        if (s != null && s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            s = s.Substring(0, s.IndexOf("="));
                            s = s.Trim();
                            if (s != "" && s[0] != ';')
                                files.Add(dir + s.ToLower());
                        }
                    } while (s != null && (s == "" || s[0] != '[' || s.ToLower().StartsWith("[sourcedisksfiles"))); //Пока не конец или не закончится секция
                }
            }

            //Добавляем инфу
            if (!files.Contains(source.ToLower()))
                files.Add(source.ToLower());

            //Добавляем все каталоги из папки в файлы
            string[] dirs = Directory.GetFileSystemEntries(GetDir(source));

            foreach (string d in dirs)
            {
                s = d.ToLower();
                // Catalog files next to the description file are added because no section lists
                // them; duplicates are skipped.
                if (Path.GetExtension(s) == ".cat")
                {
                    if (files.IndexOf(s) == -1)
                        files.Add(s);
                }

            }

        }

        /// <summary>
        /// Returns true for an empty list; stops at the first missing file.
        /// </summary>
        public bool AllFilesExist()
        {
            bool exist = true;
            foreach (string s in files)
            {
                if (s != null)
                {
                    if (!File.Exists(s))
                    {
                        exist = false;
                        break;
                    }
                }
            }
            return exist;
        }

        /// <summary>
        /// Reads the model sections named by manufacturer values, either exactly or with a "."
        /// suffix, so ExtractManufacturers must run first.
        /// </summary>
        private void ExtractDrivers()
        {
            drivers.Clear();

            StringReader sr = new StringReader(file);

            string line;
            string s;
            line = sr.ReadLine();
            while (line != null)
            {
                bool contains = false;
                line = line.Trim();
                if (line != "" && line[0] == '[')
                {
                    line = line.ToLower();
                    foreach (Item m in manufacturers)
                    {
                        if (line.StartsWith("[" + m.Value.ToLower() + ".") || line == "[" + m.Value.ToLower() + "]")
                        {
                            line = sr.ReadLine();
                            if (line != null) line = line.Trim();
                            while (line != null && (line == "" || line[0] != '['))
                            {
                                if (line != "" && line[0] != ';' && line.IndexOf("=") != -1)
                                {
                                    s = line.Substring(0, line.IndexOf("=")).Trim();
                                    s = ReplaceVariables(s);
                                    drivers.Add(s);
                                }
                                line = sr.ReadLine();
                                if (line != null) line = line.Trim();
                            }
                            // The header after the section is already in line, so the outer loop
                            // must not read another one.
                            contains = true;
                            if (line == null) break;
                        }
                    }
                }

                if (!contains)
                {
                    line = sr.ReadLine();
                    if (line != null) line = line.Trim();
                }
            } 
        }

        private void ExtractManufacturers()
        {
            manufacturers.Clear();

            StringReader sr = new StringReader(file);

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                // Only the first 14 characters are compared, so trailing text after the header is
                // allowed.
                if (line.Length >= 14 && line.Substring(0, 14).ToLower() == "[manufacturer]")
                {
                    // A header on the last line makes ReadLine return null and Trim throw.
                    line = sr.ReadLine().Trim();
                    while (line != null && (line == "" || line[0] != '['))
                    {
                        if (line != "" && line[0] != ';')
                        {
                            //Не указан вспомогательный метасимвол [Microsoft = %Microsoft% и т.д.]
                            int x = line.IndexOf("=");
                            string p1;
                            string p2;
                            // Without "=", the entry is its own name and value, with surrounding
                            // quotes removed.
                            if (x == -1)
                            {
                                p1 = DeleteComment(line);
                                if (p1.StartsWith("\"") && p1.EndsWith("\""))
                                    p1 = p1.Substring(1, p1.Length - 2);
                                p2 = p1;
                            }
                            else
                            {
                                p1 = line.Substring(0, x);
                                p2 = DeleteComment(line.Substring(p1.Length + 1).Trim());
                                // Only the name gets variables replaced; the value stays a raw
                                // section name.
                                p1 = ReplaceVariables(p1.Trim());
                            }
                            // Values like "Models,NTx86" keep only the part before the first
                            // comma.
                            p2 = DeleteAfterComma(p2).Trim();
                            Item item = new Item();
                            item.Name = p1;
                            item.Value = p2;
                            manufacturers.Add(item);

                        }
                        line = sr.ReadLine();
                        if (line != null) line = line.Trim();
                    }
                }
            }

        }

        /// <summary>
        /// Must run before the other extractors, since ReplaceVariables reads the list it fills.
        /// </summary>
        private void ExtractVariables()
        {
            variables.Clear();

            StringReader sr = new StringReader(file);

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length >= 9 && line.Substring(0, 9).ToLower() == "[strings]")
                {
                    line = sr.ReadLine();
                    if (line != null) line = line.Trim();
                    while (line != null && (line == "" || line[0] != '['))
                    {
                        if (line != "" && line[0] != ';' && line.IndexOf("=") != -1)
                        {
                            string s1 = line.Substring(0, line.IndexOf("="));
                            string s2 = line.Substring(s1.Length + 1).Trim();
                            s1 = s1.Trim(); s2 = DeleteComment(s2);
                            // A value that is a single quote character has length 1 and makes
                            // Substring throw.
                            if (s2 != "" && s2[0] == '"')
                                s2 = s2.Substring(1, s2.Length - 2);
                            Item item = new Item();
                            item.Name = s1;
                            item.Value = s2;
                            variables.Add(item);
                        }
                        line = sr.ReadLine();
                        if (line != null) line = line.Trim();
                    }
                }
            }

        }

        /// <summary>
        /// driverVersion is not reset, so an earlier value stays when no DriverVer key is found.
        /// </summary>
        private void ExtractVersion()
        {
            driverClass = "";
            driverWindows = "";
            DriverDate = "";

            StringReader sr = new StringReader(file);

            string line;

            //Извлекаем данные из [Version]
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Trim().ToLower().StartsWith("[version]"))
                {
                    string s; 
                    do
                    {
                        // ReadLine returns null at end of text, so a [Version] section on the last
                        // lines makes Trim throw.
                        s = sr.ReadLine().Trim();
                        if (s != "" && s[0] != '[' && s.IndexOf("=") != -1)
                        {
                            string v1 = s.Substring(0, s.IndexOf("="));
                            string v2 = s.Substring(v1.Length + 1).Trim();
                            v1 = v1.Trim(); v2 = DeleteComment(v2);
                            if (v1.ToLower() == "class")
                                driverClass = v2;
                            else if (v1.ToLower() == "signature")
                            {
                                // An empty signature value makes indexing throw.
                                if (v2[0] != '"')
                                    DriverWindows = v2;
                                else
                                    driverWindows = v2.Substring(1, v2.Length - 2);
                            }
                            else if (v1.ToLower() == "driverver")
                            {
                                driverVersion = v2;
                                driverVersion = ReplaceVariables(driverVersion);
                                if (DriverVersion.IndexOf(",") == -1)
                                {
                                    driverDate = driverVersion;
                                }
                                else
                                {
                                    driverDate = driverVersion.Substring(0, driverVersion.IndexOf(","));
                                    driverVersion = driverVersion.Remove(0, driverDate.Length + 1).Trim();
                                }
                            }

                        }
                    } while (s != null && (s == "" || s[0] != '[')); //Пока не конец или не закончится секция
                }
            }
            sr.Close();
        }

        public string GetManufacturer()
        {
            if (manufacturers.Count == 0) return "";
            return this.manufacturers[0].Name;
        }

        public string GetDriver()
        {
            if (drivers.Count == 0) return "";
            return this.drivers[0];
        }

        /// <summary>
        /// Order matters: variables first, then version and manufacturers which use them, then
        /// drivers which need manufacturers.
        /// </summary>
        public void ExtractFrom(string source)
        {
            StreamReader sr = new StreamReader(source);
            file = sr.ReadToEnd();

            ExtractVariables();
            ExtractVersion();
            ExtractManufacturers();
            ExtractDrivers();
            ExtractFiles(source);
            
            sr.Close();

        }

        /// <summary>
        /// Writes four headed blocks, blank line between them, in the order in which they were
        /// extracted.
        /// </summary>
        public void ExportTo(string destination)
        {
            StreamWriter sw = new StreamWriter(destination);
            sw.WriteLine("Variables:");
            foreach (Item i in variables)
            {
                sw.WriteLine(i.Name + " = " + i.Value);
            }

            sw.WriteLine("");
            sw.WriteLine("Manufacturers:");
            foreach (Item i in manufacturers)
            {
                sw.WriteLine(i.Name + " = " + i.Value);
            }


            sw.WriteLine("");
            sw.WriteLine("Drivers:");
            foreach (string i in drivers)
            {
                sw.WriteLine(i);
            }

            sw.WriteLine("");
            sw.WriteLine("Files:");
            foreach (string i in files)
            {
                sw.WriteLine(i);
            }
            sw.Close();
        }
    }
}
