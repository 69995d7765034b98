using System;
using System.Collections.Generic;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.Common.Collections;
using Jalnora.ReverseEngineering.Config.Logger;

namespace Jalnora.Packages.ReverseEngineering
{
    /// <summary>
    /// Represents KnowledgeBase.
    /// This knowledge base has been customized for Reverse Engineering purposes
    /// </summary>
    internal class MyKnowledgeBase
    {
        #region Reflexive methods

        /// <summary>
        /// Gets the dataview for table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public static GXDataView GetDataviewForTable(string tableName, KBModel model)
        {
            // Builds an import view for the first dataview tied to the named table, or returns
            // null when none is tied to it.
            GXDataView gxDataView = null;

            // All dataviews of the model are scanned on every call, so the cost grows with the
            // model size per table looked up.
            List<DataView> dataviews = new List<DataView>(DataView.GetAll(model));

            KBObjectReference kbRef;

            foreach (DataView dv in dataviews)
            {
                kbRef = (KBObjectReference)dv.GetPropertyValue("DVAssocTable");
                // A null reference marks a dataview with no underlying table, so it is skipped;
                // the name match is exact and case-sensitive, and only the first matching dataview
                // is returned.
                if (kbRef != null && kbRef.GetKBObject(model).Name.Equals(tableName))
                {   //if kbRef = Null  --> Dataview without underlying table
                    gxDataView = new GXDataView();
                    gxDataView.Name = dv.Name;

                    if (Log.IsDebugEnabled)
                        Log.Debug("Dataview: " + dv.Name);

                    if (dv.DataViewStructure.Platforms.Count > 0)
                    {
                        // Only the first platform's NAME and SCHEMA are read; other platforms are
                        // ignored, and a missing property leaves the external value unset.
                        if (((DataViewPlatform)dv.DataViewStructure.Platforms[0]).Properties.GetPropertyValue("NAME") != null)
                            gxDataView.ExternalName = (((DataViewPlatform)dv.DataViewStructure.Platforms[0]).Properties.GetPropertyValue("NAME")).ToString();

                        if (((DataViewPlatform)dv.DataViewStructure.Platforms[0]).Properties.GetPropertyValue("SCHEMA") != null)
                            gxDataView.ExternalSchema = (((DataViewPlatform)dv.DataViewStructure.Platforms[0]).Properties.GetPropertyValue("SCHEMA")).ToString();
                    }

                    // ExternalSchema is never left null for callers: with no platform or no SCHEMA
                    // property it becomes an empty string, while ExternalName may still be null.
                    if (gxDataView.ExternalSchema == null)
                        gxDataView.ExternalSchema = String.Empty;

                    // Attributes and indexes are filled into the new view before it is returned,
                    // so callers receive it complete.
                    GetDataviewAttributes(gxDataView, dv);

                    GetDataviewIndexes(gxDataView, dv);

                    return gxDataView;
                }
            }

            // The warning is written only when debug logging is enabled, so at warning level a
            // missing dataview returns null silently.
            if (Log.IsDebugEnabled)
                Log.Warn("Can't find Dataview for: " + tableName);

            return null;
        }

        /// <summary>
        /// Gets the dataview indexes.
        /// </summary>
        /// <param name="gxDataView">The gx data view.</param>
        /// <param name="dataView">The data view.</param>
        private static void GetDataviewIndexes(GXDataView gxDataView, DataView dataView)
        {
            GXIndex gxIndex;

            // Indexes are appended in the dataview's own order; the external name comes only from
            // the first platform and stays unset if absent.
            foreach (DataViewIndex dvIndex in dataView.DataViewIndexes.Indexes)
            {
                gxIndex = new GXIndex();
                gxIndex.Name = dvIndex.Name;

                if (dvIndex.Platforms.Count > 0 && ((DataViewPlatform)dvIndex.Platforms[0]).Properties.GetPropertyValue("NAME") != null)
                    gxIndex.ExternalName = (((DataViewPlatform)dvIndex.Platforms[0]).Properties.GetPropertyValue("NAME")).ToString();

                gxDataView.Indexes.Add(gxIndex);
            }
        }

