/*
 * Asserts Prolog facts for a data view: its name, the mapped table id when DVAssocTable is set,
 * the data store identifier when its category is not the default, and then the properties of every
 * structure platform and index platform. Each platform fact comes from an AssertLines format
 * string. That string is filled once with the DBMS and an empty string for the platform fact
 * itself. It is filled again with the DBMS and a literal "{0},{1}", leaving placeholders for
 * PropertiesSpec.AssertProperties to fill per property.
 */
using System.Globalization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;

namespace Jalnora.Specifier.Helper.ToProlog
{
    class DataViewsSpec
    {
        public static void AssertDataView(DataView dataView)
        {
            string dataViewAssert = AssertLines.dataView_rule_i_name(dataView.Id, dataView.Name);
            Global.Prolog.Assert(dataViewAssert);
            KBObjectReference tableReference = dataView.GetPropertyValue("DVAssocTable") as KBObjectReference;
            if (tableReference != null)
            {
                // The referenced table's key id is translated through CalroRaServices.Tables for
                // the view's model before it is asserted.
                int tableId = CalroRaServices.Tables.GetMappedTableId(dataView.Model, tableReference.EntityKey.Id);
                dataViewAssert = AssertLines.dataView_rule_i_table(dataView.Id, tableId);
                Global.Prolog.Assert(dataViewAssert);
            }
            CaldaTro.Common.CustomTypes.DataStoreCategoryReference dsefRef = dataView.GetPropertyValue("DVDataStore") as CaldaTro.Common.CustomTypes.DataStoreCategoryReference;
            // A data store whose category is the default produces no fact.
            if (dsefRef != null && (!dsefRef.Definition.DataStoreCategory.IsDefault))
            {
                dataViewAssert = AssertLines.dataView_rule_i_dataStore(dataView.Id, dsefRef.Identifier);
                Global.Prolog.Assert(dataViewAssert);
            }
            foreach (DataViewStructurePlatform platform in dataView.DataViewStructure.Platforms)
            {
                AssertDataViewPlatform(platform, dataView);
            }
            foreach (DataViewIndex idx in dataView.DataViewIndexes.Indexes)
            {
                AssertDataViewIndex(idx, dataView);
            }
        }

        private static void AssertDataViewPlatform(DataViewPlatform platform, KBObject dataView)
        {
            string assertFmt = AssertLines.dataView_rule_i_struct(dataView.Model.Id, dataView.Id);
            AssertPlatformProperties(assertFmt, platform);
        }

        private static void AssertPlatformProperties(string format, DataViewPlatform platform)
        {
            Global.Prolog.Assert(string.Format(CultureInfo.InvariantCulture, format, platform.Dbms, string.Empty));
            // The second slot receives the literal text "{0},{1}", so the resulting format still
            // holds two placeholders for each property's assertion.
            PropertiesSpec.AssertProperties(platform.Properties, string.Format(CultureInfo.InvariantCulture, format, platform.Dbms, "{0},{1}"), false, true);
        }

        private static void AssertDataViewIndex(DataViewIndex index, KBObject dataView)
        {
            // One format, carrying the model, view and index ids, is built per index and reused
            // for each of its platforms.
            string indexFormat = AssertLines.dataView_rule_i_index(dataView.Model.Id, dataView.Id, index.Id);
            foreach (DataViewIndexesPlatform platform in index.Platforms)
            {
                AssertPlatformProperties(indexFormat, platform);
            }
        }

    }
}
