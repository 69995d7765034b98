/*
 * Shows a field property only when the attribute property named in the constructor refers to a
 * variable whose associated object is an SDT, and validates the field against that visibility.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
namespace CaldaTro.Common.Resolvers
{
	public class GenericFieldResolver : IVisibleResolver, IValidResolver, IResolver
	{
		private string m_AttributePropertyName;
		private bool m_CanBeEmpty;
		public GenericFieldResolver(string attributePropertyName, bool canBeEmpty)
		{
			this.m_AttributePropertyName = attributePropertyName;
			this.m_CanBeEmpty = canBeEmpty;
		}
		public virtual string[] GetDependencies()
		{
			return new string[]
			{
				this.m_AttributePropertyName,
				"collection"
			};
		}
		public bool IsVisible(IPropertyBag properties)
		{
			AttributeVariableReference propertyValue = properties.GetPropertyValue<AttributeVariableReference>(this.m_AttributePropertyName);
			return propertyValue != null && propertyValue.IsVariable && StructureHelper.GetAssociatedObject(propertyValue.TypedObject) is SDT;
		}
		public bool IsValid(IPropertyBag properties, object value)
		{
			// A hidden field must be null. A visible field may be null only when canBeEmpty is
			// true.
			if (this.IsVisible(properties))
			{
				return this.m_CanBeEmpty || value != null;
			}
			return value == null;
		}
	}
}
