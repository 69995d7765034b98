using System.Xml;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// The PatternAppend class defines a KB object to which the pattern will append objects 
	/// if the pattern instance is defined to append types to an existing instance.
	/// The pattern append is defined by an ObjectType, a PartType and a Template
	/// (the template, registered with the design-time, that fills this file element).
	/// </summary>
	public class PatternAppend: PatternDefinitionItem
	{
		/// <summary>
		/// The ObjectType (KBObjectType.Guid) to append the pattern to.
		/// An example for an ObjectType is "Transaction".
		/// </summary>
		private string m_ObjectType;
		// The PartType (KbObjectPart.PartType) to append the pattern element to.
		private string m_PartType;
		// The template, registered with the design-time, that fills this file element.
		private string m_Template;

		/// <summary>
		/// Attributes missing from the XML element come back as empty strings rather than null.
		/// </summary>
		internal  PatternAppend(PatternDefinition definition,XmlElement appendElement)
			: base(definition)
		{
			Deserialize(appendElement);
		}

		private void Deserialize(XmlElement appendElement)
		{
			m_ObjectType = appendElement.GetAttribute("ObjectType");
			m_PartType = appendElement.GetAttribute("PartType");
			m_Template = appendElement.GetAttribute("Template");
		}

		/// <summary>
		/// The ObjectType to append the pattern to.
		/// An example for an ObjectType is "Transaction".
		/// </summary>
		public string ObjectType
		{
			get { return m_ObjectType; }
		}
		/// <summary>
		/// The PartType (KbObjectPart.PartType) to append the pattern element to.
		/// </summary>
		public string PartType
		{
			get { return m_PartType; }
		}
		/// <summary>
		/// The template, registered with the design-time, that fills this file element.
		/// </summary>
		public string Template
		{
			get { return m_Template; }
		}
	}
}
