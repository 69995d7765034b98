/*
 * Upgrades stored dashboard instances between versions. Two version-keyed tables hold the steps:
 * before-read steps edit the raw XML, and after-read steps edit the loaded instance. Each step
 * runs when its key lies after fromVersion and at or before toVersion. The 1.1 step is split in
 * two: the before half fills m_ActionCodeList and the after half writes it to the Events part, so
 * both must run on the same adapter object. The 1.2 step splits Item elements into Action and Link
 * elements.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Service;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	public class DashboardVersionAdapter : PatternInstanceVersionAdapter
	{
		#region Const

		public const string DASHBOARD_ITEM = "Item";

		#endregion

		/// <summary>
		/// SortedList orders keys ascending, so when several steps apply they run from oldest to
		/// newest version.
		/// </summary>
		private readonly SortedList<Version, Action<PatternBaseData, XmlDocument>> m_BeforeConversions;
		private readonly SortedList<Version, Action<PatternInstance>> m_AfterConversions;

		#region Constructor
		public DashboardVersionAdapter()
		{
			m_BeforeConversions = new SortedList<Version, Action<PatternBaseData, XmlDocument>>
           {
               { new Version(1, 1), ConvertActionToCodeBefore },
			   { new Version(1, 2), ConvertSplitLinks }
           };

			m_AfterConversions = new SortedList<Version, Action<PatternInstance>>
           {
               { new Version(1, 1), ConvertActionToCodeAfter }
           };
		}
		#endregion

		#region Overrides

		protected override bool ConvertBeforeRead(PatternBaseData instance, XmlDocument document, Version fromVersion, Version toVersion)
		{
			bool result = false;
			foreach (KeyValuePair<Version, Action<PatternBaseData, XmlDocument>> item in m_BeforeConversions)
			{
				// For example, from 1.0 to 1.2 both the 1.1 and 1.2 steps run. From 1.1 to 1.2
				// only the 1.2 step runs, because 1.1 is not greater than fromVersion.
				if (fromVersion < item.Key && toVersion >= item.Key)
				{
					item.Value(instance, document);
					result = true;
				}
			}
			// True when at least one step ran.
			return result;
		}

		protected override bool ConvertAfterRead(PatternInstance instance, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			bool result = false;
			foreach (KeyValuePair<Version, Action<PatternInstance>> item in m_AfterConversions)
			{
				if (fromVersion < item.Key && toVersion >= item.Key)
				{
					item.Value(instance);
					result = true;
				}
			}
			return result;
		}

		#endregion

		/// <summary>
		/// Carries the converted action code from ConvertActionToCodeBefore to
		/// ConvertActionToCodeAfter.
		/// </summary>
		List<string> m_ActionCodeList;

		private void ConvertActionToCodeBefore(PatternBaseData instance, XmlDocument document)
		{
			XmlElement dashboardElement = document.SelectSingleNode("Dashboard") as XmlElement;

			VariablesPart variablesPart = instance.Object.Parts.Get<VariablesPart>();
			m_ActionCodeList = new List<string>();

			// Hands the dashboard's Item nodes, the list to fill and the variables part to
			// ActionVersionAdapter for conversion.
			ActionVersionAdapter.ConvertActionToCodeBefore(instance, dashboardElement.SelectNodes(DASHBOARD_ITEM), m_ActionCodeList, variablesPart, false);
		}

		private void ConvertActionToCodeAfter(PatternInstance instance)
		{
			EventsPart eventsPart = instance.Parts.Get<EventsPart>();
			// The collected code is written only when the Events source is empty, so existing
			// event code is kept. The entries are joined with a blank line between them.
			if (string.IsNullOrEmpty(eventsPart.Source))
			{
				string source = string.Join("\r\n\r\n", m_ActionCodeList.ToArray());
				eventsPart.Source = source;
			}
		}

		private void ConvertSplitLinks(PatternBaseData instance, XmlDocument document)
		{
			XmlElement dashboardElement = document.SelectSingleNode("Dashboard") as XmlElement;
			// Creates the new "items" container, appended after the dashboard's existing children,
			// which receives the split elements.
			XmlElement itemsElement = document.CreateElement("items");
			dashboardElement.AppendChild(itemsElement);
			foreach (XmlElement itemElement in dashboardElement.SelectNodes(DASHBOARD_ITEM).Cast<XmlElement>().ToList())
			{
				// An item with a missing or empty Link becomes an Action. Otherwise it becomes a
				// Link, which additionally keeps Link and LinkType.
				bool isAction = string.IsNullOrEmpty(itemElement.GetAttribute("Link"));
				XmlElement newElement = document.CreateElement(isAction ? "Action" : "Link");
				itemsElement.AppendChild(newElement);
				CopyAttribute(itemElement, newElement, "Name");
				CopyAttribute(itemElement, newElement, "Description");
				CopyAttribute(itemElement, newElement, "Image");
				CopyAttribute(itemElement, newElement, "Class");
				if (!isAction)
				{
					CopyAttribute(itemElement, newElement, "Link");
					CopyAttribute(itemElement, newElement, "LinkType");
				}
				// Removing during the loop works because the selected nodes are copied into a
				// list beforehand.
				dashboardElement.RemoveChild(itemElement);
			}

		}

		/// <summary>
		/// Copies an attribute only when present, so an absent attribute stays absent rather than
		/// becoming empty.
		/// </summary>
		private static void CopyAttribute(XmlElement fromElement, XmlElement toElement, string attName)
		{
			if (fromElement.HasAttribute(attName))
			{
				toElement.SetAttribute(attName, fromElement.GetAttribute(attName));
			}
		}
	}
}
