using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.AST;

namespace Jalnora.Patterns.SmartDevices.Common
{
	/// <summary>
	/// The names the panels' metadata writes (106): the events and subroutines as declared,
	/// variables and parameters in the one case the metadata gives them, the server events.
	/// </summary>
	public static partial class ActionSerializationHelper
	{
		// The events that run on the server (the panel's start and refresh, a grid's load); the
		// others run on the device.
		private static readonly string[] s_ServerEvents = { "start", "refresh", "load" };

		/// <summary>
		/// The names, as declared, of the subroutines of the events source.
		/// </summary>
		public static IEnumerable<string> GetSubroutineNames(object eventsData)
		{
			return ((EventsData)eventsData).Subroutines.Select(e => e.Name).ToList();
		}

		/// <summary>
		/// The actions of the subroutine (its name in any case), or null when there is no such one.
		/// </summary>
		public static IList<IAction> GetSubroutineActionList(object eventsData, string subroutineName)
		{
			EventData data = ((EventsData)eventsData).Subroutines.FirstOrDefault(e => string.Equals(e.Name, RemoveQuotes(subroutineName), StringComparison.OrdinalIgnoreCase));
			return data == null ? null : data.Actions;
		}

		/// <summary>
		/// The event's or subroutine's name as the source declares it; the name as given when the
		/// source declares neither.
		/// </summary>
		public static string GetCaseSensitiveEventName(object eventsData, string eventName)
		{
			EventsData data = (EventsData)eventsData;
			EventData found = data.Find(eventName) ?? data.Subroutines.FirstOrDefault(e => string.Equals(e.Name, RemoveQuotes(eventName), StringComparison.OrdinalIgnoreCase));
			return found == null ? eventName : found.Name;
		}

		/// <summary>
		/// Whether the event runs on the server: Start, Refresh, or the Load of a grid
		/// ("Grid1.Load"), in any case, quoted or not.
		/// </summary>
		public static bool IsServerEvent(string eventName)
		{
			string name = RemoveQuotes(eventName ?? string.Empty);
			int dot = name.LastIndexOf('.');
			if (dot >= 0)
				return string.Equals(name.Substring(dot + 1), "load", StringComparison.OrdinalIgnoreCase);
			return s_ServerEvents.Contains(name.ToLowerInvariant());
		}

		/// <summary>
		/// A variable's name (without its &amp;) as the metadata writes it.
		/// </summary>
		public static string NormalizeVariableName(string variableName)
		{
			return variableName.NormalizeCase();
		}

		/// <summary>
		/// A parameter as the metadata writes it: a variable (&amp;Name) with its normalized name,
		/// noted among the used variables; an attribute with its name as the model declares it;
		/// anything else as given.
		/// </summary>
		public static string NormalizeParameterName(string parameterName, KBModel model, ICollection<string> usedVariables)
		{
			if (string.IsNullOrEmpty(parameterName))
				return parameterName;

			string name = parameterName.Trim();
			if (name.StartsWith("&"))
			{
				string variableName = NormalizeVariableName(name.Substring(1));
				if (usedVariables != null && !usedVariables.Contains(variableName))
					usedVariables.Add(variableName);
				return "&" + variableName;
			}

			CaldaTro.Common.Objects.Attribute attribute = model == null ? null : CaldaTro.Common.Objects.Attribute.Get(model, name);
			return attribute != null ? attribute.Name : name;
		}

		/// <summary>
		/// Writes the XML attribute's value (a variable or an attribute) as NormalizeParameterName
		/// gives it; an absent or empty value is left as it is.
		/// </summary>
		public static void NormalizeProperty(XmlElement xmlElement, string attributeName, KBModel model, ICollection<string> usedVariables)
		{
			string value = xmlElement.GetAttribute(attributeName);
			if (!string.IsNullOrEmpty(value))
				xmlElement.SetAttribute(attributeName, NormalizeParameterName(value, model, usedVariables));
		}

		/// <summary>
		/// Gives the components of a name inside the object (e.g. the level and panel of a prompt
		/// "Instance.Level.List") the case of the identifier of the object's panel they name; left
		/// as they are when the object has no such panel.
		/// </summary>
		public static void FixCase(KBObject obj, List<string> nameComponents)
		{
			CaldaTro.Common.Parser.IMultiSourceObject multiSource = obj as CaldaTro.Common.Parser.IMultiSourceObject;
			if (multiSource == null)
				return;

			foreach (object panel in multiSource.GetPanels())
			{
				string[] identifier = multiSource.GetIdentifier(panel);
				if (identifier == null || identifier.Length < nameComponents.Count)
					continue;
				if (Enumerable.Range(0, nameComponents.Count).All(i => string.Equals(identifier[i], nameComponents[i], StringComparison.OrdinalIgnoreCase)))
				{
					for (int i = 0; i < nameComponents.Count; i++)
						nameComponents[i] = identifier[i];
					return;
				}
			}
		}

		/// <summary>
		/// A parameter expression as the metadata writes it: a variable or an attribute as
		/// BaseAction.GetAttributeVariableName gives it (normalized, the variable noted among the
		/// context's used variables), any other expression as its text.
		/// </summary>
		public static string GetNormalizedParameter(AbstractNode parameterNode, WriteActionContext context)
		{
			return BaseAction.GetAttributeVariableName(parameterNode, true, context);
		}

		/// <summary>
		/// The texts of the actions' expressions: a literal is a text between double quotes.
		/// </summary>
		public static class BaseAction
		{
			/// <summary>
			/// The name of the variable (&amp;Name) or attribute the expression is, else its text.
			/// With normalize, a variable's name is normalized and noted among the context's used
			/// variables, and an attribute is named as the model declares it.
			/// </summary>
			public static string GetAttributeVariableName(AbstractNode expression, bool normalize, WriteActionContext context)
			{
				if (expression == null)
					return null;

				string name;
				if (expression is VariableNameNode)
					name = "&" + ((VariableNameNode)expression).VarName;
				else if (expression is AttributeNameNode)
					name = ((AttributeNameNode)expression).Attribute != null ? ((AttributeNameNode)expression).Attribute.Name : expression.Text;
				else
					return expression.Text;

				if (!normalize)
					return name;
				return NormalizeParameterName(name, context == null || context.ParserInfo == null ? null : context.ParserInfo.Model, context == null ? null : context.UsedVariables);
			}

			/// <summary>
			/// The text as a literal: between double quotes, or between single quotes when it holds
			/// a double quote.
			/// </summary>
			public static string AddQuotes(string text)
			{
				text = text ?? string.Empty;
				return text.Contains("\"") ? "'" + text + "'" : "\"" + text + "\"";
			}

			/// <summary>
			/// Whether the text is a literal: between matching single or double quotes.
			/// </summary>
			public static bool IsLiteral(string text)
			{
				string trimmed = (text ?? string.Empty).Trim();
				return trimmed.Length >= 2 && (trimmed[0] == '"' || trimmed[0] == '\'') && trimmed[trimmed.Length - 1] == trimmed[0];
			}
		}
	}
}
