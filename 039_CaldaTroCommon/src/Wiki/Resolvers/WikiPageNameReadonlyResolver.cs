/*
 * Read-only resolver that locks a property set when its IsMain value is true; a missing value
 * counts as editable.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Wiki.Resolvers
{
    public class WikiPageNameReadonlyResolver : IReadOnlyResolver
    {
        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag properties)
        {
            object main = properties.GetPropertyValue("IsMain");
            if (main == null)
            {
                return false;
            }
            else if ((bool)main)
            {
                return true;
            }
            else
                return false;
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
