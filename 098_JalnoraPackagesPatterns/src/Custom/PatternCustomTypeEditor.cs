using System.Collections.Generic;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of the custom type editors: a derived editor gives its kind and, for combo kinds, its
	/// values; by default an attribute depends on no other and offers no values.
	/// </summary>
	public abstract class PatternCustomTypeEditor : IPatternCustomTypeEditor
	{
		public abstract CustomTypeEditorKind EditorKind
		{
			get;
		}

		public virtual void GetDependencies(SpecificationType elementType, SpecificationAttribute attribute, List<SpecificationAttribute> dependsOn)
		{
		}

		public virtual void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
		}
	}
}
