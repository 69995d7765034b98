/*
 * GetBOM decodes the fixed three-byte sequence with a UTF-8 encoding and returns the resulting
 * string.
 */
using System.Text;
using System.Web.UI;

namespace GXplorer.Services
{
    public class gxpl_Encoding
    {
        #region Public Methods
        public string GetBOM()
        {
            System.Text.Encoding encoding = new UTF8Encoding(true);
            byte[] UTF8BOM = new byte[] { 0xEF, 0xBB, 0xBF };
            string bom = encoding.GetString(UTF8BOM);
            return bom;
        }
        #endregion
    }
}
