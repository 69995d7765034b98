/*
 * Relates tables to the data views that reference them and reports a data view's attributes and
 * indexes. GetDataView accepts a table only when exactly one data view references it, and i_xmap
 * and i_need_reorg rely on that rule. GetDataViews keeps every referencing data view for
 * i_all_xmaps. The information functions fetch a data view by id and fill parallel arrays,
 * returning a count, or -1 with empty arrays when the data view or index can't be found.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Specifier.Helper
{
    public class DataViewInfo
    {
        #region Private methods

        /// <summary>
        /// Returns null unless exactly one data view references the table; for example, references
        /// from DV1 and then DV2 first set DV1, then reset to null and stop the scan.
        /// </summary>
        private static DataView GetDataView(int modelId, int tableId)
        {
            DataView dataView = null;

            Table table = Requests.Interop.GetTable(modelId, tableId);

            if (table != null)
            {
                foreach (EntityReference r in table.GetReferencesTo())
                {
                    // The referencing object's type GUID is compared with DataView's type GUID, so
                    // references from other object kinds are skipped.
                    if (r.From.Type == typeof(DataView).GUID)
                    {
                        DataView dataview = Jalnora.Architecture.Common.Objects.KBObject.Get(table.Model, r.From) as DataView;

                        if (dataview != null)
                        {
                            if (dataView == null)
                            {
                                dataView = dataview;
                            }
                            else
                            {
                                // table belongs to more than one data views so no "table mapping" with a data view should be asumed
                                dataView = null;
                                break;
                            }
                        }
                    }
                }
            }

            return dataView;
        }

        /// <summary>
        /// Unlike GetDataView this keeps every referencing data view; references whose object is
        /// not a DataView are skipped.
        /// </summary>
        private static IList<DataView> GetDataViews(int modelId, int tableId)
        {
            IList<DataView> dataViews = new List<DataView>();

            Table table = Requests.Interop.GetTable(modelId, tableId);
            if (table != null)
            {
                foreach (EntityReference r in table.GetReferencesTo())
                {
                    if (r.From.Type == typeof(DataView).GUID)
                    {
                        DataView dataView = Jalnora.Architecture.Common.Objects.KBObject.Get(table.Model, r.From) as DataView;
                        if (dataView != null)
                            dataViews.Add(dataView);
                    }
                }
            }

            return dataViews;
        }

		#endregion

        #region Lookup functions

        /// <summary>
        /// Succeeds only when the table maps to a single data view, as decided by GetDataView.
        /// </summary>
        public static int i_xmap(int modelId, int tableId, out int dataViewId, out string dataViewName)
		{
			DataView dataView = GetDataView(modelId, tableId);
			
			if (dataView != null)
			{
				dataViewName = dataView.Name;
				dataViewId = dataView.Id;
				return 1;
			}

			dataViewName = String.Empty;
			dataViewId = 0;
			return 0;
		}

        /// <summary>
        /// Always returns 1; data views named A and B give "['A','B']", and no data views give
        /// "[]".
        /// </summary>
        public static int i_all_xmaps(int modelId, int tableId, out string dataViewNames)
        {
            IList<DataView> dataViews = GetDataViews(modelId, tableId);
            string[] quotedDataViews = new string[dataViews.Count];
            int i = 0;
            foreach (DataView dataView in dataViews)
            {
                quotedDataViews[i++] = "'" + dataView.Name + "'";
            }

            dataViewNames = "[" + String.Join(",", quotedDataViews) + "]";
            return 1;
        }

		/// <summary>
		/// Returns 1 when the table has no data view or more than one, and 0 when exactly one data
		/// view maps it.
		/// </summary>
		public static int i_need_reorg(int modelId, int tableId)
		{
            DataView dataView = GetDataView(modelId, tableId);
            return (dataView == null) ? 1 : 0;
        }

		#endregion

        #region Information functions

        /// <summary>
        /// Fills parallel arrays with each attribute's external name, or its internal name when
        /// none is defined, and its id, returning the attribute count; a data view without
        /// attributes returns 0, which differs from the -1 returned when it is not found.
        /// </summary>
        public static int i_xfile(int modelId, int dataViewId, out String[] attNameList, out int[] attIdList)
		{
            // The as cast yields null when the object returned for this id is not a DataView,
            // which sends control to the -1 path.
            DataView dataView = Requests.Interop.GetObject(modelId, ObjClass.ToShortObjClass(ObjClass.DataView), dataViewId) as DataView;
			
			if (dataView != null)
			{
                int count                    = dataView.DataViewStructure.Attributes.Count;
                attNameList = new string[count];
                attIdList = new int[count];

                int i = 0;

                foreach (DataViewAttribute attribute in dataView.DataViewStructure.Attributes)
                {
                    attNameList[i] = (attribute.ExternalNameDefined) ? attribute.ExternalName : attribute.InternalName;
                    attIdList[i++] = attribute.Id;
                }
                return count;
			}

            attNameList = new string[0];
            attIdList = new int[0];
            return -1;
		}

        /// <summary>
        /// The first index whose name matches ignoring case is used; a missing data view and a
        /// missing index both give -1 with zero ids and empty arrays.
        /// </summary>
        public static int i_xindex(int modelId, int dataViewId, string indexName, out int indexId, out int indexType, out int[] indexAttIdList, out int[] indexAttOrderList)
		{
            DataView dataView = Requests.Interop.GetObject(modelId, ObjClass.ToShortObjClass(ObjClass.DataView), dataViewId) as DataView;



            if (dataView != null)
			{
                DataViewIndex index = null;
                
                foreach (DataViewIndex i in dataView.DataViewIndexes.Indexes)                
                {
                    if (String.Compare(i.Name, indexName, true) == 0)
                    {
                        index = i;
                        break;
                    }
                }
                	
				if (index != null)
				{
                    indexId                      = index.Id;
                    // The reported type is one less than the enum value, so an IndexType of 1 is
                    // returned as 0.
                    indexType                    = ((int) index.IndexType) - 1;

                    int count                    = index.DataViewIndexStructure.Members.Count;
                    indexAttIdList      = new int[count];
                    indexAttOrderList = new int[count];

                    int i = 0;

                    // Member attribute ids and their order values are written at the same
                    // position, so the two arrays stay parallel.
                    foreach (IndexMember im in index.DataViewIndexStructure.Members)
                    {
                        indexAttIdList[i]   = im.Attribute.Id;
                        indexAttOrderList[i++] = (int)im.Order;
                    }

                    return count;
				}
			}

            indexId = 0;
            indexType = 0;
            indexAttIdList = new int[0];
            indexAttOrderList = new int[0];
            return -1;
		}

		/**
	     * Function i_xallidx/3
	     * usage:
	     *  	: i_xallidx(modelId, dataViewId, out string[]	idxNames)
	     * input:
	     *		: modelId, DataView Id (int)
	     * output:
	     *		: indexNames, Array, (out)
	     *		: number of indexes, or -1 if error (not found)
	     */
        public static int i_xallidx(int modelId, int dataViewId, out String[] idxNames)
		{
            DataView dataView = Requests.Interop.GetObject(modelId, ObjClass.ToShortObjClass(ObjClass.DataView), dataViewId) as DataView;
			
			if (dataView != null)
			{
                List<string> indexNames = new List<string>();
                // Names come in the order the data view lists its indexes.
                foreach (DataViewIndex index in dataView.DataViewIndexes.Indexes)
                {
                    indexNames.Add(index.Name);
                }

                idxNames = indexNames.ToArray();

                return indexNames.Count;
			}

            idxNames = new string[0];
            return -1;
		}
		
		#endregion

	}
}