        /// <summary>
        /// Gets the dataview attributes.
        /// </summary>
        /// <param name="gxDataView">The gx data view.</param>
        /// <param name="dataView">The data view.</param>
        private static void GetDataviewAttributes(GXDataView gxDataView, DataView dataView)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("Reading attributes for: " + gxDataView.Name);

            GXDVAttribute gxDataviewAttribute;

            // Each attribute keeps its internal name as Name and its external name as ExtName,
            // appended in structure order.
            foreach (DataViewAttribute dvAtt in dataView.DataViewStructure.Attributes)
            {
                gxDataviewAttribute = new GXDVAttribute();
                gxDataviewAttribute.Name = dvAtt.InternalName;

                if (Log.IsDebugEnabled)
                    Log.Debug("Attribute: " + gxDataviewAttribute.Name);

                gxDataviewAttribute.ExtName = dvAtt.ExternalName;
                gxDataView.Attributes.Add(gxDataviewAttribute);
            }
        }

        /// <summary>
        /// Gets the table index attributes.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="tableIndex">Index of the table.</param>
        /// <returns></returns>
        public static BaseCollection<IndexMember> GetTableIndexAttributes(Table table, TableIndex tableIndex)
        {
            // The table argument is not used; members come solely from the index structure.
            return (tableIndex.Index.IndexStructure.Members);
        }
        #endregion

        #region GX Attributes methods

        /// <summary>
        /// Gets the type of the GX string.
        /// </summary>
        /// <param name="att">The attribute.</param>
        /// <returns></returns>
        public static string GetGXStringType(CaldaTro.Common.Objects.Attribute att)
        {
            // Maps the attribute's database type to its import type name; DATETIME is written as
            // "TimeDate", and any type not listed yields "UnknownType" rather than throwing.
            switch (att.Type)
            {
                case eDBType.CHARACTER:
                    return "Character";

                case eDBType.SHORTVARCHAR:
                    return "ShortVarChar";

                case eDBType.VARCHAR:
                    return "VarChar";

                case eDBType.DATE:
                    return "Date";

                case eDBType.DATETIME:
                    return "TimeDate";

                case eDBType.NUMERIC:
                    return "Numeric";

                case eDBType.BLOB:
                    return "Blob";

                case eDBType.BOOLEAN:
                    return "Boolean";

                case eDBType.GUID:
                    return "GUID";

                default:
                    return "UnknownType";
            }
        }
        #endregion
        #region Tables methods

        /// <summary>
        /// Gets the table subordinations.
        /// </summary>
        /// <param name="gxTable">The gx table.</param>
        /// <returns></returns>
        public static IBaseCollection<TableRelation> GetTableSubordinations(Table gxTable)
        {
            // Returns the superordinated tables, i.e. the relations this table depends on.
            return (gxTable.SuperordinatedTables);
        }

        /// <summary>
        /// Gets the table indexes.
        /// </summary>
        /// <param name="gxTable">The gx table.</param>
        /// <returns></returns>
        public static BaseCollection<TableIndex> GetTableIndexes(Table gxTable)
        {
            return (gxTable.TableIndexes.Indexes);
        }
        #endregion
        #region Index methods

        /// <summary>
        /// Gets the tablename index string type.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static string GetIndexStringType(TableIndex index)
        {
            // Any index type other than UNIQUE is reported as "Duplicate".
            if (index.Index.IndexType.Equals(IndexType.Unique))
                return "Unique";
            else
                return "Duplicate";
        }

        /// <summary>
        /// Gets the tablename index att order string.
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <returns></returns>
        public static string GetIndexAttOrderString(IndexMember attribute)
        {
            // Any order other than ASCENDING is reported as "Descending".
            if (attribute.Order.Equals(IndexOrder.Ascending))
                return "Ascending";
            else
                return "Descending";
        }
        #endregion
    }
}
