using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Flags of property definitions about export and import.
    /// </summary>
    public static class KmwConstants
    {
        /// <summary>
        /// The property is neither exported nor imported.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] NoImportExport =
        {
            new KeyValuePair<string, string>("FlagExport", "false"),
            new KeyValuePair<string, string>("FlagImport", "false")
        };
    }
}
