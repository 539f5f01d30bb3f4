/*
 * Preferences dialog over the owning MainForm. On Load it reads the owner's serial connection,
 * audio window, gauge column settings, skin and saved dialog position into its controls, and it
 * writes them back on OK. The connection object is shared with the owner, so each combo-box change
 * reaches it at once. A port-name change also reconnects, reports the result in txtStatus and
 * enables OK only on a successful connect. Skin radio buttons also apply at once, while height,
 * column count, tick duration and window steps wait for ApplySettings.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

public sealed class MainForm2 : Form
{
	/// <summary>
	/// Per-slot copies of the two trackbar values, indexed by TrackSlot. Since slot stays First,
	/// element 0 holds the pending height and column count that ApplySettings sends to the gauge.
	/// </summary>
	private int[] heights = new int[4];
	private int[] columnCounts = new int[4];
	private MainForm mainForm;
	private MeterConnection connection;
	/// <summary>
	/// True from construction until dialog_load has run LoadDisplaySettings. LoadTrackBars reads
	/// the gauge directly while it is set and reads the slot arrays afterwards.
	/// </summary>
	private bool initializing;
	/// <summary>
	/// Only ever holds default(TrackSlot), which is First, so every index taken through it is 0.
	/// </summary>
	private TrackSlot slot;
	private bool allowTabChange = true;

    System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TabPage tabDebug;
    private System.Windows.Forms.TextBox txtDebug;
    private System.Windows.Forms.TabPage tabSettings;
    private System.Windows.Forms.GroupBox gbSkins;
    private System.Windows.Forms.RadioButton modernBlack;
    private System.Windows.Forms.RadioButton classicBlack;
    private System.Windows.Forms.RadioButton modernSkin;
    private System.Windows.Forms.RadioButton classicSkin;
    private System.Windows.Forms.GroupBox grpBarIncrement;
    private System.Windows.Forms.Label lblNoOfCols;
    private System.Windows.Forms.TrackBar trkNoOfCols;
    private System.Windows.Forms.Label lblVolume;
    private System.Windows.Forms.Label lblHeight;
    private System.Windows.Forms.Label lblSize;
    private System.Windows.Forms.TrackBar trkHeight;
    private System.Windows.Forms.GroupBox gbMode;
    private System.Windows.Forms.Label lblSeconds;
    private System.Windows.Forms.Label lblMode;
    private System.Windows.Forms.NumericUpDown nmcLPs;
    private System.Windows.Forms.TabPage tabMsr;
    private System.Windows.Forms.TextBox txtStatus;
    private System.Windows.Forms.GroupBox gbSerialPortSettings;
    private System.Windows.Forms.Label lblTickDuration;
    private System.Windows.Forms.NumericUpDown nmcTickDuration;
    private System.Windows.Forms.Label lblParity;
    private System.Windows.Forms.ComboBox cmbStopBits;
    private System.Windows.Forms.Label lblStopBits;
    private System.Windows.Forms.ComboBox cmbParity;
    private System.Windows.Forms.Label lblCommPorts;
    private System.Windows.Forms.ComboBox cmbDataBits;
    private System.Windows.Forms.Label lblDataBits;
    private System.Windows.Forms.ComboBox cmbPortNames;
    private System.Windows.Forms.Label lblBaudRate;
    private System.Windows.Forms.ComboBox cmbBaudRates;
    private System.Windows.Forms.TabPage tabAbout;
    private System.Windows.Forms.LinkLabel linkLabel1;
    private System.Windows.Forms.Label lblBuild;
    private System.Windows.Forms.Label lblBuildDate;
    private System.Windows.Forms.Label lblCopyright;
    private System.Windows.Forms.Label lblProductName;
    private System.Windows.Forms.Label lblAuthor;
    private System.Windows.Forms.Label lblVersion;
    private System.Windows.Forms.Label lblVersionNumber;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.TabControl tabControl1;

	private delegate void LogHandler(string message);
	private delegate void RefreshHandler();

	private enum TrackSlot
	{
		First,
		Second,
		Third,
		Fourth,
	}

	#region Constructors
	/// <summary>
	/// InitializeComponent runs first so the controls exist before any handler fires; the
	/// connection reference is taken from the owner once, here.
	/// </summary>
	public MainForm2(MainForm owner)
    {

        this.InitializeComponent();

        this.initializing = true;
        this.mainForm = owner;
        this.connection = this.mainForm.connection;
    }

	#endregion Constructors

	#region Event Handlers

	private void dialog_load(object sender, EventArgs e)
	{
		ShowProductInfo();
		// This must run while initializing is still true. The trackbars start at Value 0, so the
		// other branch of LoadTrackBars would copy 0 into heights[0] and columnCounts[0] over the
		// gauge values just read.
		LoadDisplaySettings();
		this.initializing = false;
		// Places the dialog where OK last left it, since ApplySettings stores base.Location back
		// through SetDialogPosX and SetDialogPosY.
		base.Location = new System.Drawing.Point(this.mainForm.GetDialogPosX(), this.mainForm.GetDialogPosY());
		this.Text = "Preferences - " + Application.ProductName;
		// Setting Value outside 10 to 200 throws, since the designer limits the control to that
		// range. Both spinners load only here, so a tab change keeps their unsaved edits.
		this.nmcTickDuration.Value = this.mainForm.connection.GetTickDuration();
		// GetWindowSeconds() is the window in seconds, five for each step of the spinner.
		this.nmcLPs.Value = this.mainForm.audio.GetWindowSeconds() / 5;
		LoadPortSettings();
	}

	private void ShowProductInfo()
	{
		this.lblVersionNumber.Text = Application.ProductVersion;
		this.lblProductName.Text = Application.ProductName;
	}


	/// <summary>
	/// Rebuilds the port list, selects the connection's current values and then tries a fresh
	/// connect; this runs on Load and again on each allowed tab change.
	/// </summary>
	private void LoadPortSettings()
	{
		this.LoadPortNames();
		this.LoadBaudRate();
		this.LoadDataBits();
		this.LoadParity();
		this.LoadStopBits();
		this.TestConnection();
	}

	/// <summary>
	/// Checking a skin radio button fires its CheckedChanged handler, which passes the same skin
	/// back to SetSkin. If GetSkin matches none of the four values, no button changes.
	/// </summary>
	private void LoadDisplaySettings()
	{
		// On a tab change, LoadTrackBars then overwrites element 0 with the trackbar positions, so
		// an unsaved drag survives. For example, with gauge height 10 and the trackbar dragged to
		// 20, heights[0] goes to 10, then to 20, and the trackbar stays at 20.
		this.heights[0] = this.mainForm.gauge.GetColumnHeight();
		this.columnCounts[0] = this.mainForm.gauge.GetColumnCount();
		if (this.mainForm.GetSkin() == MainForm.enSkinActive.Classic)
		{
			this.classicSkin.Checked = true;
		}
		else if (this.mainForm.GetSkin() == MainForm.enSkinActive.Modern)
		{
			this.modernSkin.Checked = true;
		}
		else if (this.mainForm.GetSkin() == MainForm.enSkinActive.ClassicB)
		{
			this.classicBlack.Checked = true;
		}
		else if (this.mainForm.GetSkin() == MainForm.enSkinActive.ModernB)
		{
			this.modernBlack.Checked = true;
		}
		this.LoadTrackBars();
	}
	private void LoadParity()
	{
		this.cmbParity.SelectedItem = this.mainForm.connection.GetParity().ToString();
	}

	public void LoadStopBits()
	{
		this.cmbStopBits.SelectedItem = this.mainForm.connection.GetStopBits().ToString();
	}


	/// <summary>
	/// Refilling from SerialPort.GetPortNames means ports added or removed since the last load show
	/// up on each reload.
	/// </summary>
	private void LoadPortNames()
    {
		this.cmbPortNames.Items.Clear();


		string[] serialPortNames = SerialPort.GetPortNames();
		foreach (var serialPortName in serialPortNames)
		{
			this.cmbPortNames.Items.Add(serialPortName);
		}
		this.cmbPortNames.SelectedItem = this.mainForm.connection.GetPortName();

	}

	private void LoadBaudRate()
	{
		this.cmbBaudRates.SelectedItem = this.mainForm.connection.GetBaudRate().ToString();
	}

	private void LoadDataBits()
	{
		this.cmbDataBits.SelectedItem = this.mainForm.connection.GetDataBits().ToString();
	}

	/// <summary>
	/// The open port is closed before the new name is set, and then TestConnection configures the
	/// port and opens it under that name.
	/// </summary>
	private void cmbPortNames_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.txtStatus.Text = "";
		if (this.connection != null && this.connection.IsOpen())
        {
            this.connection.Disconnect(true);
        }
        this.connection.SetPortName(this.cmbPortNames.Text);

        this.TestConnection();
    }

    /// <summary>
    /// Closes any open port, reconfigures it, opens it again and reads the resulting state.
    /// Connected enables OK and returns true. Timeout or Failed disables OK and returns false. Any
    /// other state leaves OK as it was and returns false. Callers here ignore the result.
    /// </summary>
    private bool TestConnection()
    {
        if (this.connection.IsOpen() == true)
			this.connection.Disconnect(true);

		this.InitConnection();

		this.connection.Connect(true);

		if (this.mainForm.connection.GetState() == MeterConnection.MeterConnectionState.Connected)
		{
			this.txtStatus.Text = "Connected to the meter.";
			this.btnOK.Enabled=true;
			return true;
		}
		if (this.mainForm.connection.GetState() == MeterConnection.MeterConnectionState.Timeout)
		{
			this.txtStatus.Text = "Connection timed out.";
			this.btnOK.Enabled = false;
		}
		else if (this.mainForm.connection.GetState() == MeterConnection.MeterConnectionState.Failed)
		{
			this.txtStatus.Text = "Connection failed.";
			this.btnOK.Enabled = false;
		}
		return false;
	}



	private void InitConnection()
	{
		this.connection.ConfigurePort();
	}


	/// <summary>
	/// A combo box whose SelectedIndex is -1, such as one holding typed text that matches no item,
	/// is skipped, so its text is never parsed.
	/// </summary>
	private void ApplySettings()
    {
		if (this.cmbPortNames.SelectedIndex >= 0)
        {
            this.mainForm.connection.SetPortName(this.cmbPortNames.Text);
        }
		if (this.cmbBaudRates.SelectedIndex >= 0)
        {
            this.mainForm.connection.SetBaudRate(int.Parse(this.cmbBaudRates.Text));
        }
		if (this.cmbDataBits.SelectedIndex >= 0)
        {
            this.mainForm.connection.SetDataBits(int.Parse(this.cmbDataBits.Text));
        }
		if (this.cmbStopBits.SelectedIndex >= 0)
		{
			// Enum.Parse maps the item text to the enum member of the same name, for example
			// "OnePointFive" to StopBits.OnePointFive.
			this.mainForm.connection.SetStopBits((StopBits)Enum.Parse(typeof(StopBits), this.cmbStopBits.Text));
		}
		if (this.cmbParity.SelectedIndex >= 0)
		{
			this.mainForm.connection.SetParity((Parity)Enum.Parse(typeof(Parity), this.cmbParity.Text));
		}

		this.mainForm.connection.SetTickDuration((int)this.nmcTickDuration.Value);

		// The value is sent in spinner steps, not seconds. At five seconds a step, a value of 3
		// stands for the 15-second window read on Load.
		this.mainForm.audio.SetWindowSteps((int)this.nmcLPs.Value);
		this.mainForm.gauge.SetColumnHeight(this.heights[0]);
        this.mainForm.gauge.SetColumnCount(this.columnCounts[0]);
        this.mainForm.SetDialogPosX(base.Location.X);
        this.mainForm.SetDialogPosY(base.Location.Y);
        this.mainForm.reloadPending = true;
    }


	/// <summary>
	/// Closes without ApplySettings, but the port parameters and skin chosen here have already
	/// reached the owner.
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
		ApplySettings();
		Close();
	}

    private void nmcLPs_ValueChanged(object sender, EventArgs e)
    {
        if (this.nmcLPs.Value < 0M)
        {
            this.nmcLPs.Value = 0M;
        }
        if (this.nmcLPs.Value > 5M)
        {
            this.nmcLPs.Value = 5M;
        }
    }
	/// <summary>
	/// These selection handlers write straight to the shared connection without reconnecting; only
	/// a port-name change calls TestConnection. int.Parse of an item such as "9600" gives 9600.
	/// </summary>
	private void cmbBaudRates_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.connection.SetBaudRate(int.Parse(this.cmbBaudRates.Text));
	}

	private void cmbDataBits_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.connection.SetDataBits(int.Parse(this.cmbDataBits.Text));
	}

	private void cmbStopBits_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.connection.SetStopBits((StopBits)Enum.Parse(typeof(StopBits), this.cmbStopBits.Text));
	}
	private void cmbParity_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.connection.SetParity((Parity)Enum.Parse(typeof(Parity), this.cmbParity.Text));
	}

	/// <summary>
	/// Labels are set here because Scroll fires only when the user moves a trackbar, not on the
	/// Value assignments below.
	/// </summary>
	private void LoadTrackBars()
    {
        int height = 0;
        int columns = 0;
        if (this.initializing == true)
        {
            height = this.mainForm.gauge.GetColumnHeight();
            columns = this.mainForm.gauge.GetColumnCount();
        }
        else
        {
            this.heights[(int)slot] = this.trkHeight.Value;
            this.columnCounts[(int)slot] = this.trkNoOfCols.Value;
            this.slot = default(TrackSlot);
            height = this.heights[(int)slot];
            columns = this.columnCounts[(int)slot];
        }

		// TrackBar throws if Value lies outside its 0 to 50 range, so the gauge height and column
		// count must fall within it.
		this.trkHeight.Value = height;
		this.trkNoOfCols.Value = columns;

		this.lblHeight.Text = this.trkHeight.Value.ToString();
		this.lblNoOfCols.Text = this.trkNoOfCols.Value.ToString();
	}

	/// <summary>
	/// Keeps the slot array and the label in step with each user move; the gauge itself changes
	/// only in ApplySettings.
	/// </summary>
	private void trkNoOfCols_Scroll(object sender, EventArgs e)
	{
		this.columnCounts[(int)slot] = this.trkNoOfCols.Value;
		this.lblNoOfCols.Text = this.trkNoOfCols.Value.ToString();
	}

	private void trkHeight_Scroll(object sender, EventArgs e)
	{
		this.heights[(int)slot] = this.trkHeight.Value;
		this.lblHeight.Text = this.trkHeight.Value.ToString();
	}

	private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // While allowTabChange is false, the selection is forced back to the settings tab.
        // Otherwise every tab change reloads the port and display settings and tests the link again.
        if (this.tabControl1.SelectedTab != tabSettings && !this.allowTabChange)
        {
			tabControl1.SelectedTab = tabSettings;
            return;
        }
        this.LoadPortSettings();
        this.LoadDisplaySettings();
    }

	/// <summary>
	/// Marks the link visited and hands the site address to Process.Start to open.
	/// </summary>
	private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		linkLabel1.LinkVisited = true;
		
		System.Diagnostics.Process.Start("http://www.meter-app.example");
	}

	/// <summary>
	/// CheckedChanged fires on the button losing the check and on the one gaining it. The Checked
	/// test lets only the newly checked button call SetSkin, which takes effect before OK.
	/// </summary>
	private void classicSkin_CheckedChanged(object sender, EventArgs e)
	{
		if (this.classicSkin.Checked == true)
		{
			this.mainForm.SetSkin(MainForm.enSkinActive.Classic);
		}
	}

	private void modernSkin_CheckedChanged(object sender, EventArgs e)
	{
		if (this.modernSkin.Checked == true)
		{
			this.mainForm.SetSkin(MainForm.enSkinActive.Modern);
		}
	}

	private void classicBlack_CheckedChanged(object sender, EventArgs e)
	{
		if (this.classicBlack.Checked == true)
		{
			this.mainForm.SetSkin(MainForm.enSkinActive.ClassicB);
		}
	}

	private void modernBlack_CheckedChanged(object sender, EventArgs e)
	{
		if (this.modernBlack.Checked == true)
		{
			this.mainForm.SetSkin(MainForm.enSkinActive.ModernB);
		}
	}

	#endregion Event Handlers

	#region Other

	protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The tabs run About, Settings, Energy Measurements, Connection, with About selected first,
    /// and the two black-skin buttons are hidden. nmcLPs runs from 1 to 5, nmcTickDuration from 10
    /// to 200, and both trackbars from 0 to 50. nmcTickDuration has no handler, so its value is
    /// read only in ApplySettings.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.tabDebug = new System.Windows.Forms.TabPage();
        this.txtDebug = new System.Windows.Forms.TextBox();
        this.tabMsr = new System.Windows.Forms.TabPage();
        this.gbMode = new System.Windows.Forms.GroupBox();
        this.nmcLPs = new System.Windows.Forms.NumericUpDown();
        this.lblMode = new System.Windows.Forms.Label();
        this.lblSeconds = new System.Windows.Forms.Label();
        this.grpBarIncrement = new System.Windows.Forms.GroupBox();
        this.trkHeight = new System.Windows.Forms.TrackBar();
        this.lblSize = new System.Windows.Forms.Label();
        this.lblVolume = new System.Windows.Forms.Label();
        this.lblHeight = new System.Windows.Forms.Label();
        this.trkNoOfCols = new System.Windows.Forms.TrackBar();
        this.lblNoOfCols = new System.Windows.Forms.Label();
        this.gbSkins = new System.Windows.Forms.GroupBox();
        this.classicSkin = new System.Windows.Forms.RadioButton();
        this.modernSkin = new System.Windows.Forms.RadioButton();
        this.classicBlack = new System.Windows.Forms.RadioButton();
        this.modernBlack = new System.Windows.Forms.RadioButton();
        this.tabSettings = new System.Windows.Forms.TabPage();
        this.gbSerialPortSettings = new System.Windows.Forms.GroupBox();
        this.lblCommPorts = new System.Windows.Forms.Label();
        this.cmbPortNames = new System.Windows.Forms.ComboBox();
        this.lblBaudRate = new System.Windows.Forms.Label();
        this.lblDataBits = new System.Windows.Forms.Label();
        this.cmbBaudRates = new System.Windows.Forms.ComboBox();
        this.cmbDataBits = new System.Windows.Forms.ComboBox();
        this.lblStopBits = new System.Windows.Forms.Label();
        this.cmbStopBits = new System.Windows.Forms.ComboBox();
        this.lblParity = new System.Windows.Forms.Label();
        this.cmbParity = new System.Windows.Forms.ComboBox();
        this.nmcTickDuration = new System.Windows.Forms.NumericUpDown();
        this.lblTickDuration = new System.Windows.Forms.Label();
        this.txtStatus = new System.Windows.Forms.TextBox();
        this.tabAbout = new System.Windows.Forms.TabPage();
        this.lblBuild = new System.Windows.Forms.Label();
        this.lblBuildDate = new System.Windows.Forms.Label();
        this.lblCopyright = new System.Windows.Forms.Label();
        this.lblProductName = new System.Windows.Forms.Label();
        this.lblAuthor = new System.Windows.Forms.Label();
        this.lblVersion = new System.Windows.Forms.Label();
        this.lblVersionNumber = new System.Windows.Forms.Label();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.tabDebug.SuspendLayout();
        this.tabMsr.SuspendLayout();
        this.gbMode.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmcLPs)).BeginInit();
        this.grpBarIncrement.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trkHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trkNoOfCols)).BeginInit();
        this.gbSkins.SuspendLayout();
        this.tabSettings.SuspendLayout();
        this.gbSerialPortSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmcTickDuration)).BeginInit();
        this.tabAbout.SuspendLayout();
        this.tabControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(314, 203);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 27);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = "&OK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(314, 170);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 26);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "&Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // tabDebug
        // 
        this.tabDebug.Controls.Add(this.txtDebug);
        this.tabDebug.Location = new System.Drawing.Point(4, 22);
        this.tabDebug.Name = "tabDebug";
        this.tabDebug.Padding = new System.Windows.Forms.Padding(3);
        this.tabDebug.Size = new System.Drawing.Size(288, 198);
        this.tabDebug.TabIndex = 4;
        this.tabDebug.Text = "Connection";
        this.tabDebug.UseVisualStyleBackColor = true;
        // 
        // txtDebug
        // 
        this.txtDebug.Location = new System.Drawing.Point(6, 6);
        this.txtDebug.Multiline = true;
        this.txtDebug.Name = "txtDebug";
        this.txtDebug.Size = new System.Drawing.Size(276, 186);
        this.txtDebug.TabIndex = 0;
        this.txtDebug.Text = "Shift + D to toggle debug console";
        // 
        // tabMsr
        // 
        this.tabMsr.Controls.Add(this.gbSkins);
        this.tabMsr.Controls.Add(this.grpBarIncrement);
        this.tabMsr.Controls.Add(this.gbMode);
        this.tabMsr.Location = new System.Drawing.Point(4, 22);
        this.tabMsr.Name = "tabMsr";
        this.tabMsr.Padding = new System.Windows.Forms.Padding(3);
        this.tabMsr.Size = new System.Drawing.Size(288, 198);
        this.tabMsr.TabIndex = 2;
        this.tabMsr.Text = "Energy Measurements";
        this.tabMsr.UseVisualStyleBackColor = true;
        // 
        // gbMode
        // 
        this.gbMode.Controls.Add(this.lblSeconds);
        this.gbMode.Controls.Add(this.lblMode);
        this.gbMode.Controls.Add(this.nmcLPs);
        this.gbMode.Location = new System.Drawing.Point(6, 6);
        this.gbMode.Name = "gbMode";
        this.gbMode.Size = new System.Drawing.Size(167, 68);
        this.gbMode.TabIndex = 4;
        this.gbMode.TabStop = false;
        this.gbMode.Text = "Energy loop";
        // 
        // nmcLPs
        // 
        this.nmcLPs.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        this.nmcLPs.Location = new System.Drawing.Point(89, 19);
        this.nmcLPs.Maximum = new decimal(new int[] {
        5,
        0,
        0,
        0});
        this.nmcLPs.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.nmcLPs.Name = "nmcLPs";
        this.nmcLPs.Size = new System.Drawing.Size(37, 20);
        this.nmcLPs.TabIndex = 1;
        this.nmcLPs.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.nmcLPs.ValueChanged += new System.EventHandler(this.nmcLPs_ValueChanged);
        // 
        // lblMode
        // 
        this.lblMode.AutoSize = true;
        this.lblMode.Location = new System.Drawing.Point(6, 27);
        this.lblMode.Name = "lblMode";
        this.lblMode.Size = new System.Drawing.Size(80, 13);
        this.lblMode.TabIndex = 0;
        this.lblMode.Text = "Non-cumulative";
        // 
        // lblSeconds
        // 
        this.lblSeconds.AutoSize = true;
        this.lblSeconds.Location = new System.Drawing.Point(132, 27);
        this.lblSeconds.Name = "lblSeconds";
        this.lblSeconds.Size = new System.Drawing.Size(29, 13);
        this.lblSeconds.TabIndex = 2;
        this.lblSeconds.Text = "5 sec";
        // 
        // grpBarIncrement
        // 
        this.grpBarIncrement.Controls.Add(this.lblNoOfCols);
        this.grpBarIncrement.Controls.Add(this.trkNoOfCols);
        this.grpBarIncrement.Controls.Add(this.lblHeight);
        this.grpBarIncrement.Controls.Add(this.lblVolume);
        this.grpBarIncrement.Controls.Add(this.lblSize);
        this.grpBarIncrement.Controls.Add(this.trkHeight);
        this.grpBarIncrement.Location = new System.Drawing.Point(6, 74);
        this.grpBarIncrement.Name = "grpBarIncrement";
        this.grpBarIncrement.Size = new System.Drawing.Size(167, 111);
        this.grpBarIncrement.TabIndex = 13;
        this.grpBarIncrement.TabStop = false;
        this.grpBarIncrement.Text = "Indicators";
        // 
        // trkHeight
        // 
        this.trkHeight.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.trkHeight.Location = new System.Drawing.Point(6, 20);
        this.trkHeight.Maximum = 50;
        this.trkHeight.Name = "trkHeight";
        this.trkHeight.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trkHeight.Size = new System.Drawing.Size(45, 80);
        this.trkHeight.TabIndex = 13;
        this.trkHeight.TickFrequency = 5;
        this.trkHeight.Scroll += new System.EventHandler(this.trkHeight_Scroll);
        // 
        // lblSize
        // 
        this.lblSize.AutoSize = true;
        this.lblSize.Location = new System.Drawing.Point(66, 23);
        this.lblSize.Name = "lblSize";
        this.lblSize.Size = new System.Drawing.Size(27, 13);
        this.lblSize.TabIndex = 14;
        this.lblSize.Text = "Size";
        // 
        // lblVolume
        // 
        this.lblVolume.AutoSize = true;
        this.lblVolume.Location = new System.Drawing.Point(63, 75);
        this.lblVolume.Name = "lblVolume";
        this.lblVolume.Size = new System.Drawing.Size(40, 13);
        this.lblVolume.TabIndex = 15;
        this.lblVolume.Text = "Volume";
        // 
        // lblHeight
        // 
        this.lblHeight.AutoSize = true;
        this.lblHeight.Location = new System.Drawing.Point(57, 44);
        this.lblHeight.Name = "lblHeight";
        this.lblHeight.Size = new System.Drawing.Size(13, 13);
        this.lblHeight.TabIndex = 16;
        this.lblHeight.Text = "4";
        // 
        // trkNoOfCols
        // 
        this.trkNoOfCols.Location = new System.Drawing.Point(116, 20);
        this.trkNoOfCols.Maximum = 50;
        this.trkNoOfCols.Name = "trkNoOfCols";
        this.trkNoOfCols.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trkNoOfCols.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.trkNoOfCols.RightToLeftLayout = true;
        this.trkNoOfCols.Size = new System.Drawing.Size(45, 80);
        this.trkNoOfCols.TabIndex = 21;
        this.trkNoOfCols.TickFrequency = 5;
        this.trkNoOfCols.Scroll += new System.EventHandler(this.trkNoOfCols_Scroll);
        // 
        // lblNoOfCols
        // 
        this.lblNoOfCols.AutoSize = true;
        this.lblNoOfCols.Location = new System.Drawing.Point(86, 44);
        this.lblNoOfCols.Name = "lblNoOfCols";
        this.lblNoOfCols.Size = new System.Drawing.Size(13, 13);
        this.lblNoOfCols.TabIndex = 22;
        this.lblNoOfCols.Text = "4";
        // 
        // gbSkins
        // 
        this.gbSkins.Controls.Add(this.modernBlack);
        this.gbSkins.Controls.Add(this.classicBlack);
        this.gbSkins.Controls.Add(this.modernSkin);
        this.gbSkins.Controls.Add(this.classicSkin);
        this.gbSkins.Location = new System.Drawing.Point(190, 6);
        this.gbSkins.Name = "gbSkins";
        this.gbSkins.Size = new System.Drawing.Size(81, 68);
        this.gbSkins.TabIndex = 14;
        this.gbSkins.TabStop = false;
        this.gbSkins.Text = "Skins";
        // 
        // classicSkin
        // 
        this.classicSkin.AutoSize = true;
        this.classicSkin.Location = new System.Drawing.Point(9, 21);
        this.classicSkin.Name = "classicSkin";
        this.classicSkin.Size = new System.Drawing.Size(58, 17);
        this.classicSkin.TabIndex = 0;
        this.classicSkin.TabStop = true;
        this.classicSkin.Text = "Classic";
        this.classicSkin.UseVisualStyleBackColor = true;
        this.classicSkin.CheckedChanged += new System.EventHandler(this.classicSkin_CheckedChanged);
        // 
        // modernSkin
        // 
        this.modernSkin.AutoSize = true;
        this.modernSkin.Location = new System.Drawing.Point(9, 44);
        this.modernSkin.Name = "modernSkin";
        this.modernSkin.Size = new System.Drawing.Size(61, 17);
        this.modernSkin.TabIndex = 1;
        this.modernSkin.TabStop = true;
        this.modernSkin.Text = "Modern";
        this.modernSkin.UseVisualStyleBackColor = true;
        this.modernSkin.CheckedChanged += new System.EventHandler(this.modernSkin_CheckedChanged);
        // 
        // classicBlack
        // 
        this.classicBlack.AutoSize = true;
        this.classicBlack.Location = new System.Drawing.Point(9, 68);
        this.classicBlack.Name = "classicBlack";
        this.classicBlack.Size = new System.Drawing.Size(68, 17);
        this.classicBlack.TabIndex = 2;
        this.classicBlack.TabStop = true;
        this.classicBlack.Text = "Classic 2";
        this.classicBlack.UseVisualStyleBackColor = true;
        this.classicBlack.Visible = false;
        this.classicBlack.CheckedChanged += new System.EventHandler(this.classicBlack_CheckedChanged);
        // 
        // modernBlack
        // 
        this.modernBlack.AutoSize = true;
        this.modernBlack.Location = new System.Drawing.Point(9, 91);
        this.modernBlack.Name = "modernBlack";
        this.modernBlack.Size = new System.Drawing.Size(71, 17);
        this.modernBlack.TabIndex = 3;
        this.modernBlack.TabStop = true;
        this.modernBlack.Text = "Modern 2";
        this.modernBlack.UseVisualStyleBackColor = true;
        this.modernBlack.Visible = false;
        this.modernBlack.CheckedChanged += new System.EventHandler(this.modernBlack_CheckedChanged);
        // 
        // tabSettings
        // 
        this.tabSettings.Controls.Add(this.txtStatus);
        this.tabSettings.Controls.Add(this.gbSerialPortSettings);
        this.tabSettings.Location = new System.Drawing.Point(4, 22);
        this.tabSettings.Name = "tabSettings";
        this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
        this.tabSettings.Size = new System.Drawing.Size(288, 198);
        this.tabSettings.TabIndex = 1;
        this.tabSettings.Text = "Settings";
        this.tabSettings.UseVisualStyleBackColor = true;
        // 
        // gbSerialPortSettings
        // 
        this.gbSerialPortSettings.Controls.Add(this.lblTickDuration);
        this.gbSerialPortSettings.Controls.Add(this.nmcTickDuration);
        this.gbSerialPortSettings.Controls.Add(this.cmbParity);
        this.gbSerialPortSettings.Controls.Add(this.lblParity);
        this.gbSerialPortSettings.Controls.Add(this.cmbStopBits);
        this.gbSerialPortSettings.Controls.Add(this.lblStopBits);
        this.gbSerialPortSettings.Controls.Add(this.cmbDataBits);
        this.gbSerialPortSettings.Controls.Add(this.cmbBaudRates);
        this.gbSerialPortSettings.Controls.Add(this.lblDataBits);
        this.gbSerialPortSettings.Controls.Add(this.lblBaudRate);
        this.gbSerialPortSettings.Controls.Add(this.cmbPortNames);
        this.gbSerialPortSettings.Controls.Add(this.lblCommPorts);
        this.gbSerialPortSettings.Location = new System.Drawing.Point(6, 6);
        this.gbSerialPortSettings.Name = "gbSerialPortSettings";
        this.gbSerialPortSettings.Size = new System.Drawing.Size(271, 104);
        this.gbSerialPortSettings.TabIndex = 0;
        this.gbSerialPortSettings.TabStop = false;
        this.gbSerialPortSettings.Text = "Serial port settings";
        // 
        // lblCommPorts
        // 
        this.lblCommPorts.AutoSize = true;
        this.lblCommPorts.Location = new System.Drawing.Point(18, 16);
        this.lblCommPorts.Name = "lblCommPorts";
        this.lblCommPorts.Size = new System.Drawing.Size(57, 13);
        this.lblCommPorts.TabIndex = 0;
        this.lblCommPorts.Text = "Port name";
        // 
        // cmbPortNames
        // 
        this.cmbPortNames.FormattingEnabled = true;
        this.cmbPortNames.Location = new System.Drawing.Point(9, 32);
        this.cmbPortNames.Name = "cmbPortNames";
        this.cmbPortNames.Size = new System.Drawing.Size(76, 21);
        this.cmbPortNames.TabIndex = 1;
        this.cmbPortNames.SelectedIndexChanged += new System.EventHandler(this.cmbPortNames_SelectedIndexChanged);
        // 
        // lblBaudRate
        // 
        this.lblBaudRate.AutoSize = true;
        this.lblBaudRate.Location = new System.Drawing.Point(110, 16);
        this.lblBaudRate.Name = "lblBaudRate";
        this.lblBaudRate.Size = new System.Drawing.Size(58, 13);
        this.lblBaudRate.TabIndex = 2;
        this.lblBaudRate.Text = "Baud rate";
        // 
        // lblDataBits
        // 
        this.lblDataBits.AutoSize = true;
        this.lblDataBits.Location = new System.Drawing.Point(200, 16);
        this.lblDataBits.Name = "lblDataBits";
        this.lblDataBits.Size = new System.Drawing.Size(50, 13);
        this.lblDataBits.TabIndex = 3;
        this.lblDataBits.Text = "Data bits";
        // 
        // cmbBaudRates
        // 
        this.cmbBaudRates.FormattingEnabled = true;
        this.cmbBaudRates.Items.AddRange(new object[] {
        "1200",
        "2400",
        "4800",
        "9600",
        "19200",
        "38400",
        "57600",
        "115200"});
        this.cmbBaudRates.Location = new System.Drawing.Point(101, 32);
        this.cmbBaudRates.Name = "cmbBaudRates";
        this.cmbBaudRates.Size = new System.Drawing.Size(76, 21);
        this.cmbBaudRates.TabIndex = 4;
        this.cmbBaudRates.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRates_SelectedIndexChanged);
        // 
        // cmbDataBits
        // 
        this.cmbDataBits.FormattingEnabled = true;
        this.cmbDataBits.Items.AddRange(new object[] {
        "6",
        "7",
        "8"});
        this.cmbDataBits.Location = new System.Drawing.Point(187, 32);
        this.cmbDataBits.Name = "cmbDataBits";
        this.cmbDataBits.Size = new System.Drawing.Size(76, 21);
        this.cmbDataBits.TabIndex = 5;
        this.cmbDataBits.SelectedIndexChanged += new System.EventHandler(this.cmbDataBits_SelectedIndexChanged);
        // 
        // lblStopBits
        // 
        this.lblStopBits.AutoSize = true;
        this.lblStopBits.Location = new System.Drawing.Point(18, 56);
        this.lblStopBits.Name = "lblStopBits";
        this.lblStopBits.Size = new System.Drawing.Size(49, 13);
        this.lblStopBits.TabIndex = 6;
        this.lblStopBits.Text = "Stop bits";
        // 
        // cmbStopBits
        // 
        this.cmbStopBits.FormattingEnabled = true;
        this.cmbStopBits.Items.AddRange(new object[] {
        "One",
        "OnePointFive",
        "Two"});
        this.cmbStopBits.Location = new System.Drawing.Point(9, 72);
        this.cmbStopBits.Name = "cmbStopBits";
        this.cmbStopBits.Size = new System.Drawing.Size(76, 21);
        this.cmbStopBits.TabIndex = 7;
        this.cmbStopBits.SelectedIndexChanged += new System.EventHandler(this.cmbStopBits_SelectedIndexChanged);
        // 
        // lblParity
        // 
        this.lblParity.AutoSize = true;
        this.lblParity.Location = new System.Drawing.Point(110, 56);
        this.lblParity.Name = "lblParity";
        this.lblParity.Size = new System.Drawing.Size(48, 13);
        this.lblParity.TabIndex = 8;
        this.lblParity.Text = "Parity";
        // 
        // cmbParity
        // 
        this.cmbParity.FormattingEnabled = true;
        this.cmbParity.Items.AddRange(new object[] {
        "None",
        "Odd",
        "Even",
        "Mark",
        "Space"});
        this.cmbParity.Location = new System.Drawing.Point(101, 72);
        this.cmbParity.Name = "cmbParity";
        this.cmbParity.Size = new System.Drawing.Size(76, 21);
        this.cmbParity.TabIndex = 9;
        this.cmbParity.SelectedIndexChanged += new System.EventHandler(this.cmbParity_SelectedIndexChanged);
        // 
        // nmcTickDuration
        // 
        this.nmcTickDuration.Location = new System.Drawing.Point(203, 72);
        this.nmcTickDuration.Maximum = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.nmcTickDuration.Minimum = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.nmcTickDuration.Name = "nmcTickDuration";
        this.nmcTickDuration.Size = new System.Drawing.Size(47, 20);
        this.nmcTickDuration.TabIndex = 15;
        this.nmcTickDuration.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        // 
        // lblTickDuration
        // 
        this.lblTickDuration.AutoSize = true;
        this.lblTickDuration.Location = new System.Drawing.Point(189, 56);
        this.lblTickDuration.Name = "lblTickDuration";
        this.lblTickDuration.Size = new System.Drawing.Size(74, 13);
        this.lblTickDuration.TabIndex = 16;
        this.lblTickDuration.Text = "Tick duration";
        // 
        // txtStatus
        // 
        this.txtStatus.Location = new System.Drawing.Point(6, 119);
        this.txtStatus.Name = "txtStatus";
        this.txtStatus.Size = new System.Drawing.Size(270, 20);
        this.txtStatus.TabIndex = 1;
        // 
        // tabAbout
        // 
        this.tabAbout.Controls.Add(this.linkLabel1);
        this.tabAbout.Controls.Add(this.lblVersionNumber);
        this.tabAbout.Controls.Add(this.lblVersion);
        this.tabAbout.Controls.Add(this.lblAuthor);
        this.tabAbout.Controls.Add(this.lblProductName);
        this.tabAbout.Controls.Add(this.lblCopyright);
        this.tabAbout.Controls.Add(this.lblBuildDate);
        this.tabAbout.Controls.Add(this.pictureBox1);
        this.tabAbout.Controls.Add(this.lblBuild);
        this.tabAbout.Location = new System.Drawing.Point(4, 22);
        this.tabAbout.Name = "tabAbout";
        this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
        this.tabAbout.Size = new System.Drawing.Size(288, 198);
        this.tabAbout.TabIndex = 0;
        this.tabAbout.Text = "About";
        this.tabAbout.UseVisualStyleBackColor = true;
        // 
        // lblBuild
        // 
        this.lblBuild.AutoSize = true;
        this.lblBuild.Location = new System.Drawing.Point(6, 143);
        this.lblBuild.Name = "lblBuild";
        this.lblBuild.Size = new System.Drawing.Size(35, 13);
        this.lblBuild.TabIndex = 4;
        this.lblBuild.Text = "Build:";
        // 
        // lblBuildDate
        // 
        this.lblBuildDate.AutoSize = true;
        this.lblBuildDate.Location = new System.Drawing.Point(59, 143);
        this.lblBuildDate.Name = "lblBuildDate";
        this.lblBuildDate.Size = new System.Drawing.Size(82, 13);
        this.lblBuildDate.TabIndex = 5;
        this.lblBuildDate.Text = "Oct 4, 2014 00:31";
        // 
        // lblCopyright
        // 
        this.lblCopyright.AutoSize = true;
        this.lblCopyright.Location = new System.Drawing.Point(6, 156);
        this.lblCopyright.Name = "lblCopyright";
        this.lblCopyright.Size = new System.Drawing.Size(52, 13);
        this.lblCopyright.TabIndex = 5;
        this.lblCopyright.Text = "Copyright:";
        // 
        // lblProductName
        // 
        this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblProductName.ForeColor = System.Drawing.Color.Blue;
        this.lblProductName.Location = new System.Drawing.Point(6, 111);
        this.lblProductName.Name = "lblProductName";
        this.lblProductName.Size = new System.Drawing.Size(120, 14);
        this.lblProductName.TabIndex = 7;
        this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblAuthor
        // 
        this.lblAuthor.AutoSize = true;
        this.lblAuthor.Location = new System.Drawing.Point(59, 156);
        this.lblAuthor.Name = "lblAuthor";
        this.lblAuthor.Size = new System.Drawing.Size(95, 13);
        this.lblAuthor.TabIndex = 6;
        this.lblAuthor.Text = "John Sample SmartMeter";
        // 
        // lblVersion
        // 
        this.lblVersion.AutoSize = true;
        this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblVersion.ForeColor = System.Drawing.Color.Blue;
        this.lblVersion.Location = new System.Drawing.Point(6, 122);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.Size = new System.Drawing.Size(47, 14);
        this.lblVersion.TabIndex = 2;
        this.lblVersion.Text = "Version:";
        // 
        // lblVersionNumber
        // 
        this.lblVersionNumber.AutoSize = true;
        this.lblVersionNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblVersionNumber.ForeColor = System.Drawing.Color.Blue;
        this.lblVersionNumber.Location = new System.Drawing.Point(59, 122);
        this.lblVersionNumber.Name = "lblVersionNumber";
        this.lblVersionNumber.Size = new System.Drawing.Size(28, 14);
        this.lblVersionNumber.TabIndex = 3;
        this.lblVersionNumber.Text = "2.0.0";
        // 
        // linkLabel1
        // 
        this.linkLabel1.AutoSize = true;
        this.linkLabel1.LinkVisited = true;
        this.linkLabel1.Location = new System.Drawing.Point(3, 176);
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.Size = new System.Drawing.Size(123, 13);
        this.linkLabel1.TabIndex = 8;
        this.linkLabel1.TabStop = true;
        this.linkLabel1.Text = "Visit app website for more";
        this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabAbout);
        this.tabControl1.Controls.Add(this.tabSettings);
        this.tabControl1.Controls.Add(this.tabMsr);
        this.tabControl1.Controls.Add(this.tabDebug);
        this.tabControl1.Location = new System.Drawing.Point(12, 12);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(296, 224);
        this.tabControl1.TabIndex = 0;
        this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(63, 0);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(155, 111);
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        // 
        // MainForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(394, 243);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.tabControl1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm2";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.dialog_load);
        this.tabDebug.ResumeLayout(false);
        this.tabDebug.PerformLayout();
        this.tabMsr.ResumeLayout(false);
        this.gbMode.ResumeLayout(false);
        this.gbMode.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmcLPs)).EndInit();
        this.grpBarIncrement.ResumeLayout(false);
        this.grpBarIncrement.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.trkHeight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trkNoOfCols)).EndInit();
        this.gbSkins.ResumeLayout(false);
        this.gbSkins.PerformLayout();
        this.tabSettings.ResumeLayout(false);
        this.tabSettings.PerformLayout();
        this.gbSerialPortSettings.ResumeLayout(false);
        this.gbSerialPortSettings.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmcTickDuration)).EndInit();
        this.tabAbout.ResumeLayout(false);
        this.tabAbout.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
    }

	#endregion Other
}
