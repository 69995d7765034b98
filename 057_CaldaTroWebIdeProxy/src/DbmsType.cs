namespace CaldaTro.Common.Entities
{
    /// <summary>
    /// The DBMS of a data store, as its Dbms number (Gx_DataStore and NavigationHelper read it). The numbers
    /// that 075's DBMSCodes gives are kept; the others are chosen (README, chosen values).
    /// </summary>
    public enum DbmsType
    {
        GXDbms_DB2400 = 4,
        GXDbms_Oracle = 7,
        GXDbms_DB2400Toolbox = 9,
        GXDbms_SQL = 12,
        GXDbms_MySql = 18,
        GXDbms_Progress = 19,
        GXDbms_SQLServerMobile = 20,
        GXDbms_SQLServerCE = 21
    }
}
