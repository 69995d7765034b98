/*
 * Turns a DataSet into a lazy sequence of DataSetNode values that describe XML element, text and
 * end-element nodes, in plain or diffgram form. GetDataSet walks every table and row and hands
 * each row that is not deleted to GetTableRow. GetTableRow emits the row element, with attributes
 * from GetXmlAttributeData, and then one element per non-null column, whose text comes from
 * ConvertDataRowValueToString. In diffgram mode, deleted and modified rows are collected while
 * walking and are emitted after the dataset's end node by GetChangedRows, which reads their
 * original values. Because these are iterator methods, nothing runs until the consumer enumerates.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml;

namespace Vallevan.Utils
{
    class DataSetEnumerable
    {
        private const string XmlNamespacesUri   = "http://www.w3.org/2000/xmlns/";
        private const string DiffgramNamespacesUri = "urn:schemas-microsoft-com:xml-diffgram-v1";
        private const string MSDataNamespacesUri   = "urn:schemas-microsoft-com:xml-msdata";

        public static IEnumerable<DataSetNode> GetDataSet(DataSet dataSet, DataSetReaderMode dataSetReaderMode)
        {
            // Filled only in diffgram mode while the tables are walked, then drained into the
            // before section after the dataset's end node.
            IList<DataRowInformation> changedRowList = new List<DataRowInformation>();

            if (dataSetReaderMode == DataSetReaderMode.Diffgram)
            {
                // Opens the diffgram wrapper with an xmlns:msdata declaration as its only
                // attribute, which binds the msdata prefix used by rowOrder.
                yield return new DataSetNode(XmlNodeType.Element, "diffgram", DiffgramNamespacesUri, "diffgr",
                    new XmlAttributeData("msdata", MSDataNamespacesUri, XmlNamespacesUri, "xmlns"));
            }

            yield return new DataSetNode(XmlNodeType.Element, dataSet.DataSetName, dataSet.Namespace, dataSet.Prefix);

            foreach (DataTable table in dataSet.Tables)
            {
                for (int idxRow = 0; idxRow < table.Rows.Count; idxRow++)
                {
                    DataRow row = table.Rows[idxRow];

                    // A deleted row appears only in the before section, and only in diffgram mode.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        foreach (DataSetNode node in GetTableRow(row, idxRow, false))
                            yield return node;
                    }
                    
                    if (dataSetReaderMode == DataSetReaderMode.Diffgram)
                    {
                        // The index is stored with the row so its before entry repeats the same
                        // rowOrder and id. For example, the third row of Orders has id Orders2 in
                        // both places.
                        if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified)
                            changedRowList.Add(new DataRowInformation(row, idxRow));
                    }
                }
            }

            yield return new DataSetNode(XmlNodeType.EndElement, dataSet.DataSetName, dataSet.Namespace, dataSet.Prefix);

            // In plain mode the list stays empty, so no before element is emitted.
            if (changedRowList.Count > 0)
            {
                foreach (DataSetNode node in GetChangedRows(changedRowList))
                    yield return node;
            }

            if (dataSetReaderMode == DataSetReaderMode.Diffgram)
            {
                yield return new DataSetNode(XmlNodeType.EndElement, "diffgram", DiffgramNamespacesUri, "diffgr");
            }
            
            yield break;
        }

        /// <summary>
        /// Wraps the recorded rows in a diffgr before element and emits each row with its original
        /// values, in the order the rows were recorded.
        /// </summary>
        private static IEnumerable<DataSetNode> GetChangedRows(IList<DataRowInformation> changedRowList)
        {
            yield return new DataSetNode(XmlNodeType.Element, "before", DiffgramNamespacesUri, "diffgr");
            
            foreach (DataRowInformation dri in changedRowList)
            {
                foreach (DataSetNode node in GetTableRow(dri.DataRow, dri.Index, true))
                    yield return node;
            }

            yield return new DataSetNode(XmlNodeType.EndElement, "before", DiffgramNamespacesUri, "diffgr");
            
            yield break;
        }

        private static IEnumerable<DataSetNode> GetTableRow(DataRow row, int idxRow, bool inBeforeSection)
        {
            yield return new DataSetNode(XmlNodeType.Element, row.Table.TableName, row.Table.Namespace, row.Table.Prefix, GetXmlAttributeData(idxRow, row,  inBeforeSection));

            foreach (DataColumn column in row.Table.Columns)
            {
                object columnValue = GetCurrentValue(column, row, inBeforeSection);

                // A null or DBNull value produces no column element at all, so a missing element
                // stands for a null column.
                if (columnValue == null || columnValue.Equals(DBNull.Value))
                    continue;

                yield return new DataSetNode(XmlNodeType.Element, column.ColumnName, column.Namespace, column.Prefix);
                yield return new DataSetNode(XmlNodeType.Text, ConvertDataRowValueToString(column, columnValue), column.Namespace, column.Prefix);
                yield return new DataSetNode(XmlNodeType.EndElement, column.ColumnName, column.Namespace, column.Prefix);
            }

            yield return new DataSetNode(XmlNodeType.EndElement, row.Table.TableName, row.Table.Namespace, row.Table.Prefix);

            yield break;
        }

        /// <summary>
        /// Deleted rows are read through their original version, and so are modified rows inside
        /// the before section. Every other case reads the default version.
        /// </summary>
        private static object GetCurrentValue(DataColumn column, DataRow row, bool inBeforeSection)
        {
            if (row.RowState == DataRowState.Deleted || (inBeforeSection && row.RowState == DataRowState.Modified))
                return row[column, DataRowVersion.Original];
            else
                return row[column];
        }

        private static string ConvertDataRowValueToString(DataColumn column, object value)
        {
            if (value == null || value.Equals(DBNull.Value))
                return null;

            // Booleans become lower-case true or false. Dates use a fixed pattern with seven
            // fractional digits and an offset, Guids use the hyphenated form, and byte arrays use
            // Base64. Any other type is formatted with the invariant culture, so numbers keep a
            // dot as decimal separator.
            if (column.DataType.Equals(typeof(bool)))
                return Convert.ToString(value).ToLower();
            else if (column.DataType.Equals(typeof(DateTime)))
                return ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz");
            else if (column.DataType.Equals(typeof(Guid)))
                return ((Guid)value).ToString("D");
            else if (column.DataType.Equals(typeof(string)))
                return value.ToString();
            else if (column.DataType.Equals(typeof(byte[])))
                return Convert.ToBase64String((byte[])value);
            else
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every row gets rowOrder and id, and added or modified rows outside the before section
        /// also get hasChanges. For example, an added first row of Customers gets rowOrder 0, id
        /// Customers0 and hasChanges inserted. These attributes are produced in plain mode too.
        /// </summary>
        private static XmlAttributeData[] GetXmlAttributeData(int idxRow, DataRow row, bool inBeforeSection)
        {
            XmlAttributeData[] arData;

            if (!inBeforeSection && (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added))
            {
                arData = new XmlAttributeData[3];
                arData[2] = new XmlAttributeData("hasChanges", row.RowState == DataRowState.Added ? "inserted" : "modified", DiffgramNamespacesUri, "diffgr");
            }
            else
                arData = new XmlAttributeData[2];

            arData[0] = new XmlAttributeData("rowOrder", idxRow.ToString(), MSDataNamespacesUri, "msdata");
            arData[1] = new XmlAttributeData("id", row.Table.TableName + idxRow.ToString(), DiffgramNamespacesUri, "diffgr");

            return arData;
        }
    }
}
