using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal class ImageResources
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		get
		{
			if (resourceMan == null)
			{
				ResourceManager resourceManager = new ResourceManager("Quản_Lí_Tài_Khoản.Resources", typeof(ImageResources).Assembly);
				resourceMan = resourceManager;
			}
			return resourceMan;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		get
		{
			return resourceCulture;
		}
		set
		{
			resourceCulture = value;
		}
	}

	internal static Bitmap LockIcon
	{
		get
		{
			object @object = ResourceManager.GetObject("719903", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap pass__1_
	{
		get
		{
			object @object = ResourceManager.GetObject("pass (1)", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap pass__1_1
	{
		get
		{
			object @object = ResourceManager.GetObject("pass (1)1", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap pass__1_2
	{
		get
		{
			object @object = ResourceManager.GetObject("pass (1)2", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap sever__1_
	{
		get
		{
			object @object = ResourceManager.GetObject("sever (1)", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap UserIcon
	{
		get
		{
			object @object = ResourceManager.GetObject("user", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap user__1_
	{
		get
		{
			object @object = ResourceManager.GetObject("user (1)", resourceCulture);
			return (Bitmap)@object;
		}
	}

	internal static Bitmap user1
	{
		get
		{
			object @object = ResourceManager.GetObject("user1", resourceCulture);
			return (Bitmap)@object;
		}
	}
}
