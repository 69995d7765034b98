/*
 * Validates a query's maximum count after trimming. Empty passes, and "&" followed by a letter
 * passes. A bare "&", or "&" followed by a non-letter, fails. Anything else must parse as a 32-bit
 * integer.
 */
using System;
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryObjectMaxCountValidResolver : IValidResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value.ToString().Trim() == "")
            {
                return true;
            }
            if (value.ToString().Trim().Length <= 0)
            {
                // Error de longitud
                return false;
            }
            if (value.ToString().Trim().Substring(0, 1) == "&")
            {
                if (value.ToString().Trim().Length <= 1)
                {
                    // Error de longitud
                    return false;
                }
                // The second character is uppercased before the A–Z test, so "&x" and "&X" pass
                // while "&1" fails. Only that character is checked, so "&a!" passes too.
                if (value.ToString().Trim().Substring(1, 1).ToUpper().ToCharArray()[0] >= 'A' && value.ToString().Trim().Substring(1, 1).ToUpper().ToCharArray()[0] <= 'Z')
                {
                    // Todo bien
                    return true;
                }
                else
                {
                    // Error de Intervalo
                    return false;
                }
            }
            try
            {
                // " 500 " passes after trimming, and so does "-5". "5.0" and "abc" fail.
                int val = Convert.ToInt32(value.ToString().Trim());
                // El valor era numérico
                return true;
            }
            catch (Exception)
            {
                // Error de formato
                return false;
            }
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
