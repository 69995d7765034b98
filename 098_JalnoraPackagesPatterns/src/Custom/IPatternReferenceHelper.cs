/*
 * Reports references held by pattern elements: theme class base classes for an attribute, and the
 * variables used below a root element.
 */
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Collections.Generic;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternReferenceHelper
	{
		IEnumerable<string> GetThemeClassBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute);
		/// <summary>
		/// Takes a root element, so the result covers that element's subtree.
		/// </summary>
		IEnumerable<VariableReference> GetReferencedVariables(PatternInstanceElement rootElement);
	}
}
