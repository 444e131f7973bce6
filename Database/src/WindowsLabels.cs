/*
 * Parses pipe-separated label lines into WinLabel records and finds a record by its exact label.
 */
using System;
using System.Collections.Generic;

namespace Database
{
    public class WindowsLabels
    {
        public class WinLabel
        {
            public string label;
            public string languageShort;
            public string servicePack;
            public string version;
            public string license;
        }

        List<WinLabel> labels = new List<WinLabel>();

        /// <summary>
        /// Returns the first record with exactly this label, or null.
        /// </summary>
        public WinLabel FindByLabel(string label)
        {
            foreach (WinLabel w in labels)
                if (w.label == label)
                    return w;

            return null;
        }

        /// <summary>
        /// Line layout is label|languageShort|version|servicePack|license; the version comes before
        /// the service pack, unlike the order of the fields in WinLabel.
        /// </summary>
        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string text;
            while ((text = sr.ReadLine()) != null)
            {
                if (!text.StartsWith("<"))
                {
                    WinLabel w = new WinLabel();
                    w.label = text.Substring(0, text.IndexOf("|"));
                    // Remove drops the field and its "|"; a line with fewer than four "|"
                    // characters throws once IndexOf returns -1.
                    text = text.Remove(0, text.IndexOf("|") + 1);
                    w.languageShort = text.Substring(0, text.IndexOf("|"));
                    text = text.Remove(0, text.IndexOf("|") + 1);
                    w.version = text.Substring(0, text.IndexOf("|"));
                    text = text.Remove(0, text.IndexOf("|") + 1);
                    w.servicePack = text.Substring(0, text.IndexOf("|"));
                    text = text.Remove(0, text.IndexOf("|") + 1);
                    // The remainder, any further "|" included, is the license: "L|en|v|sp|x" gives
                    // license "x".
                    w.license = text;

                    labels.Add(w);
                }
            }
            sr.Close();
        }
    }
}
