/*
 * Parses a sectioned text into one flat ArrayList of headers, groups and registry tweaks, kept in
 * text order. A "$" line adds a header, a "#" line adds a group, and a "NAME|" line opens a tweak
 * whose next line supplies its Text and whose later plain lines build its Registry text. A tweak
 * is added to the list only when the next marker line or the end of input closes it, so it still
 * comes before the marker that follows it.
 */
using System.Collections;

namespace Database
{
    public class TweakRegistryHeader
    {
        string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class TweakRegistryGroup
    {
        string text;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class TweakRegistryReg
    {
        string shortName, longName, text, registry;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }
        public string LongName
        {
            get { return longName; }
            set { longName = value; }
        }

        public string Registry
        {
            get { return registry; }
            set { registry = value; }
        }
    }

    public class TweakRegistry
    {
        /// <summary>
        /// Mixed element types; callers tell them apart by runtime type.
        /// </summary>
        public ArrayList items = new ArrayList();

        public TweakRegistry()
        {

        }

        /// <summary>
        /// Uses exact GetType equality, so only TweakRegistryReg instances are checked; returns the
        /// first one with a matching ShortName, or null.
        /// </summary>
        public TweakRegistryReg GetRegByName(string name)
        {
            foreach (object o in items)
                if (o.GetType() == typeof(TweakRegistryReg))
                    if (((TweakRegistryReg)o).ShortName == name)
                        return ((TweakRegistryReg)o);

            return null;
        }

        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            string line, text;
            // True while a tweak is open; plain lines are collected only then, so lines before the
            // first "NAME|" line or after a "#" or "$" line are dropped.
            bool result = false;
            TweakRegistryReg reg = null;
            TweakRegistryGroup group = null;
            TweakRegistryHeader header = null;

            while ((line = sr.ReadLine())!=null)
            {
                if (line != "")
                {
                    // Requires a name after the prefix; a bare "NAME|" line has length 5 and falls
                    // through to the other checks.
                    if (line.Length > 5 && line.Substring(0, 5) == "NAME|")
                    {
                        if (reg != null)
                        {
                            // Closes the previous tweak; reg is overwritten just below, so it
                            // needs no reset here.
                            items.Add(reg);
                        }
                        result = true;

                        text = line.Substring(5);
                        reg = new TweakRegistryReg();
                        reg.ShortName = text;
                        reg.LongName = "";
                        // Drops the first five characters of the following line, as the prefix was
                        // dropped from the name line; that line must have at least five
                        // characters.
                        reg.Text = sr.ReadLine().Substring(5);
                    }
                    else if (line[0] == '#')
                    {
                        if (reg != null)
                        {
                            items.Add(reg);
                            reg = null;
                        }
                        result = false;

                        group = new TweakRegistryGroup();
                        group.Text = line.Substring(1);
                        items.Add(group);
                    }
                    else if (line[0] == '$')
                    {
                        if (reg != null)
                        {
                            items.Add(reg);
                            reg = null;
                        }
                        result = false;

                        header = new TweakRegistryHeader();
                        header.Text = line.Substring(1);
                        items.Add(header);
                    }
                    else if(result)
                    {
                        // Registry starts null, so the first line gives "line\r\n". Example:
                        // "NAME|a", "TEXT|hi", "x" yields ShortName "a", Text "hi" and Registry
                        // "x\r\n".
                        reg.Registry = reg.Registry + line + "\r\n";
                    }
                }
            }
            // Adds the last tweak when input ends without a following marker.
            if (reg != null)
            {
                items.Add(reg);
            }
            sr.Close();
        }
    }
}
