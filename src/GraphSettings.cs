using System;
using System.Drawing;
using System.Globalization;

public partial class GraphSettings
{
    #region Variables

    private float mf = 0;

    private float rangeMax;

    private float peakLevel;

    protected bool peakHold;

    public bool AutoScale;

    public float Smoothing;

    private float currentLevel;

    private float needleLength = 150;
    private float vddn = 26;

    private float startAngle = 225;
    private float sweepAngle = 90;

    private float pivotX = 1;
    private float pivotY = 26;

    private float vydn = 12;
    private float lowestLevel = 26;
    private float highestLevel = 254;
    protected System.Drawing.Color needleColor = System.Drawing.Color.Black;
    protected int windowSteps = 1;

    private bool visible;

    private int refreshRate = 10;

    private int sxstep = 2;

    /// <summary>
    /// Fixed at 260 entries; no other field here sets this length.
    /// </summary>
    public float[] Samples = new float[260];
    #endregion

    public GraphSettings()
    {
    }
    /// <summary>
    /// The root argument is not kept; only the field initializers and ResetLevels() take effect.
    /// </summary>
    public GraphSettings(MainForm root)
    {
        ResetLevels();
    }

    public void SetPivotX(float value)
    {
        pivotX = value;
    }

    public void SetPivotY(float value)
    {
        pivotY = value;
    }

    public void SetNeedleColor(Color value)
    {
        needleColor = value;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }

    public void SetPeakHold(bool value)
    {
        peakHold = value;
    }

    public void SetLowestLevel(float value)
    {
        lowestLevel = value;
    }

    public void SetHighestLevel(float value)
    {
        highestLevel = value;
    }

    public void SetStartAngle(float value)
    {
        startAngle = value;
    }

    public void SetSweepAngle(float value)
    {
        sweepAngle = value;
    }

    public void bv(float value)
    {
        mf = value;
    }

    public void SetLevel(float value)
    {
        currentLevel = value;
    }

    public float GetLevel()
    {
        return currentLevel;
    }

    public float GetPeakLevel()
    {
        return peakLevel;
    }

    /// <summary>
    /// Reads a level written with the invariant culture. Text that is not a number gives false and
    /// changes nothing; otherwise the level is shown and the peak raised to it.
    /// </summary>
    public bool ReadLevel(string value)
    {
        float level;
        if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out level))
            return false;
        currentLevel = level;
        if (level > peakLevel)
            peakLevel = level;
        return true;
    }

    public void ResetLevels()
    {
        currentLevel = lowestLevel;
        peakLevel = lowestLevel;
    }

    /// <summary>
    /// The level's share of the scale, from 0 at the lowest level to 1 at the highest; levels off
    /// the scale are clamped to it.
    /// </summary>
    protected float LevelShare()
    {
        float level = Math.Max(lowestLevel, Math.Min(highestLevel, currentLevel));
        return (level - lowestLevel) / (highestLevel - lowestLevel);
    }

    /// <summary>
    /// The needle runs needleLength pixels from the pivot, at the start angle plus the level's
    /// share of the sweep, clockwise as GDI+ counts degrees.
    /// </summary>
    public virtual void Draw(Graphics g)
    {
        if (!visible)
            return;
        double angle = (startAngle + sweepAngle * LevelShare()) * Math.PI / 180.0;
        using (Pen pen = new Pen(needleColor, 2f))
            g.DrawLine(pen, pivotX, pivotY, pivotX + needleLength * (float)Math.Cos(angle), pivotY + needleLength * (float)Math.Sin(angle));
    }
}
