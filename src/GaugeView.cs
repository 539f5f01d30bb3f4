using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed partial class GaugeView : GraphSettings
{
	#region Variables

	GaugeView.GraphDisplay display;

	public float Threshold;

	#endregion

	MainForm owner;

	public GaugeView(MainForm root)
	{
		owner = root;
		bn(125f);
		bo(170f);
		bn(Color.Black);
		bn(true);
		bo(false);
		bw(26f);
		bx(254f);
		br(225f);
		bs(89f);
		bv(0f);
		// ki() runs after the setters here but before them in AudioPlayer; moving it may change
		// which values remain.
		ki();
	}
}
