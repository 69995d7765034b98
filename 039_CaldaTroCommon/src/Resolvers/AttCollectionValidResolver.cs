/*
 * Accepts only a true boolean when the ancestor that AttParentResolver finds has its AttCollection
 * property set to true; otherwise any value passes.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class AttCollectionValidResolver: IValidResolver
	{
		#region IValidResolver Members
		
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag properties, object value)
		{
			object parent = AttParentResolver.Instance.GetParent(properties, "AttCollection");
			if (parent != null)
			{
				object attCollection = Jalnora.Common.Properties.PropertyAccessor.GetValue(parent, "AttCollection");
				// A missing, non-bool or false AttCollection leaves the value unrestricted.
				if (attCollection is bool && (bool)attCollection)
					return (value is bool && (bool)value);
			}
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
