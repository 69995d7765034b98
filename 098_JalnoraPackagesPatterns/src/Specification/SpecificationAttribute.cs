/*
 * Describes one attribute of a pattern specification type, filled from XML attributes. The Type
 * string drives every type query (enumerated, reference, theme class, select, code, custom), each
 * delegated to SpecTypeMapper. Instance values are read through the element's attribute property
 * bag, and EqualValues compares values according to the attribute's type. A resolver is created on
 * demand from ResolverName and cached in the object. Clone copies through the XML serializer
 * helper and then re-parents the copy.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Framework.Translations;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Patterns.Specification
{
	public sealed class SpecificationAttribute : SpecificationTypeMember
	{
		/// <summary>
		/// Every Is*Type and Get*Info method passes this string to SpecTypeMapper, so it decides
		/// how the attribute is edited and stored.
		/// </summary>
		private string m_Type = "";
		private string m_Category = "";
		private string m_Description = "";
		private AttributeSerialization m_Serialization;
		private string m_DefaultValue = "";
		private string m_DefaultValueFrom = "";
		private string m_DisplayName = "";
		/// <summary>
		/// Initialised to true, so an attribute with no Visible setting in the XML is shown.
		/// Exportable below works the same way.
		/// </summary>
		private bool m_Visible = true;
		private bool m_ReadOnly;
		private bool m_NotNull;
		private string m_resolverName = string.Empty;
		/// <summary>
		/// Cached resolver built by TryGetResolvers. It has no XML mapping and stays null until
		/// first use.
		/// </summary>
		private IResolver m_resolver;
		private string m_customFlag = string.Empty;
		private string m_tag = string.Empty;
		private bool m_Exportable = true;

		[XmlAttribute("Type")]
		public string Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		[XmlAttribute("Category")]
		public string Category
		{
			get { return m_Category; }
			set { m_Category = value; }
		}

		[XmlAttribute("Description")]
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		[XmlAttribute("Serialization")]
		public AttributeSerialization Serialization
		{
			get { return m_Serialization; }
			set { m_Serialization = value; }
		}

		[XmlAttribute("DefaultValue")]
		public string DefaultValue
		{
			get { return m_DefaultValue; }
			set { m_DefaultValue = value; }
		}

		[XmlAttribute("DefaultValueFrom")]
		public string DefaultValueFrom
		{
			get { return m_DefaultValueFrom; }
			set { m_DefaultValueFrom = value; }
		}

		[XmlAttribute("Resolver")]
		public string ResolverName
		{
			get
			{
				return m_resolverName;
			}
			set
			{
				m_resolverName = value;
			}
		}

		[XmlAttribute("Flag")]
		public string CustomFlag
		{
			get
			{
				return m_customFlag;
			}
			set
			{
				m_customFlag = value;
			}
		}

		[XmlAttribute("Tag")]
		public string Tag
		{
			get
			{
				return m_tag;
			}
			set
			{
				m_tag = value;
			}
		}

		[XmlAttribute("PrettyName")]
		public string DisplayName
		{
			get
			{
				return m_DisplayName;
			}
			set
			{
				m_DisplayName = value;
			}
		}

		[XmlAttribute("ReadOnly")]
		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
			set
			{
				m_ReadOnly = value;
			}
		}

		[XmlAttribute("ReadOnlyIf")]
		public string ReadOnlyIf
		{ get; set; }

		[XmlAttribute("Visible")]
		public bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}

		[XmlAttribute("VisibleIf")]
		public string VisibleIf
		{ get; set; }

		[XmlAttribute("NotNull")]
		public bool NotNull
		{
			get
			{
				return m_NotNull;
			}
			set
			{
				m_NotNull = value;
			}
		}

		[XmlAttribute("Exportable")]
		public bool Exportable
		{
			get { return m_Exportable; }
			set { m_Exportable = value; }
		}

		protected internal override SpecificationTypeMember Clone(SpecificationType parent)
		{
			// ParentType is not XML-serialized, so the copy gets the new parent explicitly.
			SpecificationAttribute clone = Jalnora.Common.Helpers.Generics.XmlSerializer<SpecificationAttribute>.Clone(this);
			clone.ParentType = parent;
			return clone;
		}

		public bool IsKeyAttribute
		{
			get
			{
				// Reference comparison with the parent's key attribute. It is false for an
				// attribute without a parent.
				return (ParentType != null) && (ParentType.KeyAttribute == this);
			}
		}

		public string GetEditorName()
		{
			if (!string.IsNullOrEmpty(DisplayName))
				return DisplayName;
			// Upper camel case
			string camelCase = Name.Substring(0, 1).ToUpper() + Name.Substring(1);
			return Common.Helpers.Strings.Format.GetDescription(camelCase);
		}

		public bool IsEnumeratedType()
		{
			return SpecTypeMapper.IsEnumeratedType(Type);
		}

		public SpecificationEnumInfo GetEnumInfo()
		{
			return SpecTypeMapper.GetEnumeratedInfo(Type);
		}

		public bool IsReferenceType()
		{
			return SpecTypeMapper.IsReferenceType(Type);
		}

		public SpecificationReferenceInfo GetReferenceInfo()
		{
			SpecificationReferenceInfo info = SpecTypeMapper.GetReferenceInfo(Type);
			// AllowMissing is forced on only for attributes of the pattern definition's settings
			// specification. It is set on the info object returned by the mapper.
			if (info != null && PatternDefinition.SettingsSpecification == Specification)
			{
				info.AllowMissing = true;
			}
			return info;
		}

		public bool IsThemeClassType()
		{
			return SpecTypeMapper.IsThemeClassType(Type);
		}

		public SpecificationThemeClassInfo GetThemeClassInfo()
		{
			return SpecTypeMapper.GetThemeClassInfo(Type);
		}

		internal bool IsSelectType()
		{
			return SpecTypeMapper.IsSelectType(Type);
		}

		internal SpecificationSelectInfo GetSelectInfo()
		{
			return SpecTypeMapper.GetSelectInfo(Type);
		}

		public bool IsCodeType()
		{
			return SpecTypeMapper.IsCodeType(Type);
		}

		public SpecificationCodeInfo GetCodeInfo()
		{
			return SpecTypeMapper.GetCodeInfo(Type);
		}

		public bool IsCustomType()
		{
			return SpecTypeMapper.IsCustomType(Type);
		}

		public SpecificationCustomTypeInfo GetCustomTypeInfo()
		{
			// Custom types, like GetImplementationType, need the pattern definition as well as the
			// Type string to resolve.
			return SpecTypeMapper.GetCustomTypeInfo(PatternDefinition, Type);
		}

		public object GetDefaultValue()
		{
			// In the case of enums, if there's no default value, get the first value
			if (IsEnumeratedType() && string.IsNullOrEmpty(DefaultValue))
			{
				// For example, an enum with values A and B and an empty DefaultValue returns A's
				// value. An enum with no values falls through to converting the empty string.
				SpecificationEnumInfo enumInfo = GetEnumInfo();
				if (enumInfo != null && enumInfo.Values.Count > 0)
				{
					return enumInfo.Values[0].Value;
				}
			}

			return SpecTypeMapper.FromXmlStrValue(Type, DefaultValue);
		}

		public bool TryGetResolvers(out IResolver resolvers)
		{
			// Creation is attempted only when nothing is cached and a name is set. On failure the
			// exception is logged and ResolverName is cleared, so later calls skip the attempt and
			// return false.
			if (m_resolver == null && ResolverName != string.Empty)
			{
				try
				{
					m_resolver = (IResolver)Activator.CreateInstance(TypeLoader.GetType(ResolverName));
				}
				catch (System.Exception ex)
				{
					ExceptionManager.LogException(ex);
					ResolverName = string.Empty;
					m_resolver = null;
				}
			}
			resolvers = m_resolver;
			return resolvers != null;
		}

		public string GetTypeConverterName()
		{
			return SpecTypeMapper.GetTypeConverterName(this);
		}

		public System.Type GetImplementationType()
		{
			return SpecTypeMapper.GetCorrespondingType(PatternDefinition, Type);
		}

		[XmlIgnore]
		public string PropertyDescriptorName
		{
			get
			{
				return PatternInstanceElementAttributes.AttributeNameToPropertyBagName(this);
			}
		}

		/// <summary>
		/// Gets the current attribute value as a string.
		/// </summary>
		internal string GetValueString(PatternInstanceElement element)
		{
			// The attribute name is mapped to its property bag name. A null value falls back to
			// the bag's stored string; any other value is converted to a string by the bag.
			string name = element.Attributes.AttributeNameToPropertyBagName(Name);
			object value = element.Attributes.GetPropertyValue(name);
			if (value == null)
				return element.Attributes.GetPropertyValueString(name);
			return element.Attributes.ConvertPropertyValueToString<KMString>(name, value);
		}

		/// <summary>
		/// Gets the current attribute value. It can be of various base types.
		/// For this reason if the returned value is for instance a string, you should not use
		/// directly the value on a translation: It should use the GetValueString method instead.
		/// </summary>
		internal object GetValue(PatternInstanceElement element)
		{
			return element.Attributes.GetPropertyValue(Name);
		}

		/// <summary>
		/// Gets the value defined in the base.
		/// </summary>
		internal object GetBaseValue(PatternInstanceElement element)
		{
			// Reference and code attributes are read under their property bag name. Every other
			// type is read by its plain Name through GetValue.
			if (IsReferenceType() || IsCodeType())
			{
				return element.Attributes.GetPropertyValue(PatternInstanceElementAttributes.AttributeNameToPropertyBagName(this));
			}
			return GetValue(element);
		}

		/// <summary>
		/// Gets the value defined in the base.
		/// </summary>
		internal T GetBaseValue<T>(PatternInstanceElement element) where T : class
		{
			// Returns null when the base value is not a T.
			return GetBaseValue(element) as T;
		}

		/// <summary>
		/// Method to compare values.
		/// In case of known types like <see cref="KBObject"/> it makes the comparison of the key instead of comparing the instances.
		/// </summary>
		internal bool EqualValues(object value1, object value2)
		{
			// Two nulls are equal, and exactly one null is unequal. Past this point both values
			// are non-null, so the final Equals call is on an object.
			if (value1 == null && value2 == null)
				return true;

			if ((value1 == null) != (value2 == null))
				return false;

			if (IsReferenceType())
			{
				// KBObjects are compared by Key, so a KBObject equals its own key or another
				// instance that has the same key.
				if (value1 is KBObject)
					value1 = ((KBObject)value1).Key;

				if (value2 is KBObject)
					value2 = ((KBObject)value2).Key;
			}
			else if (IsCodeType())
			{
				if (value1 is string && value2 is string)
				{
					// Code text is compared after trimming and removing carriage returns, so
					// "a\r\nb " equals "a\nb".
					value1 = ((string)value1).Trim().Replace("\r", "");
					value2 = ((string)value2).Trim().Replace("\r", "");
				}
			}

			return value1.Equals(value2);
		}
	}
}
