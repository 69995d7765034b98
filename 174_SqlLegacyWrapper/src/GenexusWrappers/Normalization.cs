// The normalization members that 092's services (NormalizationService, TablesService, TableRelationsService) call
// and that no file holds. The earlier engine kept the normalized design in its own records (TABLES, TBL_ATRI,
// TRN_DSD …) through the native library, which is not on this machine. Here the design is worked out from the KB's
// own objects: one table per distinct key of the transactions' levels (a level's key is its parents' keys and its
// own), holding the key and the level attributes that no other table's key determines; a table's indexes are its
// primary key and one per foreign key (the key of each superordinated table). What the native engine kept of an
// attribute, a group or a data view beside that (its records, touch dates, temporary names) has no store here:
// those members change nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Udm.Framework;

namespace GenexusWrappers
{
	/// <summary>
	/// The normalized design worked out from the transactions of a model.
	/// </summary>
	internal static class TableComposition
	{
		/// <summary>
		/// The attribute ids of a level's full key: its parents' keys, then its own.
		/// </summary>
		public static List<int> LevelKey(TransactionLevel level)
		{
			return level.FullLevelKey.Where(att => att.Attribute != null).Select(att => att.Attribute.Id).ToList();
		}

		public static List<int> TableKey(Table table)
		{
			return table.TableStructure.PrimaryKey.Select(att => att.Id).ToList();
		}

		public static bool SameKey(ICollection<int> first, ICollection<int> second)
		{
			return first.Count > 0 && first.Count == second.Count && !first.Except(second).Any();
		}

		/// <summary>
		/// Every level of every transaction of the model.
		/// </summary>
		public static IEnumerable<TransactionLevel> Levels(KBModel model)
		{
			return Transaction.GetAll(model).Where(trn => trn.Structure != null && trn.Structure.Root != null).SelectMany(trn => trn.Structure.GetLevels());
		}

		public static IEnumerable<TransactionLevel> LevelsWithKey(KBModel model, ICollection<int> key)
		{
			return Levels(model).Where(level => SameKey(LevelKey(level), key));
		}

		public static Table TableWithKey(KBModel model, ICollection<int> key)
		{
			return Table.GetAll(model).FirstOrDefault(table => SameKey(TableKey(table), key));
		}

		/// <summary>
		/// The table of the key of the transaction's level (levels are numbered from 1 in the structure's order).
		/// </summary>
		public static Table AssociatedTable(KBModel model, EntityKey trnKey, int levelId)
		{
			Transaction transaction = Transaction.Get(model, trnKey.Id);
			TransactionLevel level = transaction != null ? transaction.Structure.GetLevels().FirstOrDefault(item => item.Id == levelId) : null;
			return level != null ? TableWithKey(model, LevelKey(level)) : null;
		}

		/// <summary>
		/// The attributes stored in the table of the given key: the key, then each level attribute (of the levels with
		/// that key) that is no formula and that no other level's key, reached from the level, determines.
		/// </summary>
		public static List<KeyValuePair<int, bool>> StoredAttributes(KBModel model, List<int> key)
		{
			List<KeyValuePair<int, bool>> stored = key.Select(id => new KeyValuePair<int, bool>(id, true)).ToList();
			var others = Levels(model).Select(level => new { Key = LevelKey(level), Attributes = level.Attributes.Where(att => !att.IsKey && att.Attribute != null).Select(att => att.Attribute.Id).ToList() })
				.Where(level => !SameKey(level.Key, key)).ToList();
			foreach (TransactionLevel level in LevelsWithKey(model, key))
			{
				HashSet<int> reached = new HashSet<int>(key.Concat(level.Attributes.Where(att => att.Attribute != null).Select(att => att.Attribute.Id)));
				foreach (TransactionAttribute att in level.Attributes)
				{
					if (att.IsKey || att.Attribute == null || att.Attribute.Formula != null || stored.Any(s => s.Key == att.Attribute.Id))
						continue;
					bool inferred = others.Any(other => other.Key.Count > 0 && other.Key.All(reached.Contains) && other.Attributes.Contains(att.Attribute.Id));
					if (!inferred)
						stored.Add(new KeyValuePair<int, bool>(att.Attribute.Id, false));
				}
			}
			return stored;
		}

