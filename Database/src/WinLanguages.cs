/*
 * Keeps a list of Windows language entries keyed by a two-character code. LoadFromFile creates the
 * entries from text with fixed-width fields, and LoadAdditionalFromFile then overwrites the
 * account-name and path defaults of entries that already exist, so it must run after LoadFromFile.
 * Lookups return the first entry whose code matches.
 */
using System;
using System.Collections.Generic;

namespace Database
{
    public class WinLanguages
    {
        public class WinLanguage
        {
            public string veryShortName;
            public string shortName;
            public string longName;
            public string timezone;

            /// <summary>
            /// Defaults that stay in place unless the additional text replaces them.
            /// </summary>
            public string admins = "Administrators";
            public string powerUsers = "Power Users";
            public string users = "Users";
            public string authenticatedUsers = "Authenticated Users";
            public string administrator = "Administrator";
            public string owner = "Owner";
            public string guest = "Guest";

            public string pathWindows = "C:\\WINDOWS";
            public string pathProgramFiles = "C:\\Program Files";
            public string pathCommonFiles = "C:\\Program Files\\Common Files";
            public string pathDocumentsAndSettings = "C:\\Documents and Settings";
            public string pathEvdaDex = "C:\\Documents and Settings\\All Users\\Application Data\\EvdaDex";
        }

        List<WinLanguage> languages = new List<WinLanguage>();

        public WinLanguage FindByVeryShort(string s)
        {
            foreach (WinLanguage w in languages)
                if (w.veryShortName == s)
                    return w;

            return null;
        }

        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string text;
            while ((text = sr.ReadLine()) != null)
            {
                if (!text.StartsWith("<"))
                {
                    WinLanguage w = new WinLanguage();
                    w.timezone = text.Substring(0, text.IndexOf("|"));
                    text = text.Substring(text.IndexOf("|") + 1);
                    // After the first "|" the fields are fixed-width: "tz|ab cde Long Name" gives
                    // timezone "tz", veryShortName "ab", shortName "cde" and longName "Long Name";
                    // the characters at positions 2 and 6 are dropped. A remainder shorter than
                    // seven characters throws.
                    w.veryShortName = text.Substring(0, 2);
                    w.shortName = text.Substring(3, 3);
                    w.longName = text.Substring(7);
                    languages.Add(w);
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Each non-blank line is a language code followed by exactly twelve value lines, read in
        /// field order from admins to pathEvdaDex; the twelve are taken whatever they contain, so
        /// one missing line shifts every later value.
        /// </summary>
        public void LoadAdditionalFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string text;
            while ((text = sr.ReadLine()) != null)
            {
                if (text != "")
                {
                    string s = text;
                    // The code must match an entry created by LoadFromFile; for an unknown code
                    // FindByVeryShort returns null and the assignments below throw
                    // NullReferenceException.
                    WinLanguage wl = FindByVeryShort(s);

                    wl.admins = sr.ReadLine();
                    wl.powerUsers = sr.ReadLine();
                    wl.users = sr.ReadLine();
                    wl.authenticatedUsers = sr.ReadLine();
                    wl.administrator = sr.ReadLine();
                    wl.owner = sr.ReadLine();
                    wl.guest = sr.ReadLine();
                    wl.pathWindows = sr.ReadLine();
                    wl.pathProgramFiles = sr.ReadLine();
                    wl.pathCommonFiles = sr.ReadLine();
                    wl.pathDocumentsAndSettings = sr.ReadLine();
                    wl.pathEvdaDex = sr.ReadLine();
                }
            }
            sr.Close();
        }
    }
}
