/*
 * Wraps GeneXus Crypto.Decrypt64, passing the value and key through and returning its result.
 */
using GeneXus.Encryption;

namespace GXplorer.Services
{
    public class gxpl_Crypto
    {
        #region Public Methods

        public string Decrypt(string value, string key)
        {
            return Crypto.Decrypt64(value, key);
        }
        #endregion
    }
}
