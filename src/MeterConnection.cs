using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class MeterConnection
{
	#region Variables

	SerialPort serialPort;

	private string portName = StringResolver.ei(-196672713);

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
		kv();
	}
}
