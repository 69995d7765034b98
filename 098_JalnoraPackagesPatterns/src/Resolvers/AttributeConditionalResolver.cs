/*
 * Base for true/false resolvers driven by an XPath condition, which holds when it selects an
 * element from the pattern instance element.
 */
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	internal abstract class AttributeConditionalResolver : AttributeDynamicResolver<bool>
	{
		protected AttributeConditionalResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
		}

		/// <summary>
		/// A condition that matches nothing gives false, and that false is returned as is rather
		/// than replaced by the default.
		/// </summary>
		protected override bool EvaluateExpressionOn(PatternInstanceElement element, string expression)
        {
			return XPathHelper.SelectElement(element, expression) != null;
		}
	}
}
