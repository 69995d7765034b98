/*
 * Edits a pattern instance's conditions as text: it supplies a code document built with the
 * Conditions parser and exposes the underlying text editor's current position so callers can read
 * it or move to a location.
 */
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.Extensions;
using CaldaTro.Common.Entries;
using CaldaTro.Common.Objects;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.FrameworkDE.Text;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Location;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ConditionsEditor : SourceEditor, IPositionable
	{
		public ConditionsEditor(BaseEditor site): base(site, false)
		{
		}

		protected override string SourcePropertyName
		{
			get { return "conditions"; }
		}

		protected override ICodeDocument CreateCodeDocument(PatternInstanceElement panelElement)
		{
			// Uses the Conditions parser, so the text is checked as conditions
			// rather than as general source.
			return new SourceSDCodeDocument( panelElement, Jalnora.Architecture.Language.Parser.ParserType.Conditions, false);
		}

		public IPosition CurrentPosition
		{
			get
			{
				// Both accessors cast m_Editor to StandaloneTextEditor, so any other editor type
				// throws InvalidCastException here.
				return ((StandaloneTextEditor) m_Editor).CurrentPosition;
			}
			// The position is set before the editor takes focus, so the editor is already at the
			// new location when it receives focus.
			set
			{
				((StandaloneTextEditor) m_Editor).CurrentPosition = value;
				((StandaloneTextEditor) m_Editor).FocusEditor();
			}
		}
	}
}
