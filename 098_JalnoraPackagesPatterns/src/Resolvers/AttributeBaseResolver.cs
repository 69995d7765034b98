/*
 * Base for resolvers tied to one specification attribute. It keeps that attribute and maps a
 * property bag back to the pattern instance element that owns it.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	internal abstract class AttributeBaseResolver
	{
		private readonly SpecificationAttribute m_Attribute;

		public AttributeBaseResolver(SpecificationAttribute attribute)
		{
			m_Attribute = attribute;
		}

		/// <summary>
		/// The bag must be a PropertyManager whose Owner is a PatternInstanceElementAttributes. Any
		/// other bag throws ArgumentNullException, even when the argument itself is not null.
		/// </summary>
		protected static PatternInstanceElement ElementFrom(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			if (manager == null)
			{
				throw new ArgumentNullException("properties");
			}

			PatternInstanceElementAttributes attributes = manager.Owner as PatternInstanceElementAttributes;
			if (attributes == null)
			{
				throw new ArgumentNullException("properties.Owner");
			}

			return attributes.Element;
		}

		protected SpecificationAttribute Attribute
		{
			get { return m_Attribute; }
		}
	}
}
