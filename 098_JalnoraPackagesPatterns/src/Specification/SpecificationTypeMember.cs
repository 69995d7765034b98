/*
 * Common base of specification type members such as attributes and child elements. It holds the
 * name, the owning type and the inheritance status. Specification and PatternDefinition are
 * reached through ParentType, so ParentType must be set before they are read. Subclasses supply
 * Clone, which attaches the copy to a given parent.
 */
using System.Xml.Serialization;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Packages.Patterns.Specification
{
	public abstract class SpecificationTypeMember
	{
		private string m_Name = string.Empty;
		private SpecificationType m_ParentType;
		private InheritanceStatus m_Status;

		[XmlAttribute("Name")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		[XmlIgnore]
		public PatternDefinition PatternDefinition
		{
			get
			{
				return Specification.PatternDefinition;
			}
		}

		[XmlIgnore]
		public SpecificationRoot Specification
		{
			get
			{
				return ParentType.Specification;
			}
		}
		
		[XmlIgnore]
		public SpecificationType ParentType
		{
			get
			{
				return m_ParentType;
			}
			internal set
			{
				m_ParentType = value;
			}
		}

		[XmlIgnore]
		public InheritanceStatus Status
		{
			get
			{
				return m_Status;
			}
			internal set
			{
				m_Status = value;
			}
		}

		protected internal abstract SpecificationTypeMember Clone(SpecificationType parent);
		
		public override string ToString()
		{
			// Uses a placeholder text instead of the type name when there is no parent, so it
			// works on unattached members.
			return Messages.FormatSpecTypeMemberString(ParentType != null ? ParentType.Name : Messages.Unknown, GetType().Name, Name);
		}
	}
}
