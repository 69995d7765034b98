using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The printed layout of a procedure or report. Stored as the layout file LayoutDynamicXml
	/// writes (&lt;Report ver="2"&gt;&lt;Bands&gt;&lt;PrintBlock&gt;...), and imported from KMW the same
	/// way: the part's XML is kept at KmwStartImport and read at KmwEndImport. Layouts saved by
	/// older versions as binary objects are converted when read.
	/// </summary>
	[KBObjectPartDescriptor("Layout", "CaldaTro.Common.Resources.Images, LayoutPart")]
	[Guid("c414ed00-8cc9-4f44-8f8e-3a4d5b6e7f80")]
	public class LayoutPart : KBObjectPart
	{
		ReportLayout m_Layout;
		XPathNavigator m_ImportData;

		public LayoutPart(KBObject kbObject)
			: base(typeof(LayoutPart).GUID, kbObject)
		{
		}

		/// <summary>
		/// The layout; an empty one until the part is read or imported.
		/// </summary>
		public ReportLayout Layout
		{
			get
			{
				if (m_Layout == null)
					m_Layout = new ReportLayout(this);
				return m_Layout;
			}
			set
			{
				m_Layout = value;
				Dirty = true;
			}
		}

		public bool KmwStartImport(IReferenceResolver resolver, XPathNavigator partNavigator)
		{
			m_ImportData = partNavigator != null ? partNavigator.Clone() : null;
			return true;
		}

		public void KmwEndImport(IReferenceResolver resolver)
		{
			if (m_ImportData == null)
				return;
			XPathNavigator report = m_ImportData.SelectSingleNode("descendant-or-self::Report");
			m_ImportData = null;
			if (report != null)
			{
				Read(report.OuterXml);
				Dirty = true;
			}
		}

		protected override byte[] SerializeData()
		{
			string fileName = Path.GetTempFileName();
			try
			{
				LayoutDynamicXml.SaveToXml(Layout, fileName);
				return File.ReadAllBytes(fileName);
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Layout = new ReportLayout(this);
			if (data == null || data.Length == 0)
				return;
			string text = Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
			if (text.TrimStart().StartsWith("<"))
			{
				Read(text);
				return;
			}
			// Layouts of older versions were stored as binary-serialized objects.
			using (LayoutStreamingContext context = new LayoutStreamingContext(KBObject))
			{
				ReportLayout converted = CaldaTro.Common.Parts.Layout.Convertion.ReportConverterV1.Convert(data, this, context);
				if (converted != null)
					m_Layout = converted;
			}
		}

		void Read(string xml)
		{
			string fileName = Path.GetTempFileName();
			try
			{
				File.WriteAllText(fileName, xml, Encoding.UTF8);
				ReportLayout layout = new ReportLayout(this);
				LayoutDynamicXml.LoadFromXml(KBObject, layout, fileName);
				m_Layout = layout;
			}
			finally
			{
				File.Delete(fileName);
			}
		}
	}
}
