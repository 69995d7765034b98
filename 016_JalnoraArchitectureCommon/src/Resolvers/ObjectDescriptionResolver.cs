/*
 * Defaults a description to a name: the KB object's Name when the bag leads to one, otherwise the
 * bag's own Name property.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// The description of an object defaults to its name.
	/// </summary>
	public class ObjectDescriptionResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			if (obj != null)
				value = obj.Name;
			else if (properties != null)
				value = properties.GetPropertyValue("Name");
			// A null name, or a null bag, reports no default, so the description stays unset.
			return value != null;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return new string[] { "Name" };
		}
		#endregion
	}
}
