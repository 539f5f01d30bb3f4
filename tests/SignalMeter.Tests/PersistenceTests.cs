/*
 * Checks what the form keeps in the registry across runs. Closing saves the window position,
 * texts, dialog position and port settings, and the next form loads them. A skin written alone
 * into the registry is applied, and minimizing or a left press on the background does not end the
 * form.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class PersistenceTests
{
	[Fact]
	public void CloseSavesAndEndsAndTheNextStartLoadsItAll()
	{
		using (var radio = new Radio("90"))
		{
			Meter.Settings(radio);
			// No using block here, because closeButton_Click must both save the settings and
			// dispose the form.
			var form = new MainForm();
			form.Show();
			form.Location = new Point(120, 130);
			// Title and unit are given in lower case, and the next form returns them in upper
			// case.
			form.SetTitleText("com7");
			form.SetUnitText("db");
			form.SetDialogPosX(200);
			form.SetDialogPosY(210);
			form.connection.SetBaudRate(9600);
			form.connection.SetDataBits(7);
			form.connection.SetParity(Parity.Odd);
			form.connection.SetStopBits(StopBits.Two);
			form.connection.SetTickDuration(100);
			form.gauge.SetColumnHeight(12);
			form.gauge.SetColumnCount(30);
			Meter.Click(form, "closeButton_Click");
			Assert.True(form.IsDisposed);

			using (var next = new MainForm())
			{
				Assert.Equal(new Point(120, 130), next.DesktopLocation);
				Assert.Equal("COM7", next.GetTitleText());
				Assert.Equal("DB", next.GetUnitText());
				Assert.Equal(200, next.GetDialogPosX());
				Assert.Equal(210, next.GetDialogPosY());
				Assert.Equal(radio.Port, next.connection.GetPortName());
				Assert.Equal(9600, next.connection.GetBaudRate());
				Assert.Equal(7, next.connection.GetDataBits());
				Assert.Equal(Parity.Odd, next.connection.GetParity());
				Assert.Equal(StopBits.Two, next.connection.GetStopBits());
				Assert.Equal(100, next.connection.GetTickDuration());
				Assert.Equal(12, next.gauge.GetColumnHeight());
				Assert.Equal(30, next.gauge.GetColumnCount());
			}
		}
	}

	[Fact]
	public void ASkinFromTheRegistryAloneIsApplied()
	{
		Meter.Settings();
		// Only the skin value is written, under a nested key of the settings root, so the skin is
		// shown to need no other setting.
		RegistryStore.WriteNestedRegistryValue(Registry.CurrentUser, Meter.Root, StringResolver.Resolve(-196672769), StringResolver.Resolve(-196672790), "ModernB");
		using (var form = new MainForm())
		{
			Assert.Equal(MainForm.enSkinActive.ModernB, form.GetSkin());
			Assert.Equal(Color.AliceBlue, Meter.Get<Color>(form.gauge, "needleColor"));
		}
	}

	[Fact]
	public void MinimizeAndADragOnTheBackgroundLeaveTheWindowRunning()
	{
		Meter.Settings();
		using (var form = new MainForm())
		{
			Meter.Click(form, "minimizeButton_Click");
			Assert.Equal(FormWindowState.Minimized, form.WindowState);
			form.Show();
			// A left press at (5,5) goes through the background's MouseDown handler, and the form
			// must still be alive afterwards.
			Meter.Call(form, "MainForm_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.False(form.IsDisposed);
		}
	}
}
