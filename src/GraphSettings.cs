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

    private float vdup = 150;
    private float vddn = 26;

    private float vvup = 225;
    private float vvdn = 90;

    private float vx = 1;
    private float vyup = 26;

    private float vydn = 12;
    private float pcar = 26;
    private float pcup = 254;
    protected System.Drawing.Color colorFon = System.Drawing.Color.Black;
    protected int mgr = 1;

    private bool vlagwff;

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
    /// The root argument is not kept; only the field initializers and ki() take effect.
    /// </summary>
    public GraphSettings(MainForm root)
    {
        ki();
    }

    public void bn(float value)
    {
        vx = value;
    }

    public void bo(float value)
    {
        vyup = value;
    }

    public void bn(Color value)
    {
        colorFon = value;
    }

    public void bn(bool value)
    {
        vlagwff = value;
    }

    public void bo(bool value)
    {
        peakHold = value;
    }

    public void bw(float value)
    {
        pcar = value;
    }

    public void bx(float value)
    {
        pcup = value;
    }

    public void br(float value)
    {
        vvup = value;
    }

    public void bs(float value)
    {
        vvdn = value;
    }

    public void bv(float value)
    {
        mf = value;
    }

    public void bu(float value)
    {
        currentLevel = value;
    }

    public float bu()
    {
        return currentLevel;
    }

    public float bq()
    {
        return peakLevel;
    }

    /// <summary>
    /// Reads a level written with the invariant culture. Text that is not a number gives false and
    /// changes nothing; otherwise the level is shown and the peak raised to it.
    /// </summary>
    public bool ds(string value)
    {
        float level;
        if (!float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out level))
            return false;
        currentLevel = level;
        if (level > peakLevel)
            peakLevel = level;
        return true;
    }

    public void ki()
    {
        currentLevel = pcar;
        peakLevel = pcar;
    }

    public void kl()
    {
        ki();
    }

    /// <summary>
    /// The level's share of the scale, from 0 at the lowest level to 1 at the highest; levels off
    /// the scale are clamped to it.
    /// </summary>
    protected float LevelShare()
    {
        float level = Math.Max(pcar, Math.Min(pcup, currentLevel));
        return (level - pcar) / (pcup - pcar);
    }

    /// <summary>
    /// The needle runs vdup pixels from the pivot, at the start angle plus the level's share of the
    /// sweep, clockwise as GDI+ counts degrees.
    /// </summary>
    public virtual void bn(Graphics g)
    {
        if (!vlagwff)
            return;
        double angle = (vvup + vvdn * LevelShare()) * Math.PI / 180.0;
        using (Pen pen = new Pen(colorFon, 2f))
            g.DrawLine(pen, vx, vyup, vx + vdup * (float)Math.Cos(angle), vyup + vdup * (float)Math.Sin(angle));
    }
}
