// Generated data classes of the KB table [State] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class StateDataSet : DataSet
	{
		public StateDataSet()
		{
			DataSetName = "StateDataSet";
			Tables.Add(new StateDataTable());
		}

		public StateDataTable State
		{
			get { return (StateDataTable)Tables["State"]; }
		}

		public class StateDataTable : GxDataTable<StateRow>
		{
			public StateDataTable() : base("State")
			{
				// StateName becomes the key below; for the text columns, the setters store a null
				// as DBNull.Value.
				Columns.Add("StateName", typeof(string));
				Columns.Add("StateUserName", typeof(string));
				Columns.Add("StateGuid", typeof(Guid));
				Columns.Add("OwnerMachineName", typeof(string));
				Columns.Add("IsRootOperation", typeof(bool));
				Columns.Add("StateAdditionalInfo", typeof(string));
				// Only StateName is keyed in memory, so a data set holds one row per name, and
				// while constraints are enforced a second row with the same name throws a
				// ConstraintException.
				PrimaryKey = new[] { Columns["StateName"] };
			}

			public StateRow NewStateRow()
			{
				return (StateRow)NewRow();
			}

			/// <summary>
			/// Fills all six columns before Rows.Add. A null stateName is stored as DBNull, which a
			/// primary key column does not allow, so the row is refused when it is added.
			/// </summary>
			public StateRow AddStateRow(string stateName, string stateUserName, Guid stateGuid, string ownerMachineName, bool isRootOperation, string stateAdditionalInfo)
			{
				StateRow row = NewStateRow();
				row.StateName = stateName;
				row.StateUserName = stateUserName;
				row.StateGuid = stateGuid;
				row.OwnerMachineName = ownerMachineName;
				row.IsRootOperation = isRootOperation;
				row.StateAdditionalInfo = stateAdditionalInfo;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new StateRow(builder);
			}
		}

		public class StateRow : DataRow
		{
			internal StateRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string StateName
			{
				get { return this["StateName"] as string; }
				set { this["StateName"] = (object)value ?? DBNull.Value; }
			}

			public string StateUserName
			{
				get { return this["StateUserName"] as string; }
				set { this["StateUserName"] = (object)value ?? DBNull.Value; }
			}

			public Guid StateGuid
			{
				// DBNull reads as Guid.Empty here and as false in IsRootOperation, so these
				// getters cannot show that a value is missing.
				get { return this["StateGuid"] is DBNull ? default(Guid) : (Guid)this["StateGuid"]; }
				set { this["StateGuid"] = (object)value ?? DBNull.Value; }
			}

			public string OwnerMachineName
			{
				get { return this["OwnerMachineName"] as string; }
				set { this["OwnerMachineName"] = (object)value ?? DBNull.Value; }
			}

			public bool IsRootOperation
			{
				get { return this["IsRootOperation"] is DBNull ? default(bool) : (bool)this["IsRootOperation"]; }
				set { this["IsRootOperation"] = (object)value ?? DBNull.Value; }
			}

			public string StateAdditionalInfo
			{
				get { return this["StateAdditionalInfo"] as string; }
				set { this["StateAdditionalInfo"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IStateDataAdapter
	{
		void Fill(StateDataSet dataSet, string stateName);
		void Update(StateDataSet dataSet);
	}

	public class StateDataAdapter : GxDataAdapter, IStateDataAdapter
	{
		protected override string TableName
		{
			get { return "State"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "StateName" }; }
		}

		public void Fill(StateDataSet dataSet, string stateName)
		{
			// KeyColumns holds only StateName, so this loads at most the one row with that name.
			FillWhere(dataSet, KeyColumns, stateName);
		}

		public void Update(StateDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class StateDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "State"; }
		}

		public IDataReader OpenByIsRootOperation(bool isRootOperation)
		{
			// Selects every state whose IsRootOperation equals the argument; the column is bit in
			// SQL and bool here.
			return OpenWhere(new[] { "IsRootOperation" }, isRootOperation);
		}

		public IDataReader OpenByStateName(string stateName)
		{
			// Uses the same filter column as the adapter's Fill, but returns a forward-only
			// IDataReader instead of filling a data set.
			return OpenWhere(new[] { "StateName" }, stateName);
		}

	}
}
