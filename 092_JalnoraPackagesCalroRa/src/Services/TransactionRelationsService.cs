using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services
{
	/// <summary>
	/// The relations between transactions and between their levels, worked out from the relations
	/// of their tables (the table relations service): a level's subordinated levels are the levels,
	/// in any transaction, whose table is subordinated to the level's table, related through the
	/// attributes the two tables share.
	/// </summary>
	[Guid("FBB56744-7318-4b60-AAF1-5188CF7E138F")]
	internal class TransactionRelationsService : AbstractService, ITransactionRelationsService
	{
		public IEnumerable<TransactionRelation> GetRelations(KBModel model, IEnumerable<Transaction> transactions)
		{
			return GetRelations(model, transactions, 0);
		}

		/// <summary>
		/// A relation for each pair of the transactions whose main tables are related: one to many
		/// from a transaction to one whose table is subordinated to its own, many to one the other
		/// way. With onlyThis, only the relations of the transaction with that id.
		/// </summary>
		public IEnumerable<TransactionRelation> GetRelations(KBModel model, IEnumerable<Transaction> transactions, int onlyThis)
		{
			List<Transaction> all = transactions.ToList();
			foreach (Transaction pivot in all)
			{
				if (onlyThis != 0 && pivot.Id != onlyThis)
					continue;
				Table pivotTable = pivot.Structure.Root.AssociatedTable;
				if (pivotTable == null)
					continue;
				foreach (Transaction candidate in all)
				{
					Table candidateTable = candidate.Structure.Root.AssociatedTable;
					if (candidate == pivot || candidateTable == null)
						continue;
					if (CalroRaServices.TableRelations.GetSuperordinated(candidateTable).Any(relation => relation.RelatedTable.Key == pivotTable.Key))
						yield return new TransactionRelation { FromTransaction = pivot.Key, ToTransaction = candidate.Key, RelationKind = RelationCardinality.OneToMany };
					if (CalroRaServices.TableRelations.GetSuperordinated(pivotTable).Any(relation => relation.RelatedTable.Key == candidateTable.Key))
						yield return new TransactionRelation { FromTransaction = pivot.Key, ToTransaction = candidate.Key, RelationKind = RelationCardinality.ManyToOne };
				}
			}
		}

		/// <summary>
		/// The relations of one transaction with the model's transactions.
		/// </summary>
		public IEnumerable<TransactionRelation> GetRelations(KBModel model, EntityKey trnKey)
		{
			Transaction transaction = model.Objects.Get(trnKey) as Transaction;
			if (transaction == null)
				return Enumerable.Empty<TransactionRelation>();
			return GetRelations(model, model.Objects.GetAll(trnKey.Type).OfType<Transaction>(), transaction.Id);
		}

		/// <summary>
		/// The levels subordinated (or superordinated, or both) to the level through their tables.
		/// No group relations are worked out, so a View relation gives none.
		/// </summary>
		public IEnumerable<TransactionLevelRelation> GetLevelRelations(TransactionLevel trnLevel, RelationType type)
		{
			Table table = trnLevel.AssociatedTable;
			if (table == null)
				yield break;
			IEnumerable<TableRelation> tableRelations;
			switch (type)
			{
				case RelationType.Subordination:
					tableRelations = CalroRaServices.TableRelations.GetSubordinated(table);
					break;
				case RelationType.Superordination:
					tableRelations = CalroRaServices.TableRelations.GetSuperordinated(table);
					break;
				case RelationType.SubAndSuper:
					tableRelations = CalroRaServices.TableRelations.GetRelations(table);
					break;
				default:
					yield break;
			}
			foreach (TableRelation tableRelation in tableRelations)
			{
				Table related = tableRelation.RelatedTable;
				if (related == null)
					continue;
				foreach (Transaction transaction in related.AssociatedTransactions)
				{
					foreach (TransactionLevel level in transaction.Structure.GetLevels())
					{
						if (level.AssociatedTable != null && level.AssociatedTable.Key == related.Key)
							yield return new TransactionLevelRelation(trnLevel, level, tableRelation.Attributes, null);
					}
				}
			}
		}
	}
}
