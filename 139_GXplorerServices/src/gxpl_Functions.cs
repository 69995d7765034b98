using System;
using System.Globalization;

namespace GXplorer.Services
{
    /// <summary>
    /// Helpers of the external objects: the text form in which a value read from a data store or a
    /// data provider goes into a recordset, and whether a data store keeps its dates as characters.
    /// </summary>
    public static class gxpl_Functions
    {
        #region Public Methods

        /// <summary>
        /// The value as the recordset holds it: numbers with "." as decimal point, booleans as
        /// true/false, dates as YYYY-MM-DD and date-times as YYYY-MM-DD HH:MM:SS (the empty date
        /// gives ""), characters without trailing blanks.
        /// </summary>
        public static string ValueToStr(object value, string GXType, bool dateAsChar)
        {
            if (value == null)
                return "";
            switch (GXType)
            {
                case "I":
                case "R":
                    return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case "B":
                    return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? "true" : "false";
                case "D":
                    if (value is string)
                    {
                        // Dates kept as characters come as YYYYMMDD.
                        string s = ((string)value).Trim();
                        return s.Length == 8 ? s.Substring(0, 4) + "-" + s.Substring(4, 2) + "-" + s.Substring(6, 2) : s;
                    }
                    DateTime d = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    return d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case "T":
                    DateTime t = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    return t == DateTime.MinValue ? "" : t.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture).TrimEnd(' ');
            }
        }

        /// <summary>True when the data store's setting DateDataTypeDefinition is Character.</summary>
        public static bool DateAsChar(string dsName)
        {
            return new gxpl_Config().GetDatastoreKeyValue(dsName, "DateDataTypeDefinition") == "Character";
        }
        #endregion
    }
}
