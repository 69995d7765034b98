/*
 * Resolves a table control's "colSpan" property: the base class receives the property name, and
 * IsValid accepts only values whose text parses as a positive integer.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Extensions;
using Jalnora.Packages.Patterns;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    public class TableColSpanResolvers : BaseControlResolver, IValidResolver
    {
        public TableColSpanResolvers()
            : base("colSpan")
        {

        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return false;

            int colSpan;
            // For example "2" is valid, while "0", "-1" and "abc" are rejected; the check uses the
            // value's ToString text.
            return int.TryParse(value.ToString(), out colSpan) && colSpan > 0;
        }
    }
}
