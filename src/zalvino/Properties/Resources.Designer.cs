using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class LocalizedText
{
	private static ResourceManager resourceManager;
	private static CultureInfo resourceCulture;
	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(LocalizedText.resourceManager, null))
		{
			ResourceManager manager = new ResourceManager(ResourceStrings.ye(1574639822), typeof(LocalizedText).Assembly);
			LocalizedText.resourceManager = manager;
		}
		return LocalizedText.resourceManager;
	}

	internal static CultureInfo GetCulture()
	{
		return LocalizedText.resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		LocalizedText.resourceCulture = value;
	}
}

namespace zalvino.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings()));
		public static Settings GetDefault()
		{
			return Settings.defaultInstance;
		}
	}
}
