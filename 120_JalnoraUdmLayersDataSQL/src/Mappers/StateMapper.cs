/*
 * Keeps named locks as rows of a [State] table in a knowledge-base database and answers questions
 * about them. A lock row's StateName is "Name:modelId", or "ObjectLock:entity:modelId" for an
 * object lock. Taking a lock inserts the requested row plus a non-root row for every other name in
 * a fixed list, so one operation blocks the others on that model. Releasing deletes that same set
 * of names for the same user and instance Guid, and SwitchLockData does both steps in one
 * transaction. The lock readers split StateName on ':' to recover the name and model, while the
 * provider members do plain row insert, update, delete and reads through adapters and readers from
 * Factories.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using ValleVanLibrary.GeneXus.Application;
using gxioSQL;
using GxDataAccess;
using GxDataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Serves two roles over the same [State] table: the lock protocol of IStateMapper and the
	/// row-level access of IStateProvider.
	/// </summary>
	internal class StateMapper : MarshalByRefObject, IStateMapper, IStateProvider
	{
		#region IStateMapper Members

		/// <summary>
		/// Uses the connection named by origin.KB for both steps. Origin's lock set is removed for
		/// every model id, and destination's set is inserted under modelId. The commit comes only
		/// after both steps succeed, so a failed insert leaves origin's rows in place.
		/// </summary>
		public StateData SwitchLockData(StateData origin, StateData destination, int modelId)
		{
			StateData returnObj = null;
			string connection = origin.KB;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				using (IDbTransaction trn = conn.BeginTransaction())
				{
					// ignoreModel is true here, so names are matched with LIKE 'Name:%' and
					// origin's rows go whatever model they were taken on.
					this.PrivateReleaseLockData(conn, trn, origin, modelId, true);
					// Passes the origin connection string, so the returned destination object ends
					// with KB set to origin.KB.
					returnObj = PrivateGetLockData(connection, conn, trn, destination, modelId);
					trn.Commit();
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Returns the first root row read, or null when there is none. Unlike GetCurrentModelLock,
		/// Name keeps its ":modelId" suffix and KB is not set.
		/// </summary>
		public StateData GetCurrentLock(string connection)
		{
			StateData returnObj = null;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				// NOLOCK lets the read see rows that other transactions have not yet committed.
				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [IsRootOperation] = 'True'";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;

				using (IDataReader rst = command.ExecuteReader())
				{
					while (rst.Read())
					{
						returnObj = StateData.CreateStateData();
						returnObj.Name = rst["StateName"].ToString();
						returnObj.UserName = rst["StateUserName"].ToString();
						returnObj.Guid = new Guid(rst["StateGuid"].ToString());
						returnObj.OwnerMachineName = rst["OwnerMachineName"].ToString();
						returnObj.IsRootOperation = bool.Parse(rst["IsRootOperation"].ToString());
						returnObj.AdditionalInfo = rst["StateAdditionalInfo"].ToString();

						// Only the first row is used, and with no ORDER BY the row picked among
						// several root rows is not fixed.
						break;
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Names starting with ObjectLock:, CurrentVersion: or CurrentEnvironment: exclude nothing
		/// and lock only themselves. Any other name excludes every listed name but itself. For
		/// example, "Saving" yields the other 9 entries, and a name not in the list yields all 10.
		/// </summary>
		private List<string> GetExclusiveLocksNames(string lockName)
		{
			List<string> lockNames = new List<string>();

			if (lockName.StartsWith("ObjectLock:") ||
				lockName.StartsWith("CurrentVersion:") ||
				lockName.StartsWith("CurrentEnvironment:"))
			{
				return lockNames;
			}
			else
			{
				lockNames = GetAllLocksNames();

				// Remove takes out only the first match and does nothing when the name is absent.
				lockNames.Remove(lockName);

				return lockNames;
			}
		}

		/// <summary>
		/// Builds a new list on each call, so the Remove in GetExclusiveLocksNames cannot change
		/// what a later call returns.
		/// </summary>
		private List<string> GetAllLocksNames()
		{
			return new List<string>()
								{ 
									"Idle",
									"Saving",
									"Deleting",
                                    "Importing",
                                    "Normalizing",
									"SetVersionActive",
									"Exporting",
									"CopyModel",
									"CreatingDataBase",
									"ObjectLock"

					            };
		}

		public void ReleaseLockData(StateData state, int modelId, bool ignoreModel)
		{
			// Opens its own connection and transaction from state.KB, so the whole batch of
			// deletes commits together or not at all.
			using (IDbConnection connection = KnowledgeBaseData.CreateNewConnection(state.KB))
			{
                using (IDbTransaction trn = connection.BeginTransaction())
                {
                    PrivateReleaseLockData(connection, trn, state, modelId, ignoreModel);
                    trn.Commit();
                }
			}
		}

		private void PrivateReleaseLockData(IDbConnection conn, IDbTransaction trn, StateData state, int modelId, bool ignoreModel)
		{
			// {0} is the operator, {1} is the parameter index that keeps names distinct in the
			// batch, and {2} puts the Guid text straight into the statement.
			string command = "DELETE FROM [State] WHERE [StateName] {0} @stateName{1} AND [StateUserName] = @stateUserName AND [StateGuid] = '{2}';";
			StringBuilder commands = new StringBuilder();

			string compareOperator = "=";
			string stringModelId = modelId.ToString();
			if (ignoreModel)
			{
				compareOperator = "LIKE";
				stringModelId = "%";
			}

			IDbCommand sqlCommand = conn.CreateCommand();
			sqlCommand.Transaction = trn;
			// One @stateUserName parameter is shared by every statement in the batch.
			AddParameter(sqlCommand, "@stateUserName", state.UserName);

			int index = 0;
			// Index 0 is always the state's own name, and the loop numbers the excluded names from
			// 1.
			commands.AppendFormat(command, compareOperator, index, state.Guid);
			AddParameter(sqlCommand, "@stateName" + index, state.Name + ":" + stringModelId);

			foreach (string lockName in GetExclusiveLocksNames(state.Name))
			{
				index++;
				commands.AppendFormat(command, compareOperator, index, state.Guid);
				AddParameter(sqlCommand, "@stateName" + index, lockName + ":" + stringModelId);
			}

			sqlCommand.CommandText = commands.ToString();
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// A null value is sent as an empty string, not DBNull, so a null user name matches rows
		/// whose user name is ''.
		/// </summary>
		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = (object)value ?? string.Empty;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Get Lock
		/// </summary>
		public StateData GetLockData(StateData state, int modelId)
		{
			// Inserts the lock set in a transaction of its own on state.KB. If the insert throws,
			// the transaction is disposed without commit.
			StateData returnObj = null;
			string connection = state.KB;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				using (IDbTransaction trn = conn.BeginTransaction())
				{
					returnObj = PrivateGetLockData(connection, conn, trn, state, modelId);
					trn.Commit();
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Deletes every row carrying the instance Guid, whatever its name, user or model. It runs
		/// without a transaction and returns the count from ExecuteNonQuery.
		/// </summary>
		public int ReleaseAllLocks(string connection, Guid instance)
		{
			int rowsAffected = -1;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				string commandText = string.Format("DELETE FROM [State] WHERE [StateGuid] = '{0}'", instance);
				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;
				rowsAffected = command.ExecuteNonQuery();
			}
			return rowsAffected;
		}

		/// <summary>
		/// Builds a typed table holding the requested row, whose IsRootOperation comes from state,
		/// and one non-root row per excluded name. All rows share the user, Guid, machine and
		/// additional info. They are inserted in the caller's transaction, and nothing here reads
		/// existing rows first.
		/// </summary>
		private StateData PrivateGetLockData(string connection, IDbConnection conn, IDbTransaction trn, StateData state, int modelId)
		{
			StateDataSet.StateDataTable tb = new StateDataSet.StateDataTable();

			StateDataSet.StateRow row = tb.NewStateRow();
			row.StateName = state.Name + ":" + modelId;
			row.StateUserName = state.UserName;
			row.StateGuid = state.Guid;
			row.OwnerMachineName = state.OwnerMachineName;
			row.IsRootOperation = state.IsRootOperation;
			row.StateAdditionalInfo = state.AdditionalInfo;
			tb.Rows.Add(row);

			StateDataSet.StateRow row2;
			foreach (string lockName in GetExclusiveLocksNames(state.Name))
			{
				row2 = tb.NewStateRow();
				row2.StateName = lockName + ":" + modelId;
				row2.StateUserName = state.UserName;
				row2.StateGuid = state.Guid;
				row2.OwnerMachineName = state.OwnerMachineName;
				row2.IsRootOperation = false;
				row2.StateAdditionalInfo = state.AdditionalInfo;
				tb.Rows.Add(row2);
			}

			SqlGxDataAdapter adapter = new SqlGxDataAdapter();
			adapter.DataTable = tb;
			adapter.TableName = tb.TableName;

			adapter.ExecuteInsert(conn, trn, 20);

			// Changes the caller's object and returns that same instance rather than a copy.
			state.KB = connection;

			return state;
		}

		/// <summary>
		/// Scans every root row and keeps the last one whose model id equals modelId, so a later
		/// match replaces an earlier one. Returns null when none matches. The returned Name has the
		/// model suffix removed and KB is set.
		/// </summary>
		public StateData GetCurrentModelLock(string connection, int modelId)
		{
			StateData returnObj = null;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [IsRootOperation] = 'True'";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;

				using (IDataReader rst = command.ExecuteReader())
				{
					while (rst.Read())
					{
						// Splits at the first ':'. "Saving:5" gives separatePos 6, model 5 and
						// name "Saving".
						int separatePos = rst["StateName"].ToString().IndexOf(":");
						int tmpModelId = int.Parse(rst["StateName"].ToString().Substring(separatePos + 1));

						if (tmpModelId == modelId)
						{
							string stateName = rst["StateName"].ToString().Substring(0, separatePos);

							returnObj = StateData.CreateStateData();
							returnObj.Name = stateName;
							returnObj.UserName = rst["StateUserName"].ToString();
							returnObj.Guid = new Guid(rst["StateGuid"].ToString());
							returnObj.OwnerMachineName = rst["OwnerMachineName"].ToString();
							returnObj.IsRootOperation = bool.Parse(rst["IsRootOperation"].ToString());
							returnObj.AdditionalInfo = rst["StateAdditionalInfo"].ToString();
							returnObj.KB = connection;
						}
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Looks up the exact name "ObjectLock:entity:modelId". Returns it with the model part
		/// dropped, such as "ObjectLock:Invoice", with KB set, or returns null when absent.
		/// </summary>
		public StateData GetCurrentObjectLock(string connection, string entityName, int modelId)
		{
			StateData returnObj = null;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [StateName] = @stateName";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;
				AddParameter(command, "@stateName", "ObjectLock:" + entityName + ":" + modelId);

				using (IDataReader rst = command.ExecuteReader())
				{
					while (rst.Read())
					{
						// The name is taken as three ':' parts: prefix, entity and model.
						string[] splitCurrentState = rst["StateName"].ToString().Split(':');
						int tmpModelId = int.Parse(splitCurrentState[2]);
						string lockState = splitCurrentState[0] + ":" + splitCurrentState[1];
						returnObj = StateData.CreateStateData();
						returnObj.Name = lockState;
						returnObj.UserName = rst["StateUserName"].ToString();
						returnObj.Guid = new Guid(rst["StateGuid"].ToString());
						returnObj.OwnerMachineName = rst["OwnerMachineName"].ToString();
						returnObj.IsRootOperation = bool.Parse(rst["IsRootOperation"].ToString());
						returnObj.AdditionalInfo = rst["StateAdditionalInfo"].ToString();
						returnObj.KB = connection;
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// True when any root row has this Guid; the lock name and model are not checked.
		/// </summary>
		public bool IsLockedByMyself(string connection, Guid stateGuid)
		{
			bool returnObj = false;
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [IsRootOperation] = 'True' AND [StateGuid] = '" + stateGuid.ToString() + "'";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;

				using (IDataReader rst = command.ExecuteReader())
				{
					while (rst.Read())
					{
						returnObj = true;
						break;
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// The pattern for model 5 is 'ObjectLock:%:5'. Each result's Name drops the model part,
		/// and KB is left unset on the items.
		/// </summary>
		public List<StateData> AllLockedObjects(string connection, int modelId)
		{
			List<StateData> returnObj = new List<StateData>();
            using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
            {
				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [StateName] LIKE 'ObjectLock:%:" + modelId + "'";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;

				using (IDataReader rst = command.ExecuteReader())
				{
					StateData data = null;
					while (rst.Read())
					{
						string[] splitCurrentState = rst["StateName"].ToString().Split(':');
						int tmpModelId = int.Parse(splitCurrentState[2]);
						string lockState = splitCurrentState[0] + ":" + splitCurrentState[1];
						data = StateData.CreateStateData();
						data.Name = lockState;
						data.UserName = rst["StateUserName"].ToString();
						data.Guid = new Guid(rst["StateGuid"].ToString());
						data.OwnerMachineName = rst["OwnerMachineName"].ToString();
						data.IsRootOperation = bool.Parse(rst["IsRootOperation"].ToString());
						data.AdditionalInfo = rst["StateAdditionalInfo"].ToString();
						returnObj.Add(data);
					}
				}
			}
			return returnObj;
		}

		/// <summary>
		/// Lists rows named like "CurrentVersion:7:..." when isVersion is true, or
		/// "CurrentEnvironment:7:..." otherwise, where 7 is envVerId. Returns true when at least
		/// one is found. currentStates is assigned before any query, so callers get an empty list
		/// rather than null.
		/// </summary>
		public bool IsCurrentActive(string connection, int envVerId, bool isVersion, out List<StateData> currentStates)
		{
			currentStates = new List<StateData>();
			using (IDbConnection conn = KnowledgeBaseData.CreateNewConnection(connection))
			{
				string current = "Current{0}:{1}:%";
				string currentType = "Environment";
				if (isVersion)
					currentType = "Version";

				current = string.Format(current, currentType, envVerId);

				string commandText = "SELECT [StateName], [StateUserName], [StateGuid], [OwnerMachineName], [IsRootOperation], [StateAdditionalInfo] " +
					"FROM [State] (NOLOCK) " +
					"WHERE [StateName] LIKE '" + current + "'";

				IDbCommand command = conn.CreateCommand();
				command.CommandText = commandText;

				using (IDataReader rst = command.ExecuteReader())
				{
					while (rst.Read())
					{
						// Expects four ':' parts, the last being a model id. Name keeps the first
						// three, so "CurrentVersion:7:X:3" becomes "CurrentVersion:7:X".
						string[] splitCurrentState = rst["StateName"].ToString().Split(':');
						int tmpModelId = int.Parse(splitCurrentState[3]);
						string lockState = splitCurrentState[0] + ":" + splitCurrentState[1] + ":" + splitCurrentState[2];
						StateData returnObj = null;						
						returnObj = StateData.CreateStateData();
						returnObj.Name = lockState;
						returnObj.UserName = rst["StateUserName"].ToString();
						returnObj.Guid = new Guid(rst["StateGuid"].ToString());
						returnObj.OwnerMachineName = rst["OwnerMachineName"].ToString();
						returnObj.IsRootOperation = bool.Parse(rst["IsRootOperation"].ToString());
						returnObj.AdditionalInfo = rst["StateAdditionalInfo"].ToString();

						currentStates.Add(returnObj);
					}
				}
			}
			return (currentStates != null && currentStates.Count > 0);
		}

		#endregion IStateMapper Members

		#region IStateProvider Members

		/// <summary>
		/// Builds the Key from kb and the raw StateName, so any ":modelId" suffix stays in the
		/// name.
		/// </summary>
		private StateData GetData(string kb, StateDataSet.StateRow row)
		{
			StateData item = StateData.CreateStateData();
			item.Key = StateData.CreateKey(kb, row.StateName);
			item.UserName = row.StateUserName;
			item.Guid = row.StateGuid;
			item.OwnerMachineName = row.OwnerMachineName;
			item.IsRootOperation = row.IsRootOperation;
			item.AdditionalInfo = row.StateAdditionalInfo;
			return item;
		}

		private StateData GetData(string kb, IDataReader reader)
		{
			StateData item = StateData.CreateStateData();
			ReadData(kb, item, reader);
			return item;
		}

		/// <summary>
		/// Fills an existing object from the reader's current row with the same field mapping as
		/// the row overload.
		/// </summary>
		internal static void ReadData(string kb, StateData data, IDataReader reader)
		{
			data.Key = StateData.CreateKey(kb, reader.GetString("StateName"));
			data.UserName = reader.GetString("StateUserName");
			data.Guid = reader.GetGuid("StateGuid");
			data.OwnerMachineName = reader.GetString("OwnerMachineName");
			data.IsRootOperation = reader.GetBoolean("IsRootOperation");
			data.AdditionalInfo = reader.GetString("StateAdditionalInfo");
		}

		/// <summary>
		/// Every row is written through the connection of the first item's KB, whatever the later
		/// items hold. An empty list builds the set and writes nothing.
		/// </summary>
		public void Insert(List<StateData> datas)
		{
			SqlGxDataAdapter adapter = new SqlGxDataAdapter();
			adapter.TableName = "State";
			using (StateDataSet set = new StateDataSet())
			{
				// With constraints off, the set itself does not reject duplicate rows; any
				// rejection comes at insert time.
				set.EnforceConstraints = false;
				foreach (StateData data in datas)
					set.State.AddStateRow(data.Name, data.UserName, data.Guid, data.OwnerMachineName, data.IsRootOperation, data.AdditionalInfo);
				adapter.DataTable = set.State;
				if (datas.Count > 0)
				{
					try
					{
						adapter.Connection = datas[0].Key.KB;
						adapter.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch { throw; }
				}
			}
		}

		/// <summary>
		/// Goes through the state adapter from Factories and returns a new object built from the
		/// row after Update, keyed with data.KB.
		/// </summary>
		public StateData Insert(StateData data)
		{
			gxioSQL.IStateDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetStateDataAdapter();
			using (StateDataSet set = new StateDataSet())
			{
				set.EnforceConstraints = false;
				set.State.AddStateRow(data.Name, data.UserName, data.Guid, data.OwnerMachineName, data.IsRootOperation, data.AdditionalInfo);
				adapter.Update(set);
				return GetData(data.KB, set.State[0]);
			}
		}

		/// <summary>
		/// Loads rows by data.Name and deletes the first one. When no row matches, set.State[0]
		/// throws IndexOutOfRangeException before anything is sent.
		/// </summary>
		public void Delete(StateData data)
		{
			gxioSQL.IStateDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetStateDataAdapter();
			using (StateDataSet set = new StateDataSet())
			{
				set.EnforceConstraints = false;
				set.State.BeginLoadData();
				adapter.Fill(set, data.Name);
				set.State.EndLoadData();
				set.State[0].Delete();
				adapter.Update(set);
			}
		}

		/// <summary>
		/// StateName is the lookup key and stays unchanged; only the other columns of the first
		/// loaded row are overwritten.
		/// </summary>
		public void Update(StateData data)
		{
			gxioSQL.IStateDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetStateDataAdapter();
			using (StateDataSet set = new StateDataSet())
			{
				set.EnforceConstraints = false;
				set.State.BeginLoadData();
				adapter.Fill(set, data.Name);
				set.State.EndLoadData();
				set.State[0].StateUserName = data.UserName;
				set.State[0].StateGuid = data.Guid;
				set.State[0].OwnerMachineName = data.OwnerMachineName;
				set.State[0].IsRootOperation = data.IsRootOperation;
				set.State[0].StateAdditionalInfo = data.AdditionalInfo;
				adapter.Update(set);
			}
		}

		public bool Validate(StateData data)
		{
			OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}

		/// <summary>
		/// Accepts every input and adds nothing to output.
		/// </summary>
		public bool Validate(StateData data, OutputMessages output)
		{
			return true;
		}

		/// <summary>
		/// Returns the first row for key.Name, or null when the reader has none.
		/// </summary>
		public StateData Get(StateKey key)
		{
			using (gxioSQL.StateDataReader helper = Factories.GetDataReaderFactory(key.KB).GetStateDataReader())
			{
				using (IDataReader reader = helper.OpenByStateName(key.Name))
				{
					if (reader.Read())
						return GetData(key.KB, reader);
				}
			}
			return null;
		}

		/// <summary>
		/// As an iterator, this opens the helper and reader only when enumeration starts. Both are
		/// disposed when enumeration ends or the enumerator is disposed.
		/// </summary>
		public IEnumerable<StateData> GetByKB(string kB)
		{
			using (gxioSQL.StateDataReader helper = Factories.GetDataReaderFactory(kB).GetStateDataReader())
			{
				using (IDataReader reader = helper.Open())
				{
					while (reader.Read())
						yield return GetData(kB, reader);
				}
			}
		}

		/// <summary>
		/// Opens its reader lazily like GetByKB, but only for rows whose IsRootOperation equals the
		/// argument.
		/// </summary>
		public IEnumerable<StateData> GetByKB_IsRootOperation(string kB, bool isRootOperation)
		{
			using (gxioSQL.StateDataReader helper = Factories.GetDataReaderFactory(kB).GetStateDataReader())
			{
				using (IDataReader reader = helper.OpenByIsRootOperation(isRootOperation))
				{
					while (reader.Read())
						yield return GetData(kB, reader);
				}
			}
		}

		#endregion IStateProvider Members
	}
}