		/// <summary>
		/// The tables whose key is among the table's attributes (not the table itself).
		/// </summary>
		public static IEnumerable<Table> Superordinated(Table table)
		{
			List<int> key = TableKey(table);
			HashSet<int> attributes = new HashSet<int>(table.TableStructure.Attributes.Select(att => att.Id));
			return Table.GetAll(table.Model).Where(other => other.Id != table.Id)
				.Where(other => { List<int> otherKey = TableKey(other); return otherKey.Count > 0 && !SameKey(otherKey, key) && otherKey.All(attributes.Contains); });
		}

		/// <summary>
		/// The tables that hold the table's key among their attributes (not the table itself).
		/// </summary>
		public static IEnumerable<Table> Subordinated(Table table)
		{
			List<int> key = TableKey(table);
			return Table.GetAll(table.Model).Where(other => other.Id != table.Id && key.Count > 0 && !SameKey(TableKey(other), key))
				.Where(other => { HashSet<int> attributes = new HashSet<int>(other.TableStructure.Attributes.Select(att => att.Id)); return key.All(attributes.Contains); });
		}

		/// <summary>
		/// The index members of a table's index: 1 is the primary key, 2 onwards the key of each superordinated table.
		/// </summary>
		public static List<int> IndexMembers(Table table, int indexId)
		{
			if (indexId == 1)
				return TableKey(table);
			Table superordinated = Superordinated(table).ElementAtOrDefault(indexId - 2);
			return superordinated != null ? TableKey(superordinated) : null;
		}

		/// <summary>
		/// A name for a new table of a level: the transaction's name for its first level, the transaction's and the
		/// level's names for the others; a number is added while a table has the name.
		/// </summary>
		public static string NewTableName(KBModel model, TransactionLevel level)
		{
			string name = level.Parent == null ? level.Transaction.Name : level.Transaction.Name + level.Name;
			string candidate = name;
			for (int i = 1; Table.Get(model, candidate) != null; i++)
				candidate = name + i;
			return candidate;
		}
	}

	public partial class NormalizationFunctions
	{
		/// <summary>
		/// Gives each level of the transaction the table of its key, creating the table when the model has none,
		/// and lists the tables of the transaction's levels as affected (their composition is read again).
		/// </summary>
		public static void SaveTransaction(Transaction transaction, List<EntityKey> pAffectedObjects)
		{
			KBModel model = transaction.Model;
			foreach (TransactionLevel level in transaction.Structure.GetLevels())
			{
				List<int> key = TableComposition.LevelKey(level);
				if (key.Count == 0)
					continue;
				Table table = TableComposition.TableWithKey(model, key);
				if (table == null)
				{
					table = Table.Create(model);
					table.Name = TableComposition.NewTableName(model, level);
					table.Description = level.Parent == null ? transaction.Description : (level.Description ?? level.Name);
					foreach (int id in key)
						table.TableStructure.Attributes.Add(new TableAttribute(table.TableStructure, id) { IsKey = true });
					table.Flags.InternalSave = true;
					try
					{
						table.Save();
					}
					finally
					{
						table.Flags.InternalSave = false;
					}
				}
				if (!pAffectedObjects.Contains(table.Key))
					pAffectedObjects.Add(table.Key);
			}
		}

		/// <summary>
		/// The tables of the transaction's levels are read again (without the transaction, once it is gone).
		/// </summary>
		public static void DeleteTransaction(Transaction transaction, List<EntityKey> pAffectedObjects)
		{
			foreach (TransactionLevel level in transaction.Structure.GetLevels())
			{
				Table table = TableComposition.TableWithKey(transaction.Model, TableComposition.LevelKey(level));
				if (table != null && !pAffectedObjects.Contains(table.Key))
					pAffectedObjects.Add(table.Key);
			}
		}

		// The attribute's, group's, table's and data view's records of the native engine: no store here.
		public static void SaveAttribute(CaldaTro.Common.Objects.Attribute attribute, bool touchPropertiesChanged)
		{
		}

