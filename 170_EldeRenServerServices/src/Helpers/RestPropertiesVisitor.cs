/*
 * Collects an object's properties as name, string value and type entries for a REST response. The
 * caller walks a property bag and calls Visit for each property, and the visitor appends each
 * value that should be serialized to Properties, creating the list when it is null. A
 * KBObjectReference value is replaced by the referenced object's URI from GxUriHelper, built from
 * the base URI, KB name and model given at construction.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using EldeRen.Server.Contracts.Resources;

namespace EldeRen.Server.Services.Helpers
{
    public class RestPropertiesVisitor : IPropertiesVisitor
    {
        private KBModel m_Model;
        private string m_BaseUri;
        private string m_KbName;

        public RestPropertiesVisitor(string baseUri, string kbName, KBModel model)
        {
            m_Model = model;
            m_BaseUri = baseUri;
            m_KbName = kbName;
        }

        public KBObjectPropertiesData Properties { get; set; }

        public void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type typeProperty)
        {
            if (Properties == null)
            {
                Properties = new KBObjectPropertiesData();
            }
            if (pd.ShouldSerializeValue(bag))
            {
                var propName = pd.Name;
                context.PropertyDescriptor = pd;
                var objvalue = pd.GetValue(bag);
                var sValue = GetStringValue(context, pd, typeProperty, objvalue);
                if (objvalue is KBObjectReference)
                {
                    sValue = GxUriHelper.GetUri(m_Model, m_BaseUri, m_KbName, objvalue as KBObjectReference).ToString();
                }
                // A property whose value converts to null is left out of Properties.
                if (sValue != null)
                    Properties.Add(new PropertyResource(propName, sValue, pd.PropertyType.ToString()));
            }

        }

        private static string GetStringValue(ITypeDescriptorContext context, PropertyDescriptor pd, Type typeProperty, object objvalue)
        {
            return PropertiesObject.ConvertPropertyValueToString(pd.PropertyType, typeProperty, pd.Converter, context, objvalue);
        }

        System.Collections.Generic.IEnumerable<StringProperty> IPropertiesVisitor.Properties
        {
            // The interface's StringProperty list is not supported; results are read through the
            // public Properties instead.
            get { throw new NotSupportedException(); }
        }
    }
}
