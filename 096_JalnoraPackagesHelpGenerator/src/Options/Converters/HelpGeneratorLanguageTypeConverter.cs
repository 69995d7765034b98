/*
 * Drives the property-grid editing of the help language option. The drop-down lists AllLanguages
 * first, followed by one entry for each language of the design model. Strings are converted back
 * either by matching the AllLanguages text or through LanguageReferenceConverter, and values are
 * turned into strings the same way. Strings are the only type accepted in either direction.
 */
using System;
using System.ComponentModel;
using CaldaTro.Common.Objects;
using Jalnora.Packages.HelpGenerator.Options.Types;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using System.Collections;
using System.Globalization;

namespace Jalnora.Packages.HelpGenerator.Options.Converters
{
    public class HelpGeneratorLanguageTypeConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means the user can pick only from the listed values and cannot type free
            // text.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList values = new ArrayList();
            // AllLanguages is added before the model check, so it is offered even when no design
            // model is available.
            values.Add(HelpGeneratorLanguageType.AllLanguages);
            // Populate the values list
            Jalnora.Architecture.Common.Objects.KBModel model = PropertyContextHelper.GetModel(context).GetDesignModel();
            if (model != null)
            {
                foreach (Language l in Language.GetAll(model))
                {
                    values.Add(new HelpGeneratorLanguageType(new LanguageReference(l.Key, l.Name)));
                }
            }

            return new StandardValuesCollection(values);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                // The match is exact and case-sensitive against AllLanguages.ToString(), which is
                // "All languages".
                if (String.Compare(value.ToString(), HelpGeneratorLanguageType.AllLanguages.ToString()) == 0)
                {
                    return HelpGeneratorLanguageType.AllLanguages;
                }
                else
                {
                    LanguageReferenceConverter converter = new LanguageReferenceConverter();
                    LanguageReference lref = converter.ConvertFrom(context, culture, value) as LanguageReference;
                    // A string that the language converter cannot resolve falls through and yields
                    // null.
                    if (lref != null)
                    {
                        return new HelpGeneratorLanguageType(lref);
                    }
                }
            }
            return null;
        }


        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            HelpGeneratorLanguageType valueToConvert = value as HelpGeneratorLanguageType;
            if (valueToConvert == null)
            {
                return null;
            }

            if (destinationType == typeof(string))
            {
                // A null Language marks the AllLanguages instance. Its ToString text is the same
                // text that ConvertFrom matches, so the round trip gives back AllLanguages.
                if (valueToConvert.Language != null)
                {
                    LanguageReferenceConverter converter = new LanguageReferenceConverter();
                    return converter.ConvertTo(context, culture, valueToConvert.Language, destinationType);
                }
                else
                {
                    return valueToConvert.ToString();
                }
            }

            // Any destination type other than string gives null.
            return null;

        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }
    }

}
