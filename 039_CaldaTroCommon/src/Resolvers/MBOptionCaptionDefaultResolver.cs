/*
 * Uses the bag's ID string as the caption default. A null ID gives no default. ID is declared as
 * the single dependency, so the caption follows the ID.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class MBOptionCaptionDefaultResolver : IDefaultResolver
	{
		private string[] m_Dependencies = new string[] { "ID" };
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string strValue = properties.GetPropertyValue<string>("ID");
			if (strValue != null)
			{
				value = strValue;
				return true;
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}
}
