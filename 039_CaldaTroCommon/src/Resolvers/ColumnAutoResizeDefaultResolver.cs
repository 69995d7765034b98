/*
 * Defaults a column's AutoResize. A false value from the attribute-control parent wins outright.
 * Otherwise the web-form parent's AutoResize is used when one exists, and failing that, whatever
 * the attribute-control lookup produced.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	public class ColumnAutoResizeDefaultResolver : IDefaultResolver
	{
        #region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			var parentExists = ResolverHelper.GetAttControlParentValue(properties, "AutoResize", out value);
			// Example: the attribute parent says true and the grid parent says false, giving
			// false; the attribute parent says false, giving false without asking the grid.
			if (parentExists && value != null && !(bool)value)
				return parentExists;

			var parent = ContextWebProp.GetParent(properties);
			if (parent != null)
			{
				value = parent.GetPropertyValue<bool>("AutoResize");
				return true;
			}

			// Reached only when ContextWebProp finds no parent; value keeps what
			// GetAttControlParentValue wrote.
			return parentExists;
		}

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
