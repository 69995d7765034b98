/*
 * Plain mutable record of a relation between two transactions, given by their entity keys,
 * together with its cardinality; every property starts unset and is assigned by callers.
 */
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
	public class TransactionRelation
	{
		private EntityKey fromTransaction;
		private EntityKey toTransaction;
		private RelationCardinality relationKind;
		
		public EntityKey FromTransaction {
			get { return fromTransaction; }
			set { fromTransaction = value; }
		}
		public EntityKey ToTransaction {
			get { return toTransaction; }
			set { toTransaction = value; }
		}
		public RelationCardinality RelationKind {
			get { return relationKind; }
			set { relationKind = value; }
		}
		public TransactionRelation ()
		{
		}
	}
}
