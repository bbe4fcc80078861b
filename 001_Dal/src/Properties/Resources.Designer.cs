using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Dal.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Dal.Properties.Resources",
						typeof(Resources).Assembly);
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

		internal static string ConnectionDataBaseStringNotSpecified
		{
			get
			{
				return ResourceManager.GetString("ConnectionDataBaseStringNotSpecified", resourceCulture);
			}
		}

		internal static string ConnectionFailed
		{
			get
			{
				return ResourceManager.GetString("ConnectionFailed", resourceCulture);
			}
		}

		internal static string CreationLocalDataBaseFailed
		{
			get
			{
				return ResourceManager.GetString("CreationLocalDataBaseFailed", resourceCulture);
			}
		}

		internal static string DifferentDbVersion
		{
			get
			{
				return ResourceManager.GetString("DifferentDbVersion", resourceCulture);
			}
		}

		internal static string ErrorDataBaseConnection
		{
			get
			{
				return ResourceManager.GetString("ErrorDataBaseConnection", resourceCulture);
			}
		}

		internal static string FileNotExists
		{
			get
			{
				return ResourceManager.GetString("FileNotExists", resourceCulture);
			}
		}

		internal static string GeoModelDataPortalNotSpecified
		{
			get
			{
				return ResourceManager.GetString("GeoModelDataPortalNotSpecified", resourceCulture);
			}
		}

		internal static string InvalidCreateTemporaryFile
		{
			get
			{
				return ResourceManager.GetString("InvalidCreateTemporaryFile", resourceCulture);
			}
		}

		internal static string InvalidSnapshotOption
		{
			get
			{
				return ResourceManager.GetString("InvalidSnapshotOption", resourceCulture);
			}
		}

		internal static string ObjectIsExistInObjectMapperList
		{
			get
			{
				return ResourceManager.GetString("ObjectIsExistInObjectMapperList", resourceCulture);
			}
		}

		internal static string ProjectKeyIsNull
		{
			get
			{
				return ResourceManager.GetString("ProjectKeyIsNull", resourceCulture);
			}
		}

		internal static string ReadDataFailed
		{
			get
			{
				return ResourceManager.GetString("ReadDataFailed", resourceCulture);
			}
		}

		internal static string UnableLockObjects
		{
			get
			{
				return ResourceManager.GetString("UnableLockObjects", resourceCulture);
			}
		}
	}
}
