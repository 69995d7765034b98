/*
 * Edits a panel's rules source in a text editor by giving the base SourceEditor the property to
 * edit and a code document parsed as rules. Callers can also read or move the caret position, and
 * moving it focuses the editor.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;
using Jalnora.FrameworkDE.Text;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// The source editor of a panel's rules (its "rules" property), as ConditionsEditor is of its
	/// conditions.
	/// </summary>
	public class RulesEditor : SourceEditor, IPositionable
	{
		public RulesEditor(BaseEditor site)
			: base(site, false)
		{
		}

		protected override string SourcePropertyName
		{
			get { return "rules"; }
		}

		protected override ICodeDocument CreateCodeDocument(PatternInstanceElement panelElement)
		{
			return new SourceSDCodeDocument(panelElement, ParserType.Rules, false);
		}

		/// <summary>
		/// Reads and writes go through the base editor as a StandaloneTextEditor. Setting the
		/// position also focuses the editor, so a jump leaves the caret in view.
		/// </summary>
		public IPosition CurrentPosition
		{
			get { return ((StandaloneTextEditor)m_Editor).CurrentPosition; }
			set
			{
				((StandaloneTextEditor)m_Editor).CurrentPosition = value;
				((StandaloneTextEditor)m_Editor).FocusEditor();
			}
		}
	}
}
