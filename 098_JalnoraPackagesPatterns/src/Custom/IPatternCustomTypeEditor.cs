/*
 * Describes an editor for custom-typed specification attributes: it names its editor kind, lists
 * the attributes an attribute depends on, and supplies combo values.
 */
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternCustomTypeEditor
	{
		CustomTypeEditorKind EditorKind
		{
			get;
		}
		/// <summary>
		/// Returns void, so dependencies reach the caller only through the dependsOn list it passes
		/// in.
		/// </summary>
		void GetDependencies(SpecificationType elementType, SpecificationAttribute attribute, List<SpecificationAttribute> dependsOn);
		/// <summary>
		/// Values likewise come back only by filling the caller's values list.
		/// </summary>
		void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values);
	}
}
