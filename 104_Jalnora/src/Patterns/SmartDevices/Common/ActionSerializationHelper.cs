using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;
using CaldaTro.Common.AST;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Jalnora.Patterns.SmartDevices.Common
{
	/// <summary>
	/// The smart-device events-to-actions engine, written from its callers (the Dashboard's
	/// SerializationHelper): reads the events source of a screen into its events
	/// (Event 'Name'(&amp;parm, ...) ... EndEvent, subroutines Sub ... EndSub apart) and each
	/// statement of an event into an action. A call statement (Object(parms), Object.Method(parms))
	/// becomes a call action; a statement that is not a call cannot be an action and is kept as an
	/// error action at its line.
	/// </summary>
	public static partial class ActionSerializationHelper
	{
		private const string KEYWORD_EVENT = "event";
		private const string KEYWORD_ENDEVENT = "endevent";
		private const string KEYWORD_SUB = "sub";
		private const string KEYWORD_ENDSUB = "endsub";
		private const string KEYWORD_COMPOSITE = "composite";
		private const string KEYWORD_ENDCOMPOSITE = "endcomposite";
		private const string KEYWORD_RETURN = "return";

		/// <summary>
		/// Reads the events source; null when it cannot be read (an Event or Sub left open, or a
		/// statement outside any event).
		/// </summary>
		public static object LoadEventsData(ParserInfo info, KBObjectPart part, VariablesPart variablesPart, string source, IList<string> dataGridNames, bool showErrors, bool validateSubroutines)
		{
			EventsData data = new EventsData();
			EventData current = null;
			EventData currentSub = null;
			bool inSub = false;
			string[] lines = (source ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = StripComment(lines[i]).Trim();
				if (line.Length == 0)
					continue;

				string keyword = FirstWord(line).ToLower();
				// A composite block's statements are the event's (or subroutine's) actions in their order.
				if ((inSub || current != null) && (keyword == KEYWORD_COMPOSITE || keyword == KEYWORD_ENDCOMPOSITE))
					continue;
				if (inSub)
				{
					if (keyword == KEYWORD_ENDSUB)
						inSub = false;
					else
						currentSub.Actions.Add(ReadAction(info, part, line.TrimEnd(';'), i + 1));
				}
				else if (current == null)
				{
					if (keyword == KEYWORD_EVENT)
						current = data.Add(line.Substring(keyword.Length).Trim());
					else if (keyword == KEYWORD_SUB)
					{
						inSub = true;
						currentSub = data.AddSubroutine(line.Substring(keyword.Length).Trim());
					}
					else
						return null;
				}
				else if (keyword == KEYWORD_ENDEVENT)
					current = null;
				else if (keyword == KEYWORD_EVENT || keyword == KEYWORD_SUB)
					return null;
				else
					current.Actions.Add(ReadAction(info, part, line.TrimEnd(';'), i + 1));
			}
			if (current != null || inSub)
				return null;
			return data;
		}

		/// <summary>
		/// The names, as declared, of the events not yet removed.
		/// </summary>
		public static IEnumerable<string> GetEventNames(object eventsData)
		{
			return ((EventsData)eventsData).Events.Select(e => e.Name).ToList();
		}

		/// <summary>
		/// The actions of the event (its name in any case), or null when there is no such event.
		/// </summary>
		public static IList<IAction> GetActionList(object eventsData, string eventName)
		{
			EventData data = ((EventsData)eventsData).Find(eventName);
			return data == null ? null : data.Actions;
		}

		public static void RemoveEvent(object eventsData, string eventName)
		{
			EventsData data = (EventsData)eventsData;
			EventData found = data.Find(eventName);
			if (found != null)
				data.Events.Remove(found);
		}

		/// <summary>
		/// Writes the event's parameters (parameters/parameter name="...") on the action element;
		/// the variables among them are used by the screen.
		/// </summary>
		public static void WriteEventParameters(XmlElement actionElement, object eventsData, string eventName, WriteActionContext context)
		{
			EventData data = ((EventsData)eventsData).Find(eventName);
			if (data == null || data.Parameters.Count == 0)
				return;

			XmlElement parameters = actionElement.OwnerDocument.CreateElement("parameters");
			foreach (string parameter in data.Parameters)
			{
				XmlElement parameterElement = actionElement.OwnerDocument.CreateElement("parameter");
				parameterElement.SetAttribute("name", UseParameter(parameter, context));
				parameters.AppendChild(parameterElement);
			}
			actionElement.AppendChild(parameters);
		}

		/// <summary>
		/// The first statement that cannot be converted to an action, or null when all can; the
		/// server events run on the server and are not converted.
		/// </summary>
		public static IErrorAction ValidateEventsCanBeConvertedToActions(object eventsData, OutputMessages output)
		{
			return ((EventsData)eventsData).Events.Where(e => !IsServerEvent(e.Name)).SelectMany(e => e.Actions).OfType<IErrorAction>().FirstOrDefault();
		}

		private static IAction ReadAction(ParserInfo info, KBObjectPart part, string statement, int line)
		{
			// Return leaves the screen: a call of "return" with no parameters.
			if (string.Equals(statement, KEYWORD_RETURN, StringComparison.OrdinalIgnoreCase))
				return new CallAction(KEYWORD_RETURN, null, new List<string>());
			int open = statement.IndexOf('(');
			string target = open < 0 ? string.Empty : statement.Substring(0, open).Trim();
			bool isCall = target.Length > 0 && target.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.') && statement.EndsWith(")");
			if (!isCall)
				return new ErrorAction(string.Format("'{0}' cannot be converted to an action", statement), new SourcePosition(part, line, 1));

			List<string> parameters = SplitParameters(statement.Substring(open + 1, statement.Length - open - 2));
			string objectName = target.Split('.')[0];
			KBObject calledObject = info != null && info.Model != null ? info.Model.Objects.GetByName("Objects", null, objectName).FirstOrDefault() : null;
			return new CallAction(target, calledObject, parameters);
		}

		private static List<string> SplitParameters(string text)
		{
			List<string> parameters = new List<string>();
			int depth = 0, start = 0;
			bool inString = false;
			char quote = '\0';
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (inString)
				{
					if (c == quote)
						inString = false;
				}
				else if (c == '\'' || c == '"')
				{
					inString = true;
					quote = c;
				}
				else if (c == '(')
					depth++;
				else if (c == ')')
					depth--;
				else if (c == ',' && depth == 0)
				{
					parameters.Add(text.Substring(start, i - start).Trim());
					start = i + 1;
				}
			}
			if (text.Trim().Length > 0)
				parameters.Add(text.Substring(start).Trim());
			return parameters;
		}

		/// <summary>
		/// A variable parameter (&amp;Name) is noted as used by the screen.
		/// </summary>
		private static string UseParameter(string parameter, WriteActionContext context)
		{
			if (parameter.StartsWith("&") && context.UsedVariables != null)
				context.UsedVariables.Add(parameter.Substring(1));
			return parameter;
		}

		private static string StripComment(string line)
		{
			bool inString = false;
			char quote = '\0';
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (inString)
				{
					if (c == quote)
						inString = false;
				}
				else if (c == '\'' || c == '"')
				{
					inString = true;
					quote = c;
				}
				else if (c == '/' && i + 1 < line.Length && line[i + 1] == '/')
					return line.Substring(0, i);
			}
			return line;
		}

		private static string FirstWord(string line)
		{
			int end = 0;
			while (end < line.Length && char.IsLetter(line[end]))
				end++;
			return line.Substring(0, end);
		}

		public static string RemoveQuotes(string name)
		{
			name = name.Trim();
			if (name.Length >= 2 && (name[0] == '\'' || name[0] == '"') && name[name.Length - 1] == name[0])
				return name.Substring(1, name.Length - 2);
			return name;
		}

		#region Events data

		private class EventsData
		{
			public readonly List<EventData> Events = new List<EventData>();
			public readonly List<EventData> Subroutines = new List<EventData>();

			public EventData AddSubroutine(string header)
			{
				EventData data = Read(header);
				Subroutines.Add(data);
				return data;
			}

			public EventData Add(string header)
			{
				EventData data = Read(header);
				Events.Add(data);
				return data;
			}

			/// <summary>
			/// Reads an event's or subroutine's header: its name, quoted or not, and its parameters
			/// in parentheses.
			/// </summary>
			private static EventData Read(string header)
			{
				EventData data = new EventData();
				int open = header.IndexOf('(');
				if (open > 0 && header.EndsWith(")"))
				{
					data.Parameters.AddRange(SplitParameters(header.Substring(open + 1, header.Length - open - 2)));
					header = header.Substring(0, open);
				}
				data.Name = RemoveQuotes(header);
				return data;
			}

			public EventData Find(string eventName)
			{
				return Events.FirstOrDefault(e => string.Equals(e.Name, RemoveQuotes(eventName), StringComparison.OrdinalIgnoreCase));
			}
		}

		private class EventData
		{
			public string Name;
			public readonly List<string> Parameters = new List<string>();
			public readonly IList<IAction> Actions = new List<IAction>();
		}

		#endregion

		#region Actions

		/// <summary>
		/// A call of an object (or of a method of it): call="Type-Name" when the object is in the
		/// model, the called text otherwise, with its parameters as parameters/parameter value="...".
		/// </summary>
		private class CallAction : IAction
		{
			private readonly string m_Target;
			private readonly KBObject m_CalledObject;
			private readonly List<string> m_Parameters;

			public CallAction(string target, KBObject calledObject, List<string> parameters)
			{
				m_Target = target;
				m_CalledObject = calledObject;
				m_Parameters = parameters;
			}

			public void WriteActionProperties(XmlElement actionElement, WriteActionContext context)
			{
				actionElement.SetAttribute("call", m_CalledObject == null ? m_Target : m_CalledObject.Type + "-" + m_CalledObject.Name);
				int dot = m_Target.IndexOf('.');
				if (m_CalledObject != null && dot > 0)
					actionElement.SetAttribute("method", m_Target.Substring(dot + 1));
				if (m_Parameters.Count == 0)
					return;

				XmlElement parameters = actionElement.OwnerDocument.CreateElement("parameters");
				foreach (string parameter in m_Parameters)
				{
					XmlElement parameterElement = actionElement.OwnerDocument.CreateElement("parameter");
					parameterElement.SetAttribute("value", UseParameter(parameter, context));
					parameters.AppendChild(parameterElement);
				}
				actionElement.AppendChild(parameters);
			}

			public IEnumerable<EntityKey> GetReferences()
			{
				if (m_CalledObject != null)
					yield return m_CalledObject.Key;
			}

			public void VisitExpression<T>(T param, IAbstractNodeVisitor<T> v)
			{
			}
		}

		private class ErrorAction : IErrorAction
		{
			public ErrorAction(string message, IPosition position)
			{
				Message = message;
				Position = position;
			}

			public string Message { get; private set; }

			public IPosition Position { get; private set; }

			public void WriteActionProperties(XmlElement actionElement, WriteActionContext context)
			{
			}

			public IEnumerable<EntityKey> GetReferences()
			{
				yield break;
			}

			public void VisitExpression<T>(T param, IAbstractNodeVisitor<T> v)
			{
			}
		}

		#endregion
	}
}
