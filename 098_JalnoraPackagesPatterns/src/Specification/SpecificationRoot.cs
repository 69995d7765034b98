/*
 * Root of a pattern specification deserialized from a "Pattern" XML element. It holds the element
 * types and looks them up by name, throwing PatternDefinitionException on a miss. Setting
 * PatternDefinition links every current type back to this root. AfterLoad must follow
 * deserialization to attach the definition and kind and to let each type finish loading.
 * CreateEmpty builds a placeholder specification with a single "Instance" type, which is the only
 * path that sets IsEmpty.
 */
using System.Xml.Serialization;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Specification
{
	[XmlRoot("Pattern", Namespace = "http://schemas.genexus.com/Patterns/InstanceSpecification/v1.0", IsNullable = false)]
	public sealed class SpecificationRoot
	{
		private bool m_IsEmpty;
		private string m_Name = "";
		private string m_Version = "";
		private string m_RootElement = "";
		private string m_RootType = "";
		/// <summary>
		/// An empty array rather than null, so the loops over Types work before any types are
		/// loaded.
		/// </summary>
		private SpecificationType[] m_Types = new SpecificationType[0];
		private PatternDefinition m_PatternDefinition;
		private SpecificationKind m_Kind;

		[XmlIgnore]
		public PatternDefinition PatternDefinition
		{
			get
			{
				return m_PatternDefinition;
			}
			internal set
			{
				m_PatternDefinition = value;

				// Only the types present at assignment are linked, and types added later are not.
				foreach (SpecificationType type in Types)
				{
					type.Specification = this;
				}
			}
		}

		[XmlIgnore]
		internal SpecificationKind Kind
		{
			get
			{
				return m_Kind;
			}
			private set
			{
				m_Kind = value;
			}
		}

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

		[XmlAttribute("Version")]
		public string VersionName
		{
			get
			{
				return m_Version;
			}
			set
			{
				m_Version = value;
			}
		}

		[XmlAttribute("RootElement")]
		public string RootElement
		{
			get
			{
				return m_RootElement;
			}
			set
			{
				m_RootElement = value;
			}
		}

		[XmlAttribute("RootType")]
		public string RootType
		{
			get
			{
				return m_RootType;
			}
			set
			{
				m_RootType = value;
			}
		}

		[XmlArray("ElementTypes")]
		[XmlArrayItem("ElementType", typeof(SpecificationType))]
		public SpecificationType[] Types
		{
			get
			{
				return m_Types;
			}
			set
			{
				m_Types = value;
			}
		}

		[XmlIgnore]
		public System.Version Version
		{
			get
			{
				// Parsed from the stored string on every read.
				return Jalnora.Common.Helpers.Strings.VersionString.Parse(m_Version);
			}
		}

		public SpecificationType GetRootType()
		{
			return FindSpecificationType(RootType);
		}

		public SpecificationType FindSpecificationType(string name)
		{
			// Linear search in which the first type with a matching name wins.
			foreach (SpecificationType typeSpec in Types)
			{
				if (typeSpec.Name == name)
					return typeSpec;
			}
			throw new PatternDefinitionException(Messages.FormatSpecTypeNotFound(name, Name));
		}

		[XmlIgnore]
		public bool IsEmpty
		{
			get
			{
				return m_IsEmpty;
			}
			private set
			{
				m_IsEmpty = value;
			}
		}

		internal static SpecificationRoot CreateEmpty(PatternDefinition definition, SpecificationKind kind)
		{
			SpecificationRoot specification = new SpecificationRoot();
			// Types is still empty here, so this assignment links nothing. The assignment after
			// Types is set links the new type.
			specification.PatternDefinition = definition;
			specification.Name = definition.Name;
			specification.Kind = kind;

			SpecificationType specType = new SpecificationType();
			specType.Name = "Instance";
			specType.CaptionFormat = Messages.FormatInstanceElementCaption(definition.Description);

			specification.RootElement = specType.Name;
			specification.RootType = specType.Name;
			specification.Types = new SpecificationType[] { specType };
			// Only specifications created here report IsEmpty as true.
			specification.IsEmpty = true;
			specification.PatternDefinition = definition;

			return specification;
		}

		internal void AfterLoad(PatternDefinition definition, SpecificationKind kind)
		{
			// Setting the definition first links each type to this root before each type's
			// AfterLoad runs.
			PatternDefinition = definition;
			Kind = kind;
			foreach (SpecificationType type in Types)
			{
				type.AfterLoad(definition);
			}
		}
	}
}
