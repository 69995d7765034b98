/*
 * Fixed integer indexes for member kinds by access level, four per kind in the order private,
 * internal, protected, public.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{
    public static class IntelliImageIndex
    {
        /// <summary>
        /// Each value is kind times four plus access, with kinds ConstValue 0 to Property 4:
        /// MethodPublic is 3 * 4 + 3 = 15, PropertyPrivate is 4 * 4 + 0 = 16.
        /// </summary>
        public const int ConstValuePrivate    = 0;
        public const int ConstValueInternal   = 1;
        public const int ConstValueProtected  = 2;
        public const int ConstValuePublic     = 3;

        public const int EventPrivate        = 4;
        public const int EventInternal       = 5;
        public const int EventProtected      = 6;
        public const int EventPublic         = 7;

        public const int DataPrivate         = 8;
        public const int DataInternal        = 9;
        public const int DataProtected       = 10;
        public const int DataPublic          = 11;

        public const int MethodPrivate       = 12;
        public const int MethodInternal      = 13;
        public const int MethodProtected     = 14;
        public const int MethodPublic        = 15;

        public const int PropertyPrivate     = 16;
        public const int PropertyInternal    = 17;
        public const int PropertyProtected   = 18;
        public const int PropertyPublic      = 19;
    }
}
