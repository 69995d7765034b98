/*
 * Accepts a non-empty string only when it matches, ignoring case, the name of a root-level item of
 * the SDT that DataProviderItemResolverHelper finds, and that item's type is compatible with
 * CHARACTER. A missing SDT, an unmatched name or a null or empty value is invalid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class DataProviderItemDescriptionsValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag properties, object value)
		{
			SDT sdt;
			if (!string.IsNullOrEmpty(value as string) && DataProviderItemResolverHelper.TryGetSDT(properties, out sdt))
			{
				string sdtItemName = ((string)value).ToLower();

				foreach (CaldaTro.Common.Parts.SDT.SDTItem item in sdt.SDTStructure.Root.Items)
					if (item.Name.ToLower() == sdtItemName)
						return DataProviderItemResolverHelper.IsCompatibleType(item.Type, CaldaTro.Common.eDBType.CHARACTER);
			}
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
