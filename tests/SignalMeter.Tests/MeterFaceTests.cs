/*
 * Exercises the meter face without a live radio. It covers how ProcessMessage accepts or rejects
 * message text, how a level is parsed regardless of culture, and where the needle and columns are
 * drawn on a 250 by 200 bitmap. It also covers the red needle's hold window and its timer. Start
 * clears every stored setting first, so each form begins from defaults with both needles resting
 * at 26.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Timers;
using Xunit;

public class MeterFaceTests
{
	static MainForm Start()
	{
		Meter.Settings();
		return new MainForm();
	}

	/// <summary>
	/// Each row gives the message, whether it should count as handled, and the level both needles
	/// then show. A row with 26 means the needles stayed at rest, even for a handled message such
	/// as 02C90abc.
	/// </summary>
	[Theory]
	[InlineData("02D00;02C90123", true, 123f)]
	[InlineData("02D00;02C91150 dB", true, 150f)]
	[InlineData("02D00;02C92150", false, 26f)]
	[InlineData("02D00;02C40200", true, 200f)]
	[InlineData("02D00;02C90abc", true, 26f)]
	[InlineData("02C90123", false, 26f)]
	[InlineData("02D00;02C9x1", false, 26f)]
	[InlineData("02D00;02", false, 26f)]
	[InlineData("", false, 26f)]
	public void ProcessMessageMovesTheNeedlesForItsCodesAndKinds(string message, bool handled, float level)
	{
		using (MainForm form = Start())
		{
			Assert.Equal(handled, form.ProcessMessage(message));
			Assert.Equal(level, form.gauge.GetLevel());
			Assert.Equal(level, form.audio.GetLevel());
		}
	}

	[Fact]
	public void ALevelIsReadInTheInvariantCultureAndTextIsRejected()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// German culture uses a comma as the decimal separator, so a culture-bound parse of 88.5
		// would misread it. The finally block restores the thread's culture for later tests.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			using (MainForm form = Start())
			{
				// Reading 88.5 and then 40 leaves the level at 40 while the peak keeps 88.5.
				Assert.True(form.gauge.ReadLevel("88.5"));
				Assert.True(form.gauge.ReadLevel("40"));
				Assert.Equal(40f, form.gauge.GetLevel());
				Assert.Equal(88.5f, form.gauge.GetPeakLevel());
				// Text is rejected and the last level stays in place.
				Assert.False(form.gauge.ReadLevel("loud"));
				Assert.Equal(40f, form.gauge.GetLevel());
			}
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	static Bitmap Draw(GraphSettings needle, float level)
	{
		var bitmap = new Bitmap(250, 200);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.Clear(Color.White);
			needle.SetLevel(level);
			needle.Draw(graphics);
		}
		return bitmap;
	}

	/// <summary>
	/// Looks for ink in a 3 by 3 patch at radius 120 from (125,170). Because y grows downward, 225
	/// degrees gives x = 125 + 120·cos225 ≈ 40 and y ≈ 85, which is up and to the left, while 314
	/// gives about (208,84), up and to the right.
	/// </summary>
	static bool Inked(Bitmap bitmap, double degrees)
	{
		double angle = degrees * Math.PI / 180.0;
		int x = (int)Math.Round(125 + 120 * Math.Cos(angle));
		int y = (int)Math.Round(170 + 120 * Math.Sin(angle));
		for (int dx = -1; dx <= 1; dx++)
			for (int dy = -1; dy <= 1; dy++)
				if (bitmap.GetPixel(x + dx, y + dy).ToArgb() != Color.White.ToArgb())
					return true;
		return false;
	}

	[Theory]
	[InlineData(26f, 225.0)]
	[InlineData(0f, 225.0)]
	[InlineData(300f, 314.0)]
	public void TheNeedleTurnsWithTheLevelAcrossTheScale(float level, double degrees)
	{
		using (MainForm form = Start())
		{
			// With no columns, only the needle can ink the bitmap.
			form.gauge.SetColumnCount(0);
			Bitmap bitmap = Draw(form.gauge, level);
			Assert.True(Inked(bitmap, degrees));
			// The opposite end of the scale must stay white, so a single needle was drawn rather
			// than a sweep.
			Assert.False(Inked(bitmap, degrees < 260 ? 314.0 : 225.0));
		}
	}

	[Fact]
	public void TheColumnsFillUpToTheLevelsShare()
	{
		using (MainForm form = Start())
		{
			// Four columns of height 5 at level 140: at row 112 the first two columns are inked
			// and the last two stay white. Row 106, above the columns, stays white.
			form.gauge.SetColumnHeight(5);
			form.gauge.SetColumnCount(4);
			Bitmap bitmap = Draw(form.gauge, 140f);
			Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(10, 112).ToArgb());
			Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(70, 112).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(140, 112).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(200, 112).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 106).ToArgb());
		}
	}

	[Fact]
	public void TheRedNeedleHoldsTheHighestLevelUntilTheWindowEnds()
	{
		using (MainForm form = Start())
		{
			AudioPlayer red = form.audio;
			// The lower second raise must not pull the held 100 down.
			red.RaiseLevel(100f);
			red.RaiseLevel(80f);
			Assert.Equal(100f, red.GetLevel());
			// Calling the elapsed handler by hand ends the window without waiting, and the needle
			// falls back to 26.
			Meter.Call(red, "timer_Elapsed", null, null);
			Assert.Equal(26f, red.GetLevel());

			// Three steps give 15 seconds, which is 5 seconds a step, and the timer interval
			// follows in milliseconds.
			red.SetWindowSteps(3);
			Assert.Equal(15, red.GetWindowSeconds());
			Assert.Equal(15000.0, Meter.Get<System.Timers.Timer>(red, "timer").Interval);
		}
	}

	[Fact]
	public void TheWindowRunsOnlyWhenTheRedNeedleIsArmed()
	{
		using (MainForm form = Start())
		{
			System.Timers.Timer timer = Meter.Get<System.Timers.Timer>(form.audio, "timer");
			// With peak hold off, StartWindow must leave the timer stopped.
			form.audio.SetPeakHold(false);
			form.audio.StartWindow();
			Assert.False(timer.Enabled);
			form.audio.SetPeakHold(true);
			form.audio.StartWindow();
			Assert.True(timer.Enabled);
			form.audio.StopWindow();
			Assert.False(timer.Enabled);
		}
	}

	[Fact]
	public void TheMuteButtonShowsAndArmsTheRedNeedleWhilePowered()
	{
		using (var radio = new Radio("60"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				System.Timers.Timer timer = Meter.Get<System.Timers.Timer>(form.audio, "timer");
				// Power goes on first. The first mute click must then mute, show the red needle
				// and run its window timer, and the second click hides the needle and stops the
				// timer.
				Meter.Click(form, "powerButton_Click");
				Meter.Click(form, "muteButton_Click");
				Assert.True(form.audio.IsMuted());
				Assert.True(Meter.Get<bool>(form.audio, "visible"));
				Assert.True(timer.Enabled);
				Meter.Click(form, "muteButton_Click");
				Assert.False(Meter.Get<bool>(form.audio, "visible"));
				Assert.False(timer.Enabled);
				Meter.Click(form, "closeButton_Click");
			}
		}
	}
}
