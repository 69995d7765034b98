/*
 * Serializes a dashboard instance to XML, writing action code parsed from the Events part in place
 * of event references. BeginElement on the Dashboard element loads the events data into
 * m_EventsData. EndElement on each Action writes that action's code and removes its event from the
 * data. EndElement on the Dashboard writes whatever events remain, then the variables node, then
 * flattens the items. Action elements must therefore end before the Dashboard does, or their
 * events are written twice. m_UsedVariables collects the variables named by written actions.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.Dashboard.Custom;
using Jalnora.Patterns.SmartDevices.Common;
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	internal partial class SerializationHelper : SDSerializationHelper
	{
		/// <summary>
		/// Opaque events data, left null when the Events or Variables part is missing, and handed
		/// as-is to ActionSerializationHelper.
		/// </summary>
		private object m_EventsData;
		/// <summary>
		/// Passed to every WriteActionContext and then to GenerateVariablesXml, so the variables
		/// node is built from this set.
		/// </summary>
		HashSet<string> m_UsedVariables = new HashSet<string>();

		internal SerializationHelper(PatternInstance instance, IDictionary<string, object> outputData) : base(instance, outputData)
		{
		}

		public override void BeginElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (element.Type == "Dashboard")
			{
				EventsPart eventsPart = element.Instance.Parts.Get<EventsPart>();
				VariablesPart variablesPart = element.Instance.Parts.Get<VariablesPart>();

				if (eventsPart != null && variablesPart!=null)
				{
					ParserInfo info = DashboardOneSource.GetParserInfo(element.Instance);

					m_EventsData = ActionSerializationHelper.LoadEventsData(info, eventsPart, variablesPart, eventsPart.Source,
						null, true, true);
				}
			}

		}

		/// <summary>
		/// References are added for every element type. For the Dashboard, the variables node is
		/// built only after the remaining events have been written, so their variables are counted
		/// too.
		/// </summary>
		public override void EndElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			AddElementReferences(element);
			if (element.Type == "Action")
			{
				string name = element.Attributes.GetPropertyValueString("Name");
				WriteActionCodeToXml(element.Instance, xmlElement, name);
				// Removing the event after writing it stops AddUnreferencedEvents from writing it
				// again.
				ActionSerializationHelper.RemoveEvent(m_EventsData, name);
			}
			else if (element.Type == "Dashboard")
			{
				//Add unreferenced events
				AddUnreferencedEvents(element.Instance, xmlElement);
				//Add variables
				AddVariablesNode(element.Instance, xmlElement);
				//Move items
				MoveItemsToRoot(xmlElement);
			}
		}

		private void AddVariablesNode(KBObject kbObj, XmlElement xmlElement)
		{
			VariablesPart variablesPart = kbObj.Parts.Get<VariablesPart>();

			var variablesDefinition = DataSerializationHelper.GenerateVariablesXml(variablesPart, xmlElement.OwnerDocument, m_UsedVariables, null);
			if (variablesDefinition != null)
			{
				xmlElement.AppendChild(variablesDefinition);
			}
		}

		/// <summary>
		/// Turns each child of "items" into an "Item" element under the dashboard element, copying
		/// its attributes and moving its children. Former Action items get an empty Link and
		/// LinkType "Page", which undoes ConvertSplitLinks. The "items" element is removed at the
		/// end.
		/// </summary>
		private static void MoveItemsToRoot(XmlElement xmlElement)
		{
			XmlNode itemsNode = xmlElement.SelectSingleNode("items");
			foreach (XmlElement item in itemsNode.ChildNodes)
			{
				XmlElement newElement = xmlElement.OwnerDocument.CreateElement("Item");
				xmlElement.AppendChild(newElement);

				foreach (XmlAttribute att in item.Attributes)
				{
					newElement.SetAttribute(att.Name, att.Value);
				}

				// Children are gathered into a list first, because moving them while enumerating
				// the live ChildNodes collection would change it mid-loop.
				List<XmlNode> toRemove = new List<XmlNode>();
				foreach (XmlNode child in item.ChildNodes)
				{
					toRemove.Add(child);
				}
				foreach (var n in toRemove)
				{
					item.RemoveChild(n);
					newElement.AppendChild(n);
				}

				if (item.Name == "Action")
				{
					newElement.SetAttribute("Link", string.Empty);
					newElement.SetAttribute("LinkType", "Page");
				}
			}
			xmlElement.RemoveChild(itemsNode);

		}

		private void AddUnreferencedEvents(KBObject kbObj, XmlElement xmlElement)
		{
			XmlElement eventsElement = xmlElement.OwnerDocument.CreateElement("events");
			// Each event still left in the data becomes an "Item" with that Name. The "events"
			// element is appended only if at least one such item was created.
			foreach (string eventName in ActionSerializationHelper.GetEventNames(m_EventsData))
			{
				XmlElement itemElement = xmlElement.OwnerDocument.CreateElement("Item");
				itemElement.SetAttribute("Name", eventName);
				eventsElement.AppendChild(itemElement);
				WriteActionCodeToXml(kbObj, itemElement, eventName);
			}
			if (eventsElement.ChildNodes.Count > 0)
				xmlElement.AppendChild(eventsElement);
		}

		private void WriteActionCodeToXml(KBObject kbObj, XmlElement xmlElement, string name)
		{
			// A null list means the name has no event, and then nothing is written.
			IList<IAction> list = ActionSerializationHelper.GetActionList(m_EventsData, name);
			if (list != null)
			{
				ParserInfo info = new ParserInfo(kbObj, ParserType.Source);
				ActionSerializationHelper.WriteEventParameters(xmlElement, m_EventsData, name,
					new WriteActionContext(false, info, m_UsedVariables));

				// The first action's properties go on xmlElement itself. prevElement is then fixed
				// to xmlElement, so each later action becomes a child "Item" of it. For actions A,
				// B and C, A is written on xmlElement and B and C as two child Items.
				XmlElement currentElement = null;
				XmlElement prevElement = null;
				foreach (IAction action in list)
				{
					if (currentElement == null)
					{
						currentElement = xmlElement;
					}
					else
					{
						if (prevElement == null)
							prevElement = currentElement;

						currentElement=prevElement.OwnerDocument.CreateElement("Item");
						prevElement.AppendChild(currentElement);
					}

					action.WriteActionProperties(currentElement, 
						new WriteActionContext(false, info, m_UsedVariables));
				}

				AddActionsReferences(list);
			}
		}
	}

}
