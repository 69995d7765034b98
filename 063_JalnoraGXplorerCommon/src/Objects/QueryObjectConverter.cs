/*
 * Converts a reference to a query object into a SpecString holding the referenced entity's Id.
 * SpecString is the only destination type it reports.
 */
using System;
using CaldaTro.Common;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using System.Globalization;

namespace Jalnora.GXplorer.Common.Objects
{
    public class QueryObjectConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(SpecString))
                return true;
            return false;
        }

        /// <summary>
        /// Converts a query reference into its specification string.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Every other case returns null rather than throwing, including a reference to a
            // non-query object or another destination type.
            if (destinationType == typeof(SpecString) &&
                value is KBObjectReference &&
                ((KBObjectReference)value).EntityKey.Type == typeof(QueryObject).GUID)
                return new SpecString(((KBObjectReference)value).EntityKey.Id.ToString());
            return null;
        }
    }
}
