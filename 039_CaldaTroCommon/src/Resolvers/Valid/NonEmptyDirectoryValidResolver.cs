/*
 * Accepts only a DirectoryType whose Location is neither null nor empty; null and other types are
 * invalid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class NonEmptyDirectoryValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			return ((value is DirectoryType) && (!string.IsNullOrEmpty((value as DirectoryType).Location)));
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
