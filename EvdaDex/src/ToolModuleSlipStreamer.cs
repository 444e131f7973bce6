using System.Windows.Forms;

namespace EvdaDex
{
    /// <summary>
    /// Service pack slipstreamer page of the Tools view; the main window only shows and hides it.
    /// </summary>
    public class ToolModuleSlipStreamer : UserControl
    {
    }
}
