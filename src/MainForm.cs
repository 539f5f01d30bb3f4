using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

/// <summary>
/// Borderless, always-on-top gauge window. It owns the gauge view, the meter connection and the
/// audio player, and it saves its settings under the current user's registry root.
/// </summary>
public sealed class MainForm : Form
{
    internal GaugeView gauge;
    internal MeterConnection connection;
    internal AudioPlayer audio;
    public MainForm2 settingsDialog;

    public enum enSkinActive
    {
        Classic,
        Modern,
        ClassicB,
        ModernB,
    }

    public enum ToggleState
    {
        Off,
        On,
    }

    public enum DisplayMode
    {
        Compact,
        Normal,
    }

    public enum WorkState
    {
        Stopped,
        Idle,
        Waiting,
        Running,
    }

    public enum MessageKind
    {
        Primary,
        Secondary,
    }

    [DllImport ("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage (IntPtr hWnd, int uMsg, int wParam, int lParam);

    //Mouse Actions
    [DllImportAttribute ("user32.dll")]
    public static extern bool ReleaseCapture ();

    private DisplayMode displayMode = DisplayMode.Normal;
    private ToggleState toggleState = ToggleState.On;
    private ToggleState lockState;
    private ToggleState connectState;
    private ToggleState dialogState;
    private ToggleState playState;
    private ToggleState muteState;
    private WorkState workState;
    private enSkinActive enSkinAc;
    public bool isLoaded;
    private Timer refreshTimer;
    private string decimalSeparator;
    public bool isStarted;
    public bool reloadPending;

    /// <summary>
    /// These defaults apply when the registry has no stored value, because loading falls back to
    /// the current field.
    /// </summary>
    private int mxPosX = 10;
    private int myPosY = 10;
    private int siXLoc = 10;
    private int siYLoc = 10;

    /// <summary>
    /// Despite their names, these two fields back GetTitleText and GetUnitText.
    /// </summary>
    private string logger32PORT = StringResolver.Resolve (-196672868);
    private string logger32IP = StringResolver.Resolve (-196672887);
    public bool autoStart = true;
    public string registryRoot = string.Empty;

    private Timer ticker = new Timer ();

    private System.ComponentModel.IContainer components = null;
    private DisplayPanel SignalMeterPanel;
    private Button muteButton;
    private Button settingsButton;
    private Button minimizeButton;
    private Button closeButton;
    private Button powerButton;

    public MainForm ()
    {
        InitializeComponent ();

        // registryRoot must be set before FirstInitialization, which loads the settings from it.
        registryRoot = StringResolver.Resolve (-196672890) + Application.ProductName;
        FirstInitialization ();
    }

    #region
    public DisplayMode GetDisplayMode ()
    {
        return displayMode;
    }

    public void SetDisplayMode (DisplayMode value)
    {
        displayMode = value;
    }

    public ToggleState GetToggleState ()
    {
        return toggleState;
    }

    public void SetToggleState (ToggleState value)
    {
        toggleState = value;
    }

    public ToggleState GetLockState ()
    {
        return lockState;
    }

    public void SetLockState (ToggleState value)
    {
        lockState = value;
    }

    public ToggleState GetConnectState ()
    {
        return connectState;
    }

    public void SetConnectState (ToggleState value)
    {
        connectState = value;
    }

    public ToggleState GetDialogState ()
    {
        return dialogState;
    }

    public void SetDialogState (ToggleState value)
    {
        dialogState = value;
    }

    public ToggleState GetPlayState ()
    {
        return playState;
    }

    public void SetPlayState (ToggleState value)
    {
        playState = value;
    }

    public ToggleState GetMuteState ()
    {
        return muteState;
    }

    public void SetMuteState (ToggleState value)
    {
        muteState = value;
    }

    public WorkState GetWorkState ()
    {
        return workState;
    }

    public void SetWorkState (WorkState value)
    {
        workState = value;
    }

    public enSkinActive GetSkin ()
    {
        return enSkinAc;
    }

    /// <summary>
    /// Skin images and colours are applied only when the value actually changes.
    /// </summary>
    public void SetSkin (enSkinActive value)
    {
        if (enSkinAc != value)
        {
            Skinmethod (value);
            enSkinAc = value;
        }
    }

    public int GetPosX ()
    {
        return mxPosX;
    }

    public void SetPosX (int value)
    {
        mxPosX = value;
    }

    public int GetPosY ()
    {
        return myPosY;
    }

    public void SetPosY (int value)
    {
        myPosY = value;
    }

    public int GetStateCounter ()
    {
        return siXLoc;
    }

    public void SetStateCounter (int value)
    {
        siXLoc = value;
    }

    public int GetStateLevel ()
    {
        return siYLoc;
    }

    public void SetStateLevel (int value)
    {
        siYLoc = value;
    }

    public string GetTitleText ()
    {
        return logger32PORT;
    }

    public void SetTitleText (string value)
    {
        // The value is stored in upper case and is saved to the registry that way. A null value
        // throws.
        logger32PORT = value.ToUpper ();
    }

    public string GetUnitText ()
    {
        return logger32IP;
    }

    public void SetUnitText (string value)
    {
        logger32IP = value.ToUpper ();
    }
    #endregion

    /// <summary>
    /// The gauge, audio and connection are created before InitializeDevices, which uses all three.
    /// Settings are loaded there before the stored position is applied here.
    /// </summary>
    private void FirstInitialization ()
    {
        if (gauge is null)
            gauge = new GaugeView (this);

        if (audio is null)
            audio = new AudioPlayer (this);
        if (connection is null)
            connection = new MeterConnection (this);

        InitializeDevices ();

        // This takes effect because StartPosition is Manual.
        DesktopLocation = new Point (GetPosX (), GetPosY ());

        SignalMeterPanel.Invalidate ();
    }

    /// <summary>
    /// The form has no border, so dragging is handed to Windows. Message 0xA1 with 2 is a
    /// non-client left-button press on the caption, which lets a left-drag anywhere on the form
    /// move the window.
    /// </summary>
    private void Panel1_MouseDown (object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            ReleaseCapture ();
            _ = SendMessage (this.Handle, 0xA1, 0x2, 0);
        }
    }

    private void closeButton_Click (object sender, EventArgs e)
    {
        // The position must be captured before ReleaseDataMemory, which writes it to the registry.
        SetPosX (Location.X);
        SetPosY (Location.Y);

        if (connection.IsOpen ())
            connection.Disconnect (true);

        ticker.Stop ();
        refreshTimer.Stop ();

        ReleaseDataMemory ();
        Close ();
    }

    private void powerButton_Click (object sender, EventArgs e)
    {
        TogglePower ();
    }

    private void settingsButton_Click (object sender, EventArgs e)
    {
        ShowSettings ();
    }

    private void minimizeButton_Click (object sender, EventArgs e)
    {
        this.WindowState = FormWindowState.Minimized;
    }

    /// <summary>
    /// Runs only when no settings dialog is already open. The connection is closed while the dialog
    /// is open.
    /// </summary>
    private void ShowSettings ()
    {
        if (GetDialogState () == ToggleState.Off)
        {
            SetDialogState (ToggleState.On);

            if (connection != null && connection.IsOpen ())
                connection.Disconnect (true);

            settingsButton.BackgroundImage = SkinImages.SettingsOpen ();

            if (settingsDialog is null)
                settingsDialog = new MainForm2 (this);
            reloadPending = false;
            // Modal. The dialog may set reloadPending while it is open.
            settingsDialog.ShowDialog ();
            settingsButton.BackgroundImage = SkinImages.Settings ();
            SetDialogState (ToggleState.Off);

            // Power and mute stay usable only while the connection is neither disconnected nor
            // failed.
            if (connection.GetState () == MeterConnection.MeterConnectionState.Disconnected || connection.GetState () == MeterConnection.MeterConnectionState.Failed)
            {
                powerButton.Enabled = false;
                muteButton.Enabled = false;
            }
            else
            {
                powerButton.Enabled = true;
                muteButton.Enabled = true;
            }

            // A pending reload saves the settings and releases the connection and gauge data.
            if (reloadPending)
            {
                ReleaseDataMemory ();
                reloadPending = false;
            }
        }
    }

    /// <summary>
    /// Starting disables settings until stop, so they cannot change while running.
    /// </summary>
    private void TogglePower ()
    {
        if (GetPlayState () == ToggleState.Off)
        {
            settingsButton.Enabled = false;
            SetPlayState (ToggleState.On);
            powerButton.BackgroundImage = SkinImages.PowerOn ();

            if (audio.IsPowered ())
                audio.StartWindow ();

            if (connection is null)
                ConnectMeter ();
            connection.Connect (true);
            // Opens the connection again if it still is not open after the first attempt.
            if (!connection.IsOpen ())
                connection.Connect (true);
            SetWorkState (WorkState.Running);
            refreshTimer.Start ();
        }
        else
            StopPlay ();
    }

    private void UpdateDisplay ()
    {
        string strTemp = string.Empty;

        switch (workState)
        {
            case WorkState.Running:
                connection.Send (strTemp + StringResolver.Resolve (-196672861));
                break;

            case WorkState.Stopped:
                break;

            case WorkState.Idle:
                break;

            case WorkState.Waiting:
                break;

            default:
                break;
        }

        SignalMeterPanel.Invalidate ();
    }

    private void StopPlay ()
    {
        SetPlayState (ToggleState.Off);
        settingsButton.Enabled = true;
        SetWorkState (WorkState.Stopped);
        powerButton.BackgroundImage = SkinImages.PowerOff ();
        gauge.ResetLevels ();
        gauge.SetLevel (0f);
        audio.ResetLevels ();
        audio.StopWindow ();
    }

    private void InitializeDevices ()
    {
        loadRegistrySettings ();
        gauge.LoadSettings ();
        audio.ResetLevels ();

        // The timer is built once, starting stopped. It starts only through StartMonitoring or
        // TogglePower.
        if (refreshTimer is null)
        {
            refreshTimer = new Timer ();
            refreshTimer.Tick += new EventHandler (refreshTimer_Tick);
            refreshTimer.Interval = connection.GetTickDuration ();
            refreshTimer.Enabled = true;
            refreshTimer.Stop ();
        }

        if (ConnectMeter () && !connection.IsConnected)
            settingsButton.Enabled = true;

        // With no open connection, power and mute are disabled.
        if (connection.IsOpen ())
        {
            decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            StartMonitoring ();
            return;
        }

        muteButton.Enabled = false;
        powerButton.Enabled = false;
    }

    /// <summary>
    /// The timer is stopped while updating, and the interval is read again each tick. A changed
    /// interval takes effect on the next cycle, and a slow update cannot overlap a new tick.
    /// </summary>
    private void refreshTimer_Tick (object sender, EventArgs e)
    {
        refreshTimer.Stop ();
        refreshTimer.Interval = connection.GetTickDuration ();
        UpdateDisplay ();
        refreshTimer.Start ();
    }

    /// <summary>
    /// Always returns true. Any failure has to be read from the connection state.
    /// </summary>
    private bool ConnectMeter ()
    {
        if (connection is null)
            connection = new MeterConnection (this);
        connection.LoadSettings ();
        connection.ConfigurePort ();
        connection.Connect (true);
        return true;
    }

    private void StartMonitoring ()
    {
        isStarted = true;
        if (!connection.IsOpen ())
            connection.Connect (true);
        refreshTimer.Start ();
    }

    public bool ProcessMessage (string v)
    {
        return ParseMessage (v);
    }

    /// <summary>
    /// Accepts a message that starts with a fixed prefix and holds ';'-separated entries. In each
    /// entry, characters 0–3 are a code and character 4 is the kind. The value starts at character
    /// 5. Any exception gives false.
    /// </summary>
    private bool ParseMessage (string strW)
    {
        bool bTemp = false;
        int intLenW = strW.Length;
        string [] strLinesW;
        int intKind;
        string strCodW;
        try
        {
            if (intLenW >= 5 && strW.StartsWith (StringResolver.Resolve (-196672816)))
            {
                strLinesW = strW.Split (';');
                foreach (string lin in strLinesW)
                {
                    if (lin.Length < 4) return false;
                    // Only kinds 0 and 1 are handled. Other digits are skipped, and a non-digit
                    // throws, which gives false.
                    intKind = Int32.Parse (lin.Substring (4, 1));
                    strCodW = lin.Substring (0, 4);
                    if (strCodW == StringResolver.Resolve (-196672823))
                    {
                        string [] lined = lin.Split (' ');
                        // For this code, the value ends at the first space after character 5.
                        string stValue = lined [0].Substring (5, lined [0].Length - 5);
                        switch ((MessageKind) intKind)
                        {
                            case MessageKind.Primary:
                            case MessageKind.Secondary:
                                bTemp = gauge.ReadLevel (stValue);
                                if (bTemp)
                                    audio.RaiseLevel (gauge.GetLevel ());
                                // Any entry with a recognised code marks the message handled, even
                                // if the gauge rejected the value.
                                bTemp = true;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (strCodW == StringResolver.Resolve (-196672828))
                    {
                        bTemp = gauge.ReadLevel (lin.Substring (5, lin.Length - 5));
                        if (bTemp)
                        {
                            audio.RaiseLevel (gauge.GetPeakLevel ());
                        }

                        bTemp = true;
                    }
                }

                return bTemp;
            }

            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Each value falls back to the current field when it is empty. A stored skin name or number
    /// that fails to parse throws from Enum.Parse or Int32.Parse.
    /// </summary>
    private void loadRegistrySettings ()
    {
        string strReg = string.Empty;
        RegistryKey st = Registry.CurrentUser;
        string ST = registryRoot;

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672790));
        if (strReg == string.Empty)
            SetSkin (enSkinActive.Classic);
        else
            SetSkin ((enSkinActive) Enum.Parse (typeof (enSkinActive), strReg));

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672997));
        if (strReg == string.Empty)
            SetPosX (mxPosX);
        else
            SetPosX (Int32.Parse (strReg));

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196673010));
        if (strReg == string.Empty)
            SetPosY (myPosY);
        else
            SetPosY (Int32.Parse (strReg));

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672975));
        if (strReg == string.Empty)
            SetStateCounter (siXLoc);
        else
            SetStateCounter (Int32.Parse (strReg));

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672987));
        if (strReg == string.Empty)
            SetStateLevel (siYLoc);
        else
            SetStateLevel (Int32.Parse (strReg));

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672951));
        if (strReg == string.Empty)
            SetTitleText (logger32PORT);
        else
            SetTitleText (strReg);

        strReg = RegistryStore.ReadNestedRegistryString (st, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672904));
        if (strReg == string.Empty)
            SetUnitText (logger32IP);
        else
            SetUnitText (strReg);

        return;
    }

    /// <summary>
    /// Must write the same section and value names that loadRegistrySettings reads.
    /// </summary>
    private void CommitRegistrySettings ()
    {
        RegistryKey Reg = Registry.CurrentUser;
        string ST = registryRoot;
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672790), GetSkin ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672997), GetPosX ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196673010), GetPosY ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672975), GetStateCounter ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672987), GetStateLevel ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672951), GetTitleText ());
        RegistryStore.WriteNestedRegistryValue (Reg, ST, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672904), GetUnitText ());
    }

    /// <summary>
    /// Settings are committed before the connection and gauge are released.
    /// </summary>
    private void ReleaseDataMemory ()
    {
        CommitRegistrySettings ();
        connection.SaveSettings ();
        gauge.SaveSettings ();
    }

    #region SKIN

    /// <summary>
    /// An unknown value leaves the skin unchanged. The B variants use the same gauge colours as
    /// their base skins, with different backgrounds.
    /// </summary>
    private void Skinmethod (enSkinActive strSkin)
    {
        if (strSkin == enSkinActive.Classic)
        {
            this.BackgroundImage = SkinImages.Classic ();
            gauge.SetNeedleColor (Color.Black);
            enSkinAc = enSkinActive.Classic;
        }
        else 
        if (strSkin == enSkinActive.Modern)
        {
            this.BackgroundImage = SkinImages.Modern ();
            gauge.SetNeedleColor (Color.AliceBlue);
            enSkinAc = enSkinActive.Modern;
        }
        else 
        if (strSkin == enSkinActive.ClassicB)
        {
            this.BackgroundImage = SkinImages.ClassicB ();
            gauge.SetNeedleColor (Color.Black);
            enSkinAc = enSkinActive.ClassicB;
        }
        else 
        if (strSkin == enSkinActive.ModernB)
        {
            this.BackgroundImage = SkinImages.ModernB ();
            gauge.SetNeedleColor (Color.AliceBlue);
            enSkinAc = enSkinActive.ModernB;
        }
    }

    #endregion

    #region window management
    /// <summary>
    /// Both the gauge and the audio player draw onto the panel, audio last, so audio drawing lands
    /// on top.
    /// </summary>
    private void SignalMeterPanel_PaintEventHandler (object sender, System.Windows.Forms.PaintEventArgs e)
    {
        gauge.Draw (e.Graphics);
        audio.Draw (e.Graphics);
    }
    #endregion

    #region Mute

    private void muteButton_Click (object sender, EventArgs e)
    {
        ToggleMute ();
    }

    private void ToggleMute ()
    {
        if (GetMuteState () == ToggleState.Off)
            MuteOn ();
        else
            MuteOff ();
    }

    /// <summary>
    /// The two mute methods mirror each other. The red needle's window starts or stops only while
    /// audio.IsPowered() is true.
    /// </summary>
    private void MuteOff ()
    {
        SetMuteState (ToggleState.Off);
        this.muteButton.BackgroundImage = SkinImages.MuteOff ();
        audio.SetPeakHold (false);
        audio.SetVisible (false);
        if (audio.IsPowered ())
            audio.StopWindow ();
    }

    private void MuteOn ()
    {
        SetMuteState (ToggleState.On);
        this.muteButton.BackgroundImage = SkinImages.MuteOn ();
        audio.SetPeakHold (true);
        audio.SetVisible (true);
        if (audio.IsPowered ())
            audio.StartWindow ();
    }
    #endregion

    protected override void Dispose (bool disposing)
    {
        if (disposing && components != null)
            components.Dispose ();
        base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
        ComponentResourceManager resources = new ComponentResourceManager (typeof (MainForm));
        this.muteButton = new Button ();
        this.settingsButton = new Button ();
        this.minimizeButton = new Button ();
        this.closeButton = new Button ();
        this.powerButton = new Button ();
        this.SignalMeterPanel = new DisplayPanel ();
        this.SuspendLayout ();
        // 
        // muteButton
        // 
        this.muteButton.BackgroundImage = SkinImages.MuteOff ();
        this.muteButton.Cursor = Cursors.Hand;
        this.muteButton.FlatAppearance.BorderColor = Color.Gray;
        this.muteButton.FlatAppearance.BorderSize = 0;
        this.muteButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
        this.muteButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
        this.muteButton.FlatStyle = FlatStyle.Flat;
        this.muteButton.Location = new Point (46, 145);
        this.muteButton.Name = StringResolver.Resolve (-196672906);
        this.muteButton.Size = new Size (38, 32);
        this.muteButton.TabIndex = 3;
        this.muteButton.UseVisualStyleBackColor = true;
        this.muteButton.Click += new EventHandler (this.muteButton_Click);
        // 
        // settingsButton
        // 
        this.settingsButton.BackgroundImage = SkinImages.Settings ();
        this.settingsButton.Cursor = Cursors.Hand;
        this.settingsButton.FlatAppearance.BorderColor = Color.Gray;
        this.settingsButton.FlatAppearance.BorderSize = 0;
        this.settingsButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
        this.settingsButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
        this.settingsButton.FlatStyle = FlatStyle.Flat;
        this.settingsButton.Location = new Point (137, 145);
        this.settingsButton.Name = StringResolver.Resolve (-196672924);
        this.settingsButton.Size = new Size (38, 32);
        this.settingsButton.TabIndex = 4;
        this.settingsButton.UseVisualStyleBackColor = true;
        this.settingsButton.Click += new EventHandler (this.settingsButton_Click);
        // 
        // minimizeButton
        // 
        this.minimizeButton.BackgroundImage = SkinImages.Minimize ();
        this.minimizeButton.Cursor = Cursors.Hand;
        this.minimizeButton.FlatAppearance.BorderColor = Color.Gray;
        this.minimizeButton.FlatAppearance.BorderSize = 0;
        this.minimizeButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
        this.minimizeButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
        this.minimizeButton.FlatStyle = FlatStyle.Flat;
        this.minimizeButton.Location = new Point (178, 145);
        this.minimizeButton.Name = StringResolver.Resolve (-196672621);
        this.minimizeButton.Size = new Size (38, 32);
        this.minimizeButton.TabIndex = 5;
        this.minimizeButton.UseVisualStyleBackColor = true;
        this.minimizeButton.Click += new EventHandler (this.minimizeButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.BackgroundImage = SkinImages.Close ();
        this.closeButton.Cursor = Cursors.Hand;
        this.closeButton.FlatAppearance.BorderColor = Color.Gray;
        this.closeButton.FlatAppearance.BorderSize = 0;
        this.closeButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
        this.closeButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
        this.closeButton.FlatStyle = FlatStyle.Flat;
        this.closeButton.Location = new Point (219, 145);
        this.closeButton.Name = StringResolver.Resolve (-196672636);
        this.closeButton.Size = new Size (38, 32);
        this.closeButton.TabIndex = 6;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new EventHandler (this.closeButton_Click);
        // 
        // powerButton
        // 
        this.powerButton.BackgroundImage = SkinImages.PowerOff ();
        this.powerButton.Cursor = Cursors.Hand;
        this.powerButton.FlatAppearance.BorderColor = Color.Gray;
        this.powerButton.FlatAppearance.BorderSize = 0;
        this.powerButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
        this.powerButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
        this.powerButton.FlatStyle = FlatStyle.Flat;
        this.powerButton.Location = new Point (5, 145);
        this.powerButton.Name = StringResolver.Resolve (-196672590);
        this.powerButton.Size = new Size (38, 32);
        this.powerButton.TabIndex = 7;
        this.powerButton.UseVisualStyleBackColor = true;
        this.powerButton.Click += new EventHandler (this.powerButton_Click);
        // 
        // SignalMeterPanel
        // 
        this.SignalMeterPanel.BackColor = Color.Transparent;
        this.SignalMeterPanel.ForeColor = Color.Transparent;
        this.SignalMeterPanel.Location = new Point (6, 23);
        this.SignalMeterPanel.Name = StringResolver.Resolve (-196672607);
        this.SignalMeterPanel.Size = new Size (250, 114);
        this.SignalMeterPanel.TabIndex = 0;
        this.SignalMeterPanel.Paint += new PaintEventHandler (this.SignalMeterPanel_PaintEventHandler);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF (6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = SkinImages.Classic ();
        this.ClientSize = new Size (263, 197);
        this.Controls.Add (this.powerButton);
        this.Controls.Add (this.closeButton);
        this.Controls.Add (this.minimizeButton);
        this.Controls.Add (this.settingsButton);
        this.Controls.Add (this.muteButton);
        this.Controls.Add (this.SignalMeterPanel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon) resources.GetObject (StringResolver.Resolve (-196672560));
        this.Name = StringResolver.Resolve (-196672575);
        this.StartPosition = FormStartPosition.Manual;
        this.Text = StringResolver.Resolve (-196672513);
        this.TopMost = true;
        this.MouseDown += new MouseEventHandler (this.Panel1_MouseDown);
        this.ResumeLayout (false);
    }
}
