/*
 * Stores an object's documentation as a wiki page, serialized to UTF-8 XML bytes for storage and
 * read back on load. After loading, the page content goes through the converter's ToToBeDefined
 * step. Before the owning object saves, a helper subscribed to its BeforeSave event runs the
 * converter's ToSave step. The part also feeds a search index with the page's editable text, using
 * a nested analyzer that rewrites [[...]] links. It reports the page's references as used-object
 * links and answers descriptive and documentation queries by forwarding them to the owning object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.IO;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Collections.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework.References;
using System.Collections;
using Jalnora.Common.Helpers.Generics;
using CaldaTro.Common.Wiki;
using System.Xml.Serialization;
using CaldaTro.Common.ToWikiPackage;
using System.Xml.Schema;
using System.Text;
using System.ComponentModel;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.ObjectModel;
using Jalnora.Common.Storage;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
namespace CaldaTro.Common.Parts
{
	#region CaldaTro.Common.Parts.DocumentationPart
	[KBObjectPartDescriptor("Documentation", "CaldaTro.Common.Resources.Images, DocumentationPart")]
	[Guid("BABF62C5-0111-49e9-A1C3-CC004D90900A")]
	[ObjectPropertyDefinition("DOCPART", "DocumentationPartDefinition.xml")]
	public class DocumentationPart : KBObjectPart, IIndexable, IDocumentation, IDescriptive
	{
		/// <summary>
		/// Static, so one analyzer and one serializer serve every instance; DocumAnalyzer holds no
		/// fields.
		/// </summary>
		private static readonly DocumAnalyzer m_Analyzer = new DocumAnalyzer();
		private static readonly WikiPageSerializer PageSerializer = new WikiPageSerializer();
		private BeforeSaveHelper m_BeforeSaveHelper;
		private WikiPage m_Page = null;
		/// <summary>
		/// On finalization, detaches the BeforeSave handler from the owning object so it stops
		/// calling into this part's helper.
		/// </summary>
		~DocumentationPart()
		{
			m_BeforeSaveHelper.PartUnloaded(KBObject);
		}
		private void Initialize()
		{
			m_BeforeSaveHelper = new BeforeSaveHelper(this);
		}

		private void UpdateToBeDefined()
		{
			if (Page != null)
				Page.StorableContent = Page.Converter.ToToBeDefined(Page.StorableContent);
		}
		
		private void DocumentationPart_BeforeSave()
		{
			if (Page != null)
				Page.StorableContent = Page.Converter.ToSave(Page.StorableContent);
		}
		
		[KmwElement(Type = KmwElementType.Transient, Name = "InnerHtml")]		
		public string EditableContent
		{
			get
			{
				if (Page == null)
					return null;

				return Page.EditableContent;
			}
		}
		
		#region IIndexable Members

		public IndexableContent Content
		{
			get
			{
				if (Page == null)
					return IndexableContent.Empty;
				else
				{
					// Indexes the editable form of the page, not the stored form, as plain text.
					return new IndexableContent(Page.EditableContent, ContentType.Text);
				}
			}
		}

		public IContentAnalyzer Analyzer
		{
			get { return m_Analyzer; }
		}
		#endregion

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			if (Page != null)
			{
				// Each key the page returns becomes a UsedObject link from this part's key. With
				// no page the sequence is empty.
				foreach (EntityKey ek in Page.GetReferences())
					yield return new EntityReference(KBObject.Model, this.Key, ek, Jalnora.Udm.Framework.References.LinkType.UsedObject);
			}
		}
		protected override byte[] SerializeData()
		{
			if (m_Page == null)
				return null;

			// Serializes through a temporary file and reads the bytes back. The finally block
			// deletes the file even if serialization or the read throws. UTF8Encoding's default
			// constructor writes no byte-order mark.
			string fileName = Path.GetTempFileName();
			try
			{
				using (TextWriter stream = new StreamWriter(fileName, false, new UTF8Encoding()))
                {
					PageSerializer.Serialize(stream, m_Page);
				}
				return File.ReadAllBytes(fileName);
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		protected override void DeserializeData(byte[] data)
		{
			// Null or empty data leaves any current page in place, but UpdateToBeDefined still
			// runs on it.
			if (data != null && data.Length > 0)
			{
				using (MemoryStream stream = new MemoryStream(data))
				{
					using (TextReader reader = new StreamReader(stream, new UTF8Encoding()))
					{
							// Assigns the field directly, so no Page change event is raised during
							// load.
							m_Page = XmlSerializer<WikiPage>.Deserialize(reader, PageSerializer);
					}
				}
				// The page gets this part's Module before UpdateToBeDefined converts its content.
				m_Page.Module = Module;
			}
			UpdateToBeDefined();
		}

		string IDescriptive.Type
		{
			get { return ((IDescriptive)KBObject).Type; }
		}

		string IDescriptive.Description
		{
			get { return ((IDescriptive)KBObject).Description; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return KBObject.IsReadOnly; }
		}
		public KBObjectPart Part
		{
			get { return this; }
		}
		/// <summary>
		/// Delegates to KBObject.GetReferencesTo, so the result concerns the owning object rather
		/// than this part alone.
		/// </summary>
		public IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetReferences()
		{
			return KBObject.GetReferencesTo();
		}
		string IDocumentation.Name
		{
			get { return KBObject.Name; }
		}
		public DocumentationPart(KBObject kbObject)
			: this(typeof(DocumentationPart).GUID, kbObject)
		{
		}
		protected DocumentationPart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
			Initialize();
		}

		public virtual WikiPage Page
		{
			get
			{
				return m_Page;
			}
			set
			{
				// PropertyValueChanged fires only when the old and new values differ, so assigning
				// the same page again raises nothing.
				WikiPage oldValue = m_Page;
                m_Page = value;
                if (oldValue != value)
                    OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Page", value, oldValue));
			}
		}
		bool IDocumentation.Dirty
		{
			get
			{
				return base.Dirty;
			}
			set
			{
				base.Dirty = value;
			}
		}
		KBModel IDocumentation.Model
		{
			get
			{
				return base.Model;
			}
		}
		#region Analyzer
		public class DocumAnalyzer : IContentAnalyzer
		{
			public string ReferencesConvert(System.Text.RegularExpressions.Match match)
			{
				string s = match.Value;
				// Example: "[[A.B]]" becomes " [[ A.B ]] ", and the join adds a copy with dots and
				// colons turned into spaces, giving " [[ A.B ]] , [[ A B ]] ".
				s = s.Replace("[[", " [[ ");
				s = s.Replace("]]", " ]] ");
				return string.Join(",", new string[] { s, s.Replace(".", " ").Replace(":", " ") });
			}
			public void ProcessContent(IndexableContent content)
			{
				if (content.Content != null)
				{
					// The lazy .*? makes each match end at the first ]] after its [[, so
					// neighbouring links are rewritten separately. Null content is left untouched.
					content.Content = WikiRegEx.Replace(content.Content, @"(\[\[).*?(\]\])", new System.Text.RegularExpressions.MatchEvaluator(this.ReferencesConvert));
				}
			}
		}
		#endregion

		private class BeforeSaveHelper
		{
			/// <summary>
			/// Weak, so the subscription on the owning object does not keep this part alive.
			/// </summary>
			private readonly WeakReference m_DocPart;
			public BeforeSaveHelper(DocumentationPart docPart)
			{
				m_DocPart = new WeakReference(docPart);
				((Entity)docPart.KBObject).BeforeSave += BeforeSave;
			}
			public void PartUnloaded(Entity publisher)
			{
				publisher.BeforeSave -= BeforeSave;
			}

			private void BeforeSave(object sender, EntityEventArgs e)
			{
				// Once the part has been collected, the handler removes itself from the sender on
				// the next save instead of converting anything.
				var documentationPart = m_DocPart.Target as DocumentationPart;
				if (documentationPart == null)
				{
					var entity = sender as Entity;
					if (entity != null)
						PartUnloaded(entity);
				}
				else
				{
					documentationPart.DocumentationPart_BeforeSave();
				}
			}
		}
	}
	#endregion
}
