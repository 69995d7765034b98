/*
 * Decides whether an attribute is read-only. The ReadOnlyIf condition decides when present and
 * working; otherwise the attribute's static ReadOnly flag does.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	class AttributeReadOnlyResolver : AttributeConditionalResolver, IReadOnlyResolver
	{
		internal AttributeReadOnlyResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag properties)
		{
			return EvaluateExpression(properties);
		}

		#endregion

		protected override string Expression
		{
			get { return Attribute.ReadOnlyIf; }
		}

		protected override bool DefaultValue
		{
			get { return Attribute.ReadOnly; }
		}
	}
}
