/*
 * Rejects every value unconditionally, so any value set on a property using it is reported
 * invalid.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class WinPhoneValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
