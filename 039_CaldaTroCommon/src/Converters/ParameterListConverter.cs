/*
 * Converts parameter-list text to and from ObjectParametersType. The base parseable-string
 * converter, set up in the constructor to parse object parameter lists with positions ignored,
 * does the parsing. This class wraps the parsed result or labels the spec string that comes back.
 */
using System;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.ComponentModel;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Converters
{
    public class ParameterListConverter : ParseableStringConverter
    {
        public ParameterListConverter()
        {
            Type = ParserType.ObjectParametersList;
            IgnorePosition = true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            ParseableString ps = base.ConvertFrom(context, culture, value) as ParseableString;

            // When the base returns anything other than a ParseableString, including null, the
            // result is null instead of an ObjectParametersType.
            if (ps != null)
                return new ObjectParametersType(ps);
            return null;
        }


        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object conv = base.ConvertTo(context, culture, value, destinationType);
            if (destinationType == typeof(SpecString))
            {
                SpecString specString = conv as SpecString;
                // A missing spec string, or one whose value is empty, is replaced by the literal
                // empty list "[]". In both branches the spec string ends up tagged with the
                // "params" property type name.
                if (specString == null || specString.Value == string.Empty)
                {
                    conv = new SpecString("[]", "params");
                }
                else
                {
                    specString.PropTypeName = "params";
                }
            }

            return conv;
        }
    }
}
