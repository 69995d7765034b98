/*
 * Gives a pattern instance's auto-update property its default and its read-only state, both taken
 * from the instance's definition and its stored pattern settings.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AutoUpdateDefaultResolver : IDefaultResolver, IReadOnlyResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default is the AutoUpdate value from the settings for this instance's model and
		/// definition. With no instance, definition or settings, no default is reported.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				PatternInstance instance = pm.Owner as PatternInstance;
				if (instance != null && instance.Definition != null)
				{
					PatternSettings settings = PatternSettings.Get(instance.Model, instance.Definition);
					if (settings != null)
					{
						value = settings.GetPropertyValue<bool>(Messages.PropertyAutoUpdate);
						return true;
					}
				}
			}
			value = null;
			return false;
		}

		#endregion

		#region IReadOnlyResolver Members

		/// <summary>
		/// Editable only when the instance's definition allows auto update. Any other owner, or a
		/// missing definition, makes it read-only.
		/// </summary>
		public bool IsReadOnly(IPropertyBag properties)
		{
			PropertyManager pm = properties as PropertyManager;
			if (pm != null)
			{
				PatternInstance instance = pm.Owner as PatternInstance;
				if (instance != null && instance.Definition != null)
				{
					return !instance.Definition.AllowAutoUpdate;
				}
			}
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}
}
