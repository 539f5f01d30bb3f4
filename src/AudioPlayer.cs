using System.Drawing;
using System.Drawing.Drawing2D;

internal sealed partial class AudioPlayer : GraphSettings
{
	#region Variables

	MainForm mainForm;

	Rectangle displayArea = new Rectangle(20, 27, 299, 138);

	System.Timers.Timer timer = new System.Timers.Timer();

	#endregion

	public AudioPlayer(MainForm root)
	{
		mainForm = root;
		ki();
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
		bu(26f);
		bn(Color.Red);
		bn(false);
		bo(kc());
		// Timer.Interval is in milliseconds, so kd() is scaled by 1000: 5 becomes 5000.
		timer.Interval = kd() * 1000.0;
		timer.Enabled = true;
		timer.Elapsed += ce;
		// Enabling and then stopping leaves the timer idle, with Elapsed already attached.
		timer.Stop();
	}
}
