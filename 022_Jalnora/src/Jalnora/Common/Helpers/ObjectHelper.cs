/*
 * Equality and string conversion that accept null. Two nulls count as equal, a null never equals a
 * non-null value, and null converts to an empty string.
 */
namespace Jalnora.Common.Helpers
{
    public static class ObjectHelper
    {
        public static bool Equals(object v1, object v2)
        {
            if (v1 == null && v2 == null)
            {
                return true;
            }

            if (v1 == null)
            {
                return false;
            }

            // When v1 is not null, the result is whatever v1's own Equals returns, even if v2 is
            // null.
            return v1.Equals(v2);
        }

        public static string ToString(object v)
        {
            if (v == null)
            {
                return string.Empty;
            }

            return v.ToString();
        }
    }
}
