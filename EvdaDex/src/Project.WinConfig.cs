using System.Collections;

namespace project_class
{
    public partial class Project
    {
        // The state of the Windows settings pages, by control Tag (winconfig_module).
        public Hashtable WinConfigHashTable = new Hashtable();
    }
}
