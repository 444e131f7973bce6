/*
 * Builds the in-memory database by creating each parser object and filling it from text, taken
 * either from named entries of a pack file in the application's data directory or from embedded
 * resources. load() is the single entry point and must run before any field is read, since every
 * field stays null until then. The helper methods turn text into ArrayLists of strings.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Reflection;

namespace Database
{
    public class t_database
    {
        public SPInfos spInfos;
        public HotfixInfos hotfixInfos;
        public AppInfos appInfos;
        public DriverInfos driverInfos;
        public ConfigRegistry configRegistry;
        public PairList wallpapers;
        public PairList screensavers;
        public ServiceInfos serviceInfos;
        public TweakRegistry tweakRegistry;
        public ArrayList winntsif;
        public ArrayList locales;
        public ArrayList keyboardLocales;
        public ArrayList timezones;
        public ArrayList tapiCodes;
        public WindowsLabels windowsLabels;
        public WinLanguages winLanguages;

        /// <summary>
        /// Splits on every "|": "a||b" gives ["a","","b"], text without "|" gives a one-element
        /// list, and "" gives [""].
        /// </summary>
        public ArrayList GetListFromString(string text)
        {
            ArrayList list = new ArrayList();

            int i = text.IndexOf("|");
            while (i != -1)
            {
                list.Add(text.Substring(0, i));
                text = text.Remove(0, i + 1);
                i = text.IndexOf("|");
            }
            list.Add(text);
            return list;
        }

        /// <summary>
        /// Splits on "\n" and drops the character just before each one, expecting "\r\n" endings:
        /// "a\r\nb" gives ["a","b"]. A trailing "\r\n" adds no empty element, since the loop stops
        /// once text is empty.
        /// </summary>
        public ArrayList GetList(string text)
        {
            ArrayList list = new ArrayList();

            int i = text.IndexOf("\n");
            while (text != "")
            {
                i = text.IndexOf("\n");
                string s;
                if (i != -1)
                {
                    s = text.Substring(0, i - 1);
                    text = text.Remove(0, i + 1);
                }
                else
                {
                    s = text;
                    text = "";
                }
                list.Add(s);
            }
            return list;
        }

        /// <summary>
        /// Returns every line not starting with "&lt;", blank lines included, in order.
        /// </summary>
        public ArrayList GetListFromFile(string file)
        {
            ArrayList list = new ArrayList();

            System.IO.StringReader sr = new System.IO.StringReader(file);

            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (!line.StartsWith("<"))
                {
                    list.Add(line);
                }
            }

            sr.Close();

            return list;
        }

        public void load()
        {
            // The "DataDirectory" value must be set on the current AppDomain; the pack is read
            // from Database\database.ssh beneath it.
            string dir = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Database\\");
            // The pack is indexed by entry name and disposed when the block ends, so every read
            // from it has to happen inside this block.
            using (EvdaDex.SSstringPacker.SSstringPackFile ssp = new EvdaDex.SSstringPacker.SSstringPackFile(dir + "database.ssh"))
            {
                // Takes the first public string-typed property of SSPackFile found by reflection
                // and sets it on ssp to a fixed message; the break limits this to one property.
                foreach (PropertyInfo propertyInfo in typeof(PritaTia.SSpacker.SSPackFile).GetProperties())
                {
                    if (propertyInfo.PropertyType == typeof(string))
                    {
                        propertyInfo.SetValue(ssp, "An unexpected error occured.", null);
                        break;
                    }
                }

                appInfos = new AppInfos();
                appInfos.LoadFromFile(ssp["apps.txt"]);

                spInfos = new SPInfos();
                spInfos.SPLoadFromFile(ssp["servicepacks.txt"]);

                serviceInfos = new ServiceInfos();
                // Service tables come from embedded resources rather than from the pack.
                serviceInfos.LoadFromFile(Properties.Resources.servicesHome,
                    Properties.Resources.servicesPro);

                hotfixInfos = new HotfixInfos();
                // Must come before LoadFromFile, which derives each hotfix Id from this order
                // list.
                hotfixInfos.OrderLoadFromFile(ssp["HotfixOrder.txt"]);
                hotfixInfos.LoadFromFile(ssp["hotfixes.txt"]);

                driverInfos = new DriverInfos();
                driverInfos.LoadFromFile(ssp["drivers.txt"]);

                configRegistry = new ConfigRegistry();
                configRegistry.LoadFromFile(ssp["configregs.txt"]);

                tweakRegistry = new TweakRegistry();
                tweakRegistry.LoadFromFile(Properties.Resources.regs);

                wallpapers = new PairList();
                wallpapers.LoadFromFile(Properties.Resources.wallpapers);

                screensavers = new PairList();
                screensavers.LoadFromFile(Properties.Resources.screensavers);

                windowsLabels = new WindowsLabels();
                windowsLabels.LoadFromFile(ssp["labels.txt"]);

                winLanguages = new WinLanguages();
                winLanguages.LoadFromFile(Properties.Resources.winlanguages);
                // Must follow LoadFromFile, because it updates entries that call created.
                winLanguages.LoadAdditionalFromFile(Properties.Resources.winLanguagesAdditional);
                
                winntsif = GetListFromFile(ssp["winntsif.txt"]);
                locales = GetListFromFile(Properties.Resources.locales);
                keyboardLocales = GetListFromFile(Properties.Resources.keyboard_locales);
                timezones = GetListFromFile(Properties.Resources.timezones);
                tapiCodes = GetListFromFile(Properties.Resources.tapicodes);
            }
        }
    }
}
