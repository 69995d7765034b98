/*
 * Declares table and transaction lookups in a KBModel: associated tables by transaction key and
 * level, best or all associated transactions, tables by key attributes, and redundant attributes.
 * It also converts table ids between Udm and mapped form in both directions.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{
	public interface ITablesService
	{
		CaldaTro.Common.Objects.Table GetAssociatedTable(KBModel model, EntityKey trnKey, int levelId);
		CaldaTro.Common.Objects.Transaction GetBestAssociatedTransaction(KBModel model, EntityKey tblKey);
		IEnumerable<CaldaTro.Common.Objects.Transaction> GetAssociatedTransactions(CaldaTro.Common.Objects.Table table);
		CaldaTro.Common.Objects.Table GetTableWithKey(KBModel model, IList<EntityKey> primaryKeyAtts);
		IList<CaldaTro.Common.Objects.Table> GetTablesWithKeyAttribute(KBModel model, EntityKey att);
		IList<EntityKey> GetRedundantAttributes(CaldaTro.Common.Objects.Table table);
		IList<EntityKey> GetPossibleRedundantAttributes(CaldaTro.Common.Objects.Table table);
		int GetUdmTableId(KBModel model, int mappedtableId);
		int GetMappedTableId(KBModel model, int udmTableId);
	}
}
