/*
 * Accepts a non-empty string only when it matches, ignoring case, a root-level SDT item whose type
 * is compatible with the type of the control object obtained for ControlItemValues. A missing SDT,
 * an unmatched name or an empty value is invalid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DataProviderItemValuesValidResolver : IValidResolver
	{
	    public bool IsValid(Jalnora.Common.Properties.IPropertyBag properties, object value)
		{
			SDT sdt;
			var controlType = ResolverHelper.GetAttControlTypedObject(properties, "ControlItemValues");
			if (!string.IsNullOrEmpty(value as string) && DataProviderItemResolverHelper.TryGetSDT(properties, out sdt))
			{
				string sdtItemName = ((string)value).ToLower();

				foreach (CaldaTro.Common.Parts.SDT.SDTItem item in sdt.SDTStructure.Root.Items)
					if (item.Name.ToLower() == sdtItemName)
						return DataProviderItemResolverHelper.IsCompatibleType(item.Type, controlType.Type);
			}
			return false;
		}

	    public string[] GetDependencies()
		{
			return null;
		}
	}
}
