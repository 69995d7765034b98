/*
 * Defaults the display name to the object's description, or to its name when the description is
 * null or empty. With no object found, it reports no default and leaves value null.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class Win8DisplayNameDefaultResolver : IDefaultResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject @object = ResolverHelper.GetObject(properties);
			if (@object != null)
			{
				if (!string.IsNullOrEmpty(@object.Description))
				{
					value = @object.Description;
				}
				else
				{
					value = @object.Name;
				}
				return true;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
