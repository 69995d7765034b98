/*
 * Connects the reverse-engineering tool to the open knowledge base. It imports an export file into
 * the design model, rewrites one datastore's DBMS and connection properties in the target model,
 * and answers questions about the KB: whether it is empty, its code page and its name-length
 * limits. It also copies every KB table into the shared DVGSystemClass singleton. That copy runs
 * through LoadKBInformation, which builds a GXTable and DBTable pair for each table and then fills
 * attributes, foreign keys and indexes, in that order. The table's dataview is kept in
 * currentDataview so every loader maps names to the dataview's external names the same way,
 * falling back to KB names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Package;
using Jalnora.Udm.Framework;
using Jalnora.ReverseEngineering.Config.Logger;
using Jalnora.ReverseEngineering.Plugins;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Packages.ReverseEngineering.Resources;

namespace Jalnora.Packages.ReverseEngineering
{
    /// <summary>
    /// Class to encapsulate calls to GX methods.
    /// This class implements IGXKnowledgeBaseInterop to allow
    /// other implementations beside GX.
    /// </summary>
    class GXKnowledgeBaseInterop : Jalnora.ReverseEngineering.Core.GX.Rocha.IGXKnowledgeBaseInterop
    {
        /// <summary>
        /// Dataview of the table LoadKBInformation is currently reading, or null if that table has
        /// none. It is replaced for each table and read by the attribute, foreign-key and index
        /// loaders, so those loaders only give consistent names while the loop is still on the same
        /// table.
        /// </summary>
        private GXDataView currentDataview;

        #region methods

        /// <summary>
        /// Imports the file into the design model of the current working environment; doBackup
        /// false turns the automatic backup off.
        /// </summary>
        public void Consolidate(string xpzPath, bool doBackup)
        {
            KBModel designModel = UIServices.KB.WorkingEnvironment.DesignModel;

            Consolidate(designModel, xpzPath, doBackup);
        }

        /// <summary>
        /// Starts from the default import options and can only switch the backup off: with doBackup
        /// true, the default's AutomaticBackup setting is kept as it is.
        /// </summary>
        private void Consolidate(KBModel model, string xpz, bool doBackup)
        {
            ImportOptions options = ImportOptions.Default;

            if (!doBackup)
                options.AutomaticBackup = false;

            BLServices.KnowledgeManager.ImportFile(xpz, model, options);            
        }

        public void ChangeDatastore(string datastore, string connectionDBMS,
            string server, string database, bool trustedConnection, string user, string password)
        {
            // Datastores are changed in the target model, not in the design model that the other
            // methods use.
            KBModel targetKBModel = UIServices.KB.WorkingEnvironment.TargetModel;
            bool found = false;
            CommonServices.Output.AddLine(string.Format(MessagesGx.msgUpdatingDatastore, datastore));
            // Only the first datastore whose category name matches, ignoring case, is changed; the
            // loop breaks right after it.
            foreach(GxDataStore tgtDs in targetKBModel.GetAs<GxModel>().DataStores)
            {
                if (tgtDs.DataStoreCategory.Name.Equals(datastore, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The DBMS type is set before the connection properties, so those properties
                    // are written on the store with its new type.
                    ChangeDatastoreType(tgtDs, connectionDBMS);
                    CommonServices.Output.AddLine(MessagesGx.msgUpdatingDatastoreProperties);
                    tgtDs.Properties.SetPropertyValue("CS_SERVER", server);
                    tgtDs.Properties.SetPropertyValue("CS_DBNAME", database);
                    // The trusted-connection flag is stored as the text Yes or No, not as a
                    // boolean.
                    if (trustedConnection)
                        tgtDs.Properties.SetPropertyValue("TRUSTED_CONNECTION", "Yes");
                    else
                        tgtDs.Properties.SetPropertyValue("TRUSTED_CONNECTION", "No");
                    tgtDs.Properties.SetPropertyValue("USER_ID", user);
                    tgtDs.Properties.SetPropertyValue("USER_PASSWORD", password);
                    found = true;
                    break;
                }
            }
            CommonServices.Output.AddLine(MessagesGx.msgSavingDatastoreChanges);
            // The model is saved only when a datastore matched; with no match nothing is changed
            // and nothing is saved.
            if (found)
                targetKBModel.Save();

        }

        /// <summary>
        /// Maps a DBMS display name to its DBMSType with an exact, case-sensitive comparison. A
        /// name not listed here, such as "sql server" in lower case, leaves store.Dbms unchanged,
        /// and a null dbms throws NullReferenceException.
        /// </summary>
        private void ChangeDatastoreType(GxDataStore store, string dbms)
        {
            if (dbms.Equals("SQL Server"))
            {
                store.Dbms = DBMSType.MsSql;
            }
            else if (dbms.Equals("Oracle"))
            {
                store.Dbms = DBMSType.Oracle;
            }
            else if (dbms.Equals("Informix"))
            {
                store.Dbms = DBMSType.Informix;
            }
            else if (dbms.Equals("MySQL"))
            {
                store.Dbms = DBMSType.Mysql;
            }
            else if (dbms.Equals("PostgreSQL"))
            {
                store.Dbms = DBMSType.PostgreSQL;
            }
            else if (dbms.Equals("DB2 Universal Database"))
            {
                store.Dbms = DBMSType.DB2Standard;
            }
            else if (dbms.Equals("DB2 UDB for iSeries"))
            {
                store.Dbms = DBMSType.DB2ISeries;
            }
            else if (dbms.Equals("iSeries Native"))
            {
                store.Dbms = DBMSType.iSeries;
            }
        }        

        /// <summary>
        /// Treats the design model as empty when it is null or holds no tables; the whole table
        /// sequence is copied into a list just to count it.
        /// </summary>
        public bool IsKBEmpty()
        {
            KBModel model = UIServices.KB.WorkingEnvironment.DesignModel;
            if (model != null)
            {
                List<Table> tables = new List<Table>(this.GetAllTables(model));
                if (tables.Count > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Always returns false, so this implementation never reports a trial version.
        /// </summary>
        public bool IsTrialVersion()
        {
            return false;
        }

        /// <summary>
        /// Starts from the Windows code page of the system's default encoding. If the KB names a
        /// translate-to language and that object is found in the design model, its Codepage
        /// property replaces the system value. The result is true only for 932, 936 or 950; for
        /// example, with no TranslateToLanguageId on a system whose default code page is 1252, it
        /// returns false.
        /// </summary>
        public bool KBHasAsianCodepage()
        {
            int codepage = System.Text.Encoding.Default.WindowsCodePage;
            LanguageReference lang = UIServices.KB.CurrentKB.Properties["TranslateToLanguageId"] as LanguageReference;
            if (lang != null)
            {
                KBObject langObj = KBObject.Get(UIServices.KB.WorkingEnvironment.DesignModel, lang.ObjKey);
                if (langObj != null)
                    codepage = langObj.Properties.GetPropertyValue<int>("Codepage");
            }
            switch (codepage)
            {
                case 932:
                case 936:
                case 950:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the design model of the current working environment; a null model makes the
        /// private overload do nothing.
        /// </summary>
        public void LoadKBInformation()
        {
            KBModel model = UIServices.KB.WorkingEnvironment.DesignModel;
            LoadKBInformation(model);
        }

        private void LoadKBInformation(KBModel model)
        {
            if (model != null)
            {
                try
                {
                    // Listeners are started for the no-progress message, stopped while the process
                    // name changes, and started again before the object count and per-table
                    // messages are sent; they are stopped once every table has been read.
                    DVGSystemClass.Instance.StartListeners();

                    string process = "Reading  Tables...";
                    if (Log.IsDebugEnabled)
                        Log.Debug(process);
                    DVGSystemClass.Instance.NotifyProcessNoProgress(process);
                    DVGSystemClass.Instance.StopListeners();
                    DVGSystemClass.Instance.NotifyProcessName("Reading tables information");
                    DVGSystemClass.Instance.StartListeners();

                    // Tables are copied into a list so their count can be sent to the listeners
                    // before the loop starts.
                    List<Table> tables = new List<Table>(this.GetAllTables(model));
                    DVGSystemClass.Instance.NotifyObjectsQuantity(tables.Count);

                    foreach (Table table in tables)
                    {
                        GXTable gxTable = new GXTable();
                        gxTable.LoadedFormKB = true;
                        DBTable dbTable = new DBTable();
                        dbTable.LoadedFormKB = true;
                        // Overwrites the shared currentDataview for this table; the Load calls
                        // below read it, so they must run after this line and before the next
                        // iteration.
                        currentDataview = MyKnowledgeBase.GetDataviewForTable(table.Name, model);

                        // With a dataview, both objects take its external name and the DB table is
                        // marked as having one; otherwise the KB table name is used. For example,
                        // table Customer with a dataview whose external name is CUST appears as
                        // CUST in both collections.
                        if (currentDataview != null)
                        {
                            gxTable.Name = currentDataview.ExternalName;
                            dbTable.Name = currentDataview.ExternalName;
                            dbTable.HasDataviewInKB = true;
                        }
                        else
                        {
                            gxTable.Name = table.Name;
                            dbTable.Name = table.Name;
                        }

                        DVGSystemClass.Instance.NotifyListenersAboutObject("Reading " + gxTable.Name + "...");
                        if (Log.IsDebugEnabled)
                            Log.Debug("Reading table " + gxTable.Name);

                        dbTable.ExternalName = dbTable.Name;
                        // Both objects are added to the shared collections before their
                        // attributes, keys and indexes are filled, so an exception below leaves a
                        // partly filled table in them.
                        DVGSystemClass.Instance.SyneNorFromKB.Add(gxTable);
                        DVGSystemClass.Instance.DBObjectsFromKB.Add(dbTable);

                        // Attributes must be loaded before foreign keys, because
                        // LoadTableForeignKeys looks up each base attribute in the GX table by
                        // name and marks it as a foreign key.
                        LoadTableAttributes(gxTable, dbTable, table);
                        LoadTableForeignKeys(gxTable, dbTable, table);
                        LoadTableIndexes(gxTable, dbTable, table);
                    }
                    DVGSystemClass.Instance.StopListeners();
                }
                catch (Exception e)
                {
                    // Any exception ends the whole read, skipping the remaining tables, and is
                    // passed to HandleError rather than rethrown.
                    string error = "Error reading information";
                    if (Log.IsDebugEnabled)
                        Log.Error(error, e);
                    DVGSystemClass.Instance.HandleError(error, e);
                }
            }
        }

        /// <summary>
        /// IsKBEmpty and LoadKBInformation both read tables through this method, so they always see
        /// the same set.
        /// </summary>
        private IEnumerable<Table> GetAllTables(KBModel model)
        {
            return Table.GetAll(model);
        }

        /// <summary>
        /// Builds one GXAttribute and one DBAttribute for each column of the KB table structure, in
        /// structure order. The name is the dataview's external attribute name when the table has a
        /// dataview that contains the attribute, otherwise the KB attribute name. The DB attribute
        /// copies the GX name, so both sides carry the same name.
        /// </summary>
        private void LoadTableAttributes(GXTable dvgTable, DBTable dvgDBTable, Table table)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("Reading " + dvgTable.Name + " attributes");

            foreach (TableAttribute att in table.TableStructure.Attributes)
            {
                GXAttribute gxAttribute = new GXAttribute();
                gxAttribute.LoadedFormKB = true;
                if (currentDataview != null)
                {
                    GXDVAttribute auxatt = currentDataview.GetAttribute(att.Attribute.Name);
                    if (auxatt != null)
                        gxAttribute.Name = auxatt.ExtName;
                    else
                        gxAttribute.Name = att.Attribute.Name;
                }
                else
                    gxAttribute.Name = att.Attribute.Name;
                gxAttribute.IsPrimaryKey = att.IsKey;
                GXDataType gxdt = new GXDataType();
                // The type is a string from MyKnowledgeBase, and the DB data type reuses that same
                // string as its name; length and decimals come straight from the KB attribute.
                gxdt.Type = MyKnowledgeBase.GetGXStringType(att.Attribute);
                gxdt.Length = att.Attribute.Length;
                gxdt.Decimals = att.Attribute.Decimals;
                gxAttribute.DataType = gxdt;
                // Only an explicit True counts as nullable; any other IsNullableValue gives
                // AllowNulls false, on both the GX and the DB attribute.
                if (att.IsNullable == TableAttribute.IsNullableValue.True)
                    gxAttribute.AllowNulls = true;
                else
                    gxAttribute.AllowNulls = false;
                gxAttribute.Description = att.Attribute.Description;
                dvgTable.Attributes.Add(gxAttribute);

                DBAttribute dvgDBAttribute = new DBAttribute();
                if (Log.IsDebugEnabled)
                    Log.Debug("Reading attribute " + gxAttribute.Name);
                dvgDBAttribute.Name = gxAttribute.Name;
                dvgDBAttribute.ExternalName = gxAttribute.Name;
                dvgDBAttribute.Description = gxAttribute.Description;
                dvgDBAttribute.LoadedFormKB = true;
                dvgDBAttribute.IsPrimaryKey = att.IsKey;
                // Copies the GX flag as it stands at this point; LoadTableForeignKeys, which runs
                // after this method, updates only the GX attribute's flag.
                dvgDBAttribute.IsForeignKey = gxAttribute.IsForeignKey;
                DBDataType dbdt = new DBDataType();
                dbdt.Name = gxdt.Type;
                dbdt.Length = att.Attribute.Length;
                dbdt.Decimals = att.Attribute.Decimals;
                dvgDBAttribute.Type = dbdt;
                if (att.IsNullable == TableAttribute.IsNullableValue.True)
                    dvgDBAttribute.AllowNulls = true;
                else
                    dvgDBAttribute.AllowNulls = false;
                dvgDBTable.Attributes.Add(dvgDBAttribute);
            }

        }

        /// <summary>
        /// Turns each subordination of the KB table into a DBForeignKey on the DB table and marks
        /// every base attribute in it as a foreign key on the GX table. Keys are named by a counter
        /// that restarts at 1 for each table, so a table with three relations gets keys 1, 2 and 3,
        /// in the order the relations are returned.
        /// </summary>
        private void LoadTableForeignKeys(GXTable dvgTable, DBTable dvgDBTable, Table kbTable)
        {
            IBaseCollection<TableRelation> relations = MyKnowledgeBase.GetTableSubordinations(kbTable);

            int count = 1;

            if (Log.IsDebugEnabled)
                Log.Debug("Reading " + dvgTable.Name + " foreign keys");

            if (relations.Count > 0)
            {
                bool tableHasDataview = (currentDataview != null);
                foreach (TableRelation relation in relations)
                {
                    // The related table's dataview is looked up separately from currentDataview,
                    // because the related attribute names are mapped through it.
                    GXDataView tableRelationDV = MyKnowledgeBase.GetDataviewForTable(relation.RelatedTable.Name, kbTable.Model);
                    bool relationHasDataview = (tableRelationDV != null);

                    string relationTableName = relation.RelatedTable.Name;
                    // The related table takes the dataview's external name only when that name is
                    // not empty; otherwise the KB name is kept.
                    if (relationHasDataview && !tableRelationDV.ExternalName.Equals(""))
                        relationTableName = tableRelationDV.ExternalName;

                    if (Log.IsDebugEnabled)
                        Log.Debug("Reading foreign key to " + relationTableName);

                    DBForeignKey fk = new DBForeignKey(count.ToString(), relationTableName);
                    count++;

                    foreach (AttributeRelation attRelation in relation.Attributes)
                    {
                        string baseattname = attRelation.Base.Name;
                        if (tableHasDataview)
                        {
                            // As in the attribute and index loaders, a base attribute missing from
                            // the dataview keeps its KB name.
                            GXDVAttribute baseatt = currentDataview.GetAttribute(attRelation.Base.Name);
                            if (baseatt != null)
                                baseattname = baseatt.ExtName;
                        }

                        // The related attribute is renamed only through the related table's
                        // dataview, and keeps its KB name when that dataview lacks it.
                        string relatedattname = attRelation.Related.Name;
                        if (relationHasDataview)
                        {
                            GXDVAttribute relatedatt = tableRelationDV.GetAttribute(attRelation.Related.Name);
                            if (relatedatt != null)
                                relatedattname = relatedatt.ExtName;
                        }

                        dvgDBTable.AttributeAsFK(fk, baseattname, relatedattname);
                        // The lookup finds the attribute only because this name was mapped exactly
                        // as LoadTableAttributes mapped it.
                        dvgTable.GetAttribute(baseattname).IsForeignKey = true;
                    }
                    // The key is added once all its attribute pairs are attached, even when the
                    // relation has none.
                    dvgDBTable.ForeignKeys.Add(fk);
                }
            }

        }

        /// <summary>
        /// Adds one GXIndex and one DBIndex for each KB index, then fills their members. The GX
        /// index takes the dataview's external index name when the dataview has that index, while
        /// the DB index always keeps the KB index name for both Name and ExternalName.
        /// </summary>
        private void LoadTableIndexes(GXTable dvgTable, DBTable dvgDBTable, Table kbTable)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("Reading " + dvgTable.Name + " indexes");

            BaseCollection<TableIndex> indexesColl = MyKnowledgeBase.GetTableIndexes(kbTable);
            foreach (TableIndex tableIndex in indexesColl)
            {

                GXIndex gxIndex = new GXIndex();
                gxIndex.LoadedFormKB = true;
                if (currentDataview != null)
                {
                    GXIndex idxdv = currentDataview.GetIndex(tableIndex.Index.Name);
                    if (idxdv != null)
                        gxIndex.Name = idxdv.ExternalName;
                    else
                        gxIndex.Name = tableIndex.Index.Name;
                }
                else
                    gxIndex.Name = tableIndex.Index.Name;
                // The unique-or-duplicate kind comes from MyKnowledgeBase as a string and is
                // copied unchanged to the DB index.
                gxIndex.UniqueDuplicate = MyKnowledgeBase.GetIndexStringType(tableIndex);

                dvgTable.Indexes.Add(gxIndex);

                if (Log.IsDebugEnabled)
                    Log.Debug("Reading index " + tableIndex.Index.Name);
                DBIndex dvgDBIndex = new DBIndex();
                dvgDBIndex.LoadedFormKB = true;
                dvgDBIndex.Name = tableIndex.Index.Name;
                dvgDBIndex.ExternalName = tableIndex.Index.Name;
                dvgDBIndex.UniqueDuplicate = gxIndex.UniqueDuplicate;
                dvgDBTable.Indexes.Add(dvgDBIndex);

                LoadTableIndexAttributes(gxIndex, dvgDBIndex, kbTable, tableIndex);
            }

        }

        /// <summary>
        /// Adds each index member to both indexes as two separate AttributeOrder objects with equal
        /// values, in the order MyKnowledgeBase returns them. The attribute name is mapped through
        /// currentDataview as the table's attributes were, so index members match those names, and
        /// the order string is copied as is.
        /// </summary>
        private void LoadTableIndexAttributes(GXIndex dvgIndex, DBIndex dvgDBIndex, Table kbTable, TableIndex kbIndex)
        {
            if (Log.IsDebugEnabled)
                Log.Debug("Reading index " + dvgIndex.Name + " attributes");

            foreach (IndexMember indexMember in MyKnowledgeBase.GetTableIndexAttributes(kbTable, kbIndex))
            {
                AttributeOrder aorder = new AttributeOrder();
                AttributeOrder dborder = new AttributeOrder();
                if (currentDataview != null)
                {
                    GXDVAttribute auxatt = currentDataview.GetAttribute(indexMember.Attribute.Name);
                    if (auxatt != null)
                        aorder.attributeName = auxatt.ExtName;
                    else
                        aorder.attributeName = indexMember.Attribute.Name;
                }
                else
                    aorder.attributeName = indexMember.Attribute.Name;

                if (Log.IsDebugEnabled)
                    Log.Debug("Reading index attribute " + aorder.attributeName);
                dborder.attributeName = aorder.attributeName;

                aorder.order = MyKnowledgeBase.GetIndexAttOrderString(indexMember);
                dborder.order = aorder.order;
                dvgIndex.AddAttribute(aorder);
                dvgDBIndex.AddAttribute(dborder);
            }
        }

        /// <summary>
        /// The name-length limits come from the design model's properties; GetKBMaxNumericLength
        /// reads the KB's own properties instead.
        /// </summary>
        public int GetKBTableNameLength()
        {
            return UIServices.KB.WorkingEnvironment.DesignModel.Properties.GetPropertyValue<int>("TBLNAME_LEN");
        }

        public int GetKBObjectNameLength()
        {
            return UIServices.KB.WorkingEnvironment.DesignModel.Properties.GetPropertyValue<int>("OBJNAME_LEN");
        }

        public int GetKBAttributeNameLength()
        {
            return UIServices.KB.WorkingEnvironment.DesignModel.Properties.GetPropertyValue<int>("ATTNAME_LEN");
        }

        public int GetKBMaxNumericLength()
        {
            return UIServices.KB.WorkingEnvironment.KB.Properties.GetPropertyValue<int>("MAX_NUMERIC_LEN");
        }

        #endregion

        #region constructor

        public GXKnowledgeBaseInterop()
		{
		}

        #endregion
    }
}
