/*
 * Two values resolvers for transition settings. The anchor resolver offers no list, supports
 * non-exclusive values and passes names and values through unchanged, so free text round-trips.
 * The user resolver offers the single exclusive item user_flip, shown as User Flip, and maps any
 * name or value to that pair.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Values
{
	public class SDTransformAnchorValuesResolver : IValuesResolver
	{
		#region IValuesResolver Members

		public string[] GetDependencies()
		{
			return new string[0];
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			yield break;
		}

		public object GetValueFromName(string name)
		{
			return name;
		}

		public string GetNameFromValue(object value)
		{
			// A non-string value maps to null.
			return value as string;
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return true;
		}
		#endregion
	}

	public class SDUserTransitionsValuesResolver : IValuesResolver
	{
		#region IValuesResolver Members

		public string[] GetDependencies()
		{
			return new string[0];
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			yield return new ValuesItem("user_flip", "User Flip");
		}

		public object GetValueFromName(string name)
		{
			return "user_flip";
		}

		public string GetNameFromValue(object value)
		{
			return "User Flip";
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
	}
}
