using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

internal sealed partial class MeterConnection
{
	#region Variables

	SerialPort serialPort;

	private string portName = StringResolver.Resolve(-196672713);

	/// <summary>
	/// Defaults give 57600 baud, 8 data bits, even parity and one stop bit; the radio must use the
	/// same framing.
	/// </summary>
	private Parity parity = Parity.Even;

	private StopBits stopBits = StopBits.One;

	private int dataBits = 8;

	private int baudRate = 57600;

	private int timeout = 20;

	MeterConnection.MeterConnectionState state;

	public bool IsConnected;

	volatile string buffer = string.Empty;

	MainForm mainForm;

	Mutex mutex = new Mutex();

	#endregion

	public MeterConnection()
	{
	}

	public MeterConnection(MainForm root)
	{
		mainForm = root;
		CreatePort();
	}

	internal enum MeterConnectionState
	{
		Disconnected,
		Connected,
		Timeout,
		Failed,
	}

	void CreatePort()
	{
		serialPort = new SerialPort();
		state = MeterConnectionState.Disconnected;
	}

	/// <summary>
	/// Loads the port settings and tick duration that SaveSettings() saves; absent values keep the
	/// defaults.
	/// </summary>
	public void LoadSettings()
	{
		string value = ReadSetting("PortName");
		if (value != string.Empty)
			portName = value;
		value = ReadSetting("BaudRate");
		if (value != string.Empty)
			baudRate = int.Parse(value);
		value = ReadSetting("DataBits");
		if (value != string.Empty)
			dataBits = int.Parse(value);
		value = ReadSetting("Parity");
		if (value != string.Empty)
			parity = (Parity)Enum.Parse(typeof(Parity), value);
		value = ReadSetting("StopBits");
		if (value != string.Empty)
			stopBits = (StopBits)Enum.Parse(typeof(StopBits), value);
		value = ReadSetting("TickDuration");
		if (value != string.Empty)
			timeout = int.Parse(value);
	}

	public void SaveSettings()
	{
		WriteSetting("PortName", portName);
		WriteSetting("BaudRate", baudRate.ToString());
		WriteSetting("DataBits", dataBits.ToString());
		WriteSetting("Parity", parity.ToString());
		WriteSetting("StopBits", stopBits.ToString());
		WriteSetting("TickDuration", timeout.ToString());
		Disconnect(true);
	}

	string ReadSetting(string name)
	{
		return RegistryStore.ReadRegistryString(Registry.CurrentUser, mainForm.registryRoot, name);
	}

	void WriteSetting(string name, string value)
	{
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, mainForm.registryRoot, name, value);
	}

	/// <summary>
	/// Applies the settings to the closed port; the tick duration also bounds each read and write.
	/// </summary>
	public void ConfigurePort()
	{
		serialPort.PortName = portName;
		serialPort.BaudRate = baudRate;
		serialPort.DataBits = dataBits;
		serialPort.Parity = parity;
		serialPort.StopBits = stopBits;
		serialPort.ReadTimeout = timeout;
		serialPort.WriteTimeout = timeout;
	}

	/// <summary>
	/// Opens the port if it is not open, then polls the meter: an answer means Connected and goes
	/// to the main form, none means Timeout. A port that cannot be opened gives Failed.
	/// </summary>
	public void Connect(bool poll)
	{
		IsConnected = false;
		try
		{
			if (!serialPort.IsOpen)
				serialPort.Open();
		}
		catch (Exception)
		{
			state = MeterConnectionState.Failed;
			return;
		}
		try
		{
			string answer = Ask(StringResolver.Resolve(-196672861));
			state = MeterConnectionState.Connected;
			IsConnected = true;
			mainForm.ProcessMessage(answer);
		}
		catch (TimeoutException)
		{
			state = MeterConnectionState.Timeout;
		}
	}

	public void Disconnect(bool close)
	{
		if (serialPort.IsOpen)
			serialPort.Close();
		IsConnected = false;
		state = MeterConnectionState.Disconnected;
	}

	public bool IsOpen()
	{
		return serialPort.IsOpen;
	}

	public MeterConnectionState GetState()
	{
		return state;
	}

	/// <summary>
	/// Sends a command while the port is open and hands the meter's answer to the main form. An
	/// answer that does not come in time is skipped until the next tick.
	/// </summary>
	public void Send(string command)
	{
		if (!serialPort.IsOpen)
			return;
		mutex.WaitOne();
		try
		{
			buffer = Ask(command);
			mainForm.ProcessMessage(buffer);
		}
		catch (TimeoutException)
		{
			buffer = string.Empty;
		}
		finally
		{
			mutex.ReleaseMutex();
		}
	}

	/// <summary>
	/// Writes the command and reads the answer whole: its ';'-terminated entries, joined by ';'.
	/// Mono's SerialPort raises no DataReceived, so the answer is read here; the first entry must
	/// come within the read timeout.
	/// </summary>
	string Ask(string command)
	{
		serialPort.DiscardInBuffer();
		serialPort.Write(command);
		string answer = serialPort.ReadTo(";");
		while (serialPort.BytesToRead > 0)
			answer += ";" + serialPort.ReadTo(";");
		return answer;
	}

	public int GetTickDuration()
	{
		return timeout;
	}

	public void SetTickDuration(int value)
	{
		timeout = value;
	}

	public string GetPortName()
	{
		return portName;
	}

	public void SetPortName(string value)
	{
		portName = value;
	}

	public int GetBaudRate()
	{
		return baudRate;
	}

	public void SetBaudRate(int value)
	{
		baudRate = value;
	}

	public int GetDataBits()
	{
		return dataBits;
	}

	public void SetDataBits(int value)
	{
		dataBits = value;
	}

	public Parity GetParity()
	{
		return parity;
	}

	public void SetParity(Parity value)
	{
		parity = value;
	}

	public StopBits GetStopBits()
	{
		return stopBits;
	}

	public void SetStopBits(StopBits value)
	{
		stopBits = value;
	}
}
