/*
 * Checks a value against an attribute's required rule.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AttributeValidResolver : AttributeBaseResolver, IValidResolver
	{
		public AttributeValidResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Key attributes count as required even without NotNull. A required string must be
			// non-empty and any other required value non-null; values for unrequired attributes
			// always pass.
			bool notNull = Attribute.NotNull || Attribute.IsKeyAttribute;
			if (notNull)
			{
				if (value is string)
				{
					return !string.IsNullOrEmpty((string) value);
				}
				return value != null;

			}
			return true;			
		}

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}
}
