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

	private sealed class GraphDisplay
	{
	}

	public int kh()
	{
		return columnHeight;
	}

	public void bo(int value)
	{
		columnHeight = value;
	}

	public int kj()
	{
		return columnCount;
	}

	public void bp(int value)
	{
		columnCount = value;
	}

	/// <summary>
	/// Draws the needle, then a row of columns along the panel's bottom edge, filled up to the
	/// level's share of the scale.
	/// </summary>
	public override void bn(Graphics g)
	{
		base.bn(g);
		if (columnCount == 0)
			return;
		int width = columnArea.Width / columnCount;
		int filled = (int)System.Math.Round(LevelShare() * columnCount);
		using (SolidBrush brush = new SolidBrush(colorFon))
		{
			for (int index = 0; index < filled; index++)
			{
				g.FillRectangle(brush, columnArea.X + index * width, columnArea.Bottom - columnHeight, width - 1, columnHeight);
			}
		}
	}

	public void dt()
	{
		string value = RegistryStore.ReadRegistryString(Registry.CurrentUser, owner.registryRoot, "ColumnHeight");
		if (value != string.Empty)
			columnHeight = int.Parse(value);
		value = RegistryStore.ReadRegistryString(Registry.CurrentUser, owner.registryRoot, "ColumnCount");
		if (value != string.Empty)
			columnCount = int.Parse(value);
	}

	public void lf()
	{
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, owner.registryRoot, "ColumnHeight", columnHeight.ToString());
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, owner.registryRoot, "ColumnCount", columnCount.ToString());
	}
}
