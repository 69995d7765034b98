using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Writes one report component (a band with its elements, or an element) to a stream and
	/// reads it back: a Component element naming the component's class and holding what the
	/// component writes of itself.
	/// </summary>
	public static class ReportLayoutConverter
	{
		private const string COMPONENT = "Component";
		private const string CLASS = "Class";

		public static void SerializeToStream(IReportComponent component, Stream stream, LayoutStreamingContext context)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.CloseOutput = false;
			using (XmlWriter writer = XmlWriter.Create(stream, settings))
			{
				Write(writer, component as ReportComponent, context);
			}
		}

		/// <summary>
		/// Returns null when the stream holds no report component.
		/// </summary>
		public static ReportComponent DeserializeFromStream(Stream stream, LayoutStreamingContext context)
		{
			XPathDocument document = new XPathDocument(stream);
			XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(COMPONENT);
			return navigator == null ? null : Read(navigator, context);
		}

		internal static void Write(XmlWriter writer, ReportComponent component, LayoutStreamingContext context)
		{
			if (component == null)
				return;
			writer.WriteStartElement(COMPONENT);
			writer.WriteAttributeString(CLASS, component.GetType().Name);
			component.WriteToXml<KMString>(writer, context);
			writer.WriteEndElement();
		}

		internal static ReportComponent Read(XPathNavigator componentNavigator, LayoutStreamingContext context)
		{
			ReportComponent component = ReportComponentFactory.CreateComponent(componentNavigator.GetAttribute(CLASS, string.Empty)) as ReportComponent;
			XPathNavigator content = componentNavigator.SelectSingleNode("*");
			if (component == null || content == null)
				return null;
			component.ReadFromXml<KMString>(content, context);
			return component;
		}
	}
}
