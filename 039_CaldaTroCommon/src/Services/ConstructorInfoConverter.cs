/*
 * Converts between ConstructorInfo and its "Name(params)" text for property editing; only string
 * is accepted as source or target type, and instances are never rebuilt through CreateInstance.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;
using Jalnora.Architecture.Common.Services;


namespace CaldaTro.Common.Services
{
    public class ConstructorInfoConverter : TypeConverter
    {

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // String follow the pattern: Function(parms)
            // Or it could be an empty string, in which case we return an empty ConstructorInfo

            if (value == null)
            {
                // Null input gives null, not an empty ConstructorInfo.
                return null;
            }
            else
            {
                string sValue = value.ToString();

                // Any string missing "(" or ")" yields a ConstructorInfo whose name and parameters
                // stay null.
                if (!(sValue.Contains("(")) || !(sValue.Contains(")")))
                {
                    return new ConstructorInfo();
                }
                else
                {
                    int iOpenParenthesis = sValue.IndexOf("(");
                    string sFunction = sValue.Substring(0, iOpenParenthesis);
                    // The name is the text before the first "(" and the parameters the text
                    // between it and the first ")"; "Init(a, b)" gives "Init" and "a, b", and
                    // "Init()" gives an empty parameter string.
                    string sParms = sValue.Substring(iOpenParenthesis +1, sValue.IndexOf(")") - iOpenParenthesis -1);
                    return new ConstructorInfo(sFunction, sParms);
                }
               
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Non-ConstructorInfo values and instances without a name both become an empty string,
            // so parameters stored without a name are not written out.
            if (value is ConstructorInfo)
            {
                ConstructorInfo cInfo = (ConstructorInfo)value;
                if (!string.IsNullOrEmpty(cInfo.ConstructorName))
                {
                    // A null Parameters formats as nothing, e.g. "Init()".
                    return string.Format("{0}({1})", cInfo.ConstructorName, cInfo.Parameters);
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
