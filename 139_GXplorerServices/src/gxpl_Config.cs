/*
 * Reads data-store and language settings from the GeneXus configuration, building per-store keys
 * as Connection-<store>-<key>, and converts the configured DBMS value into the labels the
 * data-access code switches on.
 */
using GeneXus.Configuration;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GXplorer.Services
{
    public class gxpl_Config
    {
        #region Public Methods

        /// <summary>
        /// Matching is case-sensitive and exact, so a missing value, an unknown value or a
        /// differently cased one all fall back to SQLServer.
        /// </summary>
        public string GetDBMS(string dsName)
        {
            string dbms = "";
            string entryBase = "Connection-" + dsName + "-";

            Config.GetValueOf(entryBase + "DBMS", out dbms);

            switch (dbms)
            {
                case "sqlserver":
                    return "SQLServer";
                case "oracle7":
                    return "Oracle";
                case "mysql":
                    return "MySQL";
                case "postgresql":
                    return "PostgreSQL";
                case "informix":
                    return "Informix";
                case "db2": // The name for for DB2 LUW (an only one version since many years ago) DBMS is DB2UDB
                    return "DB2UDB";
                case "as400": // The name for DB2i or DB2 iSeries DBMS is DB2iSeries
                    return "DB2iSeries";
            }

            return "SQLServer";
        }

        /// <summary>
        /// Returns the raw setting text without checking it.
        /// </summary>
        public string GetDB2iSeriesDateDatatype(string dsName)
        {
            string dateDefinition = "";
            string entryBase = "Connection-" + dsName + "-";

            Config.GetValueOf(entryBase + "DB2400_DATE_DATATYPE", out dateDefinition);
            return dateDefinition;
        }

        public string GetDateFmt(string language)
        {
            string dateFmt = Config.GetLanguageProperty(language, "date_fmt");
            return dateFmt;
        }

        /// <summary>
        /// TryParse leaves 0 when the setting is missing or is not an integer, so 0 is returned in
        /// those cases.
        /// </summary>
        public long GetYearLimit()
        {
            string yearLimit = "";
            long yearLimitValue = 0;
            Config.GetValueOf("YearLimit", out yearLimit);
            long.TryParse(yearLimit, out yearLimitValue);
            return yearLimitValue;
        }

        public string GetDecimalPoint(string language)
        {
            string decimalPoint = Config.GetLanguageProperty(language, "decimal_point");
            return decimalPoint;
        }

        public string GetDatastoreKeyValue(string dsName, string key)
        {
            string keyValue = "";
            string entryBase = "Connection-" + dsName + "-";

            Config.GetValueOf(entryBase + key, out keyValue);
            return keyValue;
        }
        #endregion
    }
}
