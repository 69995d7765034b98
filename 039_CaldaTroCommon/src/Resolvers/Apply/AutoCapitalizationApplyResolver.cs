/*
 * Makes the auto-capitalization property apply unless the character case is upper. The case is
 * read from the bag, or from the description attribute when the bag has no value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Apply
{
    public class AutoCapitalizationApplyResolver : IApplyResolver
    {
        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag properties)
        {
            string value = properties.GetPropertyValue<string>("idCHARCASE");

            if (string.IsNullOrEmpty(value))
            {
                // The description attribute comes from COL_COUNTDefaultResolver. It is used only
                // when it is itself a property bag.
                ITypedObject sdtAtt = COL_COUNTDefaultResolver.GetDescriptionAttribute(properties);
                if (sdtAtt != null && sdtAtt is IPropertyBag)
                {
                    value = ((IPropertyBag)sdtAtt).GetPropertyValue<string>("idCHARCASE");
                }
            }

            // An unset case, or any value other than the upper case, leaves the property
            // applicable.
            if (value == "idCHARCASE_UPPER")
            {
                return false;
            }

            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "idCHARCASE" };
        }

        #endregion
    }
}
