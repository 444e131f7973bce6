using System;
using System.IO;

namespace General
{
    public class FileNames
    {

        /// <summary>
        /// Rejects any invalid file-name character and reserved device names, compared
        /// case-insensitively and only as the whole name.
        /// </summary>
        public static bool IsCorrectName(string name)
        {
            char[] c = Path.GetInvalidFileNameChars();
            string[] r = { "com1", "com2", "com3", "com4", "com5", "com6", "com7", "com8", "com9", "lpt1", "lpt2", "lpt3", "lpt4", "lpt5", "lpt6", "lpt7", "lpt8", "lpt9", "con", "prn", "aux", "nul" };
            bool nice = true;
            foreach (char ch in c)
            {
                if (name.Contains(ch.ToString()))
                    nice = false;
            }
            if (nice)
            {
                foreach (string s in r)
                {
                    // "con.txt" is not rejected, since only an exact match counts.
                    if (name.ToLower() == s)
                        nice = false;
                }
            }
            return nice;
        }
    }
}
