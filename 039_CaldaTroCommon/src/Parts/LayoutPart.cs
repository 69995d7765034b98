using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Layout.Convertion;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The print layout of a procedure. It is stored as a Layout element holding the layout's
	/// properties and its bands; data written by the old binary format is converted when read.
	/// A new layout has one empty print block.
	/// </summary>
	[KBObjectPartDescriptor("Layout", "CaldaTro.Common.Resources.Images, LayoutPart")]
	[Guid("44744d33-de99-420f-8d4c-ccbd92c080a8")]
	public class LayoutPart : KBObjectPart
	{
		private const string LAYOUT = "Layout";
		private const string BANDS = "Bands";

		private ReportLayout m_Layout;
		private XPathNavigator m_ImportNavigator;
		private ILayoutPartEditor m_Editor;

		public LayoutPart(KBObject kbObject)
			: base(typeof(LayoutPart).GUID, kbObject)
		{
		}

		public ReportLayout Layout
		{
			get
			{
				if (m_Layout == null)
					m_Layout = CreateDefaultLayout();
				return m_Layout;
			}
		}

		#region Editor proxy methods

		/// <summary>
		/// Only one editor may be attached at a time; a second attach throws. The editor is
		/// loaded with the part's layout at once and starts clean.
		/// </summary>
		public void AttachEditor(ILayoutPartEditor editor)
		{
			if (m_Editor != null)
				throw new GxException(Messages.ExLayoutNotAttachMoreThanOneEditor);
			m_Editor = editor;
			m_Editor.LoadFromReportLayout(Layout);
			m_Editor.IsDirty = false;
		}

		/// <summary>
		/// Only the attached editor is detached. A layout it changed becomes the part's, and the
		/// part is marked modified.
		/// </summary>
		public void DetachEditor(ILayoutPartEditor editor)
		{
			if (m_Editor != editor)
				return;
			UpdateFromEditor();
			m_Editor = null;
		}

		private void UpdateFromEditor()
		{
			if (m_Editor != null && m_Editor.IsDirty && m_Editor.ReportLayout != null)
			{
				m_Layout = m_Editor.ReportLayout;
				SetModeModified(Entity.Modification.Modified, null);
			}
		}

		#endregion

		private ReportLayout CreateDefaultLayout()
		{
			ReportLayout layout = new ReportLayout(this);
			layout.AddBand(new PrintBlock());
			return layout;
		}

		protected override byte[] SerializeData()
		{
			// The attached editor's layout is the one saved.
			if (m_Editor != null && m_Editor.ReportLayout != null)
				m_Layout = m_Editor.ReportLayout;

			using (LayoutStreamingContext context = new LayoutStreamingContext(KBObject))
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter writer = new XmlTextWriter(sw))
				{
					writer.WriteStartElement(LAYOUT);
					Layout.SerializeToXml<KMString>(writer);
					writer.WriteStartElement(BANDS);
					foreach (IReportBand band in Layout.ReportBands)
						ReportLayoutConverter.Write(writer, band as ReportComponent, context);
					writer.WriteEndElement();
					writer.WriteEndElement();
				}
				return Encoding.UTF8.GetBytes(sw.ToString());
			}
		}

		/// <summary>
		/// Data that is not XML was written by the old binary layout and goes through the version 1
		/// converter.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				m_Layout = null;
				return;
			}

			using (LayoutStreamingContext context = new LayoutStreamingContext(KBObject))
			{
				if (!IsXml(data))
				{
					m_Layout = ReportConverterV1.Convert(data, this, context);
					return;
				}

				XPathDocument document;
				using (MemoryStream stream = new MemoryStream(data))
					document = new XPathDocument(stream);

				ReportLayout layout = new ReportLayout(this);
				XPathNavigator layoutNav = document.CreateNavigator().SelectSingleNode(LAYOUT);
				if (layoutNav != null)
				{
					XPathNavigator properties = layoutNav.SelectSingleNode(StringProperty.PROPERTIES_TAG);
					if (properties != null)
						layout.DeserializeFromXml<KMString>(properties.OuterXml);

					foreach (XPathNavigator componentNav in layoutNav.Select(BANDS + "/*"))
					{
						ReportBand band = ReportLayoutConverter.Read(componentNav, context) as ReportBand;
						if (band != null)
							layout.AddBand(band);
					}
				}
				m_Layout = layout;
			}
		}

		private static bool IsXml(byte[] data)
		{
			string text = Encoding.UTF8.GetString(data, 0, Math.Min(data.Length, 64)).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
			return text.StartsWith("<");
		}

		#region Kmw support

		/// <summary>
		/// The navigator is kept until KmwEndImport, which reads the layout once.
		/// </summary>
		internal bool KmwStartImport(IReferenceResolver resolver, XPathNavigator partNavigator)
		{
			m_ImportNavigator = partNavigator;
			SetModeModified(Entity.Modification.Deserialization, null);
			return true;
		}

		/// <summary>
		/// Reads the imported Report element (the layout XML that LayoutDynamicXml writes). A part
		/// without one keeps its layout.
		/// </summary>
		internal bool KmwEndImport(IReferenceResolver resolver)
		{
			if (m_ImportNavigator == null)
				return true;

			XPathNavigator report = m_ImportNavigator.SelectSingleNode("descendant-or-self::Report");
			m_ImportNavigator = null;
			if (report == null)
				return true;

			string fileName = Path.GetTempFileName();
			try
			{
				File.WriteAllText(fileName, report.OuterXml, Encoding.UTF8);
				ReportLayout layout = new ReportLayout(this);
				LayoutDynamicXml.LoadFromXml(KBObject, layout, fileName);
				m_Layout = layout;
			}
			finally
			{
				File.Delete(fileName);
			}
			return true;
		}

		#endregion
	}
}
