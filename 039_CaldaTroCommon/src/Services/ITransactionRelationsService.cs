/*
 * Declares TransactionRelation lookups for a set of transactions, optionally narrowed by onlyThis,
 * or for one transaction key. It also declares level relations of a TransactionLevel filtered by
 * RelationType.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Structure;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{
	public interface ITransactionRelationsService
	{
		IEnumerable<TransactionRelation> GetRelations(KBModel model, IEnumerable<CaldaTro.Common.Objects.Transaction> transactions);
		IEnumerable<TransactionRelation> GetRelations(KBModel model, IEnumerable<CaldaTro.Common.Objects.Transaction> transactions, int onlyThis);
		IEnumerable<TransactionRelation> GetRelations(KBModel model, EntityKey trnKey);
		IEnumerable<TransactionLevelRelation> GetLevelRelations(TransactionLevel trnLevel, RelationType type);
	}
}
