/*
 * Takes a column's title color from the TitleColor value of the parent that
 * ContextWebProp.GetParent finds. Without a parent, it reports no default and returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	public class ColumnTitleColorDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			var parent = ContextWebProp.GetParent(properties);
			if (parent != null)
			{
				value = parent.GetPropertyValue("TitleColor");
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
