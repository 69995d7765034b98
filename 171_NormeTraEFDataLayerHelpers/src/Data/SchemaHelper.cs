namespace NormeTra.EFDataLayer
{
    /// <summary>
    /// The storage's data tables (StorageMigrator's v1 reorg makes them), those that refer to others first;
    /// GXS_Config, which holds the schema's version, is not data.
    /// </summary>
    public static class SchemaHelper
    {
        public static readonly string[] TABLES = { "GXS_ActivityLog", "GXS_KBCatalog", "GXS_OutputMessages", "GXS_ActiveInstances" };
    }
}
