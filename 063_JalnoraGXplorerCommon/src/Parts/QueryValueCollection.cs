using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.GXplorer.Common.Parser;
using Jalnora.GXplorer.Common.Resources;
using CaldaTro.Common.Objects;
using System.Data;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.GXplorer.Runtime.Helpers;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Parts
{
    /// <summary>
    /// Collection of Values.
    /// </summary>
    public class QueryValueCollection : PropertiesObject
    {
        #region internal fields
        /// <summary>
        /// List of operands for one condition. Each entry wraps either a QueryValue or a
        /// QueryElement, and my_att is the attribute the entries refer to.
        /// </summary>
        private readonly QueryStructurePart m_Structure;
        private BindingList<QueryElementOrValueItem> my_values;
        private CaldaTro.Common.Objects.Attribute my_att;
        DataSet allposiiblevalues;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryValueCollection"/> class.
        /// </summary>
        /// <param name="structure">Structure query part.</param>
        /// <param name="values">Query values.</param>
        public QueryValueCollection(QueryStructurePart structure, IList<object> values)
        {
            m_Structure = structure;
            my_values = new BindingList<QueryElementOrValueItem>();
            if (values != null)
            {
                foreach (object s in values)
                {
                    // my_att is still null at this point, so items built here get no attribute; the
                    // constructor taking an attribute rebuilds them once it is set.
                    my_values.Add(new QueryElementOrValueItem(my_att, structure, this, s));
                }
            }
            my_att = null;
            // Starts with an empty AllValues table holding one long Values column until
            // CalculateAllPossibleValues supplies real data.
            InitializeDataSet();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryValueCollection"/> class.
        /// </summary>
        /// <param name="structure">Structure query part.</param>
        /// <param name="values">Query values.</param>
        public QueryValueCollection(QueryStructurePart structure, BindingList<QueryElementOrValueItem> values)
        {
            m_Structure = structure;
            // The given list is kept, not copied, so later edits through BindingList are seen by
            // the caller.
            if (values != null)
                my_values = values;
            else
                my_values = new BindingList<QueryElementOrValueItem>();
            InitializeDataSet();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryValueCollection"/> class.
        /// </summary>
        /// <param name="structure">Structure query part.</param>
        /// <param name="values">Query values.</param>
        /// <param name="att">Reference attribute.</param>
        public QueryValueCollection(QueryStructurePart structure, BindingList<QueryElementOrValueItem> values, CaldaTro.Common.Objects.Attribute att)
            : this(structure, values)
        {
            my_att = att;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryValueCollection"/> class.
        /// </summary>
        /// <param name="structure">Structure query part.</param>
        /// <param name="values">Query values.</param>
        /// <param name="att">Reference attribute.</param>
        public QueryValueCollection(QueryStructurePart structure, IList<object> values, CaldaTro.Common.Objects.Attribute att)
            : this(structure, values)
        {
            my_att = att;
            this.ValuesCollection = values;
        }

        private void InitializeDataSet()
        {
            System.Data.DataSet dt = new DataSet();
            DataTable dataTable = new DataTable("AllValues");
            DataColumn dcRecordType = new DataColumn("Values", typeof(long));
            dataTable.Columns.Add(dcRecordType);
            dt.Tables.Add(dataTable);
            this.allposiiblevalues = dt;
        }
        #endregion
        /// <summary>
        /// This a wrap for ValuesCollection property. Invokes BindingList.
        /// </summary>
        /// <returns></returns>
        public String GetStrValues() 
        {
            // Joins item values with commas. Example: items 1, 2, 3 give "1,2,3"; an empty list
            // gives "".
            String values = "";
            foreach (QueryElementOrValueItem item in this.my_values)
                values = values + item.Value + ",";
            //Erase the last ","
            if (values.Length > 1)
                values = values.Substring(0, values.Length - 1);
            return values;
        }
        /// <summary>
        /// Parse the string and add elements to ValuesCollection (BindingList).
        /// </summary>
        /// <param name="values"></param>
        public void SetValuesFromStr(String values)
        {
            QueryLanguageParser parser = new QueryLanguageParser(m_Structure, ParserType.Condition, false, true);
            // The parser output replaces the whole list through the ValuesCollection setter, so
            // the old items are dropped.
            this.ValuesCollection = parser.Parse(values, my_att);
        }

        #region public Properties

        public System.Data.DataSet AllPossibleValues
        {
            get { return allposiiblevalues; }
        }
        /// <summary>
        /// Gets or sets the values of the collection.
        /// </summary>
        public IList<object> ValuesCollection
        {
            get 
            { 
                return ConvertToIList();
            }
            set
            {
                // Null is ignored, leaving the current items in place; any other value rebuilds
                // the list with fresh items bound to the current attribute.
                if (value != null)
                {
                    my_values = new BindingList<QueryElementOrValueItem>();
                    foreach (object s in value)
                    {
                        my_values.Add(new QueryElementOrValueItem(my_att, m_Structure, this, s));
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the reference Attribute for the collection.
        /// </summary>
        public CaldaTro.Common.Objects.Attribute Attribute
        {
            get { return my_att; }
            set
            {
                if (value != null)
                    my_att = value;
            }
        }

        /// <summary>
        /// Gets the query structure part.
        /// </summary>
        public QueryStructurePart QueryStructurePart
        {
            get { return m_Structure; }
        }

        public BindingList<QueryElementOrValueItem> BindingList
        {
            get { return my_values; }
        }

        #endregion
        /// <summary>
        /// Create a DataSet and convert all values of DatTime typpe in String type.
        /// IMPORTANT. Columns Names is changed to "Values".
        /// </summary>
        /// <param name="ds">Old dataset</param>
        /// <param name="isonlydate">DateTime or onlyDate?</param>
        /// <returns>New dataset with values of String type instead of DateTime type.</returns>
        private DataSet ConvertDateTimeValuesToString(DataSet ds, bool isonlydate) 
        {
            // Builds a single AllValues table with a Values string column. Column 0 of each row
            // of the first source table holds a DateTime or a database null, which stays null.
            DataSet newDSet = new DataSet(ds.DataSetName);
            DataTable dst = null;
            if (ds.Tables.Count == 0)
                return newDSet;
            DataTable originDTable = ds.Tables[0];
            dst = new DataTable("AllValues");
            dst.Columns.Add(new DataColumn("Values", typeof(String)));
            System.Collections.IEnumerator inenum = originDTable.Rows.GetEnumerator();
            while (inenum.MoveNext())
            {
                DataRow odr = inenum.Current as DataRow;
                dst.Rows.Add(odr[0] is DBNull ? (object)DBNull.Value : DateTimeHelper.ConvertToString((DateTime)odr[0], isonlydate));
            }
            newDSet.Tables.Add(dst);
            return newDSet;
        }
        /// <summary>
        /// Execute a query and returns all the possible values for the attribute that is associated with queryelement.
        /// </summary>
        /// <returns></returns>
        public DataSet CalculateAllPossibleValues()
        {
            // Runs a throwaway DISTINCT query over only this attribute to list its values. my_att
            // must be set, or the attribute type checks throw.
            QueryObject qo = new QueryObject(m_Structure.Model);
            QueryElement temporalqElement = new QueryElement(qo.QueryStructurePart, this.my_att, true);
            qo.QueryStructurePart.Elements.Add(temporalqElement);
            qo.QueryStructurePart.RemoveDuplicates = true; //DISTINCT clause
            string querysentence = qo.QuerySQLSentencePart.GetSQLSentence.ToUpper();
            DataSet getValuesDSet = qo.QueryPreViewPart.CreateDataSet(querysentence, qo.QueryStructurePart.GetDataColumns());
            // Date and datetime results are turned into strings; the isonlydate flag is true only
            // for DATE, which drops the time part.
            if (my_att.Type == eDBType.DATETIME)
            {
                getValuesDSet = this.ConvertDateTimeValuesToString(getValuesDSet, false);
            }
            if (my_att.Type == eDBType.DATE)
            {
                getValuesDSet = this.ConvertDateTimeValuesToString(getValuesDSet, true);
            }
            // Renames the first column and table so callers always find AllValues.Values, whatever
            // the query produced.
            getValuesDSet.Tables[0].Columns[0].ColumnName = "Values";
            getValuesDSet.Tables[0].TableName = "AllValues";
            return getValuesDSet;
        }

        private int ExistQueryElementInValues(QueryElement qe)
        {
            // Linear search by QueryElement.Equal; returns the first match index or -1. Each step
            // rebuilds ValuesCollection, so the cost grows with the square of the list size.
            int indexQeFound = 0;
            bool queryelementFounded = false;
            while (!queryelementFounded && (indexQeFound < this.ValuesCollection.Count))
            {
                if (this.ValuesCollection[indexQeFound] is QueryElement)
                {
                    queryelementFounded = (this.ValuesCollection[indexQeFound] as QueryElement).Equal(qe);
                }
                if (!queryelementFounded)
                    indexQeFound += 1;
            }
            if (queryelementFounded)
                return indexQeFound;
            else
                return -1;
        }

        private IList<object> ConvertToIList()
        {
            IList<object> val = new List<object>();
            foreach (QueryElementOrValueItem qeov in my_values)
            {
                // Items whose object is null are left out, so indexes into ValuesCollection can
                // differ from indexes into BindingList.
                if (qeov.GetObjValue() != null)
                    val.Add(qeov.GetObjValue());
            }
            return val;
        }



        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public QueryValueCollection Clone()
        {
            // Shallow copy: a new list holding the same item objects, so edits to an item show in
            // both collections.
            BindingList<QueryElementOrValueItem> listValues = new BindingList<QueryElementOrValueItem>();
            foreach (QueryElementOrValueItem qeov in my_values)
            {
                listValues.Add(qeov);
            }
            return new QueryValueCollection(m_Structure, listValues, my_att);
        }

        /// <summary>
        /// Clones the only values.
        /// </summary>
        /// <returns></returns>
        public QueryValueCollection CloneOnlyValues()
        {
            BindingList<QueryElementOrValueItem> listValues = new BindingList<QueryElementOrValueItem>();
            foreach (QueryElementOrValueItem qeov in my_values)
            {
                // Keeps only literal QueryValues; parameters and query elements are dropped.
                if ((qeov.GetObjValue() is QueryValue) && (!(qeov.GetObjValue() as QueryValue).IsParameter()))
                {
                    listValues.Add(qeov);
                }
            }
            return new QueryValueCollection(m_Structure, listValues, my_att);
        }

        #region Merging

        /// <summary>
        /// Gets the dictionary.
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, object> GetDictionary()
        {
            IDictionary<string, object> dictionaryValues = new Dictionary<string, object>();
            foreach (QueryElementOrValueItem q in my_values)
            {
                // Keyed by the item's Value text; two items with the same text make Add throw.
                dictionaryValues.Add(q.Value, q);
            }
            return dictionaryValues;
        }

        /// <summary>
        /// Merge this instance of queryvaluecollection with another. This function clone and take all values of the new collection to create a new one.
        /// No change in the actual query value collection collection.
        /// </summary>
        /// <param name="newQueryValueCollection">The new query value collection.</param>
        /// <returns></returns>
        public QueryValueCollection Merge(QueryValueCollection newQueryValueCollection)
        {
            // Values come from the new collection. Elements already present here are replaced by
            // this collection's instance so existing element objects are reused. The result gets
            // no attribute.
            QueryElement find = null;
            IList<object> initialIlist = new List<object>();
            foreach (object o in newQueryValueCollection.ValuesCollection)
            {
                //If is a value
                if (o is QueryValue)
                {
                    initialIlist.Add(o);
                }
                //If is a queryelement
                if ( o is QueryElement)
                {
                    int indexInThisCollection = this.ExistQueryElementInValues(o as QueryElement);
                    if ( indexInThisCollection != -1)
                    {
                        find = this.ValuesCollection[indexInThisCollection] as QueryElement;
                    }
                    else
                    {
                        find = o as QueryElement;
                    }
                    initialIlist.Add(find);
                }
            }
            return new QueryValueCollection(this.m_Structure,initialIlist);
        }
        #endregion

    }
}
