using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A band of a report layout (a print block, a header, a footer ...) and the elements placed
	/// in it, in order.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_BAND", DefinitionLoader = "CaldaTro.Resolvers.RPT_BANDDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportBand : ReportComponent, IReportBand
	{
		private const string CONTROLS = "Controls";
		private readonly List<ReportElement> m_Controls = new List<ReportElement>();

		public ReportBand()
		{
		}

		/// <summary>
		/// Copies the other band's properties; its elements are not copied.
		/// </summary>
		public ReportBand(IReportComponent other)
			: base(other)
		{
		}

		public ReportBand(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_PRINTBLOCK; }
		}

		public IEnumerable<IReportComponent> Controls
		{
			get
			{
				foreach (ReportElement element in m_Controls)
					yield return element;
			}
		}

		/// <summary>
		/// Adding an element that is already in the band does nothing.
		/// </summary>
		public void AddChild(ReportElement element)
		{
			if (element != null && !m_Controls.Contains(element))
			{
				m_Controls.Add(element);
				if (KBObject != null && element.KBObject == null)
					element.KBObject = KBObject;
			}
		}

		public void RemoveChild(ReportElement element)
		{
			m_Controls.Remove(element);
		}

		public void ClearChildren()
		{
			m_Controls.Clear();
		}

		protected override void WriteChildrenToXml<TStorage>(XmlWriter writer, LayoutStreamingContext context)
		{
			writer.WriteStartElement(CONTROLS);
			foreach (ReportElement element in m_Controls)
				element.WriteToXml<TStorage>(writer, context);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Elements whose type names no report control are skipped.
		/// </summary>
		protected override void ReadChildrenFromXml<TStorage>(XPathNavigator navigator, LayoutStreamingContext context)
		{
			m_Controls.Clear();
			XPathNavigator controls = navigator.SelectSingleNode(CONTROLS);
			if (controls == null)
				return;

			foreach (XPathNavigator child in controls.SelectChildren(XPathNodeType.Element))
			{
				RuntimeControlType type;
				if (!Enum.TryParse(child.Name, out type))
					continue;

				ReportElement element = ReportComponentFactory.CreateComponent(type) as ReportElement;
				if (element != null)
				{
					element.ReadFromXml<TStorage>(child, context);
					m_Controls.Add(element);
				}
			}
		}
	}
}
