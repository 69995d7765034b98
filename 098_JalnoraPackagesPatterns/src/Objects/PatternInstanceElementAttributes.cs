/*
 * Holds the property values of one pattern-instance element in a property bag whose definitions
 * are built from the element's specification and cached on it. Reference-typed and code-typed
 * attributes store their value under a suffixed bag name, and wrapper properties under the plain
 * name point at it, so the name-mapping methods translate between attribute names and bag names.
 * ToXml writes each exportable specification attribute as an XML attribute, child element, text or
 * CDATA node, and packs the remaining custom properties into one XML attribute. FromXml resets the
 * bag, reads each attribute back, and keeps text it could not parse under an error-prefixed name
 * that ValidateData later reports. Every property change is bracketed by notifications to the
 * element's instance part.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.ComponentModel;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Location;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Resolvers;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Parts.Providers;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Location;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Architecture.Common.Properties;

namespace Jalnora.Packages.Patterns.Objects
{
    /// <summary>
    /// Besides holding values, the class supplies variables parts and parser info for the element,
    /// all delegated to the pattern implementation's instance sources.
    /// </summary>
    public class PatternInstanceElementAttributes : PropertiesObject, IDescriptive, IVariablesPartProvider
    {
        /// <summary>
        /// Suffixes that turn an attribute name into its bag name. For example, a reference
        /// attribute "Table" is stored as "TableReference" and a code attribute "Cond" as
        /// "CondCode".
        /// </summary>
        private const string k_PropertyReference = "Reference";
        private const string k_PropertyKey = "Key";
        private const string k_PropertyCode = "Code";
        /// <summary>
        /// Name of the single XML attribute whose value holds all custom properties, wrapped in a
        /// Properties fragment.
        /// </summary>
        public const string CUSTOM_PROPERTIES_ATTRIBUTE = "PATTERN_ELEMENT_CUSTOM_PROPERTIES";

        /// <summary>
        /// Prefix for shadow properties that keep the raw XML text of an attribute that failed to
        /// parse. OnMissingPropertyDefinition lets such names through, and
        /// GetValidationErrorDetails reads them back.
        /// </summary>
        private const string k_DeserializationError = "DESERIALIZATION_ERROR:";
        /// <summary>
        /// Name of a hidden, read-only property that is added to definitions built from the
        /// specification.
        /// </summary>
        internal const string k_ElementNameCaptionParameter = "[ElementName]";

        readonly PatternInstanceElement m_Element;

        /// <summary>
        /// Without attFrom the custom-properties branch is skipped, so the specification's own
        /// cached definition is used.
        /// </summary>
        internal PatternInstanceElementAttributes(PatternInstanceElement elem)
            : this(elem, null) { }
        /// <summary>
        /// The base bag is built from the definition first. m_Element is assigned before
        /// InitializeProperties because that method reaches the specification through Element.
        /// </summary>
        internal PatternInstanceElementAttributes(PatternInstanceElement elem, string attFrom)
            : base(GetPropertyDefinition(elem.Instance, elem.Specification, attFrom))
        {
            m_Element = elem;
            InitializeProperties(elem.Instance);
        }

        /// <summary>
        /// Chooses a definition in three ways. If the specification names CustomAttributesFrom, the
        /// caller passes attFrom and the provider returns a collection, the specification's
        /// attributes are merged into that collection, which is returned without caching. Otherwise
        /// the cached definition is returned. Otherwise a new one is built and cached.
        /// </summary>
        private static PropDefinitionCollection GetPropertyDefinition(PatternBase patternObject, SpecificationType specification, string attFrom)
        {
			if (string.IsNullOrEmpty(specification.CustomAttributesFrom) == false && attFrom != null)
			{
				IPatternCustomProperties customProperties = specification.PatternDefinition.PatternImplementation.GetCustomProperties();
				PropDefinitionCollection customPropertyDefinition = customProperties.GetPropertyDefinition(specification, attFrom);
				if (customPropertyDefinition != null)
				{
					// CreatePropertyDefinition skips names the custom collection already contains,
					// so the provider's own definitions take precedence over the specification's.
					CreatePropertyDefinition(specification, customPropertyDefinition);
					return customPropertyDefinition;
				}
			}
            // This cache sits on the specification, so every element sharing that specification
            // gets the same collection object.
            if (specification.PropertyDefinition != null)
                return specification.PropertyDefinition;

            PropDefinitionCollection props = new PropDefinitionCollection(specification.PropertyDefinitionKey);
            CreatePropertyDefinition(specification, props);
            props.ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
            AttributeAfterSetHandler.AddHandlers(props, specification);

            props.Add(CreateElementNameProperty());

            if (specification.CustomAttributes)
            {
                IPatternCustomProperties custom = specification.PatternDefinition.PatternImplementation.GetCustomProperties();
                if (custom != null)
                {
                    PatternElementCustomProperties props2 = new PatternElementCustomProperties();
                    PatternBaseData patternBaseData = new PatternBaseData(patternObject);
                    custom.GetElementProperties(patternBaseData, specification, props2);
                    // Kept on the specification because ToXml and FromXml consult it to decide
                    // which bag properties travel in the custom-properties XML attribute.
                    specification.CustomPropertyDefinition = props2;
                    props.AddRange(props2.Properties);
                    props.AddRange(props2.SupportProperties);

                    // An override replaces a definition of the same name at that definition's
                    // position; if no such name exists, the override is appended. For example, if
                    // Remove returns 3, the override is inserted at index 3.
                    foreach (PropDefinition def in props2.OverrideProperties)
                    {
                        int index = props.Remove(def.Name);

                        if (index == -1)
                            props.Add(def);
                        else
                            props.Insert(def, index);
                    }

                    // Custom resolvers are added only after all definitions, including overrides,
                    // are in place.
                    custom.AddCustomResolvers(patternBaseData, specification, props);
                }
            }

            // Caching here makes the next call for this specification return early at the
            // PropertyDefinition check.
            specification.PropertyDefinition = props;
            return props;
        }

        /// <summary>
        /// Builds one definition per specification attribute that is not yet present. The Contains
        /// check uses the plain attribute name, which is also the name given to the reference and
        /// code wrappers. A second pass over the same collection therefore skips those attributes
        /// too.
        /// </summary>
        private static void CreatePropertyDefinition(SpecificationType specification, PropDefinitionCollection props)
        {
            foreach (SpecificationAttribute specAttribute in specification.Attributes)
            {
                if (props.Contains(specAttribute.Name))
                    continue;

                PropDefinition propDefinition = new PropDefinition(specAttribute.Name, SpecTypeMapper.GetCorrespondingType(specification.PatternDefinition, specAttribute.Type));
                List<Attribute> propAttributes = new List<Attribute>();

                // For example, specification "Grid" with category "Columns" gives "Grid\Columns";
                // an empty category gives just "Grid".
                propDefinition.Category = specAttribute.Category != string.Empty ? specification.Name + @"\" + specAttribute.Category : specification.Name;
                propDefinition.Description = specAttribute.Description;
                propDefinition.DisplayName = specAttribute.GetEditorName();
                IResolver resolver;
                // The attribute's own resolver, if any, is added before the four standard
                // resolvers.
                if (specAttribute.TryGetResolvers(out resolver))
                {
                    propDefinition.Resolvers.Add(resolver);
                }

                propDefinition.Resolvers.Add(new AttributeReadOnlyResolver(specAttribute));
                propDefinition.Resolvers.Add(new AttributeVisibleResolver(specAttribute));
                propDefinition.Resolvers.Add(new AttributeDefaultResolver(specAttribute));
                propDefinition.Resolvers.Add(new AttributeValidResolver(specAttribute));

                // Later assignments overwrite earlier ones, so the converter comes from the last
                // case that applies: custom type, then select, then enumerated, then the named
                // converter.
                string typeConverter = specAttribute.GetTypeConverterName();
                if (string.IsNullOrEmpty(typeConverter) == false)
                {
                    propDefinition.ConverterTypeName = typeConverter;
                }

                if (specAttribute.IsEnumeratedType())
                {
                    propDefinition.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
                    propDefinition.Resolvers.Add(new AttributeEnumValuesResolver(specAttribute));
                }

                if (specAttribute.IsSelectType())
                {
                    propDefinition.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
                    propDefinition.Resolvers.Add(new AttributeSelectValuesResolver(specAttribute));
                }

                // The real value moves to Name+"Reference". Two wrapper definitions, "Name" and
                // "Name"+"Key", are created with that bag name as their target, and both are added
                // before the definition itself.
                if (specAttribute.IsReferenceType())
                {
                    propDefinition.Name = specAttribute.Name + k_PropertyReference;
                    props.Add(new Architecture.Common.Objects.KBObjectReferenceKBObjectWrapper(specAttribute.Name, propDefinition.Name));
                    props.Add(new Architecture.Common.Objects.KBObjectReferenceEntityKeyWrapper(specAttribute.Name + k_PropertyKey, propDefinition.Name));

                    // The settings attribute carries the allowed object types and whether a
                    // missing object is accepted.
                    Architecture.Common.Objects.KBObjectReferenceSettingsAttribute kbObjectReferenceAttribute = new Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(specAttribute.GetReferenceInfo().Types);
                    kbObjectReferenceAttribute.AllowMissingObject = specAttribute.GetReferenceInfo().AllowMissing;
                    propAttributes.Add(kbObjectReferenceAttribute);
                }

                // Same scheme as references: the value is kept under Name+"Code", and a
                // CodeStringWrapper under the plain name points at it.
                if (specAttribute.IsCodeType())
                {
                    propDefinition.Name = specAttribute.Name + k_PropertyCode;
                    props.Add(new CodeStringWrapper(specAttribute.Name, propDefinition.Name));
                    CodeStringSettingsAttribute codeStringSettings = new CodeStringSettingsAttribute(specAttribute);
                    propAttributes.Add(codeStringSettings);
                }
                if (specAttribute.IsCustomType())
                {
                    _ = specAttribute.GetCustomTypeInfo().TypeDefinition;
                    propDefinition.ConverterTypeName = typeof(CustomTypeConverter).AssemblyQualifiedName;
                }

                // Assigned only after the reference and code branches have added their settings
                // attributes.
                propDefinition.Attributes = propAttributes.ToArray();

                // Flags are comma-separated and split at the first '=' only, with no trimming. For
                // example, "A=1,B,C=x=y" adds ("A","1"), ("B","") and ("C","x=y").
                if (!string.IsNullOrEmpty(specAttribute.CustomFlag))
                {
                    string[] flags = specAttribute.CustomFlag.Split(',');

                    foreach (string flag in flags)
                    {
                        int idx = flag.IndexOf('=');

                        if (idx == -1)
                            propDefinition.AddFlag(flag, "");
                        else
                            propDefinition.AddFlag(flag.Substring(0, idx), flag.Substring(idx + 1, flag.Length - idx - 1));
                    }
                }

                props.Add(propDefinition);
            }
        }

        /// <summary>
        /// Names with no matching specification attribute, and the element-name property, are
        /// returned unchanged.
        /// </summary>
        internal string AttributeNameToPropertyBagName(string propName)
        {
            if (propName != k_ElementNameCaptionParameter)
            {
                SpecificationAttribute specAttribute = Element.Specification.TryFindAttribute(propName);
                if (specAttribute != null)
                    return AttributeNameToPropertyBagName(specAttribute);
            }
            return propName;
        }

        /// <summary>
        /// A reference attribute gets the Reference suffix, a code attribute gets the Code suffix,
        /// and any other attribute keeps its own name.
        /// </summary>
        internal static string AttributeNameToPropertyBagName(SpecificationAttribute attribute)
        {
            if (attribute == null)
                throw new ArgumentNullException(nameof(attribute));

            string propName = attribute.Name;
            if (attribute.IsReferenceType())
            {
                propName += k_PropertyReference;
            }
            else if (attribute.IsCodeType())
            {
                propName += k_PropertyCode;
            }
            return propName;
        }

        /// <summary>
        /// A suffix is stripped only when the remaining name is a specification attribute of the
        /// matching kind. "TableReference" becomes "Table" if Table is a reference attribute, while
        /// a plain attribute named "MyCode" stays as it is.
        /// </summary>
        internal string PropertyBagNameToAttributeName(string propName)
        {
            if (propName.EndsWith(k_PropertyReference))
            {
                string possibleAttribute = propName.Substring(0, propName.Length - k_PropertyReference.Length);

                SpecificationAttribute specAttribute = Element.Specification.TryFindAttribute(possibleAttribute);
                if (specAttribute != null && specAttribute.IsReferenceType())
                {
                    propName = possibleAttribute;
                }
            }
            else if (propName.EndsWith(k_PropertyCode))
            {
                string possibleAttribute = propName.Substring(0, propName.Length - k_PropertyCode.Length);

                SpecificationAttribute specAttribute = Element.Specification.TryFindAttribute(possibleAttribute);
                if (specAttribute != null && specAttribute.IsCodeType())
                {
                    propName = possibleAttribute;
                }
            }
            return propName;
        }

        /// <summary>
        /// Falls back to the attribute name when the specification lookup yields null.
        /// </summary>
        internal string PropertyBagNameToEditorName(string propName)
        {
            string attributeName = PropertyBagNameToAttributeName(propName);
            SpecificationAttribute attribute = Element.Specification.FindAttribute(PropertyBagNameToAttributeName(attributeName));
            if (attribute != null)
                return attribute.GetEditorName();

            return attributeName;
        }

        /// <summary>
        /// Saving and restoring IsPristine keeps the setup writes from counting as user changes;
        /// the finally block restores the flag even if a write throws.
        /// </summary>
        private void InitializeProperties(PatternBase instance)
        {
            bool isPristine = IsPristine;
            try
            {
                PropertyContextHelper.SetKBObjectProperty(this, instance.OwnerObject);

                foreach (SpecificationAttribute attribute in Element.Specification.UniqueIdAttributes)
                {
                    InitializeAttribute(attribute);
                }
            }
            finally
            {
                IsPristine = isPristine;
            }
        }

        /// <summary>
        /// Only unique-id attributes declared on this element's own specification get a value.
        /// Every call generates a fresh GUID.
        /// </summary>
        internal void InitializeAttribute(SpecificationAttribute attribute)
        {
            if (attribute.ParentType == Element.Specification && 
                SpecTypeMapper.IsUniqueId(attribute.Type))
            {
                SetPropertyValue(attribute.Name, Guid.NewGuid().ToString());
            }
        }

        public PatternInstanceElement Element { get { return m_Element; } }
        /// <summary>
        /// Counts the specification's attributes, not the bag's properties, which also include
        /// wrappers, the element-name property and custom properties.
        /// </summary>
        public int Count { get { return Element.Specification.Attributes.Length; } }

        /// <summary>
        /// The result is index-aligned with attrNames.
        /// </summary>
        internal string[] GetStringValues(string[] attrNames)
        {
            string[] vals = new string[attrNames.Length];

            for (int i = 0; i < attrNames.Length; i++)
            {
                vals[i] = GetPropertyValueString(attrNames[i]);
            }

            return vals;
        }

        /// <summary>
        /// While deserializing, any unknown name is accepted. Otherwise internal, error-shadow and
        /// serializing-flag names pass, and other unknown names throw only when the specification
        /// defines no custom attributes in either form.
        /// </summary>
        protected override void OnMissingPropertyDefinition(PropDefinitionEventArgs args)
        {
            if (Element.Deserializing == false)
            {
                if (PropertyContextHelper.IsInternalProperty(args.Name) ||
                    args.Name.StartsWith(k_DeserializationError) ||
                    args.Name == "PatternInstanceElementIsSerializing")
                    return;

                if (Element.Specification.CustomAttributes == false && Element.Specification.CustomAttributesFrom is null)
                    throw new PatternInstanceException(Resources.Messages.FormatSpecAttributeNotFound(args.Name, Element.Type));
            }
        }

        /// <summary>
        /// Walks every descriptor and keeps going after a failure, so all problems land in output.
        /// Returns false if any value is invalid or any code string fails validation.
        /// </summary>
        internal bool ValidateData(OutputMessages output, IPatternValidator validator)
        {
            bool valid = true;

            foreach (PropertySpecDescriptor propDesc in GetPropertiesDescriptors())
            {
                string propName = PropertyBagNameToAttributeName(propDesc.Name);
                SpecificationAttribute att = Element.Specification.TryFindAttribute(propName);

                if (propDesc.IsApplicable && propDesc.HasValidValue == false)
                {
                    string val = this.GetPropertyValueString(propDesc.Name);
					// An empty value is replaced by a resource text so that the message does not
					// show a blank.
					if(string.IsNullOrEmpty(val))
					{
						val = Resources.Messages.Empty;
					}

                    string msg = Resources.Messages.FormatInvalidAttributeValue(val, propDesc.DisplayName, Element.Caption);

                    if (att != null)
                    {
                        string details = GetValidationErrorDetails(att);
                        if (details != null) { msg += Environment.NewLine + details; }
                    }

                    // A validator, when one is given, chooses the part that the error position
                    // refers to; otherwise the instance part is used.
                    var part = validator is null
                        ? Element.InstancePart
                        : validator.GetPositionPart(Element, propName);
                    // Properties that map to a specification attribute get an attribute position;
                    // others, such as custom properties, get a position by property name.
                    IPosition pos = (att != null) ? new PatternElementAttributePosition(part, Element, att) : (IPosition)new PatternElementPropertyPosition(part, Element, propDesc.Name);
                    output.Add(new OutputError(msg, MessageLevel.Error, pos));
                    valid = false;
                }

                // The code-string check runs even when the same value was already reported as
                // invalid above.
                if (att != null && att.IsCodeType())
                {
                    CodeString value = this.GetPropertyValue(propDesc.Name) as CodeString;

                    if (value != null)
                    {
                        var context = new TypeDescriptorContext(propDesc, this);

                        // Non-error messages are copied as they are. Each error is rewrapped so
                        // its position points at this element's property, and a source position's
                        // Part is first set to Guid.Empty.
                        if (!CodeStringConverter.Validate(value, context, out IOutputMessages validateOutput))
                            valid = false;

                        if (validateOutput != null)
                        {
                            foreach (BaseMessage msg in validateOutput)
                            {
                                OutputError err = msg as OutputError;

                                if (err == null)
                                    output.Add(msg);
                                else
                                {
                                    SourcePosition csPos = err.Position as SourcePosition;
                                    if (csPos != null)
                                        csPos.Part = Guid.Empty;

                                    var part = validator is null
                                        ? Element.InstancePart
                                        : validator.GetPositionPart(Element, propName);
                                    IPosition pos = new PatternElementValidatePosition(part, Element, propName, err.Position, propDesc.DisplayName);
                                    output.Add(new OutputError(msg.Text, msg.Level, pos));
                                }
                            }
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Returns null unless FromXml saved unparsed text for this attribute. Reference text that
        /// parses as an object name key is reported by type name (or an "unknown" text) and
        /// qualified name; any other text is reported raw.
        /// </summary>
        private string GetValidationErrorDetails(SpecificationAttribute specAttribute)
        {
            string text = GetDeserializationErrorValue(specAttribute);
            if (text != null)
            {
				KBObjectNameKey key;
				if (specAttribute.IsReferenceType() && KBObjectNameKey.TryParse(text, Element.Instance.Model, out key))
				{
					return Resources.Messages.FormatInvalidAttributeValueReference((key.TypeDescriptor is null) ? Resources.Messages.Unknown : key.TypeDescriptor.Name, key.QualifiedName);
				}
                return Resources.Messages.FormatInvalidAttributeValueOther(text);
            }
            return null;
        }


        /// <summary>
        /// Internal uses StringStorage, while ImportExport and Clipboard use KMString. Legacy also
        /// uses KMString but adds a filter that drops the element-name property and inapplicable
        /// properties. Any other format throws.
        /// </summary>
        internal void ToXml(XmlElement element, SerializationFormat format, IPatternCustomSerialization helper)
        {
            switch (format)
            {
                case SerializationFormat.Internal:
                    ToXml<StringStorage>(element, helper, null);
                    break;
                case SerializationFormat.ImportExport:
                case SerializationFormat.Clipboard:
                    ToXml<KMString>(element, helper, null);
                    break;
                case SerializationFormat.Legacy:
                    ToXml<KMString>(element, helper, new LegacySerializerFilter());
                    break;
                default:
                    throw new GxException(Resources.Messages.FormatMustBeSpecified);
            }
        }

        /// <summary>
        /// Specification attributes are written only if exportable. Properties outside the
        /// specification go to the custom buffer if they are listed in the custom definition's
        /// Properties. When there is no custom definition, they go there only if
        /// CustomAttributesFrom is set.
        /// </summary>
        private void ToXml<TSerialization>(XmlElement element, IPatternCustomSerialization helper, ISerializerFilter serializerFilter) where TSerialization : IStringInitialize, new()
        {
            StringBuilder customProps = new StringBuilder();

            foreach (Jalnora.Common.Properties.StringProperty kmprop in base.SerializedProperties<TSerialization>(serializerFilter))
            {
                SpecificationAttribute specAtt = m_Element.Specification.TryFindAttribute(PropertyBagNameToAttributeName(kmprop.Name));
                if (specAtt != null)
                {
                    if (specAtt.Exportable)
                    {
                        // A custom type's value is written by the converter its definition names (the
                        // pattern's), as it is read back; one it gives no text for, by its type's.
                        string value = (specAtt.IsCustomType() ? ConvertPropertyValueToString(null, typeof(TSerialization), new CustomTypeConverter(), new TypeDescriptorContext(GetPropertyDescriptor(kmprop.Name), this), GetPropertyValue(kmprop.Name)) : null) ?? kmprop.Value;
                        // The helper receives the value by ref and may rewrite it before it is
                        // turned into XML.
                        helper.VisitAttribute(Element, specAtt, ref value);
                        XmlNode xmlAtt = AttributeToXml(element.OwnerDocument, specAtt, value);
                        // A null node, which AttributeToXml returns only for empty InnerText,
                        // writes nothing. An XmlAttribute goes to the attribute list, and every
                        // other node becomes a child.
                        if (xmlAtt != null)
                        {
                            if (xmlAtt is XmlAttribute)
                                element.Attributes.Append((XmlAttribute)xmlAtt);
                            else
                                element.AppendChild(xmlAtt);
                        }
                    }
                }
                else if (m_Element.Specification.CustomPropertyDefinition != null)
                {
                    if (m_Element.Specification.CustomPropertyDefinition.Properties.Contains(kmprop.Name))
                    {
                        customProps.Append(kmprop.ToXml());
                    }
                }
                else if (m_Element.Specification.CustomAttributesFrom != null)
                {
                    customProps.Append(kmprop.ToXml());
                }
            }

            // Each property's ToXml output is concatenated inside a Properties root and stored as
            // one attribute value. The attribute is added only when there is at least one custom
            // property.
            if (customProps.Length != 0)
            {
                XmlAttribute customAtt = element.OwnerDocument.CreateAttribute(CUSTOM_PROPERTIES_ATTRIBUTE);
                customAtt.Value = String.Format("<{0}>{1}</{0}>", "Properties", customProps.ToString());
                element.Attributes.Append(customAtt);
            }
        }

        /// <summary>
        /// An empty value gives an Element with no text node, and an InnerText kind with an empty
        /// value gives null. CDATA is always created, even when empty. An unknown serialization
        /// kind throws.
        /// </summary>
        private XmlNode AttributeToXml(XmlDocument document, SpecificationAttribute specAtt, string value)
        {
            switch (specAtt.Serialization)
            {
                case AttributeSerialization.Attribute:
                    {
                        XmlAttribute a = document.CreateAttribute(specAtt.Name);
                        a.Value = value;
                        return a;
                    }
                case AttributeSerialization.Element:
                    {
                        XmlElement e = document.CreateElement(specAtt.Name);
                        //set InnerText only for leafs
                        if (value != string.Empty)
                            e.AppendChild(document.CreateTextNode(value));
                        return e;
                    }
                case AttributeSerialization.CData:
                    {
                        return document.CreateCDataSection(value);
                    }
                case AttributeSerialization.InnerText:
                    {
                        if (value != string.Empty)
                            return document.CreateTextNode(value);
                        else
                            return null;
                    }
                default:
                    throw new PatternDefinitionException(Resources.Messages.FormatUnknownAttributeSerialization(specAtt.Serialization, specAtt.Name));
            }
        }

        /// <summary>
        /// Only Internal, ImportExport and Clipboard are read; Legacy and any other format throw.
        /// </summary>
        internal void FromXml(XmlElement element, SerializationFormat format)
        {
            switch (format)
            {
                case SerializationFormat.Internal:
                    FromXml<StringStorage>(element);
                    break;
                case SerializationFormat.ImportExport:
                case SerializationFormat.Clipboard:
                    FromXml<KMString>(element);
                    break;
                default:
                    throw new GxException(Resources.Messages.FormatMustBeSpecified);
            }
        }

        private void FromXml<TSerialization>(XmlElement element) where TSerialization : IStringInitialize, new()
        {
            // Reset clears the values and regenerates unique-id GUIDs, so an attribute missing
            // from the XML ends at its default or a new ID.
            Reset();

            foreach (SpecificationAttribute specAtt in m_Element.Specification.Attributes)
            {
                XmlNode xmlAtt = AttributeFromXml(element, specAtt);
                if (xmlAtt != null)
                {
                    // A failed parse does not stop the loop. The raw text is stored silently under
                    // the error prefix so that validation can report it later.
                    if (SetAttributeValueString<TSerialization>(specAtt, xmlAtt.InnerText) == false)
                    {
                        // To save the information. It has a property name that isn't english. Can't be obtained from UserControl
                        SilentSetPropertyValue(k_DeserializationError + specAtt.Name, xmlAtt.InnerText);
                    }
                }
            }

            // The custom-properties attribute is read only when the specification declares custom
            // properties in either form.
            if (m_Element.Specification.CustomPropertyDefinition != null || m_Element.Specification.CustomAttributesFrom != null)
            {
                XmlAttribute customAtt = element.Attributes[CUSTOM_PROPERTIES_ATTRIBUTE];
                if (customAtt != null && customAtt.Value.Length != 0)
                {
                    DeserializeFromXml<TSerialization>(customAtt.Value);
                }
            }

            // Siempre poner esta linea! no tocar!!!
            EndDeserialization();
        }

        /// <summary>
        /// For a custom type, the value is first converted by CustomTypeConverter; if that gives
        /// null, the ordinary string setter is used. The method returns false when the text could
        /// not be applied.
        /// </summary>
        private bool SetAttributeValueString<TSerialization>(SpecificationAttribute specAtt, string xmlText) where TSerialization : IStringInitialize, new()
        {
            string propName = AttributeNameToPropertyBagName(specAtt.Name);

            try
            {
                object customValue = specAtt.IsCustomType() ? ConvertPropertyValueFromString<TSerialization>(specAtt.GetImplementationType(), new CustomTypeConverter(), new TypeDescriptorContext(GetPropertyDescriptor(propName), this), propName, xmlText) : null;
                if (customValue != null)
                {
                    SetPropertyValue(propName, customValue);
                    return true;
                }
                return SetPropertyValueString<TSerialization>(propName, xmlText);
            }
            catch (FormatException fe)
            {
                // A FormatException is logged and turned into false, which makes FromXml store the
                // raw text.
                ExceptionManager.LogException(fe);
                return false;
            }
            catch (Common.Diagnostics.ValidationException)
            {
                // A validation failure is swallowed only for a property that is currently not
                // applicable. Otherwise it propagates out of FromXml.
                PropertySpecDescriptor descriptor = GetPropertyDescriptor(propName);

                if (descriptor != null && descriptor.IsApplicable == false)
                    return false;
                else
                    throw;
                // Para el caso de algunas propiedades dependientes que tienen seteos relativos a una property. Por ejemplo CheckAtt deshabilitado si Button no es check type.
            }
        }

        /// <summary>
        /// Element kind uses SelectSingleNode with the attribute name as the XPath, which matches
        /// the first child of that name. Text and CDATA kinds take the first child of that node
        /// type. Each lookup yields null when the node is absent.
        /// </summary>
        private XmlNode AttributeFromXml(XmlElement parent, SpecificationAttribute specAtt)
        {
            switch (specAtt.Serialization)
            {
                case AttributeSerialization.Attribute:
                    return parent.GetAttributeNode(specAtt.Name);
                case AttributeSerialization.Element:
                    return parent.SelectSingleNode(specAtt.Name);
                case AttributeSerialization.InnerText:
                    return XmlNodeHelper.FindChild(parent, XmlNodeType.Text);
                case AttributeSerialization.CData:
                    return XmlNodeHelper.FindChild(parent, XmlNodeType.CDATA);
            }
            throw new PatternDefinitionException(Resources.Messages.FormatUnknownAttributeSerialization(specAtt.Serialization, specAtt.Name));
        }

        /// <summary>
        /// Callers treat null as meaning no parse error was recorded for the attribute.
        /// </summary>
        internal string GetDeserializationErrorValue(SpecificationAttribute specAttribute)
        {
            return GetPropertyValue<string>(k_DeserializationError + specAttribute.Name);
        }

        /// <summary>
        /// Each reset re-runs initialization, so unique-id attributes get new GUIDs every time.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            InitializeProperties(Element.Instance);
        }

        /// <summary>
        /// Hidden, read-only property whose default comes from ElementNameDefaultResolver.
        /// </summary>
        private static PropDefinition CreateElementNameProperty()
        {
            PropDefinition propDefinition = new PropDefinition(k_ElementNameCaptionParameter, typeof(string));
            propDefinition.Resolvers.Add(new ElementNameDefaultResolver());
            propDefinition.Resolvers.Add(new VisibleResolver(false));
            propDefinition.Resolvers.Add(new ReadOnlyResolver());
            return propDefinition;
        }

        /// <summary>
        /// Returns null when the object's property bag is of another kind.
        /// </summary>
        public static PatternInstanceElementAttributes GetFrom(object obj)
        {
            return PropertiesObject.GetFrom(obj) as PatternInstanceElementAttributes;
        }

        /// <summary>
        /// True only when the XML node's name matches a specification attribute serialized as an
        /// Element.
        /// </summary>
        internal bool IsElement(XmlElement element)
        {
            SpecificationAttribute attribute = m_Element.Specification.TryFindAttribute(element.Name);

            return attribute != null && attribute.Serialization == AttributeSerialization.Element;
        }

        #region IDescriptive Members
        string IDescriptive.Type { get { return Element.Name; } }
        string IDescriptive.Description { get { return Element.ToString(); } }
        bool IDescriptive.IsReadOnly { get { return false; } }
        #endregion

        #region IVariablesPartProvider Members

        /// <summary>
        /// Each provider method asks the pattern implementation for its instance sources and
        /// returns null when there are none.
        /// </summary>
        public VariablesPart GetPart()
        {
            IPatternSources instanceSources = Element.Instance.Definition.PatternImplementation.GetInstanceSources();
            if (instanceSources == null)
                return null;

            return instanceSources.GetVariablesPart(Element);
        }

        public VariablesPart GetPartToSelect()
        {
            IPatternSources instanceSources = Element.Instance.Definition.PatternImplementation.GetInstanceSources();
            if (instanceSources == null)
                return null;

            return instanceSources.GetVariablesPartToSelect(Element);
        }

        /// <summary>
        /// With no instance sources this does nothing.
        /// </summary>
        public void AfterPartUsed(VariablesPart part)
        {
            IPatternSources instanceSources = Element.Instance.Definition.PatternImplementation.GetInstanceSources();
            instanceSources?.SetVariablesPartIfChanged(Element, part);
        }

        public ParserInfo GetParserInfo(ParserType type)
        {
            IPatternSources instanceSources = Element.Instance.Definition.PatternImplementation.GetInstanceSources();
            if (instanceSources == null)
                return null;

            return instanceSources.GetParserInfo(Element, type);
        }
        #endregion

        /// <summary>
        /// The base class runs first, then the instance part is told before and after each change.
        /// </summary>
        protected override void OnBeforePropertyChange()
        {
            base.OnBeforePropertyChange();

            Element.InstancePart.OnBeforeElementPropertyChange();
        }

        protected override void OnAfterPropertyChange()
        {
            base.OnAfterPropertyChange();

            Element.InstancePart.OnAfterElementPropertyChange();
        }

        /// <summary>
        /// Skips the element-name property and any specification property that is not applicable;
        /// descriptors of other kinds are always serialized.
        /// </summary>
        class LegacySerializerFilter : ISerializerFilter
        {
            #region ISerializerFilter Members

            public bool ShouldSerialize(System.ComponentModel.PropertyDescriptor pd, IPropertyBag bag)
            {
                if (pd.Name == k_ElementNameCaptionParameter)
                    return false;

                PropertySpecDescriptor specDescriptor = pd as PropertySpecDescriptor;
                return specDescriptor == null || specDescriptor.IsApplicable;
            }

            #endregion
        }
    }
}
