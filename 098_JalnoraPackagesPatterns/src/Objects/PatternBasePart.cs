/*
 * Holds a pattern instance's data as a tree of PatternInstanceElement nodes, rooted at an element
 * built from the owner's specification, and moves that tree to and from XML. Internal saving
 * writes a header carrying the specification version followed by the root element. Loading
 * rebuilds the root, reads that version back and, when the stored version is older, lets the
 * subclass's version adapter rewrite the XML before and after the tree is filled. KMW export and
 * Import share a "Data" element carrying Pattern and Version attributes. The part also answers
 * XPath queries, validates and indexes the tree, and raises change events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Filters;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Udm.Framework.References;
using System.Xml.XPath;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using Jalnora.Packages.Patterns.Metadata;
using CaldaTro.Common.Objects.Properties;
using Jalnora.Common.Location;

namespace Jalnora.Packages.Patterns.Objects
{
	public abstract class PatternBasePart : KBObjectPart, IPatternXPathNavigable, IIndexable
	{

		/// <summary>
		/// Attribute names of the serialized data; the pattern id is written only by
		/// KmwPatternPartSerializer, while the version is written and read on every path.
		/// </summary>
		const string k_PatternId = "Pattern";
		const string k_PatternVersion = "Version";

		/// <summary>
		/// Replaced by each InitializeRootElement call, so every load starts from a fresh, empty
		/// tree instead of clearing the old one.
		/// </summary>
		PatternInstanceElement m_RootElement;

		/// <summary>
		/// The root is built here from PatternInstance.Specification, so the owning PatternBase
		/// must already return a specification while its part is being constructed.
		/// </summary>
		public PatternBasePart(PatternBase patternBase, Guid partType) : base(partType, patternBase)
		{
			this.InitializeRootElement();
		}

		internal void InitializeRootElement() { InitializeRootElement(this.PatternInstance.Specification); }

		private void InitializeRootElement(SpecificationRoot specification)
		{
			// The root element is created with a null parent.
			m_RootElement = new PatternInstanceElement(this, specification.RootElement, specification.GetRootType(), null);
		}
		/// <summary>
		/// May return null; ReadDataFrom then skips all version conversion.
		/// </summary>
		protected abstract IPatternVersionAdapter GetDataVersionAdapter();
		/// <summary>
		/// May return null; ValidateData then relies only on the element tree's own validation.
		/// </summary>
		protected abstract IPatternValidator GetValidator();

		public PatternBase PatternInstance
		{
			get { return this.KBObject as PatternBase; }
		}

		public Jalnora.Packages.Patterns.Definition.PatternDefinition Definition
		{
			get { return this.PatternInstance.Definition; }
		}

		public SpecificationRoot Specification
		{
			get { return this.PatternInstance.Specification; }
		}

		[KmwElement(Name = "Data", Type = KmwElementType.Value, CustomSerializerType = typeof(KmwPatternPartSerializer))]
		public virtual PatternInstanceElement RootElement
		{
			get { return m_RootElement; }
		}


		internal IEnumerable<PatternInstanceElement> AllElements() { return AllElements(this.RootElement); }

		/// <summary>
		/// Depth-first pre-order through nested iterators. For example, a root with children A
		/// (having A1) and B yields root, A, A1, B.
		/// </summary>
		private static IEnumerable<PatternInstanceElement> AllElements(PatternInstanceElement from)
		{
			yield return from;
			foreach (var descendant in from.Children.SelectMany(child => AllElements(child)))
				yield return descendant;
		}


		public IBaseCollection<PatternInstanceElement> SelectElements(string xpath)
		{
			return PatternInstanceXPathNavigator.SelectElements(this, xpath);
		}

		public PatternInstanceElement SelectSingleElement(string xpath)
		{
			return PatternInstanceXPathNavigator.SelectSingleElement(this, xpath);
		}

		/// <summary>
		/// The navigator is built over the owning PatternInstance rather than the part itself.
		/// </summary>
		public XPathNavigator CreateNavigator() { return new PatternInstanceXPathNavigator(this.PatternInstance); }

		Jalnora.Packages.Patterns.Definition.PatternDefinition Jalnora.Packages.Patterns.Engine.IPatternXPathNavigable.Pattern { get { return this.Definition; } }

		protected byte[] SerializeDocument(XmlDocument document)
		{
			return Jalnora.Common.Helpers.Convert.ToByteArray(document);
		}

		/// <summary>
		/// RemoveAll clears the header's previous attributes and children before the version
		/// attribute and root are written. The method returns false only for a null header.
		/// </summary>
		protected bool SerializeDataTo(XmlElement header)
		{
			if (header != null)
			{
				header.RemoveAll();
				XmlAttribute versionAttr = header.OwnerDocument.CreateAttribute(k_PatternVersion);
				versionAttr.Value = this.Specification.Version.ToString();
				header.Attributes.Append(versionAttr);
				XmlElement root = header.OwnerDocument.CreateElement(this.RootElement.Name);
				this.RootElement.ToXml(root, SerializationFormat.Internal);
				header.AppendChild(root);
				return true;
			}
			return false;
		}

		protected bool DeserializeDataFrom(XmlElement header)
		{
			// The root is reset before the header is checked, so a null or childless header leaves
			// an empty tree and returns false.
			this.InitializeRootElement();
			if (header != null)
			{
				XmlAttribute versionAttribute = header.GetAttributeNode(k_PatternVersion);
				// A missing version attribute is read as the zero version, which makes
				// ReadDataFrom apply the adapter whenever the specification version is higher.
				Version version = VersionString.Parse(versionAttribute != null ? versionAttribute.Value : VersionString.ZeroString);
				if (header.FirstChild != null)
				{
					// The cache excludes this instance for the duration of the read.
					using (var cache = new ScopedModelObjectCache(CacheOptions.Exclude(this.PatternInstance)))
					{
						return this.ReadDataFrom((XmlElement)header.FirstChild, version, SerializationFormat.Internal);
					}
				}
			}
			return false;
		}


		public static void ReadFrom(PatternBasePart part, XmlDocument document, Version version, SerializationFormat format)
		{
			// The part is marked as data-modified even when ReadDataFrom found no matching root
			// and returned false.
			part.InitializeRootElement();
			part.ReadDataFrom(document.DocumentElement, version, format);
			part.SetModeModified(Udm.Framework.Entity.Modification.Data, null);
		}

		private bool ReadDataFrom(XmlElement partDataRoot, Version version, SerializationFormat format)
		{
			// The data is copied into a new document, so the adapter can rewrite it without
			// touching the caller's XML.
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.ImportNode(partDataRoot, true));
			// The adapter is only used when the stored version is older. For example, stored 1.0
			// with specification 2.0 converts; equal or newer versions read unchanged.
			var helper = (version < this.Specification.Version) ? this.GetDataVersionAdapter() : null;

			if (helper != null)
			{
				var data = new PatternBaseData(this.PatternInstance) { SerializationFormat = format };
				helper.ConvertBeforeRead(data, doc, version, this.Specification.Version);
			}

			// The root element name is resolved from the document node, so it matches only when
			// the (possibly converted) document element has that name; otherwise nothing is read.
			XmlElement root = (XmlElement)doc.SelectSingleNode(this.RootElement.Name);
			if (root != null)
			{
				this.RootElement.FromXml(root, format);
				// The post-read conversion runs only after the tree was filled successfully.
				if (helper != null)
					helper.ConvertAfterRead(this.PatternInstance, doc, version, this.Specification.Version);
				return true;
			}

			return false;
		}

		internal static void Import(PatternBasePart part, XPathNavigator partNavigator, ImportOptions options)
		{
			// Moves the caller's navigator onto its first child element, and only proceeds when
			// that element is named "Data".
			if (partNavigator.MoveToChild(XPathNodeType.Element) && partNavigator.Name == "Data")
			{
				var patternVersion = partNavigator.GetAttribute(k_PatternVersion, string.Empty);
				var version = VersionString.Parse(patternVersion);
				XmlDocument doc = new XmlDocument();
				// The Data element's text is the root serialized as an XML string, as
				// KmwPatternPartSerializer writes it, so it is parsed into its own document.
				doc.LoadXml(partNavigator.ToString());
				PatternBasePart.ReadFrom(part, doc, version, SerializationFormat.ImportExport);
			}
		}
		public override bool ValidateData(Jalnora.Common.Diagnostics.OutputMessages output)
		{
			// The tree and the validator are both run even if the tree fails, so all messages
			// reach output; the result is true only when both pass.
			var helper = GetValidator();
			bool fromChildren = this.RootElement.ValidateData(output, helper);
			bool fromMe = true;
			if (helper != null)
			{
				fromMe = helper.Validate(this.PatternInstance, output);
			}
			if (!fromChildren)
				return false;
			return fromMe;
		}


		public override IEnumerable<EntityReference> GetPartReferences()
		{
			return this.RootElement.GetReferences();
		}

		public XmlDocument ToXmlDocument()
		{
			// Uses the Legacy format, unlike the Internal format of SerializeDataTo and the
			// ImportExport format of Import and KMW export.
			return ToXmlDocument(new PatternCustomSerialization());
		}

		public XmlDocument ToXmlDocument(IPatternCustomSerialization helper)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(this.RootElement.Name);

			this.RootElement.ToXml(root, SerializationFormat.Legacy, helper);
			doc.AppendChild(root);
			return doc;
		}

		public event EventHandler<InstanceChangedEventArgs> InstanceChanged;

		internal void OnInstanceChanged(IOperation operation)
		{
			// The part is marked modified before handlers run, so they already see the changed
			// state.
			SetModeModified(Jalnora.Udm.Framework.Entity.Modification.Data, null);
			if (InstanceChanged != null)
			{
				InstanceChanged(this, new InstanceChangedEventArgs(this.PatternInstance, operation));
			}
		}

		protected override void BeforeSaveKBObject()
		{
			base.BeforeSaveKBObject();
			// Runs after the base hook on every save, normalizing the theme class values across
			// the whole tree.
			EnsureThemeClassReferencesConsistency();
		}

		IndexableContent IIndexable.Content
		{
			get { return new PatternIndexableContent(this); }
		}

		IContentAnalyzer IIndexable.Analyzer
		{
			// No analyzer is supplied for the indexed text.
			get { return null; }
		}

		public event EventHandler BeforeElementPropertyChange;
		public event EventHandler AfterElementPropertyChange;

		internal void OnBeforeElementPropertyChange()
		{
		if (BeforeElementPropertyChange != null) 
				BeforeElementPropertyChange(this, EventArgs.Empty);
		}
		
		internal void OnAfterElementPropertyChange()
		{
			if (AfterElementPropertyChange != null)
				AfterElementPropertyChange(this, EventArgs.Empty);
		}

		public void EnsureThemeClassReferencesConsistency()
		{
			// Breadth-first walk using a queue. Attributes whose name has no specification
			// attribute, or whose specification attribute is not a theme class type, are skipped.
			Queue<PatternInstanceElement> elements = new Queue<PatternInstanceElement>();
			elements.Enqueue(this.RootElement);
			while (elements.Any())
			{
				PatternInstanceElement currentElement = elements.Dequeue();
				foreach (Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor descriptor in currentElement.Attributes.GetPropertiesDescriptors())
				{
					string attributeName = currentElement.Attributes.PropertyBagNameToAttributeName(descriptor.Name);
					SpecificationAttribute specificationAttribute = currentElement.Specification.TryFindAttribute(attributeName);

					if (specificationAttribute != null && specificationAttribute.IsThemeClassType())
					{
						ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(
							currentElement.Attributes.GetProperty(descriptor.Name), null, null);
					}
				}
                foreach (PatternInstanceElement childElement in currentElement.Children)
                    elements.Enqueue(childElement);
			}
		}

		/// <summary>
		/// Writes a Data element with Pattern and Version attributes and the root element as an
		/// ImportExport XML string in its text, which is the shape Import reads back.
		/// </summary>
		class KmwPatternPartSerializer : KmwElementSerializer
		{
			public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
			{
				PatternBasePart obj = (PatternBasePart)container;
				writer.WriteStartElement("Data");
				writer.WriteValue(KmwElementType.Attribute, k_PatternId, obj.Definition.Id);
				writer.WriteValue(KmwElementType.Attribute, k_PatternVersion, obj.Specification.Version);
				writer.WriteValue(KmwElementType.Value, null, obj.RootElement.ToXmlString(SerializationFormat.ImportExport));
				writer.WriteEndElement();
				return true;
			}
		}

		#region IPatternXPathNavigable Members

		KBModel IPatternXPathNavigable.Model
		{
			// PrepareQuery uses this model to locate the pattern settings for settings-prefixed
			// queries.
			get { return base.Model; }
		}

		#endregion


	}
}
