/*
 * Looks up interface texts by key in a key=value table embedded in this assembly. The table is
 * parsed on first access and kept in a static dictionary. A missing key is returned as its own
 * text. The params overload passes the looked-up text, or the bare key, to String.Format.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PritaTia.UIlibrary
{
    /// <summary>Texts of the user interface, read from the English table (Strings.txt, key=value lines) shipped in this library.</summary>
    public static class LocalizationManager
    {
        private static Dictionary<string, string> strings;

        private static Dictionary<string, string> Strings
        {
            get
            {
                if (strings == null)
                {
                    Dictionary<string, string> table = new Dictionary<string, string>();
                    using (StreamReader reader = new StreamReader(typeof(LocalizationManager).Assembly.GetManifestResourceStream("PritaTia.UIlibrary.Strings.txt")))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int i = line.IndexOf('=');
                            // Lines starting with '#' or with no '=' after the first character are
                            // skipped. A later duplicate key overwrites an earlier one. A literal
                            // backslash-n becomes a line break, so "A=x\ny" stores two lines under
                            // A.
                            if (i > 0 && line[0] != '#')
                                table[line.Substring(0, i)] = line.Substring(i + 1).Replace("\\n", "\n");
                        }
                    }
                    // The dictionary is published only after the whole table has been read, so a
                    // failed read leaves strings null and the next access tries again.
                    strings = table;
                }
                return strings;
            }
        }

        public static string GetString(string key)
        {
            string text;
            return Strings.TryGetValue(key, out text) ? text : key;
        }

        public static string GetString(string key, params object[] args)
        {
            return String.Format(GetString(key), args);
        }
    }
}
