using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Reports of the project; the main window only holds it.
    /// </summary>
    public class reports_module : UserControl
    {
    }
}
