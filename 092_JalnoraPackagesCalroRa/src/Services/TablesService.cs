using System;
using System.Linq;

using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using GenexusWrappers;
using Jalnora.Common.Helpers;

using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using System.Runtime.InteropServices;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.UDM;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services
{
    /// <summary>
    /// Provides an implementation for the Table service interface <see cref="CaldaTro.Common.Services.ITablesService"/>.
    /// </summary>
    [Guid("712A7F68-A7BE-4921-8968-951CCB17A40B")]
    public class TablesService : AbstractService, ITablesService
    {
        #region AbstractService override

        /// <cref>Jalnora.Architecture.Common.Services.AbstractService.Id</cref>
        public override Guid Id
        {
            // The service Id is the GUID given in the class attribute.
            get { return typeof(TablesService).GUID; }
        }

        #endregion AbstractService override

        #region ITablesService members

        /// <summary>
        /// Retrieves the Table with a level id for a transaction specified in the parameters.
        /// </summary>
        /// <param name='model'>KBModel to search tables in</param>
        /// <param name="trnKey">Transaction of the Table</param>
        /// <param name="levelId">Level</param>
        public Table GetAssociatedTable(KBModel model, EntityKey trnKey, int levelId)
        {
            return TableFunctions.GetAssociatedTable(model, trnKey, levelId);
        }

        /// <summary>
        /// Gets the best associated Transaction for this table. If more than one Transaction have the Table associated,
        /// the Designer uses the following criteria to select the best transaction: For Work With transactions: first, 
        /// the Transaction with the greater number of descendants; next, the Transaction with more attributes; finally, the Transaction with the lower ID.
        /// For other transactions: first, the Transaction with more attributes; next, the Transaction with the lower ID.
        /// </summary>
        /// <param name="model">The model that includes the table.</param>
        /// <param name="tblKey">The table's key.</param>
        /// <returns>Returns a Transaction object that is the table's best associated Transaction. If no transactions has the table associated, returns null.</returns>
        public Transaction GetBestAssociatedTransaction(KBModel model, EntityKey tblKey)
        {
            return TableFunctions.GetBestAssociatedTransaction(model, tblKey);
        }

        /// <summary>
        /// Retrieves the Transactions associated to the table.
        /// </summary>
        /// <param name='table'>Table to search transactions for.</param>
        /// <returns>A list that specifies the Associated Transactions of the Table.</returns>
        public IEnumerable<Transaction> GetAssociatedTransactions(Table table)
        {
           return TableFunctions.GetAssociatedTransactions(table);
        }

        /// <summary>
        /// Retrieves the table whose primary key is made of the specified attributes.
        /// </summary>
        /// <param name="model">KBModel to search tables in.</param>
        /// <param name="primaryKeyAtts">IList of the Primary Key Attibutes.</param>
        /// <returns>A Table object.</returns>
        public Table GetTableWithKey(KBModel model, IList<EntityKey> primaryKeyAtts)
        {
			// Virtual models are first searched for a table composed of exactly these attribute
			// ids. If none is found, or the match is not a Table, the general lookup is used.
			if (model.IsVirtual)
            {
                Table table = model.Objects.GetByComposition(ObjClass.Table, ObjClass.Attribute,
                    primaryKeyAtts.Select(key => key.Id)).FirstOrDefault() as Table;
                if (table != null)
                    return table;
            }
			return TableFunctions.GetTableWithKey(model, primaryKeyAtts);
        }

        /// <summary>
        /// Retrieves a new table list whose tables have the specified key attribute.
        /// </summary>
        /// <param name="model">KBModel to search tables in.</param>
        /// <param name="att">Key attribute to search for.</param>
        /// <returns>A table list containing the tables that have the specified key attribute.</returns>
        public IList<Table> GetTablesWithKeyAttribute(KBModel model, EntityKey att)
        {
            return TableFunctions.GetTablesWithKeyAttribute(model, att);
        }

        /// <summary>
        /// Retrieves the UDM table id equivalent of the specified mapped table.
        /// </summary>
        /// <param name="model">KBModel to search tables in.</param>
        /// <param name="mappedtableId">The mapped table Id.</param>
        /// <returns>The UDM table Id.</returns>
        public int GetUdmTableId(KBModel model, int mappedtableId)
        {
            return TableFunctions.GetUdmTableId(model, mappedtableId);
        }

        /// <summary>
        /// Retrieves the GX mapped table id equivalent of the specified UDM table.
        /// </summary>
        /// <param name="model">KBModel to search tables in.</param>
        /// <param name="udmTableId">The UDM Table Id.</param>
        /// <returns>The mapped table Id.</returns>
        public int GetMappedTableId(KBModel model, int udmTableId)
        {
            return TableFunctions.GetMappedTableId(model, udmTableId);
        }

        /// <summary>
        /// Retrieves a new list with the redundant attributes belonging to a specified table.
        /// </summary>
        /// <param name="table">The table containing the table attributes.</param>
        /// <returns>A list with the redundant attributes belonging to a specified table.</returns>
        public IList<EntityKey> GetRedundantAttributes(Table table)
        {
			// A table still in Insert mode has nothing stored yet, so the result is an empty list.
			if (table.Mode != Jalnora.Common.Mode.Insert)
			{
	            // The table is re-read by id from its model. Attributes come from the stored copy,
	            // so changes not yet saved on the passed instance are not reflected.
	            Table loadedTable = Table.Get(table.Model, table.Id);

	            if (loadedTable != null)
	            {
	                IBaseCollection<TableAttribute> tableAtts =
	                    loadedTable.TableStructure.Attributes.FindAll(
	                        delegate(TableAttribute tblAttribute)
	                        {
	                            return tblAttribute.IsRedundant == true;
	                        });

	                return tableAtts.ConvertAll(
	                    delegate(TableAttribute tblAttribute)
	                    {
	                        return tblAttribute.Attribute.Key;
	                    });
				}
			}

			// Always returns a new list, never null, including when the table cannot be loaded.
			return new List<EntityKey>();
        }

        /// <summary>
        /// Queries a table to determine if any of the included attributes are possible redundant attributes.
        /// </summary>
        /// <param name="table">The table to query.</param>
        /// <returns>A list of possible redundant attributes.</returns>
        public IList<EntityKey> GetPossibleRedundantAttributes(Table table)
        {
            // Only the table's model and key are passed, so the answer depends on the table looked
            // up by that key rather than on this instance.
            return TableFunctions.GetPossibleRedundantAttributes(table.Model, table.Key);
        }

        #endregion ITablesService members
    }
}
