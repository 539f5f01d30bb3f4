/*
 * Panel whose painting is done only by user code, in WM_PAINT, into a double buffer.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;


internal sealed class DisplayPanel : Panel
{
	public DisplayPanel()
	{
		SetStyle(ControlStyles.DoubleBuffer, true);
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.AllPaintingInWmPaint, true);
	}
}
