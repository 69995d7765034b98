using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.ExternalObject;

namespace CaldaTro.Common.Resolvers.Default
{
	/// <summary>
	/// An external object item's ExoTypeRef is its object's ExoType (ExternalObjectTypeAfterSetValueHandler
	/// pushes a new ExoType onto the items).
	/// </summary>
	public class ExternalObjectTypeDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ExternalObjectItem item = properties as ExternalObjectItem;
			if (item == null && properties is PropertyManager)
				item = ((PropertyManager)properties).Owner as ExternalObjectItem;
			IPropertyBag exo = item != null && item.Structure != null ? item.Structure.KBObject as IPropertyBag : ResolverHelper.GetObject(properties);
			value = exo != null && !object.ReferenceEquals(exo, properties) ? exo.GetPropertyValue("ExoType") : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
