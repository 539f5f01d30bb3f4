using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;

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

	/// <summary>
	/// The window in seconds over which the red needle holds the highest level.
	/// </summary>
	public int kd()
	{
		return 5 * mgr;
	}

	public void bn(int value)
	{
		mgr = value;
		timer.Interval = kd() * 1000.0;
	}

	public bool kc()
	{
		return mainForm.GetMuteState() == MainForm.ToggleState.On;
	}

	public bool kg()
	{
		return mainForm.GetPlayState() == MainForm.ToggleState.On;
	}

	public void kn()
	{
		if (peakHold)
			timer.Start();
	}

	public void ko()
	{
		timer.Stop();
	}

	public void cf()
	{
		kl();
	}

	/// <summary>
	/// Raises the needle to a level higher than the one it holds.
	/// </summary>
	public void ce(float level)
	{
		if (level > bu())
			bu(level);
	}

	/// <summary>
	/// At the end of each window the needle drops to the lowest level.
	/// </summary>
	private void ce(object sender, ElapsedEventArgs e)
	{
		kl();
	}
}
