using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.CustomTypes;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Specifies the information about the pattern used for the Specification Based Code Refactoring.
	/// It defines the references to variables that are not specified in the specification. In
	/// addition, it defines the structures of the theme classes that are references from
	/// the pattern object.
	/// </summary>
	public class PatternReferenceHelper : IPatternReferenceHelper
	{
		#region IPatternReferenceHelper Members

		/// <summary>
		/// Returns a collection of strings that contains the names of the theme class base
		/// classes that are referenced from the pattern object.
		/// </summary>
		/// <param name="element">The element that contains the specification attribute.</param>
		/// <param name="attribute">The pattern object specification attribute.</param>
		/// <returns>The theme class base classes that are referenced from the pattern object.</returns>
		public virtual IEnumerable<string> GetThemeClassBaseClasses(PatternInstanceElement element,
			SpecificationAttribute attribute)
		{
			// The default reports no referenced theme class base classes, which is an empty
			// sequence rather than null.
			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// Returns a collection of variable references that contains the variables that are referenced
		/// from the pattern object.
		/// </summary>
		/// <param name="rootElement">The element that contains those variables.</param>
		/// <returns>The variables that are referenced from the pattern object.</returns>
		public virtual IEnumerable<VariableReference> GetReferencedVariables(PatternInstanceElement rootElement)
		{
			// The default reports no referenced variables; callers get an empty sequence rather
			// than null, so they can enumerate without a null check.
			return Enumerable.Empty<VariableReference>();
		}

		#endregion
	}
}
