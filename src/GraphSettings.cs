public partial class GraphSettings
{
    #region Variables

    private float mf = 0;

    private float rangeMax;

    private float peakLevel;

    private bool peakHold;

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
    private System.Drawing.Color colorFon = System.Drawing.Color.Black;
    private int mgr = 1;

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
}
