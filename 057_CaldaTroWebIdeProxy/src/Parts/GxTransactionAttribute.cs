/*
 * Wraps a single attribute inside a transaction structure. Key, nullable, foreign-key and inferred
 * flags come from the transaction entry, while formula, description and data type come from the
 * underlying attribute object. The formula setter parses text against every attribute of the
 * owning transaction. The data type setter parses text as a type, as a domain reference, or as a
 * "name=type" expression that finds or creates a domain. Properties merges the attribute's own
 * properties with a few descriptors taken from the transaction entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Converters;
using CaldaTro.Common.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Properties;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxTransactionAttribute
    {

        /// <summary>
        /// Null in wrappers returned for a failed lookup; every member except IsNull reads it, so
        /// IsNull must be checked first.
        /// </summary>
        private Common.Parts.TransactionAttribute m_att;
        private GxPropertiesObject m_properties;

        internal GxTransactionAttribute(Common.Parts.TransactionAttribute att)
        {
            m_att = att;
        }

        public bool IsNull
        {
            get
            {
                return m_att == null;
            }
        }

        internal TransactionAttribute InnerTransactionAttribute { get { return m_att; } }

        public string Name
        {
            get
            {
                return m_att.Name;
            }

            set
            {
                m_att.Name = value;
            }
        }

        public bool IsKey
        {
            get
            {
                return m_att.IsKey;
            }

            set
            {
                m_att.IsKey = value;
            }
        }

        public bool IsDescriptionAttribute
        {
            get { return m_att.IsDescriptionAttribute; }
        }

        public bool IsNullable
        {
            get
            {
                // Only an explicit True counts; any other IsNullableValue reads as false.
                return m_att.IsNullable == TableAttribute.IsNullableValue.True;
            }
        }

        public bool IsForeignKey
        {
            get
            {
                return m_att.IsForeignKey;
            }
        }

        public bool IsInferred
        {
            get
            {
                return m_att.IsInferred;
            }
        }

        public string Formula
        {
            get
            {
                Formula formula = m_att.Attribute.Formula;
                if (formula == null)
                {
                    // An attribute without a formula reads as an empty string rather than null.
                    return "";
                }
                else
                {
                    return formula.ToString();
                }
            }
            set
            {
                try
                {
                    System.ComponentModel.TypeConverter converter = new FormulaConverter();
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        // The converter is given every attribute of the owning transaction, so
                        // that names used in the formula text can be resolved.
                        CaldaTro.Common.Collections.AttributeCollection attributes = new CaldaTro.Common.Collections.AttributeCollection();
                        foreach (Common.Objects.Attribute att in m_att.Transaction.GetAttributes())
                        {
                            attributes.Add(att);
                        }

                        FormulaTypeDescriptorContext context = new FormulaTypeDescriptorContext(m_att.Attribute, attributes);
                        context.EditingFormula = true;
                        object formula = converter.ConvertFrom(context, CultureInfo.InvariantCulture, value);

                        // A conversion result that is not a Formula is stored as null by the
                        // as-cast, which clears the formula.
                        m_att.Attribute.Formula = formula as Formula;
                        return;
                    }

                }
                catch (Exception e)
                {
                    // Parse errors are written to the output service and swallowed, which leaves
                    // the existing formula unchanged.
                    OutputService.Instance.AddErrorLine(e.Message);
                }
            }
        }

        public string Description
        {
            get
            {
                return m_att.Attribute.Description;
            }

            set
            {
                m_att.Attribute.Description = value;
            }
        }

        public string DataTypeString
        {
            get
            {
                return m_att.Attribute.GetPropertyValue<string>("DataTypeString");
            }
            set
            {
                // Only an "=" after the first character starts domain definition. For
                // "Price=numeric(10,2)", the value becomes "domain:Price" once that domain is
                // found or created.
                if (value.IndexOf("=") > 0)
                {
                    value = TryDefineDomain(value);
                }
                // The text is tried as a type first; if that fails, it is retried with the
                // "domain:" prefix, and the result of the retry is ignored.
                if (!DataType.ParseInto(m_att.Model, value, this.m_att.Attribute))
                {
                    DataType.ParseInto(m_att.Model, "domain:" + value, this.m_att.Attribute);
                }
            }
        }

        private string TryDefineDomain(string expr)
        {
            // expression syntax: "domain=type(size, dec)" where:
            //      "domain" is the domain name
            //      "type" is the data type: character, date, long integer, numeric, etc
            //      "size" is the optional size 
            //      "dec" is the optional decimals
            string[] parts = expr.Split('=');
            // Text with more than one "=" is returned unchanged.
            if (parts.Length != 2)
            {
                return expr;
            }

            // An existing domain with that name is reused, and the type part after "=" is ignored.
            Domain dom = Domain.Get(m_att.Model, parts[0].Trim());
            if (dom != null)
            {
                return "domain:" + dom.Name;
            }
            else
            {
                // Create it
                try
                {
                    // The new domain gets its name and the type parsed from the right side, and it
                    // is saved before being referenced. Any failure returns the original text,
                    // which the caller then tries to parse as it is.
                    dom = Domain.Create(m_att.Model);
                    dom.Name = parts[0].Trim();
                    DataType.ParseInto(m_att.Model, parts[1].Trim(), dom);
                    dom.Save();
                    return "domain:" + dom.Name;
                }
                catch
                {
                    return expr;
                }
            }
        }

        public GxPropertiesObject Properties
        {
            get
            {
                if (this.m_properties == null)
                {
                    // Built once: the attribute object's own properties, plus descriptors from the
                    // transaction entry whose names are listed in m_extendedProps.
                    this.m_properties = new GxPropertiesObject(this.m_att.Attribute);
                    ExtendDescriptor(this.m_properties, m_att);
                }
                return this.m_properties;
            }
        }

        public GxEntityKey Key
        {
            get { return new GxEntityKey(m_att.Key); }
        }

        public string Guid
        {
            get { return m_att.Guid.ToString(); }
        }

        public GxTransactionLevel Parent
        {
            get
            {
                // Builds a new level wrapper on every read, which wraps the parent's items again.
                return new GxTransactionLevel(m_att.Parent);
            }
        }

        public bool SetPropertyValue(string propName, string propValue)
        {
            // Routes the write through the structure under this attribute's name and returns the
            // accessor's result.
            return GxPropertyAccessor.SetPropertyValue(m_att.Parent.Structure, this.m_att.Name, (Common.Objects.Attribute)this.m_att, propName, propValue);
        }

        static void ExtendDescriptor(GxPropertiesObject properties, TransactionAttribute trnAtt)
        {
            // Only properties of the transaction entry whose names appear in m_extendedProps are
            // added.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(trnAtt))
            {
                if (m_extendedProps.Contains(descriptor.Name))
                {
                    properties.AddExtendedDescriptor(new GxPropertyDescriptor(descriptor, trnAtt));
                }
            }
        }

        /// <summary>
        /// Transaction-entry properties that Properties exposes alongside the attribute's own
        /// properties.
        /// </summary>
        static List<string> m_extendedProps = new List<string> { "IsNullable", "IsKey", "IsRedundant" };
    }
}
