/*
 * Copies a knowledge base's data out of two c-tree stores into a SQL Server database. Connect
 * opens the UDM c-tree tables, the normalization c-tree tables and a SQL connection, in that
 * order. ExportOldCtreeTables then dumps the normalization tables to .csv files, parses them line
 * by line in GetRows and bulk-inserts each table, skipping rows whose ids appear in the three
 * lists it is given. ExportUdmTables reads UDM records through c-tree providers and inserts them
 * the same way. Every insert goes through m_connection and an adapter from m_adapterFactory, so a
 * connect call must come first; both export methods also change the process-wide current
 * directory. Dispose closes whichever of the three stores was opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;

using System.Data;
using System.Collections;
using System.ComponentModel;

using System.Globalization;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Managers;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Common.Collections;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Layers.Data.CTree.Providers;
using Jalnora.Udm.Layers.Data.CTree;
using Jalnora.Udm.Layers.Common;

using GenexusWrappers;
using Jalnora.Udm.Layers.Data.CTree.Structures;

namespace Jalnora.KbConversion.BL
{
	/// <summary>
	/// Owns the three connections for one conversion run and must be disposed to release them; it
	/// reports progress to the dispatcher and text to the output service as each table is copied.
	/// </summary>
	internal class CTConversion : IDisposable
	{
		#region Members

		/// <summary>
		/// Task ids passed as the first argument of every NotifyStep call, so the dispatcher can
		/// tell which stage a progress report belongs to.
		/// </summary>
		internal const int CreateSQLDBTASK = 710;
		internal const int ConnectingToDBTASK = 720;
		internal const int CopyUDMDataTASK = 730;
		internal const int DumpNormalizationDataTASK = 740;
		internal const int CopyNormalizationDataTASK = 750;

		/// <summary>
		/// Folder given to the constructor; ConnectToSQL reads its connection file from here, and
		/// the parameterless ConnectToOldCtree opens the normalization store from here.
		/// </summary>
		private string m_kbLocation = String.Empty;

		/// <summary>
		/// The one SQL connection shared by every export and by DeleteTables; it is opened in
		/// ConnectToSQL and closed in DisconnectSQL.
		/// </summary>
		private System.Data.Common.DbConnection m_connection;
		/// <summary>
		/// Built only in ConnectToSQL, so DeleteTables and every export fail with a null reference
		/// if no SQL connection was made first.
		/// </summary>
		private Data.GxAdapterFactory m_adapterFactory;

		private IOutputService m_output;

		/// <summary>
		/// Receives NotifyStep progress calls; it is never checked for null, so the constructor
		/// needs a real dispatcher.
		/// </summary>
		private IConversionTaskDispatcher m_events;

		/// <summary>
		/// Set when each store is opened and read by the matching Disconnect method, so a store
		/// that never opened is not closed.
		/// </summary>
		private bool m_oldCtreeConnected;
		private bool m_udmCtreeConnected;
		private bool m_sqlConnected;

		/// <summary>
		/// Source of the providers that read UDM records; each UDM export asks it for one provider
		/// and enumerates GetByKB over the UDM folder.
		/// </summary>
		private CTreeProviders m_ctProviderFactory = new CTreeProviders();

		/// <summary>
		/// Cache of type converters used by GetValue, keyed by column type; the constructor puts
		/// the custom date converter in first so DateTime columns never fall back to the default
		/// converter.
		/// </summary>
		private Dictionary<System.Type, TypeConverter> m_converters = new Dictionary<System.Type, TypeConverter>();

		/// <summary>
		/// Folder that GetRows combines with each .csv file name; ExportOldCtreeTables overwrites
		/// it with the dump folder before any file is read.
		/// </summary>
		private string m_oldCtreeLocation = String.Empty;
		private string m_udmCtreeLocation = String.Empty;

		/// <summary>
		/// Ids whose rows are left out of the normalization copy; ExportOldCtreeTables replaces
		/// these empty lists with the caller's lists, keeping the same instances rather than
		/// copies.
		/// </summary>
		private List<int> m_WFtrn = new List<int>();
		private List<int> m_WFtbl = new List<int>();
		private List<int> m_WFgrp = new List<int>();

		#endregion

		/// <summary>
		/// Only stores its arguments and registers the date converter; no store is opened until
		/// Connect or one of the ConnectTo methods runs.
		/// </summary>
		internal CTConversion(string location, IOutputService output, IConversionTaskDispatcher dispatcher)
		{
			// CSV dumps hold timestamps as colon-separated numbers, which the default DateTime
			// converter would not read, so this converter is registered for DateTime before any
			// row is parsed.
			m_converters[typeof(DateTime)] = new GxDateConverter();
			m_kbLocation = location;
			m_output = output;
			m_events = dispatcher;
		}

		/// <summary>
		/// The same folder is used for both c-tree stores, while the SQL connection file comes from
		/// the constructor's location. A failure on either c-tree store throws at once, so later
		/// steps never run; progress is reported as steps 0 to 3 of 3 for the connecting task.
		/// </summary>
		internal bool Connect(string location)
		{
			m_events.NotifyStep(ConnectingToDBTASK, 3, 0, KBConversionTaskState.Running);
			m_output.AddText(Messages.ConnectingtoUDMCTreeTables);
			// UDM tables are opened before the normalization tables; if this fails the exception
			// leaves the other two stores untouched.
			if (ConnectToUdm(location))
				m_output.AddLine(" " + Messages.Successful);
			else
				throw new Exception("Failed to connect to objects ctree tables");
			m_events.NotifyStep(ConnectingToDBTASK, 3, 1, KBConversionTaskState.Running);
			m_output.AddText(Messages.ConnectingtoNormalizationCTreeTables);
			// ConnectToOldCtree reports failure through its return value because it swallows every
			// exception, so the throw here is what stops the run.
			if (ConnectToOldCtree(location))
				m_output.AddLine(" " + Messages.Successful);
			else
				throw new Exception("Failed to connect to normalization ctree tables");
			m_events.NotifyStep(ConnectingToDBTASK, 3, 2, KBConversionTaskState.Running);
			m_output.AddText(Messages.ConnectingtoSQLServerDataBase);
			// ConnectToSQL returns true or throws, so an error opening the database surfaces as
			// that method's exception.
			if (ConnectToSQL())
				m_output.AddLine(" " + Messages.Successful);
			else
				return false;
			m_events.NotifyStep(ConnectingToDBTASK, 3, 3, KBConversionTaskState.Ok);

			return true;
		}

		/// <summary>
		/// Stores the folder before connecting so that DisconnectUdmCTree and every UDM export use
		/// the same path, and the flag records the result of the connect call.
		/// </summary>
		private bool ConnectToUdm(string location)
		{
			m_udmCtreeLocation = location;
			m_udmCtreeConnected = Jalnora.Udm.Layers.Data.CTree.Connection.Instance.Connect(m_udmCtreeLocation);
			return m_udmCtreeConnected;
		}

		/// <summary>
		/// Connects using the constructor's folder and records the result; the overload it calls
		/// also sets the flag, so both assignments agree.
		/// </summary>
		internal bool ConnectToOldCtree()
		{
			m_oldCtreeConnected = ConnectToOldCtree(m_kbLocation);
			return m_oldCtreeConnected;
		}

		/// <summary>
		/// Swallows any exception so Dispose can still go on to close the UDM store and the SQL
		/// connection.
		/// </summary>
		internal void DisconnectOldCTree()
		{
			try
			{
				// Only closes when this instance opened the store; the flag stays true afterwards,
				// so a second call closes again.
				if (m_oldCtreeConnected)
					GXIOKnowledgeBase.CloseKB();

			}
			catch { }
		}

		internal void DisconnectUdmCTree()
		{
			try
			{
				if (m_udmCtreeConnected)
					Jalnora.Udm.Layers.Data.CTree.Connection.Instance.Disconnect(m_udmCtreeLocation);
			}
			catch { }
		}

		/// <summary>
		/// Like the other Disconnect methods, this never throws, which lets Dispose run all three
		/// in turn.
		/// </summary>
		internal void DisconnectSQL()
		{
			try
			{
				// Bitwise test of the Open flag on the connection state, so a connection that was
				// never opened or is already closed is left alone.
				if (m_sqlConnected && m_connection != null && ((m_connection.State & ConnectionState.Open) != 0))
					m_connection.Close();
			}
			catch { }
		}

		/// <summary>
		/// Returns false instead of throwing on any failure, including a folder that does not
		/// exist, and records the location so GetRows reads files from it.
		/// </summary>
		internal bool ConnectToOldCtree(string kblocation)
		{
			try
			{
				m_oldCtreeLocation = kblocation;
				// Changes the current directory for the whole process, not only for this object,
				// before the store is opened from that folder.
				Directory.SetCurrentDirectory(kblocation);
				GXIOKnowledgeBase.Insert("", kblocation);
				m_oldCtreeConnected = true;
				return true;
			}
			catch
			{
				m_oldCtreeConnected = false;
				return false;
			}
		}

		/// <summary>
		/// Opens a SqlConnection from the connection string read from the knowledgebase.connection
		/// file in the constructor's folder; a missing file or an open failure propagates as an
		/// exception and leaves m_sqlConnected false.
		/// </summary>
		internal bool ConnectToSQL()
		{
			// The file name is fixed and the folder is m_kbLocation, not the location passed to
			// Connect.
			KBConnectionInfo info = KBConnectionInfo.FromFile( System.IO.Path.Combine(m_kbLocation,"knowledgebase.connection"));
			m_connection = new SqlConnection(info.ConnectionStringFull);

			m_connection.Open();
			m_sqlConnected = true;
			// The adapter factory is created only after the connection opens, so it exists exactly
			// when inserts can run.
			m_adapterFactory = new Data.GxAdapterFactory(Data.GxAdapterFactory.DBMS.SqlServer);
			return true;
		}

		/// <summary>
		/// Empties only OBJ_CLSS and MODEL, the two normalization tables copied without any id
		/// filter; needs ConnectToSQL to have run first.
		/// </summary>
		internal void DeleteTables()
		{
			Data.IGxDataAdapter adapter = this.m_adapterFactory.GetAdapter("");
			adapter.ExcecuteSql(this.m_connection, "TRUNCATE TABLE OBJ_CLSS");
			adapter.ExcecuteSql(this.m_connection, "TRUNCATE TABLE MODEL");
		}

		/// <summary>
		/// Each list holds ids to leave out of the copy: rows of the table-keyed tables are checked
		/// against tbl, the transaction-keyed ones against trn, and OBJ_INFO, OBJ_UPD and OBJECT
		/// against all three according to their obj_class. After the dump, the copy methods run one
		/// by one, each reporting a step before it starts.
		/// </summary>
		internal void ExportOldCtreeTables(string oldCtreeFolder, List<int> trn, List<int> tbl, List<int> grp)
		{
			// These fields are read by the copy methods below, so they must be set before the
			// first copy call.
			this.m_WFgrp = grp;
			this.m_WFtrn = trn;
			this.m_WFtbl = tbl;

			// The dump is made in the current directory, and GetRows reads from
			// m_oldCtreeLocation, so both point at the same folder.
			Directory.SetCurrentDirectory(oldCtreeFolder);
			this.m_oldCtreeLocation = oldCtreeFolder;

			this.m_events.NotifyStep(DumpNormalizationDataTASK, 0, 0, KBConversionTaskState.Running);
			// Runs before any copy method because each of them opens its .csv file from this
			// folder through GetRows.
			CTreeServices.KB.ExportTablesToCsv();
			this.m_events.NotifyStep(DumpNormalizationDataTASK, 10, 10, KBConversionTaskState.Ok);

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 0, KBConversionTaskState.Running);
			// ATTRIBUTE is copied before TBL_ATRI because the update in ExportTBL_ATRI joins
			// against the ATTRIBUTE rows already inserted.
			this.ExportAttribute();
			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 1, KBConversionTaskState.Running);
			this.ExportCK();
			
			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 2, KBConversionTaskState.Running);
			this.ExportCK_ATRI();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 3, KBConversionTaskState.Running);
			this.ExportIDX_ATRI();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 4, KBConversionTaskState.Running);
			this.ExportINDEX();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 5, KBConversionTaskState.Running);
			this.ExportMODEL();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 6, KBConversionTaskState.Running);
			this.ExportOBJ_INFO();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 7, KBConversionTaskState.Running);
			this.ExportOBJ_UPD();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 8, KBConversionTaskState.Running);
			this.ExportOBJECT();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 9, KBConversionTaskState.Running);
			this.ExportOBJ_CLASS();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 10, KBConversionTaskState.Running);
			this.ExportTABLES();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 11, KBConversionTaskState.Running);
			// This step also runs an UPDATE against ATTRIBUTE, so moving it ahead of
			// ExportAttribute would leave that update with nothing to join.
			this.ExportTBL_ATRI();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 12, KBConversionTaskState.Running);
			this.ExportTRN_DSD();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 13, KBConversionTaskState.Running);
			this.ExportVIEW_KEY();

			this.m_events.NotifyStep(CopyNormalizationDataTASK, 11, 14, KBConversionTaskState.Ok);
		}

		/// <summary>
		/// Copies the UDM tables in a fixed order that the follow-up updates depend on:
		/// EntityVersion before ModelEntityHistory, whose update reads EntityVersion, and Entity,
		/// ModelEntityProperty and ModelEntityHistory before ModelEntityVersion, whose three
		/// updates read them. Requires ConnectToUdm and ConnectToSQL to have run.
		/// </summary>
		internal void ExportUdmTables()
		{
			
			// Points the ISAM layer and the process current directory at the UDM folder stored by
			// ConnectToUdm before any provider reads records.
			ISAMManager.SetCurrentKBLocation(m_udmCtreeLocation);
			Directory.SetCurrentDirectory(m_udmCtreeLocation);
			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 0, KBConversionTaskState.Running);
			// EntityType is copied first, followed by the Entity table that the ModelEntityVersion
			// updates later look up by EntityGuid.
			this.ExportEntityType();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 1, KBConversionTaskState.Running);
			this.ExportEntity();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 2, KBConversionTaskState.Running);
			// Must precede ExportModelEntityHistory, whose update copies UserId from these
			// EntityVersion rows.
			this.ExportEntityVersion();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 3, KBConversionTaskState.Running);
			this.ExportModelEntityProperty();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 4, KBConversionTaskState.Running);
			// Must precede ExportModelEntityVersion, whose last update takes ModelUserId from
			// these history rows.
			this.ExportModelEntityHistory();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 5, KBConversionTaskState.Running);
			this.ExportUdmModel();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 6, KBConversionTaskState.Running);
			this.ExportModelCrossReference();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 7, KBConversionTaskState.Running);
			this.ExportEntityVersionComposition();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 8, KBConversionTaskState.Running);
			this.ExportModelEntityOutput();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 9, KBConversionTaskState.Running);
			this.ExportModelEntityToTable();


			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 10, KBConversionTaskState.Running);
			// Runs last because its three updates join against Entity, ModelEntityProperty and
			// ModelEntityHistory, which are all filled by this point.
			this.ExportModelEntityVersion();

			this.m_events.NotifyStep(CopyUDMDataTASK, 11, 11, KBConversionTaskState.Ok);
		}

		#region Normalization tables
		/// <summary>
		/// Reads the CSV as 12 fields although 14 columns are defined: value_list and Picture
		/// always get empty strings, and any fields past the twelfth are joined back into header,
		/// the twelfth column.
		/// </summary>
		private void ExportAttribute()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ATTRIBUTE");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("attri_num", typeof(Int32));
			adap.AddColumn("SubtypeOf", typeof(Int32));
			adap.AddColumn("attri_name", typeof(String));
			adap.AddColumn("attri_type", typeof(Int32));
			adap.AddColumn("attri_class", typeof(Int32));
			adap.AddColumn("min_value", typeof(Int32));
			adap.AddColumn("max_value", typeof(Int32));
			adap.AddColumn("decimals", typeof(Int32));
			adap.AddColumn("att_sign", typeof(Int32));
			adap.AddColumn("length", typeof(Int32));
			adap.AddColumn("header", typeof(String));
			adap.AddColumn("value_list", typeof(String));
			adap.AddColumn("Picture", typeof(String));
			// With 12 as the count, a line with 14 fields puts fields 12 to 14 into header joined
			// with commas, so a header containing commas survives the split.
			foreach (object[] row in this.GetRows(adap, "attribut.csv", 12))
			{
				adap.AddRow(row);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Copies every CK row except those whose table_id, the second column, is in the tbl list;
		/// the other table-keyed copies below follow the same pattern.
		/// </summary>
		private void ExportCK()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("CK");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("ck_num", typeof(Int32));
			adap.AddColumn("key_type", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "ck.csv"))
			{
				// The cast works because column 1 is declared Int32, so GetValue boxes an int
				// there; a row with tbl id 5 is skipped when 5 is in the list and kept otherwise.
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportCK_ATRI()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("CK_ATRI");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("ck_num", typeof(Int32));
			adap.AddColumn("CKAattri_num", typeof(Int32));
			adap.AddColumn("position_ck", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "ck_atri.csv"))
			{
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportIDX_ATRI()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("IDX_ATRI");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("index_id", typeof(Int32));
			adap.AddColumn("index_position", typeof(Int32));
			adap.AddColumn("attri_num", typeof(Int32));
			adap.AddColumn("index_order", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "idx_atri.csv"))
			{
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportINDEX()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("INDEX");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("index_id", typeof(Int32));
			adap.AddColumn("index_name", typeof(String));
			adap.AddColumn("index_type", typeof(Int32));
			adap.AddColumn("index_def_source", typeof(Int32));
			adap.AddColumn("index_status", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "index.csv"))
			{
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportMODEL()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("MODEL");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("kbase_version", typeof(Int32));
			adap.AddColumn("last_attri_num", typeof(Int32));
			adap.AddColumn("DOSFlag", typeof(Int32));
			adap.AddColumn("att_len", typeof(Int32));
			adap.AddColumn("BaseModel", typeof(Int32));
			adap.AddColumn("model_path", typeof(String));
			adap.AddColumn("model_name", typeof(String));
			foreach (object[] row in this.GetRows(adap, "model.csv"))
			{
				adap.AddRow(row);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Filters on the pair (obj_class, obj_id) in columns 1 and 2: each of the classes 0, 7 and
		/// 10 is checked against its own list, and rows of any other class are always kept.
		/// </summary>
		private void ExportOBJ_INFO()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("OBJ_INFO");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("obj_class", typeof(Int32));
			adap.AddColumn("obj_id", typeof(Int32));
			adap.AddColumn("obj_infotype", typeof(Int32));
			adap.AddColumn("row", typeof(Int32));
			adap.AddColumn("col", typeof(Int32));
			adap.AddColumn("scr_att", typeof(Int32));
			adap.AddColumn("ref_class", typeof(Int32));
			adap.AddColumn("ref_id", typeof(Int32));
			adap.AddColumn("token_type", typeof(Int32));
			adap.AddColumn("token_value", typeof(String));
			foreach (object[] row in this.GetRows(adap, "obj_info.csv"))
			{
				// A row is dropped only when its class matches and its id is in that class's list;
				// for example class 7 with id 42 is skipped when 42 is in the tbl list, but class
				// 0 with id 42 is kept unless 42 is also in the trn list.
				if ((int)row[1] != 0 || !this.m_WFtrn.Contains((int)row[2]))
				{
					if ((int)row[1] != 7 || !this.m_WFtbl.Contains((int)row[2]))
					{
						if ((int)row[1] != 10 || !this.m_WFgrp.Contains((int)row[2]))
						{
							adap.AddRow(row);
						}
					}
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Same class-and-id filter as ExportOBJ_INFO; the timestamp column is read through the
		/// custom date converter.
		/// </summary>
		private void ExportOBJ_UPD()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("OBJ_UPD");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("obj_class", typeof(Int32));
			adap.AddColumn("obj_id", typeof(Int32));
			adap.AddColumn("obj_updtype", typeof(Int32));
			adap.AddColumn("obj_timestamp", typeof(DateTime));
			foreach (object[] row in this.GetRows(adap, "obj_upd.csv"))
			{
				if ((int)row[1] != 0 || !this.m_WFtrn.Contains((int)row[2]))
				{
					if ((int)row[1] != 7 || !this.m_WFtbl.Contains((int)row[2]))
					{
						if ((int)row[1] != 10 || !this.m_WFgrp.Contains((int)row[2]))
						{
							adap.AddRow(row);
						}
					}
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Same class-and-id filter as ExportOBJ_INFO, applied to objects.csv.
		/// </summary>
		private void ExportOBJECT()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("OBJECT");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("obj_class", typeof(Int32));
			adap.AddColumn("obj_id", typeof(Int32));
			adap.AddColumn("obj_name", typeof(String));
			adap.AddColumn("obj_folder", typeof(Int32));
			adap.AddColumn("obj_status", typeof(Int32));
			adap.AddColumn("obj_type", typeof(Int32));
			adap.AddColumn("obj_title", typeof(String));
			foreach (object[] row in this.GetRows(adap, "objects.csv"))
			{
				if ((int)row[1] != 0 || !this.m_WFtrn.Contains((int)row[2]))
				{
					if ((int)row[1] != 7 || !this.m_WFtbl.Contains((int)row[2]))
					{
						if ((int)row[1] != 10 || !this.m_WFgrp.Contains((int)row[2]))
						{
							adap.AddRow(row);
						}
					}
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Copied unfiltered into OBJ_CLSS, one of the two tables DeleteTables empties.
		/// </summary>
		private void ExportOBJ_CLASS()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("OBJ_CLSS");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("obj_class", typeof(Int32));
			adap.AddColumn("obj_last_id", typeof(Int32));
			adap.AddColumn("obj_len", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "obj_clss.csv"))
			{
				adap.AddRow(row);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportTABLES()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("TABLES");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("last_ck_num", typeof(Int32));
			adap.AddColumn("last_rcfd", typeof(Int32));
			adap.AddColumn("last_index_id", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "tables.csv"))
			{
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// After the insert, an UPDATE sets TableAttriSource to 2 on rows whose status is 3 and
		/// whose attribute in ATTRIBUTE, matched by model and attribute number, has an attri_class
		/// other than 4 and 5.
		/// </summary>
		private void ExportTBL_ATRI()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("TBL_ATRI");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("TBAattri_num", typeof(Int32));
			adap.AddColumn("PositionRcfd", typeof(Int32));
			adap.AddColumn("TableAttriStatus", typeof(Int32));
			adap.AddColumn("TableAttriSource", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "tbl_atri.csv"))
			{
				if (!this.m_WFtbl.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			// Depends on ATTRIBUTE already being loaded on the same connection; the match uses
			// model_id together with TBAattri_num against attri_num.
			adap.ExcecuteSql(m_connection,
						"update TBL_ATRI set TableAttriSource = 2 where TableAttriStatus = 3 and exists\r\n" +
						"\t\t\t\t(\r\n" +
						"\t\t\t\t\tselect * from ATTRIBUTE a\r\n" +
						"\t\t\t\t\twhere a.model_id = tbl_atri.model_id\r\n" +
						"\t\t\t\t\tand a.attri_num = tbl_atri.TBAattri_num\r\n" +
						"\t\t\t\t\tand a.attri_class <> 4 and a.attri_class <> 5\r\n" +
						"\t\t\t\t)");
			this.m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Rows are keyed by trn_id, the second column, and are skipped when it is in the trn list;
		/// VIEW_KEY below uses the same test.
		/// </summary>
		private void ExportTRN_DSD()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("TRN_DSD");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("trn_id", typeof(Int32));
			adap.AddColumn("trn_pos", typeof(Int32));
			adap.AddColumn("attri_num", typeof(Int32));
			adap.AddColumn("key_num", typeof(Int32));
			adap.AddColumn("key_flag", typeof(Int32));
			adap.AddColumn("open_par", typeof(Int32));
			adap.AddColumn("close_par", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "trn_dsd.csv"))
			{
				// Only the trn list is checked here, so an id listed only under tbl or grp does
				// not remove a TRN_DSD row.
				if (!this.m_WFtrn.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		private void ExportVIEW_KEY()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("VIEW_KEY");
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("model_id", typeof(Int32));
			adap.AddColumn("trn_id", typeof(Int32));
			adap.AddColumn("key_num", typeof(Int32));
			adap.AddColumn("key_num_sup", typeof(Int32));
			adap.AddColumn("table_id", typeof(Int32));
			adap.AddColumn("min", typeof(Int32));
			adap.AddColumn("max", typeof(Int32));
			adap.AddColumn("avg", typeof(Int32));
			foreach (object[] row in this.GetRows(adap, "view_key.csv"))
			{
				if (!this.m_WFtrn.Contains((int)row[1]))
				{
					adap.AddRow(row);
				}
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		#endregion
		#region Udm tables
		/// <summary>
		/// Every EntityType row from the UDM store is inserted as read, with its Id written into
		/// the EntityTypeId column.
		/// </summary>
		private void ExportEntityType()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("EntityType");
			adap.HasAutoNumberField = true;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityTypeName", typeof(String));
			adap.AddColumn("EntityTypeNamespace", typeof(String));
			adap.AddColumn("EntityTypeLastObjectId", typeof(Int32));
			adap.AddColumn("EntityTypeIsModelable", typeof(Int32));
			adap.AddColumn("EntityTypeIsInternalNode", typeof(Int32));
			foreach (EntityTypeData row in m_ctProviderFactory.EntityTypeProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.Id,
							row.Name,
							row.Namespace,
							row.LastObjectId,
							row.IsModelable,
							row.IsInternalNode);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Inserts each entity's GUID text when it parses as a non-empty GUID; a null, empty or
		/// unparsable GUID is replaced by a fresh GUID and a warning naming the entity id is
		/// written.
		/// </summary>
		private void ExportEntity()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("Entity");
			SortedList<string, char> keysFound = new SortedList<string,char>();

			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("EntityGuid", typeof(String));
			adap.AddColumn("EntityLastVersionId", typeof(Int32));

			Guid newGuid;
			bool parseException;
			string keyFound;
			bool validGuid;
			foreach (UdmEntityData row in m_ctProviderFactory.UdmEntityProvider.GetByKB(this.m_udmCtreeLocation))
			{
				newGuid = Guid.NewGuid();
				parseException = false;
				try
				{
					// A null GUID becomes Guid.Empty instead of throwing, so it is caught by the
					// empty check below; malformed text throws and is caught as a parse failure.
					newGuid = (row.GUID != null) ? new Guid(row.GUID) : Guid.Empty;
					keyFound = newGuid.ToString().ToLower();

					if (keysFound.ContainsKey(keyFound)) 
						newGuid = Guid.NewGuid();

					keysFound[keyFound] = '\0';
				}
				catch
				{
					parseException = true;
				}
				// Valid means it parsed and was not all zeros; for example a null GUID gives
				// Guid.Empty and counts as invalid.
				validGuid = !parseException && (newGuid != Guid.Empty);
				// The GUID text goes into the insert exactly as stored when valid; otherwise a
				// newly generated GUID string is written instead.
				adap.AddRow(row.TypeId,
							row.Id,
							(validGuid) ? row.GUID : Guid.NewGuid().ToString(),
							row.LastVersionId);
				if (!validGuid) this.m_output.AddWarningLine(String.Format("Invalid GUID on Entity Id '{0}', reasigning new guid", row.Id));
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Null version data is written as an empty byte array so every row gets a binary value.
		/// </summary>
		private void ExportEntityVersion()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("EntityVersion");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("EntityVersionId", typeof(Int32));
			adap.AddColumn("EntityVersionName", typeof(String));
			adap.AddColumn("EntityVersionDescription", typeof(String));
			adap.AddColumn("UserId", typeof(Int32));
			adap.AddColumn("EntityVersionTimestamp", typeof(DateTime));
			adap.AddColumn("ParentVersionId", typeof(Int32));
			adap.AddColumn("EntityVersionComment", typeof(String));
			adap.AddColumn("EntityVersionCategories", typeof(String));
			adap.AddColumn("EntityVersionProperties", typeof(String));
			adap.AddColumn("TypeVersionId", typeof(Int32));
			adap.AddColumn("EntityVersionData", typeof(Byte[]));
			foreach (EntityVersionData row in this.m_ctProviderFactory.EntityVersionProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.EntityTypeId,
							row.EntityId,
							row.Id,
							row.Name,
							row.Description,
							row.UserId,
							row.Timestamp,
							row.ParentVersionId,
							row.Comment,
							row.Categories,
							row.Properties,
							row.TypeVersionId,
							(row.Data != null) ? row.Data : new Byte[]{ });
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Writes each property value twice, whole and as a short form cut to 50 characters; an
		/// 80-character value gives its first 50, and a 30-character one is copied as is.
		/// </summary>
		private void ExportModelEntityProperty()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelEntityProperty");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("ModelEntityPropertyId", typeof(Int32));
			adap.AddColumn("ModelEntityPropertyValue", typeof(String));
			adap.AddColumn("ModelEntityPropertyValueShort", typeof(String));
			foreach (EntityPropertyData row in m_ctProviderFactory.EntityPropertyProvider.GetByKB(this.m_udmCtreeLocation))
			{
				// PropertyValue is read for its Length with no null check, so a null value throws
				// here and stops the copy.
				adap.AddRow(row.ModelId,
							row.EntityTypeId,
							row.EntityId,
							row.PropertyId,
							row.PropertyValue,
							(row.PropertyValue.Length > 50) ? row.PropertyValue.Substring(0,50) : row.PropertyValue);
			}
			adap.ExecuteInsert(m_connection);
			this.m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Inserts versions with the parent type, parent id and user id columns set to 0, then
		/// three UPDATE statements fill them from ModelEntityProperty, Entity and
		/// ModelEntityHistory; rows with no matching data keep 0.
		/// </summary>
		private void ExportModelEntityVersion()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelEntityVersion");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("EntityVersionId", typeof(Int32));
			adap.AddColumn("ModelEntityVersionTimestamp", typeof(DateTime));
			adap.AddColumn("ModelEntityVersionName", typeof(String));
			adap.AddColumn("ModelEntityVersionDescription", typeof(String));
			adap.AddColumn("ModelParentEntityTypeId", typeof(Int32));
			adap.AddColumn("ModelParentEntityId", typeof(Int32));
			adap.AddColumn("ModelUserId", typeof(Int32));

			foreach (ModelEntityVersionData row in m_ctProviderFactory.ModelEntityVersionProvider.GetByKB(this.m_udmCtreeLocation))
			{
				// The three trailing zeros are the parent entity type, parent entity and user id
				// columns set by the updates after the insert.
				adap.AddRow(row.ModelId,
							row.EntityTypeId,
							row.EntityId,
							row.EntityVersionId,
							row.Timestamp,
							row.Name,
							row.Description,
							0,
							0,
							0);
			}
			adap.ExecuteInsert(m_connection);
			// Finds the property whose id equals the EntityId of the Entity row with GUID text
			// 'FolderType', takes its value as an entity GUID, and stores that entity's EntityId
			// as ModelParentEntityTypeId.
			String updateSql = 
						"update ModelEntityVersion set ModelParentEntityTypeId = c.EntityId from ModelEntityVersion a join ModelEntityProperty b "+
                        "on a.ModelId=b.ModelId and a.EntityTypeId=b.EntityTypeId and a.EntityId=b.EntityId "+
                        "and b.ModelEntityPropertyId =(select EntityId from Entity where EntityGuid='FolderType')"+
                        "join Entity c on b.ModelEntityPropertyValue = c.EntityGuid";
			adap.ExcecuteSql(m_connection, updateSql);
			// Uses the 'FolderId' property the same way but casts its value to int directly; a
			// value that cannot be cast makes the UPDATE fail on the server.
			updateSql = 
						"update ModelEntityVersion set ModelParentEntityId = cast(b.ModelEntityPropertyValue as int) from ModelEntityVersion a join ModelEntityProperty b "+
                        "on a.ModelId=b.ModelId and a.EntityTypeId=b.EntityTypeId and a.EntityId=b.EntityId "+
                        "and b.ModelEntityPropertyId =(select EntityId from Entity where EntityGuid='FolderId')";
			adap.ExcecuteSql(m_connection, updateSql);
			// Matches history rows on model, entity and version, so the user recorded for that
			// version's history entry becomes ModelUserId.
			updateSql = 
						"update ModelEntityVersion set ModelUserId=b.HistoryUserId from ModelEntityVersion a join ModelEntityHistory b "+
                        "on a.ModelId=b.ModelId and a.EntityTypeId = b.EntityTypeId and a.EntityId=b.EntityId and a.EntityVersionId=b.HistoryEntityVersionId";
			adap.ExcecuteSql(m_connection, updateSql);
			this.m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Models are copied without filtering, one UdmModel row per record returned by the
		/// provider.
		/// </summary>
		private void ExportUdmModel()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("UdmModel");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("ModelName", typeof(String));
			adap.AddColumn("ModelType", typeof(Int32));
			adap.AddColumn("ModelParentId", typeof(Int32));

			foreach (UdmModelData row in this.m_ctProviderFactory.UdmModelProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.Id,
							row.Name,
							row.Type,
							row.ParentId);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Every cross-reference record is copied field for field, with no filtering or conversion.
		/// </summary>
		private void ExportModelCrossReference()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelCrossReference");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("ToEntityTypeId", typeof(Int32));
			adap.AddColumn("ToEntityId", typeof(Int32));
			adap.AddColumn("FromEntityTypeId", typeof(Int32));
			adap.AddColumn("FromEntityId", typeof(Int32));
			adap.AddColumn("LinkType", typeof(Int32));
			adap.AddColumn("LinkTypeDetailId", typeof(Int32));
			adap.AddColumn("LinkTypeInfo", typeof(String));
			adap.AddColumn("ReferenceType", typeof(Int32));

			foreach (ModelCrossReferenceData row in this.m_ctProviderFactory.ModelCrossReferenceProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.ModelId,
							row.ToEntityTypeId,
							row.ToEntityId,
							row.FromEntityTypeId,
							row.FromEntityId,
							row.LinkType,
							row.LinkTypeDetailId,
							row.LinkTypeInfo,
							row.ReferenceType);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Composition links are copied field for field, each row pairing a component version with
		/// its compound version.
		/// </summary>
		private void ExportEntityVersionComposition()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("EntityVersionComposition");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ComponentEntityTypeId", typeof(Int32));
			adap.AddColumn("ComponentEntityId", typeof(Int32));
			adap.AddColumn("ComponentEntityVersionId", typeof(Int32));
			adap.AddColumn("CompoundEntityTypeId", typeof(Int32));
			adap.AddColumn("CompoundEntityId", typeof(Int32));
			adap.AddColumn("CompoundEntityVersionId", typeof(Int32));

			foreach (EntityVersionCompositionData row in this.m_ctProviderFactory.EntityVersionCompositionProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.ComponentEntityTypeId,
							row.ComponentEntityId,
							row.ComponentEntityVersionId,
							row.CompoundEntityTypeId,
							row.CompoundEntityId,
							row.CompoundEntityVersionId);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// As in ExportEntityVersion, null output data becomes an empty byte array.
		/// </summary>
		private void ExportModelEntityOutput()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelEntityOutput");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("OutputEntityVersionId", typeof(Int32));
			adap.AddColumn("OutputTypeId", typeof(Int32));
			adap.AddColumn("OutputTypeVersion", typeof(Int32));
			adap.AddColumn("OutputTimestamp", typeof(DateTime));
			adap.AddColumn("OutputData", typeof(Byte[]));

			foreach (ModelEntityOutputData row in this.m_ctProviderFactory.ModelEntityOutputProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.ModelId,
							row.EntityTypeId,
							row.EntityId,
							row.OutputEntityVersionId,
							row.OutputTypeId,
							row.OutputTypeVersion,
							row.OutputTimestamp,
							(row.Data != null) ? row.Data : new Byte[]{ });
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Each entity-to-table record is copied with its primary-key text unchanged.
		/// </summary>
		private void ExportModelEntityToTable()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelEntityToTable");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("TableId", typeof(Int32));
			adap.AddColumn("TablePK", typeof(String));
			foreach (ModelEntityToTableData row in this.m_ctProviderFactory.ModelEntityToTableProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.ModelId,
							row.EntityTypeId,
							row.EntityId,
							row.TableId,
							row.TablePK);
			}
			adap.ExecuteInsert(m_connection);
			m_output.AddLine(" " + Messages.Successful);
		}
		/// <summary>
		/// Inserts history rows with an empty operation source and user id 0, then an UPDATE copies
		/// UserId from the EntityVersion row with the same type, entity and version; this is why
		/// EntityVersion is exported first.
		/// </summary>
		private void ExportModelEntityHistory()
		{
			Data.IGxDataAdapter adap = this.m_adapterFactory.GetAdapter("ModelEntityHistory");
			adap.HasAutoNumberField = false;
			this.m_output.AddText(String.Format(Messages.CopyingtableFormat, adap.TableName));
			adap.AddColumn("ModelId", typeof(Int32));
			adap.AddColumn("EntityTypeId", typeof(Int32));
			adap.AddColumn("EntityId", typeof(Int32));
			adap.AddColumn("HistoryEntryId", typeof(Int32));
			adap.AddColumn("HistoryOperation", typeof(Int32));
			adap.AddColumn("HistoryTimestamp", typeof(DateTime));
			adap.AddColumn("HistoryEntityVersionId", typeof(Int32));
			adap.AddColumn("HistoryOperationSource", typeof(String));
			adap.AddColumn("HistoryUserId", typeof(Int32));

			// The statement is built before the loop but run only after the insert, when the
			// history rows exist on the server.
			String updateSql = "update ModelEntityHistory set HistoryUserId = b.UserId "+
                               "from ModelEntityHistory a "+
                               "join EntityVersion b "+
                               "on a.EntityTypeId=b.EntityTypeId and a.EntityId = b.EntityId and a.HistoryEntityVersionId = b.EntityVersionId";
			foreach (ModelEntityHistoryData row in this.m_ctProviderFactory.ModelEntityHistoryProvider.GetByKB(this.m_udmCtreeLocation))
			{
				adap.AddRow(row.ModelId,
							row.EntityTypeId,
							row.EntityId,
							row.HistoryEntryId,
							row.Operation,
							row.Timestamp,
							row.EntityVersionId,
							"" ,
							0);
			}
			adap.ExecuteInsert(m_connection);
			// Rows whose version has no EntityVersion match keep HistoryUserId 0.
			adap.ExcecuteSql(m_connection, updateSql);
			m_output.AddLine(" " + Messages.Successful);
		}
		#endregion
		/// <summary>
		/// Closes the normalization store, the UDM store and the SQL connection in that order; each
		/// close swallows its own errors, so one failure does not skip the rest.
		/// </summary>
		public void Dispose()
		{
			DisconnectOldCTree();
			DisconnectUdmCTree();
			DisconnectSQL();
		}
		/// <summary>
		/// Reads timestamps written as six colon-separated numbers in the order year, month, day,
		/// hour, minute, second, and returns them as UTC DateTime values.
		/// </summary>
		private class GxDateConverter : TypeConverter
		{
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				// A null or empty field becomes DateTime.MinValue, so blank timestamp cells in the
				// CSV do not throw.
				if (value == null || String.IsNullOrEmpty(value.ToString()))
					return DateTime.MinValue;
				string val = value.ToString();
				// Fewer than six parts throws IndexOutOfRangeException and a non-numeric part
				// throws FormatException; parts past the sixth are ignored.
				string[] parts = val.Split(':');
				int year = Int32.Parse(parts[0]);
				int month = Int32.Parse(parts[1]);
				int day = Int32.Parse(parts[2]);
				int hour = Int32.Parse(parts[3]);
				int minute = Int32.Parse(parts[4]);
				int second = Int32.Parse(parts[5]);
				// Out-of-range numbers, such as month 13, make the DateTime constructor throw.
				return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
			}
		}
		/// <summary>
		/// Uses the adapter's column count, so every column is read from its own field and only
		/// fields past the last column are joined into it.
		/// </summary>
		private IEnumerable<object[]> GetRows(Data.IGxDataAdapter adap, string fileName)
		{
			return this.GetRows(adap, fileName, adap.Columns.Count);
		}
		/// <summary>
		/// Lazy iterator: the file is opened when enumeration starts and closed when the caller's
		/// loop ends. Each line becomes one row with one value per adapter column, converted by the
		/// column's type.
		/// </summary>
		private IEnumerable<object[]> GetRows(Data.IGxDataAdapter adap, string fileName, int columnCount)
		{
			// The name is resolved against m_oldCtreeLocation, not the current directory.
			fileName = Path.Combine(m_oldCtreeLocation, fileName);
			// The file stays open for the whole foreach in the calling export method.
			using (StreamReader sr = File.OpenText(fileName))
			{
				while (!sr.EndOfStream)
				{
					String[] rowTxt = sr.ReadLine().Split(',');
					// The row is sized to the adapter's columns, not to the line, so columns past
					// columnCount still get a value.
					object[] row = new object[adap.Columns.Count];
					int i = 0;
					foreach (DataColumn column in adap.Columns)
					{
						// A line with fewer fields than columnCount throws
						// IndexOutOfRangeException here; columns past columnCount get the
						// conversion of an empty string.
						if (i < columnCount)
							row[i] = this.GetValue(rowTxt[i], column.DataType);
						else
							row[i] = this.GetValue(String.Empty, column.DataType);
						++i;
					}
                    //Text Columns with commas are not delimited, they need to be 
                    //all together in the last field 
					if (columnCount < rowTxt.Length)
					{ 
						// Example: MODEL has 8 columns ending with model_name, so a line with 9
						// fields ending in "My,Name" writes "My,Name" to the last column instead
						// of just "My".
						string lastField = string.Empty;
						// Starts at the last expected field, so the value already set for it is
						// replaced by the joined text.
						for (int j = columnCount - 1; j < rowTxt.Length; j++)
						{
							if (j > columnCount - 1) lastField += ',';
							lastField += rowTxt[j];
						}
						// The joined text is converted with the last column's type, so this only
						// keeps commas when that column holds text.
						row[columnCount-1] = this.GetValue(lastField, adap.Columns[columnCount-1].DataType);
					}
					yield return row;
				}
			}
		}
		/// <summary>
		/// Strings are returned unchanged; any other type goes through a converter that is looked
		/// up once per type and then reused from m_converters.
		/// </summary>
		private object GetValue(string val, Type type)
		{
			// String columns skip conversion, so empty text stays an empty string rather than
			// becoming null.
			if(type == typeof(string))
				return val;
			TypeConverter converter;
			// DateTime is already in the cache from the constructor, so it always uses
			// GxDateConverter.
			if (!m_converters.TryGetValue(type, out converter))
			{
				converter = TypeDescriptor.GetConverter(type);
				m_converters[type] = converter;
			}
			// Invariant-culture conversion keeps number parsing the same whatever the machine's
			// regional settings are.
			return converter.ConvertFromInvariantString(val);
		}
	}
}
