using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Play Studio page of the Tools view; the main window only shows and hides it.
    /// </summary>
    public class ToolModulePlayStudio : UserControl
    {
    }
}
