/*
 * Loads configuration registry entries from a text block delimited by "#" lines and finds them by
 * ID. Each "#ID" block holds an ID, a description and a type; type "regular" is followed by two
 * multi-line sections read into TrueReg and FalseReg, while any other type is followed by three
 * integer indexes and one multi-line section read into OriginalReg. A multi-line section ends at
 * the next line starting with "#", and that line is left in the loop variable so the outer loop
 * can examine it.
 */
using System;
using System.Collections.Generic;
using PritaTia;

namespace Database
{
    public class Registry
    {
        string id;
        string description;
        string type;
        string trueReg;
        string falseReg;
        string originalReg;
        int cypherIndex;
        int propertyIndex;
        int bbIndex;

        public int BbIndex
        {
            get { return bbIndex; }
            set { bbIndex = value; }
        }

        public string OriginalReg
        {
            get { return originalReg; }
            set { originalReg = value; }
        }

        public int PropertyIndex
        {
            get { return propertyIndex; }
            set { propertyIndex = value; }
        }

        public int CypherIndex
        {
            get { return cypherIndex; }
            set { cypherIndex = value; }
        }

        public string FalseReg
        {
            get { return falseReg; }
            set { falseReg = value; }
        }

        public string TrueReg
        {
            get { return trueReg; }
            set { trueReg = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
    }

    public class ConfigRegistry
    {
        public List<Registry> regs = new List<Registry>();

        /// <summary>
        /// Returns the first entry with exactly this ID, or null.
        /// </summary>
        public Registry FindByID (string id)
	    {
            foreach (Registry r in regs)
                if (r.Id == id)
                    return r;
            return null;
	    }

        public void LoadFromFile(string file)
        {
            System.IO.StringReader sr = new System.IO.StringReader(file);

            Registry reg;
            string line;
            // Read once before the do loop because an iteration can end with a "#" line already
            // held in line, and the loop must not read past it.
            line = sr.ReadLine();
            do
            {
                if (line == "#ID")
                {
                    reg = new Registry();

                    reg.Id = sr.ReadLine();
                    // Each value is preceded by a label line, which these bare reads discard.
                    sr.ReadLine();
                    reg.Description = sr.ReadLine();
                    sr.ReadLine();
                    reg.Type = sr.ReadLine();

                    if (reg.Type == "regular")
                    {
                        // Discards the header of the TrueReg section.
                        sr.ReadLine();
                        line = sr.ReadLine();
                        while (line != null && !line.StartsWith("#"))
                        {
                            // TrueReg starts null; concatenating null with a string yields the
                            // string, so lines "x" then "y" give "x\r\ny\r\n".
                            reg.TrueReg = reg.TrueReg + line + "\r\n";
                            line = sr.ReadLine();
                        }

                        // The "#" line that ended TrueReg acts as the FalseReg header; this reads
                        // the first FalseReg line.
                        line = sr.ReadLine();
                        while (line != null && !line.StartsWith("#"))
                        {
                            reg.FalseReg = reg.FalseReg + line + "\r\n";
                            line = sr.ReadLine();
                        }
                    }
                    else
                    {
                        sr.ReadLine();
                        // Convert.ToInt32 gives 0 for null and throws FormatException for
                        // non-numeric text.
                        reg.BbIndex = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        reg.CypherIndex = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        reg.PropertyIndex = Convert.ToInt32(sr.ReadLine());

                        sr.ReadLine();
                        line = sr.ReadLine();
                        while (line != null && !line.StartsWith("#"))
                        {
                            reg.OriginalReg = reg.OriginalReg + line + "\r\n";
                            line = sr.ReadLine();
                        }
                    }

                    regs.Add(reg);
                }
                // Advances only past non-header lines; a "#" line that ended a section stays in
                // line so that a following "#ID" starts the next record on the next pass.
                if (line != null && !line.StartsWith("#"))
                    line = sr.ReadLine();
            }
            while (line != null);

            sr.Close();
        }
    }
}
