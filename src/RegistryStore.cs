/*
 * Static helpers over the Windows registry: reads return the string value, or an empty string when
 * the key or value is absent, and writes create the key first when it does not exist. Each key
 * they open is closed before they return. Nested variants build the path as subkey, a resolved
 * separator, then child. The public methods in the Global region forward to the private ones,
 * apart from two that return Ok directly.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;


public sealed partial class RegistryStore
{
	public RegistryStore()
	{
	}

	/// <summary>
	/// Opening read-only first means an existing key is left as it is; only a missing one is
	/// created.
	/// </summary>
	private static void CreateKeyIfMissing(RegistryKey root, string subkey)
	{
		RegistryKey key = root.OpenSubKey(subkey);
		if (key == null)
		{
			key = root.CreateSubKey(subkey);
		}
		key.Close();
	}

	private static RegistryStatus GetSubKeyStatus(RegistryKey root, string subkey, string child)
	{
		// Reports only whether the nested key opens; its values are not looked at.
		RegistryKey key = root.OpenSubKey(subkey + StringResolver.Resolve(-196673206) + child);
		if (key == null)
		{
			return RegistryStatus.NotFound;
		}
		key.Close();
		return RegistryStatus.Ok;
	}

	private static string ReadAssemblyGuid()
	{
		Guid guid = Guid.Empty;
		// Takes the first GuidAttribute on the entry assembly, inherited ones included; without
		// one the empty Guid's text is returned.
		object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), true);
		if (attributes.Length > 0)
		{
			guid = new Guid(((GuidAttribute)attributes[0]).Value);
		}
		return guid.ToString();
	}

	private static string GetDocumentsFolder()
	{
		return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
	}

	private static void SetValue(RegistryKey root, string subkey, string valueName, string value)
	{
		// The key is opened writable so SetValue can store into it; a missing key is created,
		// along with any missing parents.
		RegistryKey key = root.OpenSubKey(subkey, true);
		if (key == null)
		{
			key = root.CreateSubKey(subkey);
		}
		// The value is stored as a registry string, replacing any earlier value of that name.
		key.SetValue(valueName, value);
		key.Close();
	}

	private static void SetNestedValue(RegistryKey root, string subkey, string child, string valueName, string value)
	{
		string path = subkey + StringResolver.Resolve(-196673206) + child;
		RegistryKey key = root.OpenSubKey(path, true);
		if (key == null)
		{
			key = root.CreateSubKey(path);
		}
		key.SetValue(valueName, value);
		key.Close();
	}

	private static string ReadValue(RegistryKey root, string subkey, string valueName)
	{
		RegistryKey key = root.OpenSubKey(subkey);
		if (key == null)
		{
			return string.Empty;
		}
		// A missing value comes back null and is turned into an empty string, which callers such
		// as LoadSettings take as absent.
		string result = (string)key.GetValue(valueName);
		if (result == null)
		{
			result = string.Empty;
		}
		key.Close();
		return result;
	}

	private static string ReadNestedValue(RegistryKey root, string subkey, string child, string valueName)
	{
		string path = subkey + StringResolver.Resolve(-196673206) + child;
		RegistryKey key = root.OpenSubKey(path);
		if (key == null)
		{
			return string.Empty;
		}
		string result = (string)key.GetValue(valueName);
		if (result == null)
		{
			result = string.Empty;
		}
		key.Close();
		return result;
	}

	#region Global methods

	public static RegistryStatus CheckSubKey(RegistryKey root, string subkey, string child)
	{
		return GetSubKeyStatus(root, subkey, child);
	}

	public static RegistryStatus KeyExists(RegistryKey root, string subkey)
	{
		return RegistryStatus.Ok;
	}

	public static RegistryStatus IsRegistryAvailable(RegistryKey root)
	{
		return RegistryStatus.Ok;
	}

	public static string GetInstallGuid()
	{
		return ReadAssemblyGuid();
	}

	public static string ReadRegistryString(RegistryKey root, string subkey, string valueName)
	{
		return ReadValue(root, subkey, valueName);
	}

	public static string ReadNestedRegistryString(RegistryKey root, string subkey, string child, string valueName)
	{
		return ReadNestedValue(root, subkey, child, valueName);
	}

	public static void WriteRegistryValue(RegistryKey root, string subkey, string valueName, string value)
	{
		SetValue(root, subkey, valueName, value);
	}

	public static void WriteNestedRegistryValue(RegistryKey root, string subkey, string child, string valueName, string value)
	{
		SetNestedValue(root, subkey, child, valueName, value);
	}

	public static void EnsureKey(RegistryKey root, string subkey)
	{
		CreateKeyIfMissing(root, subkey);
	}

	#endregion
}

public enum RegistryStatus
{
	Ok,
	NotFound,
}
