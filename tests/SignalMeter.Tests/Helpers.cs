using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the radio stand-in (stubs/radio.sh) at a /dev/ttyUSB* link for one test and ends it by its
/// process id.
/// </summary>
sealed class Radio : IDisposable
{
	static int next = 40;
	readonly Process process;
	public readonly string Port = "/dev/ttyUSB" + next++;

	public Radio(params string[] levels)
	{
		string script = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(script, "stubs", "radio.sh")))
			script = Path.GetDirectoryName(script.TrimEnd('/'));
		script = Path.Combine(script, "stubs", "radio.sh");
		process = Process.Start(new ProcessStartInfo("bash", script + " " + Port + " " + string.Join(" ", levels)) { UseShellExecute = false });
		for (int wait = 0; !File.Exists(Port) && wait < 100; wait++)
			Thread.Sleep(50);
	}

	public void Dispose()
	{
		Process.Start("kill", process.Id.ToString()).WaitForExit();
		process.WaitForExit();
	}
}

static class Meter
{
	/// <summary>
	/// The registry key under which the program keeps its settings. Its product name is read from
	/// the program's assembly, as Mono does for a form when there is no entry assembly.
	/// </summary>
	public static readonly string Root = StringResolver.Resolve(-196672890) + typeof(MainForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

	/// <summary>Forgets every setting, then stores the pairs given (name, value, ...).</summary>
	public static void Settings(params string[] pairs)
	{
		foreach (string key in Registry.CurrentUser.GetSubKeyNames())
			if (key.StartsWith(Root, StringComparison.OrdinalIgnoreCase))
				Registry.CurrentUser.DeleteSubKeyTree(key);
		for (int index = 0; index < pairs.Length; index += 2)
			RegistryStore.WriteRegistryValue(Registry.CurrentUser, Root, pairs[index], pairs[index + 1]);
	}

	/// <summary>Settings for the radio's port, with a tick long enough for a busy machine.</summary>
	public static void Settings(Radio radio)
	{
		Settings("PortName", radio.Port, "TickDuration", "200");
	}

	public static T Get<T>(object target, string field)
	{
		Type type = target.GetType();
		while (type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
			type = type.BaseType;
		return (T)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
	}

	public static object Call(object target, string method, params object[] args)
	{
		try
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			throw;
		}
	}

	public static void Click(object target, string handler)
	{
		Call(target, handler, null, EventArgs.Empty);
	}

	/// <summary>
	/// Opens the settings dialog as the settings button does and runs the action on it while it is
	/// shown; the action ends it with OK or Cancel.
	/// </summary>
	public static void WithSettings(MainForm form, Action<MainForm2> action)
	{
		Exception error = null;
		var timer = new System.Windows.Forms.Timer { Interval = 300 };
		timer.Tick += (sender, e) =>
		{
			timer.Stop();
			try
			{
				action(form.settingsDialog);
			}
			catch (Exception exception)
			{
				error = exception;
				form.settingsDialog.Close();
			}
		};
		timer.Start();
		Click(form, "settingsButton_Click");
		timer.Dispose();
		if (error != null)
			ExceptionDispatchInfo.Capture(error).Throw();
	}
}
