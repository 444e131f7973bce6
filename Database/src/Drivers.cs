/*
 * Reads driver entries from a block of text into Driver objects and offers lookup by hash. Parsing
 * is positional: after a "#NAME" marker come the name, a skipped line, description lines up to
 * "#MD5HASH", the hash, a skipped line, action lines up to "#STRUCTURETYPE", a numeric type, a
 * skipped line and the icon. AppInfos parses the same layout, so a change to the format affects
 * both parsers.
 */
using System;
using System.Collections.Generic;

namespace Database
{
    public class Driver
    {
        string description;
        string hash;
        string actions;
        string name;
        string icon;
        int type;

        public string Name
        {
            get { return name; }
            set { name = value; }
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

        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }
    }

    public class DriverInfos
    {
        /// <summary>
        /// Public and never cleared, so a second LoadFromFile call appends to the entries already
        /// present.
        /// </summary>
        public List<Driver> drivers = new List<Driver>();

        /// <summary>
        /// Returns the first driver whose hash equals the argument exactly, case-sensitively, or
        /// null when there is none.
        /// </summary>
        public Driver FindByHash(string hash)
        {
            foreach (Driver driver in drivers)
                if (driver.Hash == hash)
                    return driver;

            return null;
        }

        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            Driver driver;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line == "#NAME")
                {
                    driver = new Driver();

                    driver.Name = sr.ReadLine();
                    // Discards the label line between the name and the description lines.
                    sr.ReadLine();
                    line = sr.ReadLine();
                    driver.Description = "";
                    while (line != null && line != "#MD5HASH")
                    {
                        // Appending "\r\n" after every line means even a one-line description ends
                        // with a line break.
                        driver.Description = driver.Description + line + "\r\n";
                        line = sr.ReadLine();
                    }

                    driver.Hash = sr.ReadLine();
                    // Discards the label line before the action lines.
                    sr.ReadLine();

                    line = sr.ReadLine();
                    driver.Actions = "";
                    while (line != null && line != "#STRUCTURETYPE")
                    {
                        driver.Actions = driver.Actions + line + "\r\n";
                        line = sr.ReadLine();
                    }
                    // A null line, when the text ended early, becomes 0; non-numeric text throws
                    // FormatException.
                    driver.Type = Convert.ToInt32(sr.ReadLine());
                    sr.ReadLine();

                    // The icon is the line right after the type's trailing label; it is null if
                    // the text ends first.
                    driver.Icon = sr.ReadLine();

                    drivers.Add(driver);
                }
            }
            sr.Close();
        }
    }
}
