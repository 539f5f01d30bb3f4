/*
 * Checks RegistryStore's reading, writing and key creation against a scratch key under the current
 * user. The key is deleted at the start of each test, so each one begins without it.
 */
using Microsoft.Win32;
using Xunit;

public class RegistryStoreTests
{
	const string Key = "RegistryStoreTests";

	[Fact]
	public void ValuesAreWrittenAndReadBackAndMissingOnesReadEmpty()
	{
		Registry.CurrentUser.DeleteSubKeyTree(Key, false);
		// A missing value reads back as an empty string, not null.
		Assert.Equal("", RegistryStore.ReadRegistryString(Registry.CurrentUser, Key, "Port"));
		RegistryStore.WriteRegistryValue(Registry.CurrentUser, Key, "Port", "COM3");
		Assert.Equal("COM3", RegistryStore.ReadRegistryString(Registry.CurrentUser, Key, "Port"));
		Assert.Equal("", RegistryStore.ReadRegistryString(Registry.CurrentUser, Key, "Baud"));

		// CheckSubKey reports NotFound until the nested write creates the sub key.
		Assert.Equal(RegistryStatus.NotFound, RegistryStore.CheckSubKey(Registry.CurrentUser, Key, "Window"));
		RegistryStore.WriteNestedRegistryValue(Registry.CurrentUser, Key, "Window", "X", "12");
		Assert.Equal("12", RegistryStore.ReadNestedRegistryString(Registry.CurrentUser, Key, "Window", "X"));
		Assert.Equal(RegistryStatus.Ok, RegistryStore.CheckSubKey(Registry.CurrentUser, Key, "Window"));
	}

	[Fact]
	public void EnsureKeyCreatesAMissingKey()
	{
		Registry.CurrentUser.DeleteSubKeyTree(Key, false);
		RegistryStore.EnsureKey(Registry.CurrentUser, Key);
		// A second call on a key that already exists must not fail.
		RegistryStore.EnsureKey(Registry.CurrentUser, Key);
		Assert.NotNull(Registry.CurrentUser.OpenSubKey(Key));
	}
}
