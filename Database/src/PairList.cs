/*
 * Holds two parallel string lists read from "first|second" lines and translates a value from one
 * side to the other through their shared index. Lookups in either direction rely on both lists
 * staying the same length and in step, including when they are replaced through the setters.
 */
using System;
using System.Collections.Generic;

namespace Database
{
    public class PairList
    {
        List<string> items = new List<string>();
        List<string> finalNames = new List<string>();

        public List<string> FinalNames
        {
            get { return finalNames; }
            set { finalNames = value; }
        }
        public List<string> Items
        {
            get { return items; }
            set { items = value; }
        }
        /// <summary>
        /// IndexOf finds the first match, so with duplicate first values only the earliest pair is
        /// reachable; returns null when the value is absent.
        /// </summary>
        public string GetSecondPair(string s)
        {
            int i = items.IndexOf(s);
            if (i == -1)
            {
                return null;
            }
            else
            {
                return finalNames[i];
            }
        }

        /// <summary>
        /// Reverse lookup with the same first-match rule.
        /// </summary>
        public string GetFirstPair(string s)
        {
            int i = finalNames.IndexOf(s);
            if (i == -1)
            {
                return null;
            }
            else
            {
                return items[i];
            }
        }

        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string text;
            while ((text = sr.ReadLine()) != null)
            {
                // Lines beginning with "<" are skipped.
                if (!text.StartsWith("<"))
                {
                    // Splits at the first "|": "a|b|c" gives item "a" and final name "b|c". A line
                    // without "|" makes IndexOf return -1 and Substring throw
                    // ArgumentOutOfRangeException.
                    items.Add(text.Substring(0, text.IndexOf("|")));
                    finalNames.Add(text.Remove(0, text.IndexOf("|") + 1));
                }
            }
            sr.Close();
        }
    }
}