		public static void TouchAttribute(KBModel model, EntityKey attributeKey)
		{
		}

		public static void SaveGroup(Group group, List<EntityKey> pAffectedObjects)
		{
		}

		public static void DeleteGroup(Group group, List<EntityKey> pAffectedObjects)
		{
		}

		public static void SaveTable(Table table)
		{
		}

		public static void DeleteDataView(DataView dataview, List<EntityKey> pAffectedObjects)
		{
		}

		public static void LoadGroup(Group group)
		{
		}

		public static void LoadAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
		}

		/// <summary>
		/// New tables are named at once (TableComposition.NewTableName), so none has a temporary name.
		/// </summary>
		public static void RenameTemporaryTableNames(KBModel model, bool bAbortOnError, List<EntityKey> pAffectedObjects)
		{
		}

		public static void LoadAllTables(KBModel model, List<EntityKey> pAffectedObjects)
		{
			pAffectedObjects.AddRange(Table.GetAll(model).Select(table => table.Key));
		}

		public static void LoadAllAttributes(KBModel model, List<EntityKey> pAffectedObjects)
		{
			pAffectedObjects.AddRange(CaldaTro.Common.Objects.Attribute.GetAll(model).Select(attribute => attribute.Key));
		}

		public static void LoadAllGroups(KBModel model, List<EntityKey> pAffectedObjects)
		{
			pAffectedObjects.AddRange(Group.GetAll(model).Select(group => group.Key));
		}
	}

	public partial class TableFunctions
	{
		public static string GetTableName(KBModel model, int tableId)
		{
			Table table = Table.Get(model, tableId);
			return table != null ? table.Name : null;
		}

		/// <summary>
		/// Puts the table's normalized attributes in its structure, keeping the nullability and redundancy of those
		/// it already held and the redundant attributes added from outside.
		/// </summary>
		public static void LoadTableStructure(KBModel model, int tableId, TableStructurePart structure)
		{
			s_Loaded = structure.Table;
			List<int> key = TableComposition.TableKey(structure.Table);
			BaseCollection<TableAttribute> attributes = new BaseCollection<TableAttribute>();
			foreach (KeyValuePair<int, bool> stored in TableComposition.StoredAttributes(model, key))
			{
				TableAttribute old = structure.Attributes.FirstOrDefault(att => att.Id == stored.Key);
				TableAttribute att = new TableAttribute(structure, stored.Key) { IsKey = stored.Value };
				if (old != null)
				{
					att.IsNullable = old.IsNullable;
					att.IsRedundant = old.IsRedundant;
				}
				attributes.Add(att);
			}
			foreach (TableAttribute old in structure.Attributes.Where(att => att.IsExternalRedundant && !attributes.Any(att2 => att2.Id == att.Id)))
				attributes.Add(old);
			structure.Attributes = attributes;
		}

		/// <summary>
		/// The table whose structure LoadTableStructure last loaded (on this thread): its indexes are read next, from
		/// that structure, before the table is saved.
		/// </summary>
		[ThreadStatic]
		static Table s_Loaded;

		/// <summary>
		/// The table as LoadTableStructure left it in memory, else as the model stores it.
		/// </summary>
		internal static Table LoadedTable(KBModel model, int tableId)
		{
			Table loaded = s_Loaded;
			return loaded != null && loaded.Model == model && loaded.Id == tableId ? loaded : Table.Get(model, tableId);
		}

		public static IEnumerable<int> GetAllIndexes(KBModel model, int tableId, bool isSubtypeIndex)
		{
			Table table = LoadedTable(model, tableId);
			if (table == null || isSubtypeIndex)
				return new int[0];
			return System.Linq.Enumerable.Range(1, 1 + TableComposition.Superordinated(table).Count());
		}

		public static IEnumerable<TableRelation> GetSubordinatedTables(Table table)
		{
			List<TableRelation> relations = new List<TableRelation>();
			foreach (Table subordinated in TableComposition.Subordinated(table))
			{
				TableRelation relation = new TableRelation(table, subordinated.Key, RelationType.Subordination);
				foreach (int id in TableComposition.TableKey(table))
					relation.Attributes.Add(new AttributeRelation(table.Model, id, id));
				relations.Add(relation);
			}
			return relations;
		}

		public static IBaseCollection<TableRelation> GetSuperordinatedTables(Table table)
		{
			BaseCollection<TableRelation> relations = new BaseCollection<TableRelation>();
			foreach (Table superordinated in TableComposition.Superordinated(table))
			{
				TableRelation relation = new TableRelation(table, superordinated.Key, RelationType.Superordination);
				foreach (int id in TableComposition.TableKey(superordinated))
					relation.Attributes.Add(new AttributeRelation(table.Model, id, id));
				relations.Add(relation);
			}
			return relations;
		}

		public static IList<Table> GetTablesWithKeyAttribute(KBModel model, EntityKey att)
		{
			return Table.GetAll(model).Where(table => TableComposition.TableKey(table).Contains(att.Id)).ToList();
		}

		public static Table GetTableWithKey(KBModel model, IList<EntityKey> primaryKeyAtts)
		{
			return TableComposition.TableWithKey(model, primaryKeyAtts.Select(key => key.Id).ToList());
		}

		public static IEnumerable<Transaction> GetAssociatedTransactions(Table table)
		{
			List<int> key = TableComposition.TableKey(table);
			return TableComposition.LevelsWithKey(table.Model, key).Select(level => level.Transaction).Distinct().ToList();
		}

		/// <summary>
		/// The attributes that the table may hold as redundant: those stored in the tables it reaches through its
		/// foreign keys (and they in theirs), which the table does not hold itself.
		/// </summary>
		public static IList<EntityKey> GetPossibleRedundantAttributes(KBModel model, EntityKey tableKey)
		{
			Table table = Table.Get(model, tableKey.Id);
			List<EntityKey> result = new List<EntityKey>();
			if (table == null)
				return result;
			HashSet<int> own = new HashSet<int>(table.TableStructure.Attributes.Where(att => !att.IsRedundant).Select(att => att.Id));
			HashSet<int> visited = new HashSet<int> { table.Id };
			Queue<Table> pending = new Queue<Table>(TableComposition.Superordinated(table));
			while (pending.Count > 0)
			{
				Table superordinated = pending.Dequeue();
				if (!visited.Add(superordinated.Id))
					continue;
				foreach (TableAttribute att in superordinated.TableStructure.Attributes.Where(att => !att.IsRedundant && !own.Contains(att.Id)))
				{
					EntityKey key = EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(att.Id);
					if (!result.Contains(key))
						result.Add(key);
				}
				foreach (Table next in TableComposition.Superordinated(superordinated))
					pending.Enqueue(next);
			}
			return result;
		}
	}

	public partial class IndexFunctions
	{
		/// <summary>
		/// A new index of the table's normalized design (not saved): 1 the primary key (unique), 2 onwards a foreign
		/// key (duplicate), under a temporary name until Table.RenameTemporaryIndexNames; null for another id.
		/// </summary>
		public static Index GetIndex(KBModel model, int tableId, int indexId, bool isSubtypeIndex)
		{
			Table table = TableFunctions.LoadedTable(model, tableId);
			if (table == null || isSubtypeIndex || TableComposition.IndexMembers(table, indexId) == null)
				return null;
			Index index = new Index(model);
			index.Name = "_I" + table.Name + indexId;
			index.IndexType = indexId == 1 ? IndexType.Unique : IndexType.Duplicate;
			index.Source = IndexSource.Structure;
			return index;
		}

		public static void LoadIndexPart(KBModel model, int tableId, int indexId, IndexStructurePart indexStructure)
		{
			Table table = TableFunctions.LoadedTable(model, tableId);
			indexStructure.Members.Clear();
			foreach (int id in TableComposition.IndexMembers(table, indexId) ?? new List<int>())
				indexStructure.Members.Add(new IndexMember(indexStructure) { AttributeKey = EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(id), Order = IndexOrder.Ascending });
		}
	}
}
