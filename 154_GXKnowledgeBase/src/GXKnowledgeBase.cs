/*
 * KnowledgeBase is a single process-wide gateway to one knowledge base reached through a GXPublic
 * OLE DB connection. Open or Create sets up the connection; the lookup components built in the
 * constructor then fetch objects by model, id or name, and the remaining methods send text
 * commands (specify, distribute, consolidate, impact analysis, compile) and read back their result
 * rows. Every command goes through KnowledgeBaseQuery, whose constructor runs the command and
 * copies the whole result into a DataSet. Callers then step through that copy row by row with
 * Read. Open must succeed before any query, and Close drops the connection and resets each lookup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using GXPublic = GXKnowledgeBase.GXPublic;

using log4net;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Holds the open connection, the knowledge base path and UUID, and the lookup components that
	/// each receive this instance in the constructor.
	/// </summary>
	public sealed class KnowledgeBase
	{
		/// <summary>
		/// Model ids used in commands: DESIGN_MODEL is the default for the overloads without a
		/// model argument, and BACKUP_MODEL is the source for RestoreBackupModel.
		/// </summary>
		internal const int NO_MODEL = 0;
		public const int DESIGN_MODEL = 1;
		public const int BACKUP_MODEL = 999;

		/// <summary>
		/// A folder id of 0 is not looked up as an object; GetFolder resolves it to the model's own
		/// Folder.
		/// </summary>
		internal const int ROOT_FOLDER = 0;

		/// <summary>
		/// Created on first access to KB; the private constructor keeps it the only instance.
		/// </summary>
		static KnowledgeBase kb = null;
		public static KnowledgeBase KB
		{
			get
			{
				if (kb == null)
					kb = new KnowledgeBase();
				return kb;
			}
		}

		GXKnowledgeBase.GXPublic.GXPublicConnection m_Connection;
		bool m_IsOpen = false;
		string m_Path;
		/// <summary>
		/// Starts as an empty string, so KBUuid returns "" before Open and again after Close.
		/// </summary>
		string m_Uuid = "";

		ArrayList m_LookupComponents;
		GXKnowledgeBase.Lookup.GXObjectLookup m_ObjectLookup;
		GXKnowledgeBase.Lookup.GXAttributeLookup m_AttributeLookup;
		GXKnowledgeBase.Lookup.GXDomainLookup m_DomainLookup;
		GXKnowledgeBase.Lookup.GXModelLookup m_ModelLookup;
		GXKnowledgeBase.Lookup.GXSubtypeGroupLookup m_SubtypeGroupLookup;
		GXKnowledgeBase.Lookup.GXTableLookup m_TableLookup;
		GXKnowledgeBase.Lookup.InferenceLookup m_InferenceLookup;
		GXKnowledgeBase.Lookup.SubordinationLookup m_SubordinationLookup;
		GXKnowledgeBase.Lookup.TransactionLookup m_TransactionLookup;

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#region Initialization
		/// <summary>
		/// Builds all nine lookup components up front; they stay with this instance and are reset,
		/// not rebuilt, by Open and Close.
		/// </summary>
		private KnowledgeBase()
		{
			log.Debug("Init Knowledge Base module");
			m_LookupComponents = new ArrayList();
			m_ObjectLookup = new GXKnowledgeBase.Lookup.GXObjectLookup(this);
			m_AttributeLookup = new GXKnowledgeBase.Lookup.GXAttributeLookup(this);
			m_DomainLookup = new GXKnowledgeBase.Lookup.GXDomainLookup(this);
			m_ModelLookup = new GXKnowledgeBase.Lookup.GXModelLookup(this);
			m_SubtypeGroupLookup = new GXKnowledgeBase.Lookup.GXSubtypeGroupLookup(this);
			m_TableLookup = new GXKnowledgeBase.Lookup.GXTableLookup(this);
			m_TransactionLookup = new GXKnowledgeBase.Lookup.TransactionLookup(this);
			m_InferenceLookup = new GXKnowledgeBase.Lookup.InferenceLookup(this);
			m_SubordinationLookup = new GXKnowledgeBase.Lookup.SubordinationLookup(this);
		}
		#endregion

		#region Properties
		public string KBPath { get { return m_Path; } }
		public string KBUuid { get { return m_Uuid; } }
		public bool IsOpen { get { return m_IsOpen; } }
		/// <summary>
		/// Reads through m_Connection, so it throws a NullReferenceException while no knowledge
		/// base is open.
		/// </summary>
		public GXPublic.GXPublicVersion Version { get { return m_Connection.Version; } }
		public GXModel DesignModel
		{
			get
			{
				return this.GetModel(DESIGN_MODEL);
			}
		}
		/// <summary>
		/// Returns the Language object linked from the cross-reference row that the query selects,
		/// or null. Rows are scanned in order and the first one whose ItmRefId parses as an int
		/// wins. A DBNull value passes the null check, but its ToString() is "", TryParse fails and
		/// the row is skipped.
		/// </summary>
		public GXObject Language
		{
			get
			{
				using (KnowledgeBaseQuery q = this.ExecuteQuery("Select * from crossref where mdlid=1 and ObjCls=9 and ObjId=1 and ItmRefCls=28"))
				{
					while (q.Read())
					{
						if (q["ItmRefId"] != null)
						{
							int id;
							if (int.TryParse(q["ItmRefId"].ToString(), out id))
							{
								return this.m_ObjectLookup.GetById(DESIGN_MODEL, GXClass.Language, id);
							}
						}
					}
				}
				return null;
			}
		}
		#endregion

		#region Lookup components
		internal GXKnowledgeBase.Lookup.GXObjectLookup ObjectLookup { get { return m_ObjectLookup; } }
		internal GXKnowledgeBase.Lookup.GXAttributeLookup AttributeLookup { get { return m_AttributeLookup; } }
		internal GXKnowledgeBase.Lookup.GXDomainLookup DomainLookup { get { return m_DomainLookup; } }
		internal GXKnowledgeBase.Lookup.GXSubtypeGroupLookup SubtypeGroupLookup { get { return m_SubtypeGroupLookup; } }
		internal GXKnowledgeBase.Lookup.GXModelLookup ModelLookup { get { return m_ModelLookup; } }
		internal GXKnowledgeBase.Lookup.GXTableLookup TableLookup { get { return m_TableLookup; } }
		internal GXKnowledgeBase.Lookup.InferenceLookup InferenceLookup { get { return m_InferenceLookup; } }
		internal GXKnowledgeBase.Lookup.SubordinationLookup SubordinationLookup { get { return m_SubordinationLookup; } }
		internal GXKnowledgeBase.Lookup.TransactionLookup TransactionLookup { get { return m_TransactionLookup; } }
		#endregion

		#region Public methods
		public GXAttribute GetAttribute(int id) { return GetAttribute(DESIGN_MODEL, id); }
		public GXAttribute GetAttribute(string name) { return GetAttribute(DESIGN_MODEL, name); }
		public GXAttribute GetAttribute(int model, int id) { return this.m_AttributeLookup.GetById(model, id); }
		/// <summary>
		/// Same as the public overload, but with mustExist true a missing attribute raises
		/// KnowledgeBaseException instead of returning null; LoadRelatedAttributes depends on this.
		/// </summary>
		internal GXAttribute GetAttribute(int model, int id, bool mustExist)
		{
			GXAttribute attr = this.GetAttribute(model, id);
			if (mustExist && attr == null)
				throw new KnowledgeBaseException(String.Format("Attribute {0} could not be read from the Knowledge Base.", id));
			return attr;
		}
		public GXAttribute GetAttribute(int model, string name) { return m_AttributeLookup.GetByName(model, name); }
		public GXDomain GetDomain(int id) { return GetDomain(DESIGN_MODEL, id); }
		public GXDomain GetDomain(string name) { return GetDomain(DESIGN_MODEL, name); }
		public GXDomain GetDomain(int model, int id) { return m_DomainLookup.GetById(model, id); }
		public GXDomain GetDomain(int model, string name) { return m_DomainLookup.GetByName(model, name); }
		public GXObjectList GetDomains(int model) { return m_DomainLookup.GetAll(model); }
		public GXModel GetModel(int id) { return m_ModelLookup.GetById(id); }
		public GXTable GetTable(int id) { return GetTable(DESIGN_MODEL, id); }
		public GXTable GetTable(string name) { return GetTable(DESIGN_MODEL, name); }
		public GXTable GetTable(int model, int id) { return m_TableLookup.GetById(model, id); }
		public GXTable GetTable(int model, string name) { return m_TableLookup.GetByName(model, name); }
		public GXTransaction GetTransaction(int id) { return GetTransaction(DESIGN_MODEL, id); }
		public GXTransaction GetTransaction(string name) { return GetTransaction(DESIGN_MODEL, name); }
		public GXTransaction GetTransaction(int model, int id) { return (GXTransaction)ObjectLookup.GetById(model, GXClass.Transaction, id); }
		public GXTransaction GetTransaction(int model, string name) { return (GXTransaction)ObjectLookup.GetByName(model, GXClass.Transaction, name); }
		internal GXFolder GetFolder(int id) { return GetFolder(DESIGN_MODEL, id); }
		public GXFolder GetFolder(string name) { return GetFolder(DESIGN_MODEL, name); }
		/// <summary>
		/// With id 0 (ROOT_FOLDER), returns the Folder of the given model, or null when that model
		/// does not exist. Any other id is looked up as a Folder object.
		/// </summary>
		internal GXFolder GetFolder(int model, int id)
		{
			if (id == ROOT_FOLDER)
			{
				GXModel designModel = this.GetModel(model);
				if (designModel == null)
					return null;
				return designModel.Folder;
			}
			else
				return (GXFolder)ObjectLookup.GetById(model, GXClass.Folder, id);
		}
		internal GXFolder GetFolder(int model, string name) { return (GXFolder)ObjectLookup.GetByName(model, GXClass.Folder, name); }

		/// <summary>
		/// True only when the directory exists and holds at least one *.gxw file directly inside
		/// it; subdirectories are not searched.
		/// </summary>
		public static bool KnowledgeBaseExistsIn(string path)
		{
			return Directory.Exists(path) && Directory.GetFiles(path, "*.gxw").Length > 0;
		}

		/// <summary>
		/// Order matters: the existence check runs first, then InternalOpen, because ReadKBProperty
		/// needs a live connection. The lookups are initialized last so that they work against the
		/// newly opened knowledge base.
		/// </summary>
		public void Open(string path)
		{
			if (!KnowledgeBaseExistsIn(path))
				throw new KnowledgeBaseOpenException("The specified path does not exist, or it doesn't contain a EldeRen Knowledge Base.");

			InternalOpen(path);

			m_Path = path;
			m_Uuid = ReadKBProperty("UUID");
			// The static query counter is restarted, so it counts only the queries run since this
			// Open.
			KnowledgeBaseQuery.QueryCount = 0;
			InitializeLookup();
		}
		/// <summary>
		/// Refuses a path that already holds a knowledge base, issues CREATE KB over a separate
		/// connection opened with an empty path, and then opens the result through Open.
		/// </summary>
		public void Create(string path)
		{
			if (KnowledgeBaseExistsIn(path))
				throw new KnowledgeBaseOpenException(String.Format("Cannot create KB in '{0}'", path));

			GXPublic.GXPublicConnection gxConnection = new GXPublic.GXPublicConnection(string.Empty);
			gxConnection.Open();
			try
			{
				// The knowledge base name is the last path segment, for example "C:\kbs\Sales"
				// gives CREATE KB "Sales" @"C:\kbs\Sales".
				string sqlCommand = String.Format("CREATE KB \"{0}\" @\"{1}\"", Path.GetFileName(path), path);

				using (KnowledgeBaseQuery q = new KnowledgeBaseQuery(sqlCommand, gxConnection))
				{
					while (q.Read())
					{
						// Any returned row with a StatusId other than ReturnCodes.OK aborts the
						// create; the finally block still closes the temporary connection.
						if ((int)q["StatusId"] != (int)ReturnCodes.OK)
							throw new KnowledgeBaseException(String.Format("Could not create KB in '{0}'", path));
					}
				}
			}
			finally
			{
				gxConnection.Close();
			}
			this.Open(path);
		}

		public ArrayList GetTrnNames()
		{
			return this.TransactionLookup.GetNames(DESIGN_MODEL);
		}
		public GXObjectList GetTransactions()
		{
			return this.TransactionLookup.GetTransactions(DESIGN_MODEL);
		}
		public GXObjectList GetPrivateTransactions()
		{
			return this.TransactionLookup.GetPrivateTransactions(DESIGN_MODEL);
		}

		public GXObjectList GetTableTransactions(int modelId, int tableId)
		{
			return TableLookup.GetTableTransactions(modelId, tableId);
		}

		public GXObjectList GetTableDataView(int modelId, int tableId)
		{
			return TableLookup.GetTableDataView(modelId, tableId);
		}

		public GXObjectList GetModels() { return this.GetModels(GXModel.AllTypes); }
		public GXObjectList GetModels(GXModel.ModelType[] types)
		{
			return m_ModelLookup.GetAll(types);
		}
		public GXObjectList GetDomains() { return m_DomainLookup.GetAll(DESIGN_MODEL); }
		public GXObjectList GetAttributes(int model) { return m_AttributeLookup.GetAll(model); }
		public GXObjectList GetSubtypeGroups(int model) { return m_SubtypeGroupLookup.GetAll(model); }

		/// <summary>
		/// Returns the names of the attributes in the subtype group of the named design-model
		/// attribute. The result is an empty array both when the attribute is unknown and when it
		/// belongs to no group.
		/// </summary>
		public string[] GetSubtypeGroupAttributes(string subTypeGroupAttrName)
		{
			GXAttribute attr = this.GetAttribute(subTypeGroupAttrName);
			if (attr != null)
			{
				AttriList atts = this.GetSubtypeGroupAttributes(attr);
				if (atts == null)
					return new string[0];
				string[] result = new string[atts.Count];
				int i = 0;
				foreach (GXAttribute att in atts)
				{
					result[i++] = att.Name;
				}
				return result;
			}
			else
				return new string[0];
		}

		/// <summary>
		/// Drops the connection, resets every lookup and clears the path and UUID; after this,
		/// ExecuteQuery throws until Open is called again.
		/// </summary>
		public void Close()
		{
			InternalClose();
			InitializeLookup();
			m_Path = "";
			m_Uuid = "";
		}
		/// <summary>
		/// Runs CONSOLIDATE on a file and turns each returned row into a result from its class,
		/// state and navigation path. The ObjState value is cast directly to ResultType.
		/// </summary>
		public GXKnowledgeBase.Results.GXConsolidationResults ConsolidateFile(string file, bool backupModel)
		{
			GXKnowledgeBase.Results.GXConsolidationResults results = new GXKnowledgeBase.Results.GXConsolidationResults();

			// With backupModel true the command gains WITH (MakeBackup=1); otherwise nothing is
			// appended.
			using (KnowledgeBaseQuery q = ExecuteQuery(String.Format("CONSOLIDATE @\"{0}\"" + (backupModel ? " WITH (MakeBackup=1)" : ""), file)))
			{
				while (q.Read())
				{
					GXClass objCls = (GXClass)q["ObjCls"];
					int objState = (int)q["ObjState"];
					string objNavPth = (string)q["ObjNavPth"];

					GXKnowledgeBase.Results.GXConsolidationResult result = new GXKnowledgeBase.Results.GXConsolidationResult(objCls, (GXKnowledgeBase.Results.GXConsolidationResult.ResultType)objState, objNavPth);
					results.Add(result);
				}
			}

			return results;
		}
		/// <summary>
		/// Copies BACKUP_MODEL (999) over DESIGN_MODEL (1) with a single command that returns no
		/// rows to read.
		/// </summary>
		public void RestoreBackupModel()
		{
			ExecuteNonQuery(String.Format("COPY MODEL FROM {0} TO {1}", BACKUP_MODEL, DESIGN_MODEL));
		}
		/// <summary>
		/// Distributes the named objects into a temporary file and returns it as an XmlDocument
		/// loaded by KBUtils. The temporary file is deleted even if distribution or loading fails.
		/// </summary>
		public XmlDocument DistributeObjects(IEnumerable objectNames)
		{
			string tmpfile = Path.GetTempFileName();
			try
			{
				DistributeObjects(tmpfile, objectNames);
				return KBUtils.LoadDistributionFile(tmpfile);
			}
			finally
			{
				// An IOException during cleanup is ignored so that it cannot hide the result or
				// the original exception.
				try
				{
					File.Delete(tmpfile);
				}
				catch (IOException)
				{ /* ignore */}
			}
		}

		#region DISTRIBUTION
		/// <summary>
		/// Joins the names with ", ", so {"a", "b"} becomes "a, b", and distributes them from the
		/// default model. Every returned row must have ObjExpState 1.
		/// </summary>
		internal void DistributeObjects(string filename, IEnumerable objectNames)
		{
			try
			{
				string objlist = "";
				foreach (string objName in objectNames)
				{
					objlist += (objlist != "" ? ", " : "") + objName;
				}
				// An empty name list only trips the assertion; the command is still built, with
				// nothing between DISTRIBUTE and WITH.
				Trace.Assert(objlist != "");
				{
					string command = String.Format("DISTRIBUTE {0} WITH (OutputPath=\"{1}\", DistributionFlags=1)",
						objlist, filename);
					using (KnowledgeBaseQuery q = ExecuteQuery(command))
					{
						while (q.Read())
						{
							if (1 != (int)q["ObjExpState"])
								throw new KnowledgeBaseException("Could not distribute some objects.");
						}
					}
				}
			}
			catch (Exception e)
			{
				// Every failure, including the KnowledgeBaseException thrown above for a bad
				// ObjExpState, is rewrapped, so the message always begins with "Error
				// distributing:".
				throw new KnowledgeBaseException("Error distributing:\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Same as the internal overload, but distributes from the given model through DISTRIBUTE
		/// FROM.
		/// </summary>
		public void DistributeObjects(string filename, IEnumerable objectNames, int mdlId)
		{
			try
			{
				string objlist = "";
				foreach (string objName in objectNames)
				{
					objlist += (objlist != "" ? ", " : "") + objName;
				}
				Trace.Assert(objlist != "");

				{
					string command = String.Format("DISTRIBUTE FROM {2} {0} WITH (OutputPath=\"{1}\", DistributionFlags=1)", objlist, filename, mdlId);
					using (KnowledgeBaseQuery q = ExecuteQuery(command))
					{
						while (q.Read())
						{
							if (1 != (int)q["ObjExpState"])
								throw new KnowledgeBaseException("Could not distribute some objects.");
						}
					}
				}
			}
			catch (Exception e)
			{
				throw new KnowledgeBaseException("Error distributing:\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Distributes the objects listed in an input file (passed with the @"..." form) from the
		/// given model into the output file, with the same row check and error wrapping as the
		/// other overloads.
		/// </summary>
		public void DistributeObjects(string outFilename, string inFileName, int mdlId)
		{
			try
			{

				string command = String.Format("DISTRIBUTE FROM {2} @\"{0}\" WITH (OutputPath=\"{1}\", DistributionFlags=1)", inFileName, outFilename, mdlId);
				using (KnowledgeBaseQuery q = ExecuteQuery(command))
				{
					while (q.Read())
					{
						if (1 != (int)q["ObjExpState"])
							throw new KnowledgeBaseException("Could not distribute some objects.");
					}
				}
			}
			catch (Exception e)
			{
				throw new KnowledgeBaseException("Error distributing:\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Distributes every object of the model by using * as the object list.
		/// </summary>
		public void DistributeAll(string filename, int modelId)
		{
			try
			{
				string command = String.Format("DISTRIBUTE FROM {0} * WITH (OutputPath=\"{1}\",DistributionFlags=1)", modelId, filename);
				using (KnowledgeBaseQuery q = ExecuteQuery(command))
				{
					while (q.Read())
					{
						if (1 != (int)q["ObjExpState"])
							throw new KnowledgeBaseException("Could not distribute some objects.");
					}
				}
			}
			catch (Exception e)
			{
				throw new KnowledgeBaseException("Error distributing:\r\n" + e.Message, e);
			}

		}
		#endregion

		/// <summary>
		/// Runs impact analysis toward the model and returns false when the command gives no rows.
		/// It returns true when no reorganization is needed. When one is needed, it returns true
		/// only if reorgIfNeeded is set and ExecuteReorganization succeeds.
		/// </summary>
		public bool ImpactModel(int modelId, bool reorgIfNeeded, int specVersion)
		{
			bool bNeedsReorg = false;
			string command = String.Format("IMPACT ANALYSIS TO {0}", modelId);
			// The GXVersion clause is added only when specVersion is not the UNDEFINED version
			// value.
			if (specVersion != (int)GXKnowledgeBase.GXPublic.GXPublicVersion.Versions.UNDEFINED)
			{
				command += String.Format(" WITH (GXVersion={0})", specVersion);
			}

			using (KnowledgeBaseQuery q = ExecuteQuery(command))
			{
				if (q.Read())
				{
					// Only the first row is read, and its ObjNavPth is upper-cased, so "Needs
					// Reorg" and "NEEDS REORG" both match. Any other text throws.
					string sAnswer = ((string)q["ObjNavPth"]).ToUpper();
					switch (sAnswer)
					{
						case "NEEDS REORG":
							bNeedsReorg = true;
							break;
						case "NO REORG NEEDED":
							break;
						default:
							throw new KnowledgeBaseException("Unexpected result to IMPACT ANALYSYS command: " + sAnswer);
					}
				}
				else
				{
					return false;
				}
			}

			// Because of short-circuit evaluation, the reorganization never runs when
			// reorgIfNeeded is false, and the method then returns false.
			if (bNeedsReorg)
				return reorgIfNeeded && this.ExecuteReorganization(modelId, specVersion);

			return true;
		}

		/// <summary>
		/// Generates a reorganization from model 1 to the given model. The ObjState of the last row
		/// decides the result: 1 means success, and no rows leaves 0 and gives false.
		/// </summary>
		public bool ExecuteReorganization(int modelId, int specVersion)
		{
			using (KnowledgeBaseQuery q = ExecuteQuery(String.Format("GENERATE REORG FROM 1 TO {0} WITH (Execution=0, GXVersion={1})", modelId, specVersion)))
			{
				int result = 0;
				while (q.Read())
					result = (int)q["ObjState"];
				return result == 1;
			}
		}

		public static bool ObjectIsSpecifiable(GXClass gxClass)
		{
			GXClassInfo info = GXClassInfo.GetInfo(gxClass);
			return info.CanSpecify;
		}

		#region SPECIFY
		/// <summary>
		/// string.Join yields a list such as "trn:A, trn:B", which the private overload puts
		/// directly into the SPECIFY command.
		/// </summary>
		public GXKnowledgeBase.Results.GXSpecificationResults SpecifyModelObjects(int modelId, string[] objNames, GXSpecificationType spec, int specVersion)
		{
			string objNamesStr = string.Join(", ", objNames); // NET 1.1 compatibility
			return SpecifyModelObjects(modelId, objNamesStr, spec, specVersion);
		}
		/// <summary>
		/// With onlyPending true, specifies only objects of the model that were updated or
		/// consolidated after their last specification. Otherwise it specifies every object through
		/// "*".
		/// </summary>
		public GXKnowledgeBase.Results.GXSpecificationResults SpecifyModelObjects(int modelId, bool onlyPending, GXSpecificationType spec, int specVersion)
		{
			if (onlyPending)
			{
				ArrayList names = new ArrayList();
				using (KnowledgeBaseQuery q = ExecuteSelect("Object", String.Format("MdlId = {0} AND ((ObjUpdTS > ObjSpcTS) OR (ObjConsTS > ObjSpcTS))", modelId)))
				{
					while (q.Read())
					{
						// Objects whose class cannot be specified are dropped; the rest are named
						// as "prefix:name" using the class prefix from GXClassInfo.
						if (ObjectIsSpecifiable((GXClass)q["ObjCls"]))
							names.Add(string.Format("{0}:{1}", GXClassInfo.GetInfo((GXClass)q["ObjCls"]).ClassPrefix, (string)q["ObjNam"]));
					}
				}
				// When nothing is pending, no SPECIFY command is sent and an empty result set is
				// returned.
				if (names.Count > 0)
				{
					return this.SpecifyModelObjects(modelId, (string[])names.ToArray(typeof(string)), spec, specVersion);
				}
				else
				{
					return new GXKnowledgeBase.Results.GXSpecificationResults();
				}
			}
			else
				return SpecifyModelObjects(modelId, "*", spec, specVersion);
		}

		/// <summary>
		/// Builds the SPECIFY command and turns its rows into GXSpecificationResults while the
		/// query is still open.
		/// </summary>
		private GXKnowledgeBase.Results.GXSpecificationResults SpecifyModelObjects(int modelId, string objNamesStr, GXSpecificationType spec, int specVersion)
		{
			// Full spec always forces generation in the old GXWin DLL (EXECUTION=2)
			bool generate = true;
			// FullNoGeneration is sent as a Full specification with GenerateAfter=0; every other
			// type is sent as given with GenerateAfter=1.
			if (spec == GXSpecificationType.FullNoGeneration)
			{
				spec = GXSpecificationType.Full;
				generate = false;
			}

			string command = String.Format("SPECIFY FROM {0} {1} WITH (SpecificationType={2}, GXVersion={3}, GenerateAfter={4})",
				modelId, objNamesStr, (int)spec, specVersion, generate ? 1 : 0);
			using (KnowledgeBaseQuery q = ExecuteQuery(command))
			{
				return new GXKnowledgeBase.Results.GXSpecificationResults(q);
			}
		}
		#endregion

		public GXCompilationResults CompileModelObjects(int modelId)
		{
			return this.CompileModelObjects(modelId, 0);
		}
		/// <summary>
		/// Compiles every object of the model and then loads the results from files under KBPath.
		/// An environmentId of 0 or less leaves out the GENERATOR clause.
		/// </summary>
		public GXCompilationResults CompileModelObjects(int modelId, int environmentId)
		{
			string command = String.Format("COMPILE FROM {0} *", modelId);
			if (environmentId > 0)
			{
				command += String.Format(" WITH (GENERATOR = {0})", environmentId);
			}
			this.ExecuteNonQuery(command);
			return GXCompilationResults.Load(this.KBPath, modelId, environmentId);
		}

		#region Listing
		/// <summary>
		/// Sends one LIST command per object, selecting it by model, class and id, and adds each
		/// command's rows to a single result set.
		/// </summary>
		public GXKnowledgeBase.Results.GXListResults ListObjects(GXObjectList objList)
		{
			GXKnowledgeBase.Results.GXListResults results = new GXKnowledgeBase.Results.GXListResults();
			foreach (GXObject gxObj in objList)
			{
				string command = String.Format("LIST * FROM Object WHERE MdlId = {0} AND ObjCls = {1} AND ObjId = {2}",
					gxObj.Model, (int)gxObj.ObjClass, gxObj.Id);
				using (KnowledgeBaseQuery q = ExecuteQuery(command))
				{
					results.AddFromQuery(q);
				}
			}

			return results;
		}

		internal GXKnowledgeBase.Results.GXListResults ListObject(GXObject obj)
		{
			GXObjectList list = new GXObjectList();
			list.Add(obj);
			return this.ListObjects(list);
		}
		#endregion

		#region GetKBObject
		public GXObject GetKBObject(GXClass objClass, int objId)
		{
			return GetKBObject(DESIGN_MODEL, objClass, objId);
		}
		/// <summary>
		/// Sends attributes, domains, tables, subtype groups, folders and models to their own
		/// lookups; every other class goes to the general object lookup. For Model, objId is the
		/// model id and the model argument is ignored.
		/// </summary>
		public GXObject GetKBObject(int model, GXClass objClass, int objId)
		{
			switch (objClass)
			{
				case GXClass.Attribute:
					return this.GetAttribute(model, objId);
				case GXClass.Domain:
					return this.GetDomain(model, objId);
				case GXClass.Table:
					return this.GetTable(model, objId);
				case GXClass.SubtypeGroup:
					return this.SubtypeGroupLookup.GetById(model, objId);
				case GXClass.Folder:
					return this.GetFolder(model, objId);
				case GXClass.Model:
					return this.GetModel(objId);
				default:
					return this.ObjectLookup.GetById(model, objClass, objId);
			}
		}
		public GXObject GetKBObject(GXClass objClass, string objName)
		{
			return GetKBObject(DESIGN_MODEL, objClass, objName);
		}
		/// <summary>
		/// Same routing by name, except that Folder has no case here and falls through to the
		/// general object lookup by name.
		/// </summary>
		public GXObject GetKBObject(int model, GXClass objClass, string objName)
		{
			switch (objClass)
			{
				case GXClass.Attribute:
					return this.GetAttribute(model, objName);
				case GXClass.Domain:
					return this.GetDomain(model, objName);
				case GXClass.Table:
					return this.GetTable(model, objName);
				case GXClass.SubtypeGroup:
					return this.SubtypeGroupLookup.GetByName(model, objName);
				case GXClass.Model:
					// Models have no name lookup, so asking for one by name throws instead of
					// returning null.
					throw new ArgumentException("Knowledge Base Models cannot be accessed by name");
				default:
					return this.ObjectLookup.GetByName(model, objClass, objName);
			}
		}

		/// <summary>
		/// Resolves a "prefix:idOrName" string in the design model, for example "[att:12]" by id or
		/// "trn:Customer" by name. The result is null when there is no colon or the prefix is not
		/// recognized.
		/// </summary>
		public GXObject GetKBObject(string objFullName)
		{
			// All leading '[' and trailing ']' characters are removed; tokens after the second
			// colon are ignored.
			objFullName = objFullName.TrimStart('[').TrimEnd(']');
			string[] tokens = objFullName.Split(':');
			if (tokens.Length >= 2)
			{
				GXClassInfo classInfo = GXClassInfo.FromString(tokens[0]);
				if (classInfo != null)
				{
					GXClass gxClass = classInfo.Id;
					int id;
					try
					{
						// A second token that is not an integer throws FormatException, and the
						// catch falls back to a lookup by name.
						id = int.Parse(tokens[1]);
						return GetKBObject(gxClass, id);
					}
					catch (FormatException)
					{
						return GetKBObject(gxClass, tokens[1]);
					}
				}
			}
			return null;
		}

		public GXObjectList GetObjectsOfClasses(GXClass[] objClasses)
		{
			return GetObjectsOfClasses(DESIGN_MODEL, objClasses);
		}
		public GXObjectList GetObjectsOfClasses(int model, GXClass[] objClasses)
		{
			return ObjectLookup.GetObjectsOfClasses(model, objClasses);
		}
		#endregion

		#endregion

		#region Query methods and helpers
		/// <summary>
		/// Runs the command at once and returns its result set in memory. It throws when no
		/// connection is open.
		/// </summary>
		public KnowledgeBaseQuery ExecuteQuery(string cmdText)
		{
			if (m_Connection == null)
				throw new KnowledgeBaseException("Knowledge Base is not open.");

			return new KnowledgeBaseQuery(cmdText, m_Connection);
		}
		/// <summary>
		/// Passing a table name makes KnowledgeBaseQuery load the result in pages under that table
		/// name.
		/// </summary>
		KnowledgeBaseQuery ExecuteQuery(string table, string queryText)
		{
			if (m_Connection == null)
				throw new KnowledgeBaseException("Knowledge Base is not open.");

			return new KnowledgeBaseQuery(table, queryText, m_Connection);
		}
		/// <summary>
		/// A null or empty where leaves out the WHERE clause, so the whole table is read.
		/// </summary>
		internal KnowledgeBaseQuery ExecuteSelect(string table, string where)
		{
			string sqlCommand = "SELECT * FROM " + table;
			if (where != null && where != String.Empty)
				sqlCommand += " WHERE " + where;

			return this.ExecuteQuery(table, sqlCommand);
		}
		/// <summary>
		/// The command runs in the KnowledgeBaseQuery constructor, so the returned query is
		/// disposed at once without reading any rows.
		/// </summary>
		public void ExecuteNonQuery(string cmdText)
		{
			using (ExecuteQuery(cmdText)) { }
		}
		/// <summary>
		/// Collects the ids of the transaction table's attributes, asks DynQProxy for related
		/// attribute ids, and appends those attributes to attris. Each related id must resolve, or
		/// GetAttribute throws.
		/// </summary>
		internal void LoadRelatedAttributes(GXTransaction trn, AttriList attris)
		{
			ArrayList attrIdList = new ArrayList();
			ArrayList relatedAttrIdList = new ArrayList();

			foreach (GXAttribute attr in trn.Table.Attributes)
			{
				attrIdList.Add(attr.Id);
			}

			// The proxy is created for the version of the current connection, so it must be built
			// before InternalClose drops that connection.
			GXKnowledgeBase.GXPublic.DynQProxy dynQ = new GXKnowledgeBase.GXPublic.DynQProxy(m_Connection.Version.Id);

			// The connection is closed while the proxy works on the knowledge base path, and it is
			// reopened in finally whether or not the proxy call throws. The lookups are not reset.
			InternalClose();
			try
			{
				dynQ.SetKBase(m_Path);
				dynQ.GetRelatedAttributes(trn.Model, attrIdList, relatedAttrIdList);
			}
			finally
			{
				InternalOpen(m_Path); // re-open
			}

			// The foreach unboxes each entry as short, so the proxy must fill the list with Int16
			// values.
			foreach (short id in relatedAttrIdList)
			{
				attris.Add(GetAttribute(trn.Model, id, true));
			}
		}

		/// <summary>
		/// Finds the subtype group that contains the attribute by reading the first matching GRPATT
		/// row, and returns that group's attributes. It returns null when the attribute belongs to
		/// no group.
		/// </summary>
		internal AttriList GetSubtypeGroupAttributes(GXAttribute groupAttr)
		{
			using (KnowledgeBaseQuery q = ExecuteSelect("GRPATT", String.Format("MdlId = {0} and AttId = {1}", groupAttr.Model, groupAttr.Id)))
			{
				if (q.Read())
				{
					GXSubtypeGroup grp = this.SubtypeGroupLookup.GetById(groupAttr.Model, (int)q["GrpId"]);
					return grp.Attributes;
				}
				else
					return null;
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Opens a new connection and checks the knowledge base type; m_IsOpen is set only after
		/// both steps succeed.
		/// </summary>
		void InternalOpen(string path)
		{
			try
			{
				log.Debug("Establishing GXPublic Connection");
				m_Connection = new GXPublic.GXPublicConnection(path);
				log.Debug("Opening Knowledge Base");
				m_Connection.Open();
				log.Debug("Opened Knowledge Base, checking design model");
				log.Debug("Design model check successful, checking KB type");
				CheckKBType(KnowledgeBaseType.Full);
				log.Debug("KB type check successful");

				m_IsOpen = true;
			}
			catch (Exception e)
			{
				// Every failure is wrapped in one KnowledgeBaseException, including a
				// KnowledgeBaseOpenException from CheckKBType, which becomes the inner exception.
				log.Debug("Error during InternalOpen: " + e.Message, e);
				throw new KnowledgeBaseException(
					"Could not connect to GXpublic. It may not have been installed during EldeRen setup. " +
					"You may need to reinstall EldeRen and/or GXpublic.", e);
			}
		}

		/// <summary>
		/// Closes and clears the connection when there is one. Exceptions are logged and swallowed
		/// so that Close and LoadRelatedAttributes can go on.
		/// </summary>
		void InternalClose()
		{
			try
			{
				if (m_Connection != null)
				{
					log.Debug("Closing Knowledge Base");
					m_Connection.Close();
					m_Connection = null;
					log.Debug("Knowledge Base closed");
				}
				m_IsOpen = false;
			}
			catch (Exception e)
			{
				log.Debug("Error during InternalClose: " + e.Message, e);
			}
		}
		/// <summary>
		/// Scans every KBProp row for an exact, case-sensitive PropId match and returns "" when the
		/// property is absent.
		/// </summary>
		string ReadKBProperty(string propName)
		{
			using (KnowledgeBaseQuery q = this.ExecuteQuery("SELECT * FROM KBProp"))
			{
				while (q.Read())
				{
					if ((string)q["PropId"] == propName)
						return (string)q["PropValue"];
				}
			}
			return "";
		}
		/// <summary>
		/// Called on Open and on Close so that each lookup component starts over for the knowledge
		/// base that is now current.
		/// </summary>
		void InitializeLookup()
		{
			m_ObjectLookup.InitializeLookup();
			m_AttributeLookup.InitializeLookup();
			m_DomainLookup.InitializeLookup();
			m_ModelLookup.InitializeLookup();
			m_SubtypeGroupLookup.InitializeLookup();
			m_TableLookup.InitializeLookup();
			m_InferenceLookup.InitializeLookup();
			m_SubordinationLookup.InitializeLookup();
			m_TransactionLookup.InitializeLookup();
		}
		void CheckDesignModel()
		{
			string tmpfile = Path.GetTempFileName();
			try
			{
				try
				{
					File.Delete(tmpfile);
					this.DistributeObjects(tmpfile, new string[] { "att:-ThisCannotExist" });
					return;
				}
				catch (Exception e)
				{
					log.Debug("First query in CheckDesignModel failed. Retrying...", e);
				}
				try
				{
					File.Delete(tmpfile);
					this.DistributeObjects(tmpfile, new string[] { "att:-ThisCannotExist" });
				}
				catch (Exception e)
				{
					log.Debug("Design model could not be read", e);
					throw new KnowledgeBaseOpenException("The design model could not be read.", e);
				}
			}
			finally
			{
				File.Delete(tmpfile);
			}
		}
		/// <summary>
		/// Unspecified skips the check, and a knowledge base without a KBType property passes.
		/// Otherwise the stored value must equal the integer value of allowedType written as text.
		/// </summary>
		void CheckKBType(KnowledgeBaseType allowedType)
		{
			if (allowedType != KnowledgeBaseType.Unspecified)
			{
				string type = ReadKBProperty("KBType");
				log.Debug(String.Format("Knowledge Base type is: {0}", type));
				if (type != "")
				{
					if (type != ((int)allowedType).ToString())
						throw new KnowledgeBaseOpenException(
							String.Format("Only Knowledge Bases created with EldeRen '{0}' can be opened.",
										  allowedType.ToString().ToUpper()));
				}
			}
		}
		#endregion
	} // class KnowledgeBase


	#region Knowledge Base Query
	/// <summary>
	/// Runs a command once, in the constructor, and keeps the full result in memory. Callers step
	/// through the rows with Read and read columns through the indexers, so the query holds no live
	/// reader.
	/// </summary>
	public sealed class KnowledgeBaseQuery : IDisposable
	{
		DataSet m_DataSet;
		DataTable m_DataTable;
		DataRow m_CurrentRow;
		/// <summary>
		/// Starts before the first row, so the first Read moves to row 0.
		/// </summary>
		int m_CurrentRowIndex = -1;   // DataRowCollection.IndexOf doesn't work
		/// <summary>
		/// Shared by all queries and increased after each successful fill; KnowledgeBase.Open sets
		/// it back to 0.
		/// </summary>
		static int m_QueryCount = 0;

		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		internal KnowledgeBaseQuery(string cmdText, GXPublic.GXPublicConnection connection)
			: this(null, cmdText, connection)
		{
		}
		/// <summary>
		/// Fills m_DataSet from the command, counts the query and keeps the first table.
		/// OleDbException and NullReferenceException both clear what was loaded before being
		/// rethrown as knowledge base exceptions.
		/// </summary>
		internal KnowledgeBaseQuery(string tablename, string cmdText, GXPublic.GXPublicConnection connection)
		{
			try
			{
				log.Debug("KBQuery: " + cmdText);
				using (OleDbCommand command = new OleDbCommand(cmdText, connection.Connection))
				using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
				{
					this.m_DataSet = new DataSet("KBQuery");
					// Without a table name the result is filled in one call. Otherwise it is
					// filled 5,000 rows at a time until a call returns fewer: 12,000 rows take
					// fills of 5,000, 5,000 and 2,000, and exactly 10,000 rows end on an empty
					// third fill.
					if (tablename == null)
						adapter.Fill(this.m_DataSet);
					else
						for (int startRecord = 0; 5000 == adapter.Fill(this.m_DataSet, startRecord, 5000, tablename); startRecord += 5000);
					QueryCount++;
					this.m_DataTable = this.m_DataSet.Tables[0];
				}
			}
			catch (OleDbException e)
			{
				Dispose();
				throw new KnowledgeBaseException(e.Message, e);
			}
			catch (NullReferenceException e)
			{
				Dispose();
				log.Error(string.Format("Knowledge Base Fatal Exception\r\nCommand text: {0}", cmdText), e);
				throw new KnowledgeBaseFatalException("A serious Knowledge Base Exception has occurred.\r\n" +
						"A wrong version of GXPublic may be in use.\r\n" + e.Message, e);
			}
		}

		/// <summary>
		/// Moves to the next row and returns false once the rows run out. The indexers read the
		/// current row, so Read must return true before they are used.
		/// </summary>
		public bool Read()
		{
			m_CurrentRowIndex++;
			if (m_CurrentRowIndex < m_DataTable.Rows.Count)
			{
				m_CurrentRow = m_DataTable.Rows[m_CurrentRowIndex];
				return true;
			}
			return false;
		}

		public object this[string name]
		{
			get
			{
				return m_CurrentRow[name];
			}
		}
		public object this[int index]
		{
			get
			{
				return m_CurrentRow[index];
			}
		}

		internal bool HasColumn(string colName)
		{
			return m_DataTable.Columns.Contains(colName);
		}

		internal static int QueryCount
		{
			get { return m_QueryCount; }
			set { m_QueryCount = value; }
		}

		/// <summary>
		/// Safe to call more than once thanks to the null check. After Dispose the table is gone,
		/// so Read must not be called again.
		/// </summary>
		public void Dispose()
		{
			m_DataTable = null;
			m_CurrentRow = null;
			if (m_DataSet != null)
			{
				m_DataSet.Dispose();
				m_DataSet = null;
			}
		}
	}
	#endregion
} // namespace
