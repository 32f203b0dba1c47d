using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Brarovo.Front.Api.KDSBalancerPlugin.Properties
{
	/// <summary>
	/// The plug-in's application settings. Their values are read from the applicationSettings section of
	/// the plug-in's own Brarovo.Front.Api.KDSBalancerPlugin.dll.config; a setting missing there keeps
	/// its default.
	/// </summary>
	[SettingsProvider(typeof(PluginConfigSettingsProvider))]
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[ApplicationScopedSetting]
		[DefaultSettingValue("False")]
		public bool is_enabled => (bool)this["is_enabled"];

		/// <summary>
		/// "Default" or "BY_TERMINAL".
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("Default")]
		public string balancingMode => (string)this["balancingMode"];

		/// <summary>
		/// Lines of the form "queue|terminal,terminal".
		/// </summary>
		[ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
		public StringCollection balancingParameters => (StringCollection)this["balancingParameters"];
	}

	/// <summary>
	/// Reads the settings' values from the .dll.config beside the plug-in's assembly, whichever program
	/// hosts it.
	/// </summary>
	internal sealed class PluginConfigSettingsProvider : SettingsProvider
	{
		public override string ApplicationName { get; set; } = typeof(Settings).Assembly.GetName().Name;

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name ?? nameof(PluginConfigSettingsProvider), config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
		{
			var file = typeof(Settings).Assembly.Location + ".config";
			var section = File.Exists(file)
				? XDocument.Load(file).Root?.Element("applicationSettings")?.Element(typeof(Settings).FullName)
				: null;
			var values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in collection)
			{
				var value = new SettingsPropertyValue(property);
				var stored = section?.Elements("setting").FirstOrDefault(a => (string)a.Attribute("name") == property.Name)?.Element("value");
				if (stored != null)
				{
					value.SerializedValue = property.SerializeAs == SettingsSerializeAs.Xml
						? stored.Elements().FirstOrDefault()?.ToString()
						: stored.Value;
					value.IsDirty = false;
				}
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			// Application-scoped settings are read only; nothing is written back.
		}
	}
}
