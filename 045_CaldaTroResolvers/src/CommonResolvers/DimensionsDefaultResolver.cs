using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// AttNumDim follows the attribute or variable the control or attribute is based on (its
	/// supertype, domain or referenced attribute); with none there is no default.
	/// </summary>
	public class DimensionsDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			return ResolverHelper.GetAttControlParentValue(properties, "AttNumDim", out value);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
