/*
 * Answers questions about mapped tables by id: whether an attribute allows nulls, whether a table
 * is reachable from a module, its indexes and the transaction levels that hold it. It also
 * collects table-access references for an object. Nullability answers go through a
 * most-recently-used cache that is keyed by model, table and attribute id, filled by
 * AttriAllowsNulls and cleared by the specify hooks. Table access is built in order: start, then
 * add for each table, then save. The lookup methods return 1 on success and 0 when the table or
 * object is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;


namespace Jalnora.Specifier.Helper
{
	public static class TableInfo
	{
		/// <summary>
		/// Result codes of i_allow_nulls; -1 is also what AttriAllowsNulls returns when the table
		/// or attribute is not found.
		/// </summary>
		public const int AllowNullsYes = 1;
		public const int AllowNullsNo = 2;
		public const int AllowNullsCompatible = 0;
		public const int AllowNullsInvalid = -1;

		#region Map Cache
		private static Jalnora.Common.Helpers.Cache.MRUCache<ModelTableAttri, int> m_AllowNullsCache = null;

		static Jalnora.Common.Helpers.Cache.MRUCache<ModelTableAttri, int> AllowNullsCache
		{
			get
			{
				if (m_AllowNullsCache == null)
				{
					// Created on first access, with ModelTableAttriAllowNulls as the source that
					// computes a value for any key the cache does not yet hold.
					m_AllowNullsCache = new Jalnora.Common.Helpers.Cache.MRUCache<ModelTableAttri, int>(new ModelTableAttriAllowNulls(), 1000, 100);
				}
				return m_AllowNullsCache;
			}
		}

		/// <summary>
		/// Clearing at both the start and the end of a run keeps answers computed in one run from
		/// being served in another.
		/// </summary>
		public static void OnBeforeSpecify()
		{
			AllowNullsCache.ResetAll();
		}

		public static void OnAfterSpecify()
		{
			AllowNullsCache.ResetAll();
		}

		struct ModelTableAttri
		{
			public int modelId;
			public int tableId;
			public int attriId;
			public ModelTableAttri(int _modelId, int _tableId, int _attriId)
			{
				this.modelId = _modelId;
				this.tableId = _tableId;
				this.attriId = _attriId;
			}
		}

		class ModelTableAttriAllowNulls : Jalnora.Common.Helpers.Cache.IObjectSource<ModelTableAttri, int>
		{
			/// <summary>
			/// Always reports success, so a -1 from AttriAllowsNulls is handed back to the cache
			/// like any other value.
			/// </summary>
			public bool Get(TableInfo.ModelTableAttri key, out int value)
			{
				value = AttriAllowsNulls(key.modelId, key.tableId, key.attriId);
				return true;
			}
		}
		#endregion


		/// <summary>
		/// On a cache miss the source computes the value, so the result is one of the AllowNulls
		/// codes.
		/// </summary>
		public static int i_allow_nulls(int modelId, int mappedTableId, int attId)
		{
			int res = -1;
			AllowNullsCache.Get(new ModelTableAttri(modelId, mappedTableId, attId), out res);
			return res;
		}

		/// <summary>
		/// Returns 1 only when the table exists and reports itself accessible from the module; a
		/// missing table gives 0.
		/// </summary>
		public static int is_accessible_from(int modelId, int moduleId, int tableId)
		{
			CaldaTro.Common.Objects.Table table = Requests.Interop.GetTable(modelId, tableId);
			if (table == null)
				return 0;

			Jalnora.Architecture.Common.Objects.Module module = Module.Get(Requests.Interop.SafeGetModel(modelId), moduleId);

			if (table.IsAccessibleFrom(module))
				return 1;

			return 0;
		}

		private static int AttriAllowsNulls(int modelId, int mappedTableId, int attId)
		{
			CaldaTro.Common.Objects.Table table = Requests.Interop.GetTable(modelId, mappedTableId);
			if (table == null)
				return -1;

			TableAttribute tAtt = table.TableStructure.GetAttribute(Jalnora.Udm.Framework.EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(attId));

			if (tAtt == null)
				return -1;

			TableAttribute.IsNullableValue attIsNullable = tAtt.IsNullable;

			// Redundant and external-redundant attributes count as nullable whatever their own
			// setting.
			if (tAtt.IsRedundant || tAtt.IsExternalRedundant)
			{
				attIsNullable = TableAttribute.IsNullableValue.True;
			}

			if (attIsNullable == TableAttribute.IsNullableValue.True)
				return AllowNullsYes;

			// Example: an attribute whose IsNullable is neither True nor False and which is not a
			// key gets 0 (compatible) only when the design model's idEMPTY_BEHAVIOR is exactly
			// idNB_Ver8AndPrior; any other property value gives 2.
			if (attIsNullable == TableAttribute.IsNullableValue.False
					|| tAtt.IsKey
					|| table.Model.GetDesignModel().GetPropertyValue<string>("idEMPTY_BEHAVIOR") != "idNB_Ver8AndPrior")
			{
				return AllowNullsNo;
			}

			return AllowNullsCompatible;
		}

		public static IList<Jalnora.Udm.Framework.References.EntityReferenceTo> i_set_table_access_start()
		{
			return new List<Jalnora.Udm.Framework.References.EntityReferenceTo>();
		}

		public static int i_set_table_access_model(int modelId)
		{
			return modelId;
		}

		/// <summary>
		/// Returns 0 without touching the list when the table is missing; otherwise appends a Table
		/// reference whose info string encodes the five access flags.
		/// </summary>
		public static int i_set_table_access_add(
			IList<Jalnora.Udm.Framework.References.EntityReferenceTo> tableList, int modelId, int mappedTableId,
			bool read, bool insert, bool update, bool delete, bool isBase)
		{
			KBObject table = Requests.Interop.GetTable(modelId, mappedTableId);
			if (table == null)
				return 0;

			string refInfo = ReferenceTypeInfo.WriteTableInfo(read, insert, update, delete, isBase);
			tableList.Add(new Jalnora.Udm.Framework.References.EntityReferenceTo(table.Key, 1, Jalnora.Udm.Framework.References.ReferenceType.Table, refInfo));
			return 1;
		}

		/// <summary>
		/// Writes the collected list to the object as its Table references; returns 0 if the object
		/// is not found.
		/// </summary>
		public static int i_set_table_access_save(int modelId, int objClass, int objId, IList<Jalnora.Udm.Framework.References.EntityReferenceTo> tableList)
		{
			KBObject kbObject = Requests.Interop.GetObject(modelId, objClass, objId);
			if (kbObject == null)
				return 0;

			KBObjectHelper.SaveExternalReferences(kbObject, tableList, Jalnora.Udm.Framework.References.ReferenceType.Table);
			return 1;
		}

		/// <summary>
		/// outIndexes stays null when the table is missing, so callers must check for the 0 result
		/// before using it.
		/// </summary>
		public static int i_all_indexes(int modelId, int mappedTableId, out IEnumerable<int> outIndexes)
		{
			outIndexes = null;
			CaldaTro.Common.Objects.Table table = Requests.Interop.GetTable(modelId, mappedTableId);
			if (table == null)
				return 0;

			outIndexes = table.TableIndexes.Indexes.Select(tableIndex => tableIndex.Index.Id).ToList();
			return 1;
		}

		public static int i_table_base_trn_list(int modelId, int mappedTableId, out IEnumerable<KeyValuePair<int, int>> outTrnLevels)
		{
			outTrnLevels = null;
			CaldaTro.Common.Objects.Table tableObject = Requests.Interop.GetTable(modelId, mappedTableId);
			if (tableObject == null)
				return 0;

			// Pairs each associated transaction id with the id of its level that contains this
			// table; transactions where no level holds the table are left out.
			outTrnLevels =
				CalroRaServices.Tables.GetAssociatedTransactions(tableObject)
					.Select(trn => new { trn = trn, level = trn.Structure.GetLevelOfTable(tableObject) })
					.Where(c => c.level != null)
					.Select(c => new KeyValuePair<int, int>(c.trn.Id, c.level.Id)).ToList();

			return 1;
		}
	}
}
