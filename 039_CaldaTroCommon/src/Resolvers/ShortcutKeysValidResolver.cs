/*
 * Delegates to ShortcutKeys.IsValid and rejects null or any non-ShortcutKeys value; it declares no
 * dependencies, returning an empty array rather than null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class ShortcutKeysValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            ShortcutKeys shortcutKeys = value as ShortcutKeys;
            return shortcutKeys != null && shortcutKeys.IsValid();
        }

        public string[] GetDependencies()
        {
            return new string[0];
        }
        #endregion
    }
}
