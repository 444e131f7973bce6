/*
 * Holds three lookup tables: service packs parsed from pipe-separated lines, hotfixes parsed from
 * a marker-delimited block, and an ordered list of hotfix keys. HotfixInfos.LoadFromFile derives
 * each hotfix Id from its position in that ordered list, so OrderLoadFromFile must run first,
 * otherwise every Id is -1. Lookups are linear scans over ArrayLists that return the first match
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Database
{
    public class ServicePack
    {
        string hash;
        string language;
        string index;
        string hyperLink;
        string downloadLink;

        public string DownloadLink
        {
            get { return downloadLink; }
            set { downloadLink = value; }
        }

        public string HyperLink
        {
            get { return hyperLink; }
            set { hyperLink = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public string Index
        {
            get { return index; }
            set { index = value; }
        }

        public string Hash
        {
            get { return hash; }
            set { hash = value; }
        }
    }

    public class Hotfix
    {
        int id;
        string hash;
        string language;
        string sp;
        string date;
        string description;
        string link;
        string name;
        string infolink;
        string actions;
        int type; // // 0 Optional || 1 Critical || 2 Recommended
        #region Accessors

        public string Actions
        {
            get { return actions; }
            set { actions = value; }
        }

        public string Infolink
        {
            get { return infolink; }
            set { infolink = value; }
        }
        
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Sp
        {
            get { return sp; }
            set { sp = value; }
        }

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public string Hash
        {
            get { return hash; }
            set { hash = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        #endregion
    }

    public class HotfixInfos
    {
        /// <summary>
        /// Hotfix records; the foreach loops below cast every element to Hotfix, so any other
        /// object stored here would throw InvalidCastException.
        /// </summary>
        public ArrayList hotfixes = new ArrayList();
        /// <summary>
        /// Ordered keys from OrderLoadFromFile; a key's position becomes the Id of the matching
        /// hotfix.
        /// </summary>
        public ArrayList list = new ArrayList();

        /// <summary>
        /// Keeps every line that does not begin with "&lt;", blank lines included, in text order.
        /// </summary>
        public void OrderLoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string text;
            while ((text = sr.ReadLine()) != null)
            {
                if (!text.StartsWith("<"))
                {
                    list.Add(text);
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Linear search returning the zero-based position of the first exact match: with list
        /// ["a","b"], "b" gives 1 and "c" gives -1.
        /// </summary>
        public int OrderGetIndex(string s)
        {
            int i = 0;
            foreach (string j in list)
            {
                if (j == s)
                    return i;
                i++;
            }
            return -1;
        }

        public Hotfix FindByHash(string hash)
        {
            foreach (Hotfix sp in hotfixes)
                if (sp.Hash == hash)
                    return sp;

            return null;
        }

        /// <summary>
        /// Both fields must match exactly; returns the first such hotfix or null.
        /// </summary>
        public Hotfix Find(string sp, string language)
        {
            foreach (Hotfix hotfix in hotfixes)
                if (hotfix.Sp == sp && hotfix.Language == language)
                    return hotfix;

            return null;
        }

        /// <summary>
        /// After "#DESCRIPTION" come description lines up to "#NAME", then name, hash, service
        /// pack, language, type word and date, each after a discarded label line, then action lines
        /// up to "#LINK", the link, a discarded line and the info link.
        /// </summary>
        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            Hotfix hotfix;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line == "#DESCRIPTION")
                {
                    hotfix = new Hotfix();

                    line = sr.ReadLine();
                    while (line != null && line != "#NAME")
                    {
                        // Description starts null, so a record with no description lines keeps a
                        // null Description, unlike Actions, which is set to "".
                        hotfix.Description = hotfix.Description + line + "\r\n";
                        line = sr.ReadLine();
                    }

                    hotfix.Name = sr.ReadLine();
                    sr.ReadLine();
                    hotfix.Hash = sr.ReadLine();
                    sr.ReadLine();
                    hotfix.Sp = sr.ReadLine();
                    sr.ReadLine();
                    hotfix.Language = sr.ReadLine();
                    sr.ReadLine();
                    string temp = sr.ReadLine();
                    // Exact, case-sensitive words; anything else, including null, maps to 0.
                    if (temp == "Critical")
                    {
                        hotfix.Type = 1;
                    }
                    else if (temp == "Recommended")
                    {
                        hotfix.Type = 2;
                    }
                    else
                    {
                        hotfix.Type = 0;
                    }
                    // Strips three leading and four trailing characters to form the order key, so
                    // "abcKEY.xyz" becomes "KEY"; a name shorter than seven characters makes
                    // Remove throw ArgumentOutOfRangeException.
                    string s = hotfix.Name;
                    s = s.Remove(0, 3);
                    s = s.Remove(s.Length - 4, 4);
                    hotfix.Id = OrderGetIndex(s);
                    // Discards the label line before the date.
                    sr.ReadLine();
                    hotfix.Date = sr.ReadLine();
                    sr.ReadLine();
                    line = sr.ReadLine();
                    hotfix.Actions = "";
                    while (line != null && line != "#LINK")
                    {
                        // Whitespace-only lines are dropped from Actions; every kept line gets
                        // "\r\n" appended.
                        if(line.Trim() != "")
                            hotfix.Actions = hotfix.Actions + line + "\r\n";
                        line = sr.ReadLine();
                    }

                    hotfix.Link = sr.ReadLine();
                    sr.ReadLine();
                    hotfix.Infolink = sr.ReadLine();

                    hotfixes.Add(hotfix);
                }
            }
            sr.Close();
        }
    }

    public class SPInfos
    {
        public ArrayList sps = new ArrayList();

        public ServicePack SPFindByHash(string hash)
        {
            foreach (ServicePack sp in sps)
                if (sp.Hash == hash)
                    return sp;

            return null;
        }

        public ServicePack SPFind(string index, string language)
        {
            foreach (ServicePack sp in sps)
                if (sp.Index == index && sp.Language == language)
                    return sp;

            return null;
        }

        /// <summary>
        /// Each non-blank line not starting with "&lt;" holds five "|"-separated fields: hash,
        /// index, language, download link and hyperlink.
        /// </summary>
        public void SPLoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            ServicePack sp;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (!line.StartsWith("<") && line != "")
                {
                    sp = new ServicePack();

                    // Each step takes a field and then cuts it off with its "|"; fewer than four
                    // "|" characters makes IndexOf return -1 and Substring throw.
                    sp.Hash = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    sp.Index = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    sp.Language = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    sp.DownloadLink = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    // Whatever remains, further "|" characters included, becomes the hyperlink:
                    // "h|1|en|d|x|y" gives HyperLink "x|y".
                    sp.HyperLink = line;

                    sps.Add(sp);
                }
            }
            sr.Close();
        }
    }
}
