// Stand-in for the third-party Dotnetrix control library's TrackBar: the plain Windows Forms TrackBar.
namespace Dotnetrix.Controls
{
	public class TrackBar : System.Windows.Forms.TrackBar
	{
	}
}
