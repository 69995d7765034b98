/*
 * Resolves a property's default by asking ResolverHelper.GetAttControlParentValue for the value
 * stored under the definition's name; the overload without a definition always reports that there
 * is no default.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class AttControlInheritDefaultResolver : IDefaultResolver2
	{
		private string[] m_dependencies = new string[] { "AttID", "ColAttId" };

		#region IDefaultResolver2 Members

    public bool GetDefaultValue(IPropertyBag properties, out object value)
    {
      value = null;
      return false;
    }

    public bool GetDefaultValue(IPropertyBag properties, PropDefinition definition, out object value)
    {
			// Both the success flag and the value come straight from the helper.
			return ResolverHelper.GetAttControlParentValue(properties, definition.Name, out value);
		}

		public string[] GetDependencies()
        {
			return null;
		}

		#endregion
	}
}
