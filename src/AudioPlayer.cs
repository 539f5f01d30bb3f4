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
		ResetLevels();
		SetPivotX(125f);
		SetPivotY(170f);
		SetNeedleColor(Color.Black);
		SetVisible(true);
		SetPeakHold(false);
		SetLowestLevel(26f);
		SetHighestLevel(254f);
		SetStartAngle(225f);
		SetSweepAngle(89f);
		bv(0f);
		SetLevel(26f);
		SetNeedleColor(Color.Red);
		SetVisible(false);
		SetPeakHold(IsMuted());
		// Timer.Interval is in milliseconds, so GetWindowSeconds() is scaled by 1000: 5 becomes
		// 5000.
		timer.Interval = GetWindowSeconds() * 1000.0;
		timer.Enabled = true;
		timer.Elapsed += timer_Elapsed;
		// Enabling and then stopping leaves the timer idle, with Elapsed already attached.
		timer.Stop();
	}

	/// <summary>
	/// The window in seconds over which the red needle holds the highest level.
	/// </summary>
	public int GetWindowSeconds()
	{
		return 5 * windowSteps;
	}

	public void SetWindowSteps(int value)
	{
		windowSteps = value;
		timer.Interval = GetWindowSeconds() * 1000.0;
	}

	public bool IsMuted()
	{
		return mainForm.GetMuteState() == MainForm.ToggleState.On;
	}

	public bool IsPowered()
	{
		return mainForm.GetPlayState() == MainForm.ToggleState.On;
	}

	public void StartWindow()
	{
		if (peakHold)
			timer.Start();
	}

	public void StopWindow()
	{
		timer.Stop();
	}

	/// <summary>
	/// Raises the needle to a level higher than the one it holds.
	/// </summary>
	public void RaiseLevel(float level)
	{
		if (level > GetLevel())
			SetLevel(level);
	}

	/// <summary>
	/// At the end of each window the needle drops to the lowest level.
	/// </summary>
	private void timer_Elapsed(object sender, ElapsedEventArgs e)
	{
		ResetLevels();
	}
}
