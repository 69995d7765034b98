/*
 * Governs the auto-update flag on pattern settings. Its default mirrors whether the definition
 * allows auto update, and it is locked when the definition forbids it. An extension reads the
 * resulting flag from an instance.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class PatternAutoUpdateResolver : IDefaultResolver, IReadOnlyResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// The cast throws for a bag that is not a PropertyManager. An owner that is not
			// settings, or settings without a definition, gives true; a default is always
			// reported.
			PatternSettings settings = ((PropertyManager)properties).Owner as PatternSettings;
			if (settings != null && settings.Definition != null)
			{
				value = settings.Definition.AllowAutoUpdate;
			}
			else
			{
				value = true;
			}
			return true;
		}

		#endregion

		public bool IsApplicable(IPropertyBag properties)
		{
			PatternSettings settings = ((PropertyManager)properties).Owner as PatternSettings;
			return settings != null;
		}

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag properties)
		{

			PatternSettings settings = ((PropertyManager)properties).Owner as PatternSettings;
			// Read-only unless the owner is settings whose definition allows auto update.
			return settings == null || settings.Definition == null || !settings.Definition.AllowAutoUpdate;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}

	static class AutoUpdateExtensions
	{
		internal static bool AutoUpdateEnabled(this PatternInstance instance)
		{
			return instance.GetPropertyValue<bool>(Messages.PropertyAutoUpdate);
		}
	}
}
