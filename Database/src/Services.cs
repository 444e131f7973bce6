/*
 * Parses two pipe-separated service tables into Service objects, one list for each text passed to
 * LoadFromFile, and looks services up by name in either list. Every line not starting with "<"
 * must carry eight fields in fixed order; the three leading flags become booleans and the rest are
 * kept as strings.
 */
using System;
using System.Collections;

namespace Database
{
    [Serializable()]
    public class Service
    {
        bool critical, statusEditable, startUpEditable;
        string name, status, startUp, property, description;

        public bool StartUpEditable
        {
            get { return startUpEditable; }
            set { startUpEditable = value; }
        }

        public bool StatusEditable
        {
            get { return statusEditable; }
            set { statusEditable = value; }
        }

        public bool Critical
        {
            get { return critical; }
            set { critical = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Property
        {
            get { return property; }
            set { property = value; }
        }

        public string StartUp
        {
            get { return startUp; }
            set { startUp = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    public class ServiceInfos
    {
        public ArrayList servicesHome = new ArrayList();
        public ArrayList servicesPro = new ArrayList();

        /// <summary>
        /// Returns the first service in the home list with exactly this name, or null; FindPro does
        /// the same over the pro list.
        /// </summary>
        public Service FindHome(string name)
        {
            foreach (Service s in servicesHome)
                if (s.Name == name)
                    return s;

            return null;
        }

        public Service FindPro(string name)
        {
            foreach (Service s in servicesPro)
                if (s.Name == name)
                    return s;

            return null;
        }

        /// <summary>
        /// Clears the target first, so loading replaces rather than appends. Blank lines are not
        /// skipped, and a line with fewer than seven "|" characters throws, because IndexOf returns
        /// -1 for Substring.
        /// </summary>
        public void LoadToArrayList(string file, ArrayList list)
        {
            list.Clear();
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string line;
            Service s;
            while ((line = sr.ReadLine()) != null)
            {
                if (!line.StartsWith("<"))
                {
                    s = new Service();

                    // Only an exact "Y" gives true; "y", "N" or anything else gives false.
                    s.Critical = line.Substring(0, line.IndexOf("|")) == "Y";
                    // Each field is cut off together with its trailing "|" before the next one is
                    // read.
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.StatusEditable = line.Substring(0, line.IndexOf("|")) == "Y";
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.StartUpEditable = line.Substring(0, line.IndexOf("|")) == "Y";
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.Name = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.Status = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.StartUp = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    s.Property = line.Substring(0, line.IndexOf("|"));
                    line = line.Substring(line.IndexOf("|") + 1);
                    // The rest of the line, further "|" included, is the description. Example:
                    // "Y|N|Y|svc|Started|Auto|p|text" gives Critical true, StatusEditable false,
                    // StartUpEditable true, Name "svc", Status "Started", StartUp "Auto", Property
                    // "p" and Description "text".
                    s.Description = line;

                    list.Add(s);
                }
            }
            sr.Close();
        }

        /// <summary>
        /// The first text fills servicesHome and the second fills servicesPro; each call resets its
        /// own list.
        /// </summary>
        public void LoadFromFile(string fileHome, string filePro)
        {
            LoadToArrayList(fileHome, servicesHome);
            LoadToArrayList(filePro, servicesPro);
        }
    }
}
