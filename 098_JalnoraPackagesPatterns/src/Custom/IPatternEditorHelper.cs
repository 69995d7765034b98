/*
 * Customizes how pattern elements are initialized, shown and edited. It lets the base editor or
 * comparer be replaced, supplies commands per element, describes the part with name, description
 * and icon, and creates the editors for the pattern.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using System.Collections.Generic;
using System.Drawing;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternEditorHelper
	{
		bool ReplaceBaseEditor
		{
			get;
		}
		bool ReplaceBaseComparar
		{
			get;
		}
		string BaseEditorCaption
		{
			get;
		}
		void InitializeElement(PatternInstanceElement element);
		/// <summary>
		/// Overload taking a KB object as the source to initialize the element from.
		/// </summary>
		void InitializeElement(PatternInstanceElement element, KBObject sourceObject);
		IEnumerable<IPatternEditorCommand> GetCommands(PatternInstanceElement onElement);
		/// <summary>
		/// The bool result comes with possible new caption and icon values through the ref
		/// parameters, so callers pass in their current ones.
		/// </summary>
		bool CustomShowElement(PatternInstanceElement element, ref string caption, ref Icon icon);
		string GetPartName();
		string GetPartDescription();
		Icon GetPartIcon();
		IEnumerable<IPatternEditor> CreateEditors();
	}
}
