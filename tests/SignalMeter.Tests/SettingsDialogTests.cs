/*
 * Drives the settings dialog through Meter.WithSettings, where each action ends the dialog with OK
 * or Cancel. The tests cover the link test run when a port is picked, what OK applies and saves,
 * what Cancel leaves untouched, the reload on a tab change, the skin choice and the About tab.
 * Controls are reached by their private field names, and Saved reads values straight from the
 * settings root.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class SettingsDialogTests
{
	static T Control<T>(MainForm2 dialog, string name)
	{
		return Meter.Get<T>(dialog, name);
	}

	/// <summary>
	/// Gives an empty string when nothing was saved, which the Cancel test relies on.
	/// </summary>
	static string Saved(string name)
	{
		return RegistryStore.ReadRegistryString(Registry.CurrentUser, Meter.Root, name);
	}

	[Fact]
	public void PickingAPortTestsTheLinkAndOkFollowsIt()
	{
		// No port is stored, so the dialog opens with the link test already failed and OK
		// disabled.
		Meter.Settings("TickDuration", "200");
		using (var answering = new Radio("90"))
		using (var silent = new Radio())
		using (var form = new MainForm())
		{
			Meter.WithSettings(form, dialog =>
			{
				TextBox status = Control<TextBox>(dialog, "txtStatus");
				Button ok = Control<Button>(dialog, "btnOK");
				ComboBox ports = Control<ComboBox>(dialog, "cmbPortNames");
				Assert.Equal("Connection failed.", status.Text);
				Assert.False(ok.Enabled);
				// Choosing a port runs the link test at once, and OK is enabled only while the
				// meter answers.
				ports.SelectedItem = answering.Port;
				Assert.Equal("Connected to the meter.", status.Text);
				Assert.True(ok.Enabled);
				ports.SelectedItem = silent.Port;
				Assert.Equal("Connection timed out.", status.Text);
				Assert.False(ok.Enabled);
				Meter.Click(dialog, "btnCancel_Click");
			});
		}
	}

	/// <summary>
	/// Each track bar value is followed by a call to its Scroll handler, the path a user's drag
	/// takes. The numeric boxes get no such call.
	/// </summary>
	static void Change(MainForm2 dialog)
	{
		Control<NumericUpDown>(dialog, "nmcTickDuration").Value = 150;
		Control<NumericUpDown>(dialog, "nmcLPs").Value = 3;
		Control<TrackBar>(dialog, "trkHeight").Value = 10;
		Meter.Click(dialog, "trkHeight_Scroll");
		Control<TrackBar>(dialog, "trkNoOfCols").Value = 20;
		Meter.Click(dialog, "trkNoOfCols_Scroll");
	}

	[Fact]
	public void OkAppliesAndSavesTheDialogsValues()
	{
		using (var radio = new Radio("90"))
		{
			Meter.Settings("TickDuration", "200");
			using (var form = new MainForm())
			{
				Meter.WithSettings(form, dialog =>
				{
					Control<ComboBox>(dialog, "cmbPortNames").SelectedItem = radio.Port;
					Change(dialog);
					Meter.Click(dialog, "btnOK_Click");
				});
				Assert.Equal(150, form.connection.GetTickDuration());
				// Three window steps become 15 seconds.
				Assert.Equal(15, form.audio.GetWindowSeconds());
				Assert.Equal(10, form.gauge.GetColumnHeight());
				Assert.Equal(20, form.gauge.GetColumnCount());
				// Power is enabled because the chosen port passed the link test.
				Assert.True(Meter.Get<Button>(form, "powerButton").Enabled);
				Assert.Equal(radio.Port, Saved("PortName"));
				Assert.Equal("150", Saved("TickDuration"));
				Assert.Equal("20", Saved("ColumnCount"));
			}
		}
	}

	[Fact]
	public void CancelLeavesTheSettingsAsTheyWere()
	{
		using (var radio = new Radio("90"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				Meter.WithSettings(form, dialog =>
				{
					Change(dialog);
					Meter.Click(dialog, "btnCancel_Click");
				});
				// The tick of 200 comes from Settings(radio), and the 5 second window and four
				// columns of height 4 are the defaults. ColumnCount was never written.
				Assert.Equal(200, form.connection.GetTickDuration());
				Assert.Equal(5, form.audio.GetWindowSeconds());
				Assert.Equal(4, form.gauge.GetColumnHeight());
				Assert.Equal(4, form.gauge.GetColumnCount());
				Assert.Equal("", Saved("ColumnCount"));
				// Reopening and pressing OK straight away must still give 5 seconds, so the
				// cancelled 3 steps do not carry into the next opening.
				Meter.WithSettings(form, dialog => Meter.Click(dialog, "btnOK_Click"));
				Assert.Equal(5, form.audio.GetWindowSeconds());
			}
		}
	}

	[Fact]
	public void ChangingTabReloadsTheSettingsAndTestsTheLinkAgain()
	{
		using (var radio = new Radio("90"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				Meter.WithSettings(form, dialog =>
				{
					TextBox status = Control<TextBox>(dialog, "txtStatus");
					// Status is cleared first, so the text checked later can only come from the
					// link test run by the tab change.
					status.Text = "";
					Change(dialog);
					TabControl tabs = Control<TabControl>(dialog, "tabControl1");
					tabs.SelectedTab = Control<TabPage>(dialog, "tabMsr");
					Assert.Equal("Connected to the meter.", status.Text);
					// After the switch, the tick box still shows the 150 entered by Change.
					Assert.Equal(150, Control<NumericUpDown>(dialog, "nmcTickDuration").Value);
					Meter.Click(dialog, "btnCancel_Click");
				});
			}
		}
	}

	/// <summary>
	/// Samples the pixel at (1,1), and a brightness under 0.5 counts as a dark background.
	/// </summary>
	static bool Dark(Image image)
	{
		return ((Bitmap)image).GetPixel(1, 1).GetBrightness() < 0.5f;
	}

	[Fact]
	public void ASkinChosenInTheDialogIsShownAndKept()
	{
		using (var radio = new Radio("90"))
		{
			Meter.Settings(radio);
			using (var form = new MainForm())
			{
				Assert.False(Dark(form.BackgroundImage));
				Meter.WithSettings(form, dialog =>
				{
					// The two black skin choices are hidden in the dialog.
					Assert.False(Control<RadioButton>(dialog, "classicBlack").Visible);
					Assert.False(Control<RadioButton>(dialog, "modernBlack").Visible);
					Control<RadioButton>(dialog, "modernSkin").Checked = true;
					Meter.Click(dialog, "btnOK_Click");
				});
				Assert.Equal(MainForm.enSkinActive.Modern, form.GetSkin());
				Assert.True(Dark(form.BackgroundImage));
				Assert.Equal(Color.AliceBlue, Meter.Get<Color>(form.gauge, "needleColor"));
				Meter.Click(form, "closeButton_Click");
			}
			// A fresh form must load the Modern skin saved on close, with the same dark background
			// and needle colour.
			using (var form = new MainForm())
			{
				Assert.Equal(MainForm.enSkinActive.Modern, form.GetSkin());
				Assert.True(Dark(form.BackgroundImage));
				Assert.Equal(Color.AliceBlue, Meter.Get<Color>(form.gauge, "needleColor"));
			}
		}
	}

	[Fact]
	public void TheAboutTabShowsTheProductAndItsVersion()
	{
		Meter.Settings();
		using (var form = new MainForm())
		{
			Meter.WithSettings(form, dialog =>
			{
				Assert.Equal("SignalMeter", Control<Label>(dialog, "lblProductName").Text);
				Assert.Equal("2.0.0", Control<Label>(dialog, "lblVersionNumber").Text);
				Meter.Click(dialog, "btnCancel_Click");
			});
		}
	}
}
