/*
 * Keeps application settings in the registry instead of a config file: one value per setting name,
 * stored under HKEY_CURRENT_USER\Software\ followed by ApplicationName.
 */
using System.Configuration;
using System.Configuration.Provider;
using Microsoft.Win32;

namespace Brivetia.SiteTech.UI
{
	internal class RegistrySettingsProvider : SettingsProvider
	{
		public override string ApplicationName { get; set; }
		
		public override string Name
		{
			get { return ApplicationName; }
		}

		/// <summary>
		/// Clears the settings object's providers and points every property at one new instance, so
		/// all loads and saves go to the registry key built from name.
		/// </summary>
		public static void ReplaceDefaultProvider(ApplicationSettingsBase settings, string name)
		{
			settings.Providers.Clear();
			var provider = new RegistrySettingsProvider { ApplicationName = name };
			settings.Providers.Add(provider);
			foreach (SettingsProperty prop in settings.Properties)
			{
				prop.Provider = provider;
			}
		}

		public override SettingsPropertyValueCollection GetPropertyValues
				(SettingsContext context, SettingsPropertyCollection collection)
		{
			using (var regKey = CreateRegistryKey())
			{
				var values = new SettingsPropertyValueCollection();
				foreach (SettingsProperty prop in collection)
				{
					var newValue = new SettingsPropertyValue(prop);
					// A setting with no registry value leaves PropertyValue unset, so its default
					// applies; a stored 1 for a bool property becomes true through
					// Convert.ChangeType.
					object value = regKey.GetValue(prop.Name);
					if (value != null)
					{
						newValue.PropertyValue = System.Convert.ChangeType(value, prop.PropertyType);
					}
					values.Add(newValue);
				}
				return values;
			}
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
		{
			using (var regKey = CreateRegistryKey())
			{
				foreach (SettingsPropertyValue prop in collection)
				{
					if (prop.IsDirty)
					{
						object value = prop.PropertyValue;
						// Only dirty values are written, and bools go in as 1 or 0 so the registry
						// holds a number that reads back through ChangeType.
						if (value is bool) value = (bool) value ? 1 : 0;
						regKey.SetValue(prop.Name, value);
					}
				}
			}
		}

		RegistryKey CreateRegistryKey()
		{
			// CreateSubKey opens the key for writing and creates it on first use; each caller
			// disposes it with using.
			return Registry.CurrentUser.CreateSubKey(@"Software\" + Name);
		}
	}
}
