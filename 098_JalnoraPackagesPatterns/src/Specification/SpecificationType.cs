using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// One element type of a specification: its attributes, its child elements, how its caption is
	/// formed, which attribute is its key and how it is initialized from a dropped object.
	/// </summary>
	public sealed class SpecificationType
	{
		private string m_Name = "";
		private string m_CaptionFormat = "";
		private string m_CaptionParameters = "";
		private string m_KeyAttributeName = "";
		private string m_IconFilename = "";
		private string m_CustomAttributesFrom;
		private bool m_CustomAttributes;
		private SpecificationAttribute[] m_Attributes = new SpecificationAttribute[0];
		private SpecificationChildElement[] m_ChildrenElements = new SpecificationChildElement[0];
		private SpecificationTypeInitialization[] m_Initialization = new SpecificationTypeInitialization[0];
		private SpecificationRoot m_Specification;
		private Icon m_Icon;

		[XmlAttribute("Name")]
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		[XmlAttribute("Caption")]
		public string CaptionFormat
		{
			get { return m_CaptionFormat; }
			set { m_CaptionFormat = value ?? ""; }
		}

		/// <summary>
		/// The ';'-separated attribute names whose values fill the caption format.
		/// </summary>
		[XmlAttribute("CaptionParameters")]
		public string CaptionParameters
		{
			get { return m_CaptionParameters; }
			set { m_CaptionParameters = value ?? ""; }
		}

		[XmlAttribute("Key")]
		public string KeyAttributeName
		{
			get { return m_KeyAttributeName; }
			set { m_KeyAttributeName = value ?? ""; }
		}

		[XmlAttribute("Icon")]
		public string IconFilename
		{
			get { return m_IconFilename; }
			set { m_IconFilename = value ?? ""; }
		}

		/// <summary>
		/// True when the pattern adds its own properties to elements of this type.
		/// </summary>
		[XmlAttribute("CustomAttributes")]
		public bool CustomAttributes
		{
			get { return m_CustomAttributes; }
			set { m_CustomAttributes = value; }
		}

		/// <summary>
		/// The attribute whose value names the source of the element's custom attributes; null when none.
		/// </summary>
		[XmlAttribute("CustomAttributesFrom")]
		public string CustomAttributesFrom
		{
			get { return m_CustomAttributesFrom; }
			set { m_CustomAttributesFrom = value; }
		}

		[XmlAttribute("Children")]
		public ChildrenType ChildrenType { get; set; }

		[XmlArray("Attributes")]
		[XmlArrayItem("Attribute", typeof(SpecificationAttribute))]
		public SpecificationAttribute[] Attributes
		{
			get { return m_Attributes; }
			set { m_Attributes = value ?? new SpecificationAttribute[0]; }
		}

		[XmlArray("ChildElements")]
		[XmlArrayItem("ChildElement", typeof(SpecificationChildElement))]
		public SpecificationChildElement[] ChildrenElements
		{
			get { return m_ChildrenElements; }
			set { m_ChildrenElements = value ?? new SpecificationChildElement[0]; }
		}

		[XmlArray("Initialization")]
		[XmlArrayItem("From", typeof(SpecificationTypeInitialization))]
		public SpecificationTypeInitialization[] Initialization
		{
			get { return m_Initialization; }
			set { m_Initialization = value ?? new SpecificationTypeInitialization[0]; }
		}

		[XmlIgnore]
		public SpecificationRoot Specification
		{
			get { return m_Specification; }
			internal set { m_Specification = value; }
		}

		[XmlIgnore]
		public PatternDefinition PatternDefinition
		{
			get { return Specification.PatternDefinition; }
		}

		/// <summary>
		/// The type's own icon file beside the pattern definition, else the pattern's icon.
		/// </summary>
		[XmlIgnore]
		public Icon Icon
		{
			get
			{
				if (m_Icon == null && !string.IsNullOrEmpty(m_IconFilename))
				{
					string iconFilename = Path.Combine(PatternDefinition.DefinitionBasePath, m_IconFilename);
					if (File.Exists(iconFilename))
						m_Icon = new Icon(iconFilename);
				}
				return m_Icon ?? PatternDefinition.Icon;
			}
		}

		/// <summary>
		/// The attribute named by Key; null when the type has no key.
		/// </summary>
		[XmlIgnore]
		public SpecificationAttribute KeyAttribute
		{
			get { return string.IsNullOrEmpty(m_KeyAttributeName) ? null : TryFindAttribute(m_KeyAttributeName); }
		}

		/// <summary>
		/// The attributes that tell elements of this type apart: the key, or all attributes when there is none.
		/// </summary>
		[XmlIgnore]
		public IEnumerable<SpecificationAttribute> UniqueIdAttributes
		{
			get
			{
				SpecificationAttribute key = KeyAttribute;
				return key != null ? new SpecificationAttribute[] { key } : Attributes;
			}
		}

		/// <summary>
		/// The key of the property definitions of this type's elements, one per pattern, specification and type.
		/// </summary>
		[XmlIgnore]
		public string PropertyDefinitionKey
		{
			get { return string.Format("{0}::{1}::{2}", PatternDefinition.Name, Specification.Name, Name); }
		}

		/// <summary>
		/// The property definitions built for this type's elements; built once, on first use.
		/// </summary>
		[XmlIgnore]
		public PropDefinitionCollection PropertyDefinition { get; internal set; }

		[XmlIgnore]
		public PatternElementCustomProperties CustomPropertyDefinition { get; internal set; }

		public SpecificationAttribute TryFindAttribute(string name)
		{
			foreach (SpecificationAttribute attribute in Attributes)
			{
				if (attribute.Name == name)
					return attribute;
			}
			return null;
		}

		/// <summary>
		/// The attribute of that name; null when the type has none (callers check).
		/// </summary>
		public SpecificationAttribute FindAttribute(string name)
		{
			return TryFindAttribute(name);
		}

		public SpecificationChildElement TryFindChildElement(string name)
		{
			foreach (SpecificationChildElement child in ChildrenElements)
			{
				if (child.Name == name)
					return child;
			}
			return null;
		}

		/// <summary>
		/// The child element of that name; null when the type has none (callers check).
		/// </summary>
		public SpecificationChildElement FindChildElement(string name)
		{
			return TryFindChildElement(name);
		}

		public bool HasChildElement(string name)
		{
			return TryFindChildElement(name) != null;
		}

		/// <summary>
		/// Runs after deserialization: points every member back at this type.
		/// </summary>
		internal void AfterLoad(PatternDefinition definition)
		{
			foreach (SpecificationAttribute attribute in Attributes)
				attribute.ParentType = this;
			foreach (SpecificationChildElement child in ChildrenElements)
				child.ParentType = this;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
