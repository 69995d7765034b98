/*
 * Supplies the GxFormat default from a parent object. AttParentResolver finds a parent that
 * carries GxFormat, and that parent's value is returned. When no parent is found, no default is
 * reported.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class AttFormatDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "GxFormat");
			if (parent != null)
			{
				value = Jalnora.Common.Properties.PropertyAccessor.GetValue(parent, "GxFormat");
				return true;
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
