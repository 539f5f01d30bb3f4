/*
 * Adds to the GraphSettings needle a row of columns whose filled count follows the level, and
 * keeps the column height and count in the registry under the main form's root. A zero column
 * count leaves only the needle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class GaugeView : GraphSettings
{
	#region Variables

	GaugeView.GraphDisplay display;

	public float Threshold;

	int columnHeight = 4;

	int columnCount = 4;

	Rectangle columnArea = new Rectangle(0, 0, 250, 114);

	#endregion

	MainForm owner;

	public GaugeView(MainForm root)
	{
		owner = root;
		// Start 225° and sweep 89° take the needle, clockwise in GDI+, from up-left of the pivot
		// past straight up to nearly up-right.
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
		// ResetLevels() runs after the setters here but before them in AudioPlayer; moving it may
		// change which values remain.
		ResetLevels();
	}

	private sealed class GraphDisplay
	{
	}

	public int GetColumnHeight()
	{
		return columnHeight;
	}

	public void SetColumnHeight(int value)
	{
		columnHeight = value;
	}

	public int GetColumnCount()
	{
		return columnCount;
	}

	public void SetColumnCount(int value)
	{
		columnCount = value;
	}

	/// <summary>
	/// Draws the needle, then a row of columns along the panel's bottom edge, filled up to the
	/// level's share of the scale.
	/// </summary>
	public override void Draw(Graphics g)
	{
		base.Draw(g);
		if (columnCount == 0)
			return;
		// With the default 4 columns, each is 250 / 4 = 62 pixels wide and is drawn 61 wide,
		// leaving a 1-pixel gap.
		int width = columnArea.Width / columnCount;
		// Level 140 on the 26–254 scale gives a share of 0.5, so 2 of the 4 columns fill.
		int filled = (int)System.Math.Round(LevelShare() * columnCount);
		using (SolidBrush brush = new SolidBrush(needleColor))
		{
			for (int index = 0; index < filled; index++)
			{
				g.FillRectangle(brush, columnArea.X + index * width, columnArea.Bottom - columnHeight, width - 1, columnHeight);
			}
		}
	}

	public void LoadSettings()
	{
		string value = RegistryStore.ReadRegistryString(Registry.CurrentUser, owner.registryRoot, "ColumnHeight");
		// An absent value keeps the default; non-numeric text makes int.Parse throw.
		if (value != string.Empty)
			columnHeight = int.Parse(value);
		value = RegistryStore.ReadRegistryString(Registry.CurrentUser, owner.registryRoot, "ColumnCount");
		if (value != string.Empty)
			columnCount = int.Parse(value);
	}

	public void SaveSettings()
	{
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, owner.registryRoot, "ColumnHeight", columnHeight.ToString());
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, owner.registryRoot, "ColumnCount", columnCount.ToString());
	}
}
