using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace project_class
{
    public partial class Project
    {
        public WindowsSettings windowsSettings = new WindowsSettings();
        // Hotfixes chosen in the service pack module, each with the file given for it.
        public List<Hotfix> hotfixes = new List<Hotfix>();
        // Applications and restarts (FileName null) in install order.
        public List<Application> applications = new List<Application>();

        /// <summary>
        /// The applications in install order: a task each, whose actions are the catalog's action
        /// lines run on its installer in %SystemDrive%\Installs\Applications; a restart entry
        /// restarts the machine.
        /// </summary>
        private void AddApplicationTasks(StringBuilder groups, StringBuilder sections)
        {
            if (applications.Count == 0)
                return;
            string[] names = new string[applications.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = "Application " + (i + 1);
            AddTask(groups, sections, "Applications", names);
            for (int i = 0; i < names.Length; i++)
                if (applications[i].FileName == null)
                    AddSection(sections, names[i], "EstimatedTime=10", Action("restart"));
                else
                    AddSection(sections, names[i], "EstimatedTime=" + (applications[i].Size / 1000000 + 30) + "\r\nCanDisable=true\r\nDescriptionTitle=" + applications[i].Name
                        + "\r\nInstallPath=%SystemDrive%\\Installs\\Applications\r\nInstallerFileName=" + applications[i].FileName, applications[i].Actions.Replace("\r\n", "\n").Split('\n'));
        }

        /// <summary>
        /// The chosen hotfixes in the catalog's install order (Id): a task each, whose actions are
        /// the catalog's action lines run on its file in %SystemDrive%\Installs\Hotfixes.
        /// </summary>
        private void AddHotfixTasks(StringBuilder groups, StringBuilder sections)
        {
            if (hotfixes.Count == 0)
                return;
            Hotfix[] chosen = hotfixes.OrderBy(h => h.Id).ToArray();
            string[] names = new string[chosen.Length];
            for (int i = 0; i < names.Length; i++)
                names[i] = "Hotfix " + (i + 1);
            AddTask(groups, sections, "Hotfixes", names);
            for (int i = 0; i < names.Length; i++)
                AddSection(sections, names[i], "EstimatedTime=30\r\nCanDisable=true\r\nDescriptionTitle=" + chosen[i].Name
                    + "\r\nInstallPath=%SystemDrive%\\Installs\\Hotfixes\r\nInstallerFileName=" + Path.GetFileName(chosen[i].FileName), chosen[i].Actions.Replace("\r\n", "\n").Split('\n'));
        }

        /// <summary>
        /// The setup answers of the Windows setup module; Reflect writes them into winntsif, which
        /// is rebuilt from the template on every load.
        /// </summary>
        [Serializable]
        public class WindowsSettings
        {
            public string ProductKey = "", FullName = "User", OrgName = "", ComputerName = "*", AreaCode = "";
            public string TimeZone = "035", SystemLocale = "00000409", UserLocale = "00000409", InputLocale = "0409:00000409", CountryCode = "1";
        }

        /// <summary>
        /// An application recognised in the catalog, copied to $OEM$\$1\Installs\Applications.
        /// </summary>
        [Serializable]
        public class Application
        {
            public string Name, FileName, Hash, Actions, Icon;
            public int Type;
            public long Size;
        }

        /// <summary>
        /// A hotfix recognised in the catalog: FileName is the file given for it, which the build
        /// copies to $OEM$\$1\Installs\Hotfixes.
        /// </summary>
        [Serializable]
        public class Hotfix
        {
            public string Name, FileName, Actions;
            public int Id;
        }
    }
}
