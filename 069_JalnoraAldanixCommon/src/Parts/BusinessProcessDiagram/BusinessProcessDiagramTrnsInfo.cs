/*
 * Gathers, from a process diagram part, each transaction used by a user task's web application,
 * together with all attributes reachable from that transaction's root table. The constructor does
 * all the work once: it resolves the transactions, then walks breadth-first from each root table
 * up through superordinated tables. The walk fills a shared attribute set and a separate attribute
 * set for each transaction. After construction the lookups only read these dictionaries, except
 * the attribute-to-declaration lookup, which repeats a depth-tracking walk for each transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Properties;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	public class BusinessProcessDiagramTrnsInfo
	{
		/// <summary>
		/// Keys are the unique transactions. Values are the first application declaration found for
		/// each.
		/// </summary>
		private readonly Dictionary<Transaction, ApplicationDeclaration> m_TrnsAppDecls;
		/// <summary>
		/// Union of the attributes of every transaction, so an attribute shared by several
		/// transactions appears once.
		/// </summary>
		private readonly HashSet<Attribute> m_AttributeSet;
		private readonly Dictionary<Transaction, IEnumerable<Attribute>> m_TrnsExtendedAttrs;

		public IEnumerable<Attribute> Attributes => m_AttributeSet;
		public IEnumerable<Transaction> Transactions => m_TrnsAppDecls.Keys;

		internal BusinessProcessDiagramTrnsInfo(BusinessProcessDiagramPart diagramPart)
		{
			m_TrnsAppDecls = GetUniqueTransactionsApplicationDeclarations(diagramPart);
			m_AttributeSet = new HashSet<CaldaTro.Common.Objects.Attribute>();
			m_TrnsExtendedAttrs = new Dictionary<Transaction, IEnumerable<CaldaTro.Common.Objects.Attribute>>();
			foreach (KeyValuePair<Transaction, ApplicationDeclaration> pair in m_TrnsAppDecls)
			{
				HashSet<CaldaTro.Common.Objects.Attribute> extAttributes = new HashSet<CaldaTro.Common.Objects.Attribute>();
				m_TrnsExtendedAttrs[pair.Key] = extAttributes;
				// Table ids are recorded on dequeue so that a cycle of superordinated relations
				// cannot loop forever; the hash sets absorb any repeated attribute adds.
				HashSet<int> tableIdSet = new HashSet<int>();
				Queue<Table> tables = new Queue<Table>();
				tables.Enqueue(pair.Key.Structure.Root.AssociatedTable);
				while (tables.Count > 0)
				{
					Table table = tables.Dequeue();
					tableIdSet.Add(table.Id);
					foreach (TableAttribute attr in table.TableStructure.Attributes)
					{
						m_AttributeSet.Add((Attribute)attr);
						extAttributes.Add((Attribute)attr);
					}
					foreach (TableRelation relation in table.SuperordinatedTables)
					{
						if (!tableIdSet.Contains(relation.RelatedTable.Id))
							tables.Enqueue(relation.RelatedTable);
					}
				}
			}
		}

		/// <summary>
		/// Matches either the qualified name or the plain name, ignoring case; returns the first
		/// match in dictionary order, or null when none matches.
		/// </summary>
		public Transaction GetTransactionByName(string name) =>
			m_TrnsAppDecls.Keys.FirstOrDefault(trn => trn.QualifiedName.ToString().Equals(name, StringComparison.InvariantCultureIgnoreCase) ||
				trn.GetName().Equals(name, StringComparison.InvariantCultureIgnoreCase));

		/// <summary>
		/// Yields nothing for a transaction that was not collected, instead of throwing.
		/// </summary>
		public IEnumerable<Attribute> GetTransactionExtendedAttributes(Transaction trn)
		{
			if (m_TrnsExtendedAttrs.TryGetValue(trn, out IEnumerable<Attribute> attributeSet))
			{
				foreach (Attribute attr in attributeSet)
					yield return attr;
			}
		}

		/// <summary>
		/// Returns null when the transaction was not collected.
		/// </summary>
		public ApplicationDeclaration GetApplicationDeclaration(Transaction trn)
		{
			m_TrnsAppDecls.TryGetValue(trn, out ApplicationDeclaration appDecl);
			return appDecl;
		}

		/// <summary>
		/// Finds the transaction whose table graph holds the attribute closest to its root table,
		/// and returns that transaction's declaration. For example, with the attribute two levels
		/// up in A but in B's root table, B wins. If no transaction holds the attribute, the
		/// default pair's null value is returned.
		/// </summary>
		public ApplicationDeclaration GetApplicationDeclaration(Attribute attr)
		{
			int minimumLevel = int.MaxValue;
			KeyValuePair<Transaction, ApplicationDeclaration> closestMatch = new KeyValuePair<Transaction, ApplicationDeclaration>();
			foreach (KeyValuePair<Transaction, ApplicationDeclaration> pair in m_TrnsAppDecls)
			{
				Queue<KeyValuePair<Table, int>> tables = new Queue<KeyValuePair<Table, int>>();
				// Here ids are marked when a table is enqueued, so each table is queued at most
				// once for each transaction.
				HashSet<int> visitedIds = new HashSet<int> { pair.Key.Structure.Root.AssociatedTable.Id };
				tables.Enqueue(new KeyValuePair<Table, int>(pair.Key.Structure.Root.AssociatedTable, 0));
				bool foundMatch = false;
				while (tables.Count > 0 && !foundMatch)
				{
					KeyValuePair<Table, int> table = tables.Dequeue();
					foreach (TableAttribute attribute in table.Key.TableStructure.Attributes)
					{
						if (attribute.Attribute.Equals(attr))
						{
							foundMatch = true;
							minimumLevel = table.Value;
							closestMatch = pair;
						}
					}
					// This prunes levels that cannot beat the best match so far. With a minimum of
					// 2 from an earlier transaction, a table at level 1 does not enqueue level-2
					// tables, because 2 < 2 fails.
					if (!foundMatch && (table.Value + 1) < minimumLevel)
					{
						foreach (TableRelation relation in table.Key.SuperordinatedTables)
							if (visitedIds.Add(relation.RelatedTable.Id))
								tables.Enqueue(new KeyValuePair<Table, int>(relation.RelatedTable, table.Value + 1));
					}
				}
			}
			return closestMatch.Value;
		}

		/// <summary>
		/// Uses the precomputed sets, so it yields every transaction whose reachable tables hold
		/// the attribute, not just the closest one.
		/// </summary>
		public IEnumerable<Transaction> GetBaseTransactions(Attribute attr)
		{
			foreach (Transaction trn in m_TrnsAppDecls.Keys)
			{
				if (m_TrnsExtendedAttrs[trn].Contains(attr))
					yield return trn;
			}
		}

		/// <summary>
		/// Only user tasks count, and only when their web application references an entity whose
		/// type GUID is Transaction. References that resolve to null in the design model are
		/// skipped, and a repeated transaction keeps its first declaration.
		/// </summary>
		private static Dictionary<Transaction, ApplicationDeclaration> GetUniqueTransactionsApplicationDeclarations(BusinessProcessDiagramPart part)
		{
			Dictionary<Transaction, ApplicationDeclaration> transactions = new Dictionary<Transaction, ApplicationDeclaration>();
			KBModel model = part.Model.GetDesignModel();
			foreach (var task in part.Document.GetElements<Task>())
			{
				if (task.TaskType != Properties.Task.Type_Enum.User)
					continue;
				ApplicationDeclaration app = task.WebApplication;
				if (app != null && app.ApplicationReference != null && Equals(app.ApplicationReference.EntityKey.Type, typeof(Transaction).GUID))
				{
					Transaction transaction = (Transaction)KBObject.Get(model, app.ApplicationReference.EntityKey);
					if (transaction != null && !transactions.ContainsKey(transaction))
						transactions[transaction] = app;
				}
			}
			return transactions;
		}
	}
}
