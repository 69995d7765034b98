/*
 * Edits the events source of a panel element and moves the caret to a named event. GoToEvent looks
 * for a line holding only "Event" and the name. If there is none and the editor is not read-only,
 * it appends an empty Event/EndEvent block. It then counts the newlines before the match to place
 * the caret. The CurrentPosition setter sends event positions through GoToEvent and passes any
 * other position straight to the inner editor.
 */
using System;
using System.Text.RegularExpressions;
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
	/// The source editor of a panel's events (its "events" property); it goes to an event by name,
	/// writing an empty one at the end when the source has none.
	/// </summary>
	public class EventsEditor : SourceEditor, IEventsEditor
	{
		public EventsEditor(BaseEditor site)
			: base(site, false)
		{
		}

		protected override string SourcePropertyName
		{
			get { return "events"; }
		}

		protected override ICodeDocument CreateCodeDocument(PatternInstanceElement panelElement)
		{
			return new SourceSDCodeDocument(panelElement, ParserType.Events, false);
		}

		public void GoToEvent(string eventName)
		{
			if (string.IsNullOrEmpty(eventName))
				return;

			string source = m_Editor.Source ?? string.Empty;
			// The name is escaped, so its characters are matched literally. IgnoreCase allows
			// "event start" to match "Start". Multiline makes ^ and $ work per line, so "Event
			// Start" does not match a line reading "Event StartUp".
			Regex eventStart = new Regex(@"^[ \t]*Event[ \t]+" + Regex.Escape(eventName) + @"[ \t]*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			Match match = eventStart.Match(source);
			if (!match.Success)
			{
				if (m_Editor.ReadOnly)
					return;

				// A newline is put in front only when the source is non-empty and does not already
				// end in "\n", so the new Event line always starts a line of its own.
				string separator = source.Length == 0 || source.EndsWith("\n") ? string.Empty : Environment.NewLine;
				source = source + separator + "Event " + eventName + Environment.NewLine + "\t" + Environment.NewLine + "EndEvent" + Environment.NewLine;
				m_Editor.Source = source;
				match = eventStart.Match(source);
			}

			// The caret goes to the event's first line of code.
			int line = 0;
			for (int i = 0; i < match.Index; i++)
			{
				if (source[i] == '\n')
					line++;
			}
			m_Editor.CurrentPosition = new StandaloneTextEditor.TextPosition(line + 1, 1);
			m_Editor.FocusEditor();
		}

		public IPosition CurrentPosition
		{
			get { return m_Editor.CurrentPosition; }
			set
			{
				// Event positions may write a new event into the source, because they go through
				// GoToEvent.
				PatternElementEventPosition eventPosition = value as PatternElementEventPosition;
				if (eventPosition != null)
				{
					GoToEvent(eventPosition.EventName);
					return;
				}
				m_Editor.CurrentPosition = value;
				m_Editor.FocusEditor();
			}
		}
	}
}
