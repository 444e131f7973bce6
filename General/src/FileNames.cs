using System;
using System.IO;

namespace General
{
    public class FileNames
    {

        /// <summary>
        /// Rejects any invalid file-name character and reserved device names, compared
        /// case-insensitively with the part before the first dot.
        /// </summary>
        public static bool IsCorrectName(string name)
        {
            // The Windows set, which the names must obey on the disc (Mono's Path.GetInvalidFileNameChars() holds only '/' and NUL).
            char[] c = "\"<>|\0\x01\x02\x03\x04\x05\x06\x07\b\t\n\v\f\r\x0e\x0f\x10\x11\x12\x13\x14\x15\x16\x17\x18\x19\x1a\x1b\x1c\x1d\x1e\x1f:*?\\/".ToCharArray();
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
                    if (name.Split('.')[0].ToLower() == s)
                        nice = false;
                }
            }
            return nice;
        }
    }
}
