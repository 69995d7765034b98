/*
 * Turns a string made of a GUID, an optional "-" and an integer type into an EntityKey, and
 * reports failure instead of throwing.
 */
using
System;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Debugx.Common.Data
{
    public class EntityKeyHelper
    {
        public static bool TryGetFromString(string objKey, out EntityKey entityKey)
        {
            entityKey = EntityKey.Empty;
            Guid guid;
            if (GuidString.TryParseGuidPrefix(objKey, out guid, out string suffix))
            {
                // Only one leading dash is removed, so a suffix "-3" yields type 3.
                suffix = suffix.StartsWith("-") ? suffix.Substring(1) : suffix;
                if (int.TryParse(suffix, out int type))
                {
                    entityKey = new EntityKey(guid, type);
                    return true;
                }
            }
            return false;
        }
    }
}
