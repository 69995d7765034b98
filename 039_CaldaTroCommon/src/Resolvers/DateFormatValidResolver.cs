/*
 * Rejects the date format "idDATEFORMAT_NONE" when the attribute custom type is DATETIME, unless
 * IsImporting is set. Every other combination is valid.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class DateFormatValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // With no ATTCUSTOMTYPE, or a type other than DATETIME, any value passes.
            AttCustomType type = propertyBag.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");

			if (type != null &&
				type.DataType == (int)eDBType.DATETIME &&
				((string)value) == "idDATEFORMAT_NONE" &&
				// Backwards compatibility: still allowed while importing a KB.
				!propertyBag.GetPropertyValue<bool>("IsImporting"))
			{
				return false;
			}
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
