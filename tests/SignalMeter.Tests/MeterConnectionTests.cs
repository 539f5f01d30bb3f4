/*
 * Checks the meter link through the main form's connection. The first test reads the link test's
 * three outcomes against a radio answering 77, a radio that never answers, and a port where no
 * radio runs. The second turns power on, polls once per tick, and then turns power off to put the
 * needles at rest. Radios are created before the form, so their ports exist by the time the form
 * is built.
 */
using System.Windows.Forms;
using Xunit;

public class MeterConnectionTests
{
	/// <summary>
	/// Port name and tick are set first because ConfigurePort works from them. Connect(true) then
	/// runs the link test, and callers read its outcome from GetState.
	/// </summary>
	static void Test(MeterConnection connection, string port)
	{
		connection.SetPortName(port);
		connection.SetTickDuration(200);
		connection.ConfigurePort();
		connection.Connect(true);
	}

	[Fact]
	public void TheLinkTestGivesConnectedTimeoutOrFailed()
	{
		Meter.Settings();
		using (var answering = new Radio("77"))
		using (var silent = new Radio())
		using (var form = new MainForm())
		{
			MeterConnection connection = form.connection;
			Test(connection, answering.Port);
			Assert.Equal(MeterConnection.MeterConnectionState.Connected, connection.GetState());
			Assert.True(connection.IsConnected);
			Assert.Equal(77f, form.gauge.GetLevel());

			// Disconnecting must close the port before the next port is tried with the same
			// connection.
			connection.Disconnect(true);
			Assert.False(connection.IsOpen());
			Assert.Equal(MeterConnection.MeterConnectionState.Disconnected, connection.GetState());

			Test(connection, silent.Port);
			Assert.Equal(MeterConnection.MeterConnectionState.Timeout, connection.GetState());
			Assert.False(connection.IsConnected);
			connection.Disconnect(true);

			// Radio numbers its ports from 40 upward, so no radio runs at ttyUSB99 and opening
			// that port fails.
			Test(connection, "/dev/ttyUSB99");
			Assert.Equal(MeterConnection.MeterConnectionState.Failed, connection.GetState());
			Assert.False(connection.IsOpen());
		}
	}

	[Fact]
	public void PowerPollsEveryTickAndStopPutsTheNeedlesAtRest()
	{
		using (var radio = new Radio("60", "140", "230"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				Meter.Click(form, "powerButton_Click");
				Assert.False(Meter.Get<Button>(form, "settingsButton").Enabled);
				Assert.Equal(MainForm.WorkState.Running, form.GetWorkState());
				float last = form.gauge.GetLevel();
				// Each tick must change the gauge and keep it among the three levels the radio was
				// given.
				for (int tick = 0; tick < 3; tick++)
				{
					Meter.Call(form, "refreshTimer_Tick", null, System.EventArgs.Empty);
					Assert.Contains(form.gauge.GetLevel(), new[] { 60f, 140f, 230f });
					Assert.NotEqual(last, form.gauge.GetLevel());
					last = form.gauge.GetLevel();
				}
				// The red needle holds the highest reading seen, 230.
				Assert.Equal(230f, form.audio.GetLevel());

				Meter.Click(form, "powerButton_Click");
				Assert.True(Meter.Get<Button>(form, "settingsButton").Enabled);
				// After power off the gauge reads 0, while the red needle returns to 26, the
				// resting level other tests expect too.
				Assert.Equal(0f, form.gauge.GetLevel());
				Assert.Equal(26f, form.audio.GetLevel());
				Meter.Click(form, "closeButton_Click");
			}
		}
	}
}
