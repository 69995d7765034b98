/*
 * Decides visibility like the read-only resolver: the VisibleIf condition decides, and the static
 * Visible flag is used when the condition is absent or has failed.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AttributeVisibleResolver : AttributeConditionalResolver, IVisibleResolver
	{
		internal AttributeVisibleResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			return EvaluateExpression(properties);
		}

		#endregion

		protected override string Expression
		{
			get { return Attribute.VisibleIf; }
		}

		protected override bool DefaultValue
		{
			get { return Attribute.Visible; }
		}
	}
}
