using System.Collections.Generic;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// How a new element is filled from an object of the given type: the object goes into the
	/// reference attribute, and each property pair copies an object property (value) into an
	/// attribute (key).
	/// </summary>
	public sealed class SpecificationTypeInitialization
	{
		private string m_ObjectType = "";
		private string m_ReferenceProperty = "";
		private SpecificationInitializationProperty[] m_Properties = new SpecificationInitializationProperty[0];

		[XmlAttribute("ObjectType")]
		public string ObjectType
		{
			get { return m_ObjectType; }
			set { m_ObjectType = value ?? ""; }
		}

		[XmlAttribute("ReferenceProperty")]
		public string ReferenceProperty
		{
			get { return m_ReferenceProperty; }
			set { m_ReferenceProperty = value ?? ""; }
		}

		[XmlElement("Property")]
		public SpecificationInitializationProperty[] PropertyItems
		{
			get { return m_Properties; }
			set { m_Properties = value ?? new SpecificationInitializationProperty[0]; }
		}

		[XmlIgnore]
		public KBObjectDescriptor Type
		{
			get { return KBObjectDescriptor.Get(m_ObjectType); }
		}

		[XmlIgnore]
		public IEnumerable<KeyValuePair<string, string>> Properties
		{
			get
			{
				foreach (SpecificationInitializationProperty item in m_Properties)
					yield return new KeyValuePair<string, string>(item.Attribute, item.Source);
			}
		}
	}

	/// <summary>
	/// One attribute of an initialized element and the object property it is copied from.
	/// </summary>
	public sealed class SpecificationInitializationProperty
	{
		[XmlAttribute("Attribute")]
		public string Attribute { get; set; }

		[XmlAttribute("From")]
		public string Source { get; set; }
	}
}
