/*
 * Defaults a subtype flag from the property bag: true exactly when the "SuperTypeKey" property
 * holds a key.
 */
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class AttIsSubtypeDefaultResolver : IDefaultResolver
	{
		private string[] m_dependecies = new string[0];

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			EntityKey superTypeKey = (EntityKey) properties.GetPropertyValue("SuperTypeKey");
			// A null key means the attribute has no supertype, so the flag is false; it is true
			// for any non-null key.
			value = superTypeKey != null;
			return true;
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependecies;
		}

		#endregion
	}
}
