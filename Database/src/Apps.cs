/*
 * Parses a line-based text block into AppInfo records and keeps them in a public list that can be
 * searched by hash. Each record starts at a "#NAME" line and is read as a fixed sequence of
 * single-value lines and multi-line sections, so LoadFromFile depends on the exact order of the
 * lines rather than on the label text between them. Records accumulate across calls, since nothing
 * clears the list before loading.
 */
using System;
using System.Collections;

namespace Database
{
    public class AppInfo
    {
        int type;
        string description;
        string name;
        string hash;
        string actions;
        string icon;

        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public string Actions
        {
            get { return actions; }
            set { actions = value; }
        }

        public string Hash
        {
            get { return hash; }
            set { hash = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
    }

    public class AppInfos
    {
        public ArrayList apps = new ArrayList();

        /// <summary>
        /// Linear scan with ordinal, case-sensitive string equality; returns the first record whose
        /// Hash matches, or null when none does, so a duplicate hash hides every later entry.
        /// </summary>
        public AppInfo FindByHash(string hash)
        {
            foreach (AppInfo a in apps)
                if (a.Hash == hash)
                    return a;

            return null;
        }

        /// <summary>
        /// Takes the text itself, not a path; lines outside a "#NAME" block are ignored by the
        /// outer loop.
        /// </summary>
        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            AppInfo a;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line == "#NAME")
                {
                    a = new AppInfo();

                    a.Name = sr.ReadLine();
                    // Discards the label line that sits between the name and the description
                    // section.
                    sr.ReadLine();

                    line = sr.ReadLine();
                    a.Description = "";
                    while (line != null && line != "#MD5HASH")
                    {
                        // Each line keeps its own "\r\n", so description lines "a" and "b" give
                        // "a\r\nb\r\n"; if "#MD5HASH" never appears the loop stops at end of text
                        // and the later reads return null.
                        a.Description = a.Description + line + "\r\n";
                        line = sr.ReadLine();
                    }

                    a.Hash = sr.ReadLine();
                    // Discards the label line before the actions section.
                    sr.ReadLine();

                    line = sr.ReadLine();
                    a.Actions = "";
                    while (line != null && line != "#STRUCTURETYPE")
                    {
                        a.Actions = a.Actions + line + "\r\n";
                        line = sr.ReadLine();
                    }
                    // Convert.ToInt32 returns 0 for a null line and throws FormatException on
                    // non-numeric text, which aborts the whole load.
                    a.Type = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();

                    a.Icon = sr.ReadLine();

                    apps.Add(a);
                }
            }
            sr.Close();
        }
    }
}
