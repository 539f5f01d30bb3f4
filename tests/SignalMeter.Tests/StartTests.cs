/*
 * Checks the form's state right after construction. It must be a borderless topmost window with a
 * background image. With no port answering, power and mute are disabled; when the stored port has
 * a radio giving 60, the link is connected, power is enabled and the gauge reads 60.
 */
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void WithNoMeterAnsweringPowerAndMuteAreDisabled()
	{
		// Clearing every setting leaves no port, so the link test fails and the needle rests at
		// 26.
		Meter.Settings();
		using (var form = new MainForm())
		{
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			Assert.True(form.TopMost);
			Assert.NotNull(form.BackgroundImage);
			Assert.False(Meter.Get<Button>(form, "powerButton").Enabled);
			Assert.False(Meter.Get<Button>(form, "muteButton").Enabled);
			Assert.True(Meter.Get<Button>(form, "settingsButton").Enabled);
			Assert.Equal(MeterConnection.MeterConnectionState.Failed, form.connection.GetState());
			Assert.Equal(26f, form.gauge.GetLevel());
		}
	}

	[Fact]
	public void TheStoredPortIsOpenedAndAsked()
	{
		using (var radio = new Radio("60"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				Assert.Equal(MeterConnection.MeterConnectionState.Connected, form.connection.GetState());
				Assert.True(Meter.Get<Button>(form, "powerButton").Enabled);
				Assert.Equal(60f, form.gauge.GetLevel());
				Meter.Click(form, "closeButton_Click");
			}
		}
	}
}
