/*
 * Gives an attribute control its default height. Unless AutoResize is set, a GxHeight value found
 * by ResolverHelper.GetAttControlParentValue wins. Otherwise the attribute's type picks between a
 * fixed pixel height and a height counted in rows.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class AttHeightDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			bool autoResize = properties.GetPropertyValue<bool>("AutoResize");
			if (!autoResize)
			{
				if (ResolverHelper.GetAttControlParentValue(properties, "GxHeight", out value))
					return true;
			}

			// This step is also reached when AutoResize is false but no parent value was found. A
			// BINARY attribute gets "60px". Any other type gets RowCount plus "row", so a RowCount
			// of 3 gives "3row".
			ITypedObject typedObject = ResolverHelper.GetAttControlTypedObject(properties, "GxHeight");
			if (typedObject != null && typedObject.Type == eDBType.BINARY)
			{
				value = "60px";
			}
			else
			{
				int RowCount = properties.GetPropertyValue<int>("RowCount");
				value = RowCount + "row";
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return ResolverHelper.NoDependencies;
		}

		#endregion
	}
}
