/*
 * Runs a borderless, always-on-top meter window with a gauge panel and power, mute, settings,
 * minimize and close buttons. The constructor builds the controls, sets the registry root, and
 * calls FirstInitialization, which creates the GaugeView, AudioPlayer and MeterConnection, loads
 * the saved settings and tries to connect. While the work state is Running, each refreshTimer tick
 * sends a request over the connection and repaints. Incoming text given to ProcessMessage updates
 * the gauge level and feeds it to the audio player. Settings live under HKEY_CURRENT_USER and are
 * read by LoadRegistrySettings and written by SaveSettings, both on close and after the settings
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed class MainForm : Form
{
    /// <summary>
    /// These three helpers are created once in FirstInitialization, receive this form, and are
    /// shared by every handler below.
    /// </summary>
    internal GaugeView gauge;
    internal MeterConnection connection;
    internal AudioPlayer audio;
    /// <summary>
    /// Created on first use in ShowSettings and reused for every later opening.
    /// </summary>
    public MainForm2 settingsDialog;

    /// <summary>
    /// Skin names are saved with ToString and read back with Enum.Parse, so renaming a member makes
    /// previously saved values fail to parse.
    /// </summary>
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

    /// <summary>
    /// Only Running makes UpdateDisplay send a request; every other state just repaints.
    /// </summary>
    public enum WorkState
    {
        Stopped,
        Idle,
        Waiting,
        Running,
    }

    /// <summary>
    /// Cast from the digit at index 4 of each message entry; both kinds are handled the same way.
    /// </summary>
    public enum MessageKind
    {
        Primary,
        Secondary,
    }

    /// <summary>
    /// Used together with ReleaseCapture in MainForm_MouseDown so the window, which has no title
    /// bar, can be dragged.
    /// </summary>
    [DllImport ("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage (IntPtr hWnd, int uMsg, int wParam, int lParam);

    //Mouse Actions
    [DllImportAttribute ("user32.dll")]
    public static extern bool ReleaseCapture ();

    private DisplayMode displayMode = DisplayMode.Normal;
    private ToggleState toggleState = ToggleState.On;
    private ToggleState lockState;
    private ToggleState connectState;
    /// <summary>
    /// Set On while the settings dialog is open, so a second ShowSettings call does nothing.
    /// </summary>
    private ToggleState dialogState;
    private ToggleState playState;
    private ToggleState muteState;
    private WorkState workState;
    private enSkinActive activeSkin;
    public bool isLoaded;
    private Timer refreshTimer;
    private string decimalSeparator;
    /// <summary>
    /// Set true by StartMonitoring.
    /// </summary>
    public bool isStarted;
    /// <summary>
    /// Cleared before the settings dialog opens and checked after it closes. Only a value set while
    /// the dialog is open triggers the save.
    /// </summary>
    public bool reloadPending;

    /// <summary>
    /// A value of 10 is the fallback position when the registry holds no saved value.
    /// </summary>
    private int posX = 10;
    private int posY = 10;
    private int dialogPosX = 10;
    private int dialogPosY = 10;

    /// <summary>
    /// The defaults come from resolved strings; LoadRegistrySettings passes them through the
    /// setters, which store them uppercased.
    /// </summary>
    private string titleText = StringResolver.Resolve (-196672868);
    private string unitText = StringResolver.Resolve (-196672887);
    public bool autoStart = true;
    /// <summary>
    /// Assigned in the constructor before any settings are read, because every registry read and
    /// write uses it as the key path.
    /// </summary>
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
        // InitializeComponent must run first, because FirstInitialization and the skin code use
        // the panel and buttons it creates.
        InitializeComponent ();

        // The root has to be set before FirstInitialization, which reads the saved settings from
        // it.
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
        return activeSkin;
    }

    public void SetSkin (enSkinActive value)
    {
        // The skin is applied only on a change. activeSkin starts as Classic, so loading Classic
        // at startup changes nothing, and the Classic background set in InitializeComponent stays.
        if (activeSkin != value)
        {
            ApplySkin (value);
            activeSkin = value;
        }
    }

    public int GetPosX ()
    {
        return posX;
    }

    public void SetPosX (int value)
    {
        posX = value;
    }

    public int GetPosY ()
    {
        return posY;
    }

    public void SetPosY (int value)
    {
        posY = value;
    }

    public int GetDialogPosX ()
    {
        return dialogPosX;
    }

    public void SetDialogPosX (int value)
    {
        dialogPosX = value;
    }

    public int GetDialogPosY ()
    {
        return dialogPosY;
    }

    public void SetDialogPosY (int value)
    {
        dialogPosY = value;
    }

    public string GetTitleText ()
    {
        return titleText;
    }

    public void SetTitleText (string value)
    {
        // The text is stored uppercase; a null value throws at ToUpper.
        titleText = value.ToUpper ();
    }

    public string GetUnitText ()
    {
        return unitText;
    }

    public void SetUnitText (string value)
    {
        unitText = value.ToUpper ();
    }
    #endregion

    private void FirstInitialization ()
    {
        // The null checks make repeated calls keep the existing helpers. The gauge must exist
        // before InitializeDevices, because applying a skin sets its needle color.
        if (gauge is null)
            gauge = new GaugeView (this);

        if (audio is null)
            audio = new AudioPlayer (this);
        if (connection is null)
            connection = new MeterConnection (this);

        InitializeDevices ();

        // Placed after InitializeDevices so that the position loaded from the registry is used;
        // StartPosition is Manual, so the form keeps this location.
        DesktopLocation = new Point (GetPosX (), GetPosY ());

        SignalMeterPanel.Invalidate ();
    }

    private void MainForm_MouseDown (object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            ReleaseCapture ();
            // This is the common Win32 way to move a window without a caption: capture is released
            // and the window is told the left press landed on its caption.
            _ = SendMessage (this.Handle, 0xA1, 0x2, 0);
        }
    }

    private void closeButton_Click (object sender, EventArgs e)
    {
        // The position must be captured before SaveSettings, which writes it to the registry.
        SetPosX (Location.X);
        SetPosY (Location.Y);

        // Disconnect is called only when the connection is open.
        if (connection.IsOpen ())
            connection.Disconnect (true);

        // Both timers stop before saving, so no later tick sends over the connection after it
        // closes.
        ticker.Stop ();
        refreshTimer.Stop ();

        SaveSettings ();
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

    private void ShowSettings ()
    {
        // This guard keeps the dialog from being opened again while it is already showing.
        if (GetDialogState () == ToggleState.Off)
        {
            SetDialogState (ToggleState.On);

            // The meter is disconnected before the modal dialog opens. ShowDialog then blocks
            // until the user closes it.
            if (connection != null && connection.IsOpen ())
                connection.Disconnect (true);

            settingsButton.BackgroundImage = SkinImages.SettingsOpen ();

            if (settingsDialog is null)
                settingsDialog = new MainForm2 (this);
            reloadPending = false;
            settingsDialog.ShowDialog ();
            settingsButton.BackgroundImage = SkinImages.Settings ();
            SetDialogState (ToggleState.Off);

            // The power and mute buttons are enabled only when the connection is neither
            // Disconnected nor Failed after the dialog closes.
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

            // A pending reload saves the settings, which also closes the connection.
            if (reloadPending)
            {
                SaveSettings ();
                reloadPending = false;
            }
        }
    }

    private void TogglePower ()
    {
        // Off turns playing on, and any other state stops it. The settings button stays disabled
        // while playing and is re-enabled in StopPlay.
        if (GetPlayState () == ToggleState.Off)
        {
            settingsButton.Enabled = false;
            SetPlayState (ToggleState.On);
            powerButton.BackgroundImage = SkinImages.PowerOn ();

            // The audio window opens only while the audio player reports power.
            if (audio.IsPowered ())
                audio.StartWindow ();

            // When there is no connection, ConnectMeter creates and configures one first. Connect
            // is then tried, and tried once more if the port is still not open.
            if (connection is null)
                ConnectMeter ();
            connection.Connect (true);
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
        switch (workState)
        {
            case WorkState.Running:
                // Only Running sends a request over the connection; all states fall through to the
                // repaint.
                connection.Send (StringResolver.Resolve (-196672861));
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
        // refreshTimer keeps running after this. Since the state is Stopped, its ticks only
        // repaint the now-zeroed gauge.
        gauge.ResetLevels ();
        gauge.SetLevel (0f);
        audio.ResetLevels ();
        audio.StopWindow ();
    }

    private void InitializeDevices ()
    {
        // Registry values load before the gauge's own settings, and the skin applied here sets the
        // gauge's needle color.
        LoadRegistrySettings ();
        gauge.LoadSettings ();
        audio.ResetLevels ();

        // The timer is created only once. Enabling it and then calling Stop leaves it stopped
        // until StartMonitoring or TogglePower starts it, and its interval comes from the
        // connection.
        if (refreshTimer is null)
        {
            refreshTimer = new Timer ();
            refreshTimer.Tick += new EventHandler (refreshTimer_Tick);
            refreshTimer.Interval = connection.GetTickDuration ();
            refreshTimer.Enabled = true;
            refreshTimer.Stop ();
        }

        // ConnectMeter always returns true, so this enables settings whenever the connection is
        // not connected.
        if (ConnectMeter () && !connection.IsConnected)
            settingsButton.Enabled = true;

        if (connection.IsOpen ())
        {
            decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            StartMonitoring ();
            return;
        }

        // Without an open port, only the settings button remains usable for picking a port.
        muteButton.Enabled = false;
        powerButton.Enabled = false;
    }

    private void refreshTimer_Tick (object sender, EventArgs e)
    {
        // The timer stops during the update and then restarts, so each interval is counted from
        // the end of UpdateDisplay, and a changed tick duration applies to the next wait.
        refreshTimer.Stop ();
        refreshTimer.Interval = connection.GetTickDuration ();
        UpdateDisplay ();
        refreshTimer.Start ();
    }

    private bool ConnectMeter ()
    {
        if (connection is null)
            connection = new MeterConnection (this);
        // Settings are loaded before the port is configured, and the port is configured before
        // connecting; this order is needed because each step uses the one before it.
        connection.LoadSettings ();
        connection.ConfigurePort ();
        connection.Connect (true);
        return true;
    }

    private void StartMonitoring ()
    {
        // This does not set the work state to Running, so ticks only repaint until TogglePower
        // runs.
        isStarted = true;
        if (!connection.IsOpen ())
            connection.Connect (true);
        refreshTimer.Start ();
    }

    public bool ProcessMessage (string v)
    {
        return ParseMessage (v);
    }

    private bool ParseMessage (string message)
    {
        bool handled = false;
        string [] entries;
        int kind;
        string code;
        try
        {
            // A message must be at least five characters long and start with the resolved prefix;
            // anything else returns false.
            if (message.Length >= 5 && message.StartsWith (StringResolver.Resolve (-196672816)))
            {
                entries = message.Split (';');
                foreach (string entry in entries)
                {
                    // An entry shorter than four characters returns false for the whole message,
                    // even when earlier entries were handled. A trailing ';' creates such an empty
                    // entry.
                    if (entry.Length < 4) return false;
                    // The character at index 4 must be a digit. A missing or non-digit character
                    // throws, and the catch below turns that into false.
                    kind = Int32.Parse (entry.Substring (4, 1));
                    code = entry.Substring (0, 4);
                    if (code == StringResolver.Resolve (-196672823))
                    {
                        string [] words = entry.Split (' ');
                        // For the first code, the value is the first space-separated word with its
                        // first five characters dropped. For example, the four-character code,
                        // then 1, then 57 gives kind 1 and value 57; text after the first space is
                        // ignored.
                        string value = words [0].Substring (5, words [0].Length - 5);
                        switch ((MessageKind) kind)
                        {
                            case MessageKind.Primary:
                            case MessageKind.Secondary:
                                handled = gauge.ReadLevel (value);
                                if (handled)
                                    audio.RaiseLevel (gauge.GetLevel ());
                                // The entry counts as handled even when ReadLevel rejects the
                                // value; the level only reaches the audio player when ReadLevel
                                // succeeds.
                                handled = true;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (code == StringResolver.Resolve (-196672828))
                    {
                        // For the second code, everything after index 5 is the value, and the
                        // audio player gets the gauge's peak level instead of the current level.
                        handled = gauge.ReadLevel (entry.Substring (5, entry.Length - 5));
                        if (handled)
                        {
                            audio.RaiseLevel (gauge.GetPeakLevel ());
                        }

                        handled = true;
                    }
                }

                // The result is true if any entry carried a known code. Entries with other codes
                // are skipped without changing it.
                return handled;
            }

            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private void LoadRegistrySettings ()
    {
        string value = string.Empty;

        // An empty result means the value is missing, and the current default is kept. Int32.Parse
        // and Enum.Parse are not guarded, so a malformed stored value throws out to the
        // constructor.
        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672790));
        if (value == string.Empty)
            SetSkin (enSkinActive.Classic);
        else
            SetSkin ((enSkinActive) Enum.Parse (typeof (enSkinActive), value));

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672997));
        if (value == string.Empty)
            SetPosX (posX);
        else
            SetPosX (Int32.Parse (value));

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196673010));
        if (value == string.Empty)
            SetPosY (posY);
        else
            SetPosY (Int32.Parse (value));

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672975));
        if (value == string.Empty)
            SetDialogPosX (dialogPosX);
        else
            SetDialogPosX (Int32.Parse (value));

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672987));
        if (value == string.Empty)
            SetDialogPosY (dialogPosY);
        else
            SetDialogPosY (Int32.Parse (value));

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672951));
        if (value == string.Empty)
            SetTitleText (titleText);
        else
            SetTitleText (value);

        value = RegistryStore.ReadNestedRegistryString (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672904));
        if (value == string.Empty)
            SetUnitText (unitText);
        else
            SetUnitText (value);

        return;
    }

    /// <summary>
    /// Must write the same section and value names that LoadRegistrySettings reads.
    /// </summary>
    private void CommitRegistrySettings ()
    {
        // Every value is written as a string, and positions are written as decimal ints that
        // LoadRegistrySettings parses back with Int32.Parse.
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672790), GetSkin ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672997), GetPosX ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196673010), GetPosY ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672975), GetDialogPosX ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672987), GetDialogPosY ().ToString ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672951), GetTitleText ());
        RegistryStore.WriteNestedRegistryValue (Registry.CurrentUser, registryRoot, StringResolver.Resolve (-196672769), StringResolver.Resolve (-196672904), GetUnitText ());
    }

    /// <summary>
    /// The form's settings are committed before the connection's and the gauge's; saving the
    /// connection's settings also closes it.
    /// </summary>
    private void SaveSettings ()
    {
        CommitRegistrySettings ();
        connection.SaveSettings ();
        gauge.SaveSettings ();
    }

    #region SKIN

    private void ApplySkin (enSkinActive skin)
    {
        // Classic and ClassicB use a black needle, while Modern and ModernB use AliceBlue. A value
        // outside the four skins changes nothing.
        if (skin == enSkinActive.Classic)
        {
            this.BackgroundImage = SkinImages.Classic ();
            gauge.SetNeedleColor (Color.Black);
            activeSkin = enSkinActive.Classic;
        }
        else 
        if (skin == enSkinActive.Modern)
        {
            this.BackgroundImage = SkinImages.Modern ();
            gauge.SetNeedleColor (Color.AliceBlue);
            activeSkin = enSkinActive.Modern;
        }
        else 
        if (skin == enSkinActive.ClassicB)
        {
            this.BackgroundImage = SkinImages.ClassicB ();
            gauge.SetNeedleColor (Color.Black);
            activeSkin = enSkinActive.ClassicB;
        }
        else 
        if (skin == enSkinActive.ModernB)
        {
            this.BackgroundImage = SkinImages.ModernB ();
            gauge.SetNeedleColor (Color.AliceBlue);
            activeSkin = enSkinActive.ModernB;
        }
    }

    #endregion

    #region window management
    private void SignalMeterPanel_PaintEventHandler (object sender, System.Windows.Forms.PaintEventArgs e)
    {
        // The gauge is drawn first and the audio layer second, so the audio layer paints on top.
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
        // Off turns mute on, and any other state turns it off.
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
        // Layout is suspended while the controls are set up and resumed once at the end, without
        // forcing an immediate layout pass.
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
        // The five buttons are 38 by 32 pixels and sit in one row at y 145, at x 5, 46, 137, 178
        // and 219.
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
        // Double buffering lets the gauge repaint on every timer tick without flicker.
        this.DoubleBuffered = true;
        // Without a border the form has no caption to drag, which is why MainForm_MouseDown
        // handles moving it.
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon) resources.GetObject (StringResolver.Resolve (-196672560));
        this.Name = StringResolver.Resolve (-196672575);
        this.StartPosition = FormStartPosition.Manual;
        this.Text = StringResolver.Resolve (-196672513);
        this.TopMost = true;
        this.MouseDown += new MouseEventHandler (this.MainForm_MouseDown);
        this.ResumeLayout (false);
    }
}
