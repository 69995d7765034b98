/*
 * Converts text to CopyCondition like the standard enum converter, except that the exact string
 * "Allways" is also read as CopyCondition.Always.
 */
using System.ComponentModel;
using System.Globalization;

namespace CaldaTro.Common.Wiki
{
    public class CopyConditionConverter : EnumConverter
    {
        public CopyConditionConverter() : base(typeof(CopyCondition)) { }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string && ((string)value) == "Allways")
                return CopyCondition.Always;

            return base.ConvertFrom(context, culture, value);
        }
    }
}
