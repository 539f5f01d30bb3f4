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

	internal static Bitmap cj()
	{
		return (Bitmap)ResourceManager.GetObject("Classic", resourceCulture);
	}

	internal static Bitmap ck()
	{
		return (Bitmap)ResourceManager.GetObject("ClassicB", resourceCulture);
	}

	internal static Bitmap cl()
	{
		return (Bitmap)ResourceManager.GetObject("Modern", resourceCulture);
	}

	internal static Bitmap cm()
	{
		return (Bitmap)ResourceManager.GetObject("ModernB", resourceCulture);
	}

	internal static Bitmap co()
	{
		return (Bitmap)ResourceManager.GetObject("Minimize", resourceCulture);
	}

	internal static Bitmap cq()
	{
		return (Bitmap)ResourceManager.GetObject("Close", resourceCulture);
	}

	internal static Bitmap cs()
	{
		return (Bitmap)ResourceManager.GetObject("MuteOff", resourceCulture);
	}

	internal static Bitmap ct()
	{
		return (Bitmap)ResourceManager.GetObject("MuteOn", resourceCulture);
	}

	internal static Bitmap cu()
	{
		return (Bitmap)ResourceManager.GetObject("Settings", resourceCulture);
	}

	internal static Bitmap cv()
	{
		return (Bitmap)ResourceManager.GetObject("SettingsOpen", resourceCulture);
	}

	internal static Bitmap cw()
	{
		return (Bitmap)ResourceManager.GetObject("PowerOff", resourceCulture);
	}

	internal static Bitmap cx()
	{
		return (Bitmap)ResourceManager.GetObject("PowerOn", resourceCulture);
	}
}
