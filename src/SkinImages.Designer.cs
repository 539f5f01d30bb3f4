using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class SkinImages
{
	#region Variables

	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	#endregion

	internal SkinImages()
	{
	}

	private static ResourceManager ResourceManager
	{
		get
		{
			if (resourceMan == null)
			{
				resourceMan = new ResourceManager("SkinImages", typeof(SkinImages).Assembly);
			}
			return resourceMan;
		}
	}

	internal static Bitmap Classic()
	{
		return (Bitmap)ResourceManager.GetObject("Classic", resourceCulture);
	}

	internal static Bitmap ClassicB()
	{
		return (Bitmap)ResourceManager.GetObject("ClassicB", resourceCulture);
	}

	internal static Bitmap Modern()
	{
		return (Bitmap)ResourceManager.GetObject("Modern", resourceCulture);
	}

	internal static Bitmap ModernB()
	{
		return (Bitmap)ResourceManager.GetObject("ModernB", resourceCulture);
	}

	internal static Bitmap Minimize()
	{
		return (Bitmap)ResourceManager.GetObject("Minimize", resourceCulture);
	}

	internal static Bitmap Close()
	{
		return (Bitmap)ResourceManager.GetObject("Close", resourceCulture);
	}

	internal static Bitmap MuteOff()
	{
		return (Bitmap)ResourceManager.GetObject("MuteOff", resourceCulture);
	}

	internal static Bitmap MuteOn()
	{
		return (Bitmap)ResourceManager.GetObject("MuteOn", resourceCulture);
	}

	internal static Bitmap Settings()
	{
		return (Bitmap)ResourceManager.GetObject("Settings", resourceCulture);
	}

	internal static Bitmap SettingsOpen()
	{
		return (Bitmap)ResourceManager.GetObject("SettingsOpen", resourceCulture);
	}

	internal static Bitmap PowerOff()
	{
		return (Bitmap)ResourceManager.GetObject("PowerOff", resourceCulture);
	}

	internal static Bitmap PowerOn()
	{
		return (Bitmap)ResourceManager.GetObject("PowerOn", resourceCulture);
	}
}
