/*
 * Defines the XmlSerializer shapes for an external class description. A class record holds
 * modifiers, properties, methods and events, and methods and properties carry parameters and
 * modifiers of their own. Element and array-item names are fixed by attributes, so they must match
 * the XML being read; properties without an attribute use their own names as element names. Every
 * string property setter passes non-null values through StringCache.Get and keeps null as null.
 * The Serializable attribute also allows runtime serialization of the private fields.
 */
namespace Jalnora.Common.Language.Datatypes.Serialization
{
	using System;
	using System.Xml.Serialization;
	using Jalnora.Common.Helpers.Cache;

	/// <summary>
	/// Serves as the root element name when a class definition is the top-level object being
	/// deserialized.
	/// </summary>
	[Serializable()]
	[XmlRoot("CExternalClassDefinition", ElementName="CExternalClassDefinition")]
	public class ExternalClassData
	{
		string m_Name;
		bool m_IsBaseType;
		string m_Namespace;
		string m_FriendlyNamespace;
		string m_BaseClassName;
		ExternalModifierData[] m_Modifiers;
		ExternalPropertyData[] m_Properties;
		ExternalMethodData[] m_Methods;
		ExternalMethodData[] m_Events;

		public string Name { get { return m_Name; } set { m_Name = (value != null) ? StringCache.Get(value) : null; } }
		/// <summary>
		/// Integer view of IsBaseType: true reads as 1 and false as 0, and any nonzero value sets
		/// true, so writing 5 reads back as 1. Both properties are XmlIgnore, so XmlSerializer
		/// neither reads nor writes this flag.
		/// </summary>
		[XmlIgnore()] public int Type { get { return (m_IsBaseType) ? 1 : 0; } set { m_IsBaseType= (value != 0) ? true : false; } }
		[XmlIgnore()] public bool IsBaseType { get { return m_IsBaseType; } set { m_IsBaseType = value; } }
		[XmlElement(ElementName="namespace")] 
		public string Namespace { get { return m_Namespace; } set { m_Namespace = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="friendlynamespace")] 
		public string FriendlyNamespace { get { return m_FriendlyNamespace; } set { m_FriendlyNamespace = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="BaseClass")] 
		public string BaseClassName { get { return m_BaseClassName; } set { m_BaseClassName = (value != null) ? StringCache.Get(value) : null; } }
		[XmlArrayItem(ElementName="CModifierDefinition")]
		public ExternalModifierData[] Modifiers { get { return m_Modifiers; } set { m_Modifiers = value; } }
		[XmlArrayItem(ElementName="CPropertyDefinition")]
		public ExternalPropertyData[] Properties { get { return m_Properties; } set { m_Properties = value; } }
		[XmlArrayItem(ElementName="CMethodDefinition")]
		public ExternalMethodData[] Methods { get { return m_Methods; } set { m_Methods = value; } }
		/// <summary>
		/// Events reuse the CMethodDefinition item name and the ExternalMethodData shape. They are
		/// told apart from Methods only by the enclosing array element, which defaults to the
		/// property name.
		/// </summary>
		[XmlArrayItem(ElementName="CMethodDefinition")]
		public ExternalMethodData[] Events { get { return m_Events; } set { m_Events = value; } }
	}

	[Serializable()]
	public class ExternalMethodData
	{
		string m_Name;
		string m_Type;
		string m_TypeNamespace;
		string m_TypeFriendlyNamespace;
		MethodModifiers m_Modifiers;
		ExternalParameterData[] m_Parameters;

		public string Name { get { return m_Name; } set { m_Name = (value != null) ? StringCache.Get(value) : null; } }
		public string Type { get { return m_Type; } set { m_Type = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="namespace")] 
		public string TypeNamespace { get { return m_TypeNamespace; } set { m_TypeNamespace = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="friendlynamespace")] 
		public string TypeFriendlyNamespace { get { return m_TypeFriendlyNamespace; } set { m_TypeFriendlyNamespace = (value != null) ? StringCache.Get(value) : null; } }
		/// <summary>
		/// Method modifiers sit one level deeper than on classes or parameters: a MethodModifiers
		/// element wraps a Modifiers array of CModifierDefinition items.
		/// </summary>
		[XmlElement(ElementName="MethodModifiers")] 
		public MethodModifiers ModifiersList { get { return m_Modifiers; } set { m_Modifiers = value; } }
		[XmlArrayItem(ElementName="CParamDefinition")]
		public ExternalParameterData[] Parameters { get { return m_Parameters; } set { m_Parameters = value; } }

		public class MethodModifiers
		{
			[XmlArray(ElementName="Modifiers")][XmlArrayItem(ElementName="CModifierDefinition")]
			public ExternalModifierData[] Modifiers { get; set; }		
		}
	}

	[Serializable()]
	[XmlRoot("CModifierDefinition")]
	public class ExternalModifierData
	{
		string m_Name;
		string[] m_Values;

		public string Name { get { return m_Name; } set { m_Name = (value != null) ? StringCache.Get(value) : null; } }
		[XmlArrayItem(ElementName="Value")]
		public string[] Values
		{
			get { return m_Values; }
			set
			{
				// An empty array is swapped for ArrayUtils.Empty<string>(). A non-empty one is
				// kept and its entries are replaced in place by their cached strings, so the
				// caller's array changes too.
				if (value == null)
				{
					m_Values = null;
				}
				else if (value.Length == 0)
				{
					m_Values = Jalnora.Common.Collections.ArrayUtils.Empty<string>();
				}
				else
				{
					m_Values = value;
					for (int i = 0; i < value.Length; i++)
						value[i] = StringCache.Get(value[i]);
				}
			}
		}
	}

	[Serializable()]
	public class ExternalParameterData
	{
		string m_Name;
		string m_Type;
		string m_TypeNamespace;
		string m_TypeFriendlyNamespace;
		ExternalModifierData[] m_Modifiers;

		public string Name { get { return m_Name; } set { m_Name = (value != null) ? StringCache.Get(value) : null; } }
		public string Type { get { return m_Type; } set { m_Type = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="namespace")] 
		public string TypeNamespace { get { return m_TypeNamespace; } set { m_TypeNamespace = (value != null) ? StringCache.Get(value) : null; } }
		[XmlElement(ElementName="friendlynamespace")] 
		public string TypeFriendlyNamespace { get { return m_TypeFriendlyNamespace; } set { m_TypeFriendlyNamespace = (value != null) ? StringCache.Get(value) : null; } }
		[XmlArrayItem(ElementName="CModifierDefinition")]
		public ExternalModifierData[] Modifiers { get { return m_Modifiers; } set { m_Modifiers = value; } }
	}

	[Serializable()]
	[XmlRoot(ElementName="CPropertyDefinition")]
	public class ExternalPropertyData
	{
		string m_Name;
		string m_Type;
		ExternalModifierData[] m_Modifiers;

		public string Name { get { return m_Name; } set { m_Name = (value != null) ? StringCache.Get(value) : null; } }
		public string Type { get { return m_Type; } set { m_Type = (value != null) ? StringCache.Get(value) : null; } }
		[XmlArrayItem(ElementName="CModifierDefinition")]
		public ExternalModifierData[] Modifiers { get { return m_Modifiers; } set { m_Modifiers = value; } }
	}
}
