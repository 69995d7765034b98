using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Engine
{
    public static class InstanceToJson
    {
        static PropertyFilter s_PropertyFilter = new PropertyFilter();

        class PropertyFilter : ISerializerFilter
        {
            public bool ShouldSerialize(PropertyDescriptor pd, IPropertyBag bag)
            {
                if (pd is PropertyManager.PropertySpecDescriptor)
                {
                    Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor psd = (PropertyManager.PropertySpecDescriptor)pd;
                    if (psd.HasFlag("SerializeDefaultToMetadata")) return true;
                    string value;
                    if (psd.HasFlag("FlagExport", out value) && String.Compare(value, "false", StringComparison.InvariantCultureIgnoreCase) == 0)
                        return false;
                    if (psd.HasFlag("SerializeToMetadata", out value) && String.Compare(value, "false", StringComparison.InvariantCultureIgnoreCase) == 0)
                        return false;
                }

                if (!pd.ShouldSerializeValue(bag))
                {
                    return false;
                }

                if (Jalnora.Architecture.Common.Objects.KBObjectProperties.IsKnown(pd.Name) || pd.Name == "KBObject")
                {
                    return false;
                }

                return true;
            }
        }

        public static string ToJson(this PatternBase instance, IPatternCustomSerialization helper)
        {
            if (helper == null)
            {
                helper = new PatternCustomSerialization();
            }

            XmlDocument document = instance.PatternPart.ToXmlDocument(helper);

            XmlElement instanceProperties = document.CreateElement("instanceProperties");
            document.DocumentElement.InsertBefore(instanceProperties, document.DocumentElement.FirstChild);

            IEnumerable<PropertiesObject> propertyObjects = helper.GetPropertiesObjects(instance);
            foreach (Jalnora.Common.Properties.StringProperty prop in PropertiesOf(instance.Model, instance.Definition, propertyObjects))
            {
                XmlAttribute attribute = document.CreateAttribute(prop.Name);
                attribute.Value = prop.Value;
                instanceProperties.Attributes.Append(attribute);
            }

            Newtonsoft.Json.Formatting format = Newtonsoft.Json.Formatting.None;
#if DEBUG
            format = Newtonsoft.Json.Formatting.Indented;
#endif

            return Newtonsoft.Json.JsonConvert.SerializeXmlNode(document, format);
        }

        public static IEnumerable<KBObject> GetDependencies(PatternBase instance, IPatternCustomSerialization helper)
        {
            if (helper == null)
            {
                helper = new PatternCustomSerialization();
            }

            PropertiesObject instanceProp = helper.GetPropertiesObject(instance);
            foreach(PropertiesObject prop in helper.GetPropertiesObjects(instance))
            {
                if (prop is KBObject && !prop.Equals(instanceProp))
                {
                    yield return (KBObject)prop;
                }
            }
        }

        public static IEnumerable<Jalnora.Common.Properties.StringProperty> PropertiesOf(KBModel model, PatternDefinition definition, IEnumerable<PropertiesObject> propObjs)
        {
            string versionString = definition.Version.ToString();

            List<Jalnora.Common.Properties.StringProperty> additionalProperties = new List<Common.Properties.StringProperty>();

            if (model != null)
            {
                PropertiesObject propObj = propObjs.FirstOrDefault();
                if (propObj != null && model.GetPropertyValue<bool>("EnableIntegratedSecurity") && !String.IsNullOrEmpty(propObj.GetPropertyValue<string>("IntegratedSecurityObjClientID")))
                {
                    // This information in needed when the pattern is commited or instanceToJSON is invoked directly (MDI Center)
                    additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("EnableIntegratedSecurity", propObj.GetPropertyValue<bool>("EnableIntegratedSecurity").ToString()));
                    additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityObjClientID", propObj.GetPropertyValue<string>("IntegratedSecurityObjClientID")));
                    additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityObjClientSecret", propObj.GetPropertyValue<string>("IntegratedSecurityObjClientSecret")));
                    additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityObjClientEncriptionKey", propObj.GetPropertyValue<string>("IntegratedSecurityObjClientEncriptionKey")));

                    KBObjectReference objReference = model.GetPropertyValue<KBObjectReference>("IntegratedSecurityLoginSD");
                    if (objReference != null)
                    {
                        additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityLoginSD", objReference.GetFullQualifiedName(model)));
                    }

                    objReference = model.GetPropertyValue<KBObjectReference>("IntegratedSecurityNotAuthorizedSD");
                    if (objReference != null)
                    {
                        additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityNotAuthorizedSD", objReference.GetFullQualifiedName(model)));
                    }
                    objReference = model.GetPropertyValue<KBObjectReference>("IntegratedSecurityChangePasswordObjectSD");
                    if (objReference != null)
                    {
                        additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityChangePasswordObjectSD", objReference.GetFullQualifiedName(model)));
                    }
                    objReference = model.GetPropertyValue<KBObjectReference>("IntegratedSecurityCompleteUserDataObjectSD");
                    if (objReference != null)
                    {
                        additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("IntegratedSecurityCompleteUserDataObjectSD", objReference.GetFullQualifiedName(model)));
                    }
                }

                CaldaTro.Common.CustomTypes.LanguageReference LanuageTo = model.KB.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.LanguageReference>("TranslateToLanguageId");
                if (LanuageTo != null)
                {
                    additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("KBLanguage", LanuageTo.ObjName));
                }
            }


            additionalProperties.Add(new Jalnora.Common.Properties.StringProperty("Version", versionString));

            foreach(PropertiesObject propObj in propObjs)
            {
                foreach (Jalnora.Common.Properties.StringProperty prop in propObj.SerializedProperties<Jalnora.Common.Properties.KMString>(s_PropertyFilter))
                {
                    yield return prop;
                }
            }

            foreach(Jalnora.Common.Properties.StringProperty prop in additionalProperties)
            {
                yield return prop;
            }
        }
    }
}
