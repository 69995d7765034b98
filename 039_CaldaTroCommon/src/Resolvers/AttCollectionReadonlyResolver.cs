/*
 * Makes a property read-only only when the parent found under "AttCollection" has its own
 * "AttCollection" value set to boolean true; no parent or a non-bool value leaves it editable.
 */
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers
{
	public class AttCollectionReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "AttCollection");
			if (parent != null)
			{
				object value = PropertyAccessor.GetValue(parent, "AttCollection");
				return value is bool && (bool)value;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
