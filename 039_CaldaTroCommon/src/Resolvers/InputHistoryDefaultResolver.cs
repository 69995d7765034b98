/*
 * Defaults input history to false unless autocomplete is Browser and the field is not a password.
 * When both conditions hold, the parent's Autocomplete value is inherited if the parent lookup
 * succeeds. Otherwise the value is false and false is returned.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Resolvers
{
	public class InputHistoryDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			//History and passwords are incompatible
			if (properties.GetPropertyValue<int>("EditAutocomplete") != (int) AutocompleteType.Browser ||
				properties.GetPropertyValue<bool>("IsPassword"))
			{
				value = false;
				return true;
			}

			// The parent's Autocomplete property is read, not a history property, and whatever it
			// yields is returned as found.
			if (ResolverHelper.GetAttControlParentValue(properties, "Autocomplete", out value))
			{
				return true;
			}

			value = false;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
