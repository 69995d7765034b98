using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using MySql.Data.MySqlClient;

namespace PelnoDor.Programs.Common
{
	/// <summary>
	/// What the workflow engine's programs share: their statements on the engine's tables (wf-schema.sql), run on
	/// the context's Default data store so that they take part in its unit of work (CommitDataStores), the error
	/// codes they answer with, the session check, and the rows read into the engine's structures.
	/// </summary>
	public static class WFData
	{
		// Error codes (pwfgeterrmsg gives their texts).
		public const short Ok = 0;
		public const short InvalidSession = 1;
		public const short InvalidLogin = 2;
		public const short UserBlocked = 3;
		public const short NotFound = 4;
		public const short InvalidState = 5;
		public const short AlreadyExists = 6;
		public const short NotSupported = 7;

		// Process instance states: New, Running, Suspended, Completed, Aborted.
		// Work item states: New (open), Completed, sKipped, Aborted, Suspended, Delegated.
		public const string StateNew = "N";
		public const string StateRunning = "R";
		public const string StateSuspended = "S";
		public const string StateCompleted = "C";
		public const string StateAborted = "A";
		public const string StateSkipped = "K";
		public const string StateDelegated = "D";

		// Event types (GXInterop's EventCollection loader: 2 state change, 3 priority change, 4 assignment change, 5 data change).
		public const short EventStateChange = 2;
		public const short EventPriorityChange = 3;
		public const short EventAssignmentChange = 4;
		public const short EventDataChange = 5;

		static MySqlCommand Command(IGxContext context, string sql, object[] values)
		{
			var cmd = new MySqlCommand(sql, context.GetDataStore("Default").Db.DbConnection);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
			return cmd;
		}

		/// <summary>Runs a statement whose values are @p0, @p1 ... and gives the rows it changed.</summary>
		public static int Execute(IGxContext context, string sql, params object[] values)
		{
			using (var cmd = Command(context, sql, values)) return cmd.ExecuteNonQuery();
		}

		/// <summary>Runs an insert and gives the key that the table's auto increment gave the row.</summary>
		public static long Insert(IGxContext context, string sql, params object[] values)
		{
			using (var cmd = Command(context, sql, values))
			{
				cmd.ExecuteNonQuery();
				return cmd.LastInsertedId;
			}
		}

		/// <summary>The first column of the first row, or null when there is none.</summary>
		public static object Scalar(IGxContext context, string sql, params object[] values)
		{
			using (var cmd = Command(context, sql, values))
			{
				object v = cmd.ExecuteScalar();
				return v == DBNull.Value ? null : v;
			}
		}

		public static List<object[]> Rows(IGxContext context, string sql, params object[] values)
		{
			var rows = new List<object[]>();
			using (var cmd = Command(context, sql, values))
			using (var r = cmd.ExecuteReader())
				while (r.Read())
				{
					var row = new object[r.FieldCount];
					r.GetValues(row);
					rows.Add(row);
				}
			return rows;
		}

		public static bool Exists(IGxContext context, string sql, params object[] values)
		{
			return Scalar(context, sql, values) != null;
		}

		public static string Str(object v) { return v == null || v == DBNull.Value ? "" : Convert.ToString(v); }
		public static short Short(object v) { return v == null || v == DBNull.Value ? (short)0 : Convert.ToInt16(v); }
		public static int Int(object v) { return v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v); }
		public static long Long(object v) { return v == null || v == DBNull.Value ? 0L : Convert.ToInt64(v); }
		public static DateTime Date(object v) { return v == null || v == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v); }
		/// <summary>An empty date of the programs (DateTime.MinValue) is stored as NULL.</summary>
		public static object DbDate(DateTime d) { return d == DateTime.MinValue ? (object)null : d; }

		/// <summary>
		/// An empty session is a call from inside the engine (the API's objects pass ""), which is not checked;
		/// another session must be one that pwfdtserconnect opened.
		/// </summary>
		public static short CheckSession(IGxContext context, string session, out string userId)
		{
			userId = "";
			if (string.IsNullOrEmpty(session)) return Ok;
			object user = Scalar(context, "SELECT userid FROM wfsession WHERE sessionid = @p0", session);
			if (user == null) return InvalidSession;
			userId = Str(user);
			return Ok;
		}

		public static short CheckSession(IGxContext context, string session)
		{
			string userId;
			return CheckSession(context, session, out userId);
		}

		/// <summary>For a valid session, the key that a statement finds (its first column); NotFound when it finds none.</summary>
		public static short Find(IGxContext context, string session, out object key, string sql, params object[] values)
		{
			key = null;
			short errCode = CheckSession(context, session);
			if (errCode != Ok) return errCode;
			key = Scalar(context, sql, values);
			return key == null ? NotFound : Ok;
		}

		/// <summary>An empty list of the structure named (e.g. "WFSDTUsers.WFSDTUser", class SdtWFSDTUsers_WFSDTUser).</summary>
		public static GxObjectCollection NewCollection(IGxContext context, string itemName)
		{
			return new GxObjectCollection(context, itemName, "PelnoDor", "Sdt" + itemName.Replace('.', '_'), "PelnoDor.Programs");
		}

		/// <summary>A list of the structure named, an item made of each row that a statement reads.</summary>
		public static GxObjectCollection Collection(IGxContext context, string itemName, Func<IGxContext, object[], object> item, string sql, params object[] values)
		{
			GxObjectCollection items = NewCollection(context, itemName);
			foreach (object[] r in Rows(context, sql, values)) items.Add(item(context, r));
			return items;
		}

		/// <summary>
		/// Adds to the WHERE text a condition on a column for each filter value that is set (a value that is not
		/// empty, zero or the empty date), with the value as a parameter.
		/// </summary>
		public static void Condition(StringBuilder where, List<object> values, string column, string op, object value)
		{
			if (value == null) return;
			if (value is string s && s.Length == 0) return;
			if ((value is short || value is int || value is long) && Convert.ToInt64(value) == 0) return;
			if (value is DateTime d && d == DateTime.MinValue) return;
			where.Append(where.Length == 0 ? " WHERE " : " AND ").Append(column).Append(' ').Append(op).Append(" @p").Append(values.Count);
			values.Add(op == "LIKE" ? "%" + value + "%" : value);
		}

		/// <summary>
		/// The ORDER BY of a listing from the order name the API gives ("NAME_ASC", "CREATED_DESC" ...), through
		/// the listing's own map of names to columns; a name the listing has no column for orders by its key.
		/// </summary>
		public static string OrderBy(string order, string keyColumn, IDictionary<string, string> columns)
		{
			if (!string.IsNullOrEmpty(order))
			{
				int cut = order.LastIndexOf('_');
				string name = cut > 0 ? order.Substring(0, cut) : order;
				string column;
				if (columns.TryGetValue(name, out column))
					return " ORDER BY " + column + (order.EndsWith("_DESC") ? " DESC" : "");
			}
			return " ORDER BY " + keyColumn;
		}

		/// <summary>A page of a listing: Start rows skipped, at most Limit rows (no limit when Limit is 0).</summary>
		public static string Page(long start, long limit)
		{
			if (limit <= 0 && start <= 0) return "";
			return " LIMIT " + (limit > 0 ? limit : long.MaxValue) + " OFFSET " + Math.Max(0, start);
		}

		public static void LogEvent(IGxContext context, short type, string source, short target, string arg, string user, string oldValue, string newValue)
		{
			Execute(context, "INSERT INTO wfevent (eventtimestamp, eventtype, source, target, arg, userid, oldvalue, newvalue) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
				DateTime.Now, type, source, target, arg, user, oldValue, newValue);
		}

		// A relevant datum of a process instance is stored as text (wfappdata): numbers invariant, dates and
		// date-times in these formats; the pwfget*/pwfset* programs of each type read and write it here.
		public const string DateFormat = "yyyy-MM-dd";
		public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

		/// <summary>The text of a relevant datum of an instance (its first value, trimmed); NotFound when the instance has none.</summary>
		public static short GetAppData(IGxContext context, long processInstanceId, string name, out string text)
		{
			object value = Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 ORDER BY appdataindex LIMIT 1", processInstanceId, name);
			text = Str(value).Trim();
			return value == null ? NotFound : Ok;
		}

		/// <summary>
		/// Writes the text of a relevant datum of an instance (its value 0) with a data change event; the datum must
		/// be declared by the instance's process definition (NotFound otherwise).
		/// </summary>
		public static short SetAppData(IGxContext context, long processInstanceId, string name, string text)
		{
			if (!Exists(context, "SELECT 1 FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", processInstanceId, name))
				return NotFound;
			string old = Str(Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex = 0", processInstanceId, name));
			Execute(context, "REPLACE INTO wfappdata (prcinstid, appdataname, appdataindex, appdatavalue) VALUES (@p0, @p1, 0, @p2)", processInstanceId, name, text);
			LogEvent(context, EventDataChange, processInstanceId.ToString(), 1, name, "", old, text);
			return Ok;
		}

		// Rows of the engine's tables read into its structures.

		public const string ProcessDefinitionColumns = "prcdefid, prcdefname, prcdefdsc, prcdefversion, prcdefstate, created, updated, main, prcdefguid";

		public static SdtWFSDTProcessDefinitions_WFSDTProcessDefinition ProcessDefinition(IGxContext context, object[] r)
		{
			var p = new SdtWFSDTProcessDefinitions_WFSDTProcessDefinition(context);
			p.gxTpr_Id = Int(r[0]);
			p.gxTpr_Name = Str(r[1]);
			p.gxTpr_Description = Str(r[2]);
			p.gxTpr_Version = Short(r[3]);
			p.gxTpr_State = Str(r[4]);
			p.gxTpr_Created = Date(r[5]);
			p.gxTpr_Updated = Date(r[6]);
			p.gxTpr_Main = Short(r[7]);
			p.gxTpr_Guid = Str(r[8]);
			return p;
		}

		public const string TaskColumns = "prcdefid, taskid, taskname, taskcls, initial, final, subprocess, application, previewapp, consultapp, cancollaborate, candelegate, workwithdocuments, adhoc, selectableforadhoc, taskguid, tasktype, eventtype, eventtarget, interrupts, timertype";

		public static SdtWFSDTTasks_WFSDTTask Task(IGxContext context, object[] r)
		{
			var t = new SdtWFSDTTasks_WFSDTTask(context);
			t.gxTpr_Processdefinitionid = Int(r[0]);
			t.gxTpr_Id = Short(r[1]);
			t.gxTpr_Name = Str(r[2]);
			t.gxTpr_Cls = Short(r[3]);
			t.gxTpr_Initial = Short(r[4]);
			t.gxTpr_Final = Short(r[5]);
			t.gxTpr_Subprocess = Int(r[6]);
			t.gxTpr_Application = Str(r[7]);
			t.gxTpr_Previewapp = Str(r[8]);
			t.gxTpr_Consultapp = Str(r[9]);
			t.gxTpr_Cancollaborate = Short(r[10]);
			t.gxTpr_Candelegate = Short(r[11]);
			t.gxTpr_Workwithdocuments = Short(r[12]);
			t.gxTpr_Adhoc = Short(r[13]);
			t.gxTpr_Selectableforadhoc = Short(r[14]);
			t.gxTpr_Guid = Str(r[15]);
			t.gxTpr_Type = Str(r[16]);
			t.gxTpr_Businesseventtype = Str(r[17]);
			t.gxTpr_Businesseventtarget = Short(r[18]);
			t.gxTpr_Interrupts = Short(r[19]);
			t.gxTpr_Timertype = Str(r[20]);
			return t;
		}

		public const string ProcessInstanceColumns = "i.prcinstid, i.subject, i.created, i.ended, i.warningtime, i.deadlinetime, i.priority, i.prcinststate, i.prcdefid, i.calendarid, i.parent, i.parentworkitem, i.owner";

		public static SdtWFSDTProcessInstances_WFSDTProcessInstance ProcessInstance(IGxContext context, object[] r)
		{
			var p = new SdtWFSDTProcessInstances_WFSDTProcessInstance(context);
			p.gxTpr_Id = Long(r[0]);
			p.gxTpr_Subject = Str(r[1]);
			p.gxTpr_Created = Date(r[2]);
			p.gxTpr_Ended = Date(r[3]);
			p.gxTpr_Warningtime = Date(r[4]);
			p.gxTpr_Deadlinetime = Date(r[5]);
			p.gxTpr_Priority = Short(r[6]);
			p.gxTpr_State = Str(r[7]);
			p.gxTpr_Processdefinitionid = Int(r[8]);
			p.gxTpr_Calendar = Short(r[9]);
			p.gxTpr_Parent = Long(r[10]);
			p.gxTpr_Subprocess = (short)(p.gxTpr_Parent != 0 ? 1 : 0);
			p.gxTpr_Parentworkitem = Long(r[11]);
			p.gxTpr_Owner = Str(r[12]);
			p.gxTpr_Duration = (long)((p.gxTpr_Ended == DateTime.MinValue ? DateTime.Now : p.gxTpr_Ended) - p.gxTpr_Created).TotalSeconds;
			return p;
		}

		public const string WorkitemColumns = "w.workitemid, w.created, w.ended, w.warningtime, w.deadlinetime, w.priority, w.workitemstate, w.prcdefid, w.taskid, w.prcinstid, w.participantid, w.workitemindex, w.subprocessid";

		public static SdtWFSDTWorkitems_WFSDTWorkitem Workitem(IGxContext context, object[] r)
		{
			var w = new SdtWFSDTWorkitems_WFSDTWorkitem(context);
			w.gxTpr_Id = Long(r[0]);
			w.gxTpr_Created = Date(r[1]);
			w.gxTpr_Ended = Date(r[2]);
			w.gxTpr_Warningtime = Date(r[3]);
			w.gxTpr_Deadlinetime = Date(r[4]);
			w.gxTpr_Priority = Short(r[5]);
			w.gxTpr_State = Str(r[6]);
			w.gxTpr_Processdefinitionid = Int(r[7]);
			w.gxTpr_Taskid = Short(r[8]);
			w.gxTpr_Processinstanceid = Long(r[9]);
			w.gxTpr_Participantid = Str(r[10]);
			w.gxTpr_Index = Short(r[11]);
			w.gxTpr_Subprocessid = Long(r[12]);
			w.gxTpr_Active = (short)(w.gxTpr_State == StateNew ? 1 : 0);
			w.gxTpr_Duration = (long)((w.gxTpr_Ended == DateTime.MinValue ? DateTime.Now : w.gxTpr_Ended) - w.gxTpr_Created).TotalSeconds;
			return w;
		}

		public const string UserColumns = "u.userid, u.username, u.email, u.blocked, u.outofoffice, u.accesslevel, u.substitute";

		public static SdtWFSDTUsers_WFSDTUser User(IGxContext context, object[] r)
		{
			var u = new SdtWFSDTUsers_WFSDTUser(context);
			u.gxTpr_Id = Str(r[0]);
			u.gxTpr_Name = Str(r[1]);
			u.gxTpr_Email = Str(r[2]);
			u.gxTpr_Blocked = Short(r[3]);
			u.gxTpr_Outofoffice = Short(r[4]);
			u.gxTpr_Accesslevel = Short(r[5]);
			u.gxTpr_Substitute = Str(r[6]);
			return u;
		}

		public static GxObjectCollection Users(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTUsers.WFSDTUser", User, sql, values);
		}

		static readonly Dictionary<string, string> UserOrders = new Dictionary<string, string> { { "ID", "u.userid" }, { "NAME", "u.username" } };

		/// <summary>
		/// A listing of users (pwflistusers, pwflistconnectedusers): those that the WHERE text given ("" for all) and
		/// the filter select, in the order named, a page of them; count is how many there are.
		/// </summary>
		public static GxObjectCollection ListUsers(IGxContext context, string where, SdtWFSDTFilter filter, string order, out long count)
		{
			var condition = new StringBuilder(where);
			var values = new List<object>();
			Condition(condition, values, "u.userid", "=", filter.gxTpr_Userid);
			Condition(condition, values, "u.username", "LIKE", filter.gxTpr_Name);
			count = Long(Scalar(context, "SELECT COUNT(*) FROM wfuser u" + condition, values.ToArray()));
			return Users(context, "SELECT " + UserColumns + " FROM wfuser u" + condition + OrderBy(order, "u.userid", UserOrders) + Page(filter.gxTpr_Start, filter.gxTpr_Limit), values.ToArray());
		}

		public static SdtWFSDTRoles_WFSDTRole Role(IGxContext context, object[] r)
		{
			var role = new SdtWFSDTRoles_WFSDTRole(context);
			role.gxTpr_Id = Int(r[0]);
			role.gxTpr_Name = Str(r[1]);
			return role;
		}

		public static GxObjectCollection Roles(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTRoles.WFSDTRole", Role, sql, values);
		}

		public static SdtWFSDTCalendar Calendar(IGxContext context, object[] r)
		{
			var calendar = new SdtWFSDTCalendar(context);
			calendar.gxTpr_Id = Short(r[0]);
			calendar.gxTpr_Name = Str(r[1]);
			calendar.gxTpr_Description = Str(r[2]);
			return calendar;
		}

		/// <summary>
		/// A relevant datum (wfappdatadef's appdataname, appdatatype, appdatalength, appdatadimension, isconstant,
		/// constantvalue) of a process definition, or of an instance when the instance id is not 0.
		/// </summary>
		public static SdtWFSDTAppData_WFSDTAppDataItem AppData(IGxContext context, int processDefinitionId, long processInstanceId, object[] r)
		{
			var data = new SdtWFSDTAppData_WFSDTAppDataItem(context);
			data.gxTpr_Processdefinitionid = processDefinitionId;
			data.gxTpr_Processinstanceid = processInstanceId;
			data.gxTpr_Name = Str(r[0]);
			data.gxTpr_Type = Str(r[1]);
			data.gxTpr_Length = Short(r[2]);
			data.gxTpr_Dimension = Short(r[3]);
			data.gxTpr_Isconstant = Short(r[4]);
			data.gxTpr_Constantvalue = Str(r[5]);
			return data;
		}

		/// <summary>An organizational unit definition (rstdefname, rstdefdsc, rstdeftype).</summary>
		public static SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition RestrictionDefinition(IGxContext context, object[] r)
		{
			var d = new SdtWFSDTRestrictionDefinitions_WFSDTRestrictionDefinition(context);
			d.gxTpr_Code = Str(r[0]);
			d.gxTpr_Description = Str(r[1]);
			d.gxTpr_Type = Str(r[2]);
			return d;
		}

		/// <summary>An organizational unit (rstdefname, rstvalue, rstdsc).</summary>
		public static SdtWFSDTRestrictions_WFSDTRestriction Restriction(IGxContext context, object[] r)
		{
			var u = new SdtWFSDTRestrictions_WFSDTRestriction(context);
			u.gxTpr_Code = Str(r[0]);
			u.gxTpr_Value = Str(r[1]);
			u.gxTpr_Description = Str(r[2]);
			return u;
		}

		public static GxObjectCollection Restrictions(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTRestrictions.WFSDTRestriction", Restriction, sql, values);
		}

		/// <summary>An application (appguid, appname, fullname, filename, isrule, apptype).</summary>
		public static SdtWFSDTApplication Application(IGxContext context, object[] r)
		{
			var a = new SdtWFSDTApplication(context);
			a.gxTpr_Guid = Str(r[0]);
			a.gxTpr_Name = Str(r[1]);
			a.gxTpr_Fullname = Str(r[2]);
			a.gxTpr_Filename = Str(r[3]);
			a.gxTpr_Isrule = Short(r[4]);
			a.gxTpr_Type = Str(r[5]);
			return a;
		}

		/// <summary>The application of an activity (prcdefid, taskid, appguid, platform, apptype, appversion).</summary>
		public static SdtWFSDTActivityApplication ActivityApplication(IGxContext context, object[] r)
		{
			var a = new SdtWFSDTActivityApplication(context);
			a.gxTpr_Processdefinitionid = Int(r[0]);
			a.gxTpr_Activityid = Short(r[1]);
			a.gxTpr_Applicationguid = Str(r[2]);
			a.gxTpr_Platform = Str(r[3]);
			a.gxTpr_Type = Str(r[4]);
			a.gxTpr_Version = Short(r[5]);
			return a;
		}

		/// <summary>A document type (doctypeid, doctypename, extension, mimetype).</summary>
		public static SdtWFSDTDocumentTypes_WFSDTDocumentType DocumentType(IGxContext context, object[] r)
		{
			var t = new SdtWFSDTDocumentTypes_WFSDTDocumentType(context);
			t.gxTpr_Id = Long(r[0]);
			t.gxTpr_Name = Str(r[1]);
			t.gxTpr_Applicationextension = Str(r[2]);
			t.gxTpr_Mimetype = Str(r[3]);
			return t;
		}

		/// <summary>
		/// A version of a document instance (docid, docversion, docname, docstate, author, created, updated, doctypeid,
		/// checkoutuser, checkouttime, comments, signature).
		/// </summary>
		public static SdtWFSDTDocuments_WFSDTDocument Document(IGxContext context, object[] r)
		{
			var d = new SdtWFSDTDocuments_WFSDTDocument(context);
			d.gxTpr_Id = Long(r[0]);
			d.gxTpr_Version = Int(r[1]);
			d.gxTpr_Name = Str(r[2]);
			d.gxTpr_State = Str(r[3]);
			d.gxTpr_Author = Str(r[4]);
			d.gxTpr_Created = Date(r[5]);
			d.gxTpr_Updated = Date(r[6]);
			d.gxTpr_Typeid = Long(r[7]);
			d.gxTpr_Checkoutresponsable = Str(r[8]);
			d.gxTpr_Checkouttime = Date(r[9]);
			d.gxTpr_Comments = Str(r[10]);
			d.gxTpr_Digitalsignature = Str(r[11]);
			return d;
		}

		public static GxObjectCollection Documents(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTDocuments.WFSDTDocument", Document, sql, values);
		}

		/// <summary>
		/// Adds a document instance (version 1) of a document type to the process instance of a work item, by the
		/// work item's participant, with the content of a file (none when no file is given); arg is "id@1".
		/// </summary>
		public static short CreateDocument(IGxContext context, long documentTypeId, long workitemId, string name, string file, out string arg)
		{
			arg = "";
			List<object[]> item = Rows(context, "SELECT prcinstid, participantid FROM wfworkitem WHERE workitemid = @p0", workitemId);
			if (item.Count == 0 || !Exists(context, "SELECT 1 FROM wfdocumenttype WHERE doctypeid = @p0", documentTypeId))
				return NotFound;
			long id = Long(Scalar(context, "SELECT COALESCE(MAX(docid), 0) + 1 FROM wfdocument"));
			Execute(context, "INSERT INTO wfdocument (docid, docversion, doctypeid, docname, author, created, updated, content) VALUES (@p0, 1, @p1, @p2, @p3, @p4, @p4, @p5)",
				id, documentTypeId, name, Str(item[0][1]), DateTime.Now, file == null ? new byte[0] : System.IO.File.ReadAllBytes(file));
			Execute(context, "INSERT INTO wfinstancedocument (prcinstid, docid) VALUES (@p0, @p1)", Long(item[0][0]), id);
			arg = id + "@1";
			return Ok;
		}

		/// <summary>
		/// A version of a document instance ("id@version" in arg): its name, type's extension, content, state and
		/// check-out user, or null when there is none.
		/// </summary>
		public static object[] DocumentVersion(IGxContext context, string arg, out long id, out int version)
		{
			string[] doc = arg.Split('@');
			id = long.Parse(doc[0]);
			version = int.Parse(doc[1]);
			List<object[]> rows = Rows(context, "SELECT d.docname, t.extension, d.content, d.docstate, d.checkoutuser FROM wfdocument d JOIN wfdocumenttype t ON t.doctypeid = d.doctypeid WHERE d.docid = @p0 AND d.docversion = @p1", id, version);
			return rows.Count == 0 ? null : rows[0];
		}

		/// <summary>
		/// Writes a version of a document instance ("id@version") to a file in a folder, named after the document;
		/// when a user is given, it is checked out to him too (InvalidState while another user has it checked out).
		/// </summary>
		public static short DocumentToFile(IGxContext context, string arg, string folder, string checkOutUser, out string file)
		{
			file = "";
			long id;
			int version;
			object[] doc = DocumentVersion(context, arg, out id, out version);
			if (doc == null) return NotFound;
			if (checkOutUser != null && Str(doc[3]) == "O" && Str(doc[4]) != checkOutUser) return InvalidState;
			string extension = Str(doc[1]);
			file = System.IO.Path.Combine(folder, Str(doc[0]) + (extension.Length == 0 || extension.StartsWith(".") ? extension : "." + extension));
			System.IO.File.WriteAllBytes(file, doc[2] as byte[] ?? new byte[0]);
			if (checkOutUser != null)
				Execute(context, "UPDATE wfdocument SET docstate = 'O', checkoutuser = @p0, checkouttime = @p1 WHERE docid = @p2 AND docversion = @p3", checkOutUser, DateTime.Now, id, version);
			return Ok;
		}

		/// <summary>
		/// A calendar's work days (Monday to Friday that are no holiday of wfholiday) and work hours (wfcalendar's
		/// workstart to workend; 09:00 to 18:00, the table's defaults, for a calendar that is not in the table).
		/// </summary>
		public static class Calendars
		{
			public static bool IsWeekend(DateTime date)
			{
				return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
			}

			public static bool IsHoliday(IGxContext context, short calendarId, DateTime date)
			{
				return Exists(context, "SELECT 1 FROM wfholiday WHERE calendarid = @p0 AND holidaydate = @p1", calendarId, date.Date);
			}

			public static bool IsWorkday(IGxContext context, short calendarId, DateTime date)
			{
				return !IsWeekend(date) && !IsHoliday(context, calendarId, date);
			}

			/// <summary>The day that many work days after (before, when negative) a day.</summary>
			public static DateTime AddWorkdays(IGxContext context, short calendarId, DateTime day, int days)
			{
				int step = days < 0 ? -1 : 1;
				for (int counted = 0; counted < Math.Abs(days);)
				{
					day = day.AddDays(step);
					if (IsWorkday(context, calendarId, day)) counted++;
				}
				return day;
			}

			/// <summary>The length of a work day; start is when it begins.</summary>
			public static TimeSpan WorkHours(IGxContext context, short calendarId, out TimeSpan start)
			{
				List<object[]> rows = Rows(context, "SELECT workstart, workend FROM wfcalendar WHERE calendarid = @p0", calendarId);
				start = rows.Count > 0 ? (TimeSpan)rows[0][0] : new TimeSpan(9, 0, 0);
				TimeSpan end = rows.Count > 0 ? (TimeSpan)rows[0][1] : new TimeSpan(18, 0, 0);
				return end - start;
			}

			/// <summary>The moment that the given seconds of work time after a start end.</summary>
			public static DateTime AddWorktime(IGxContext context, short calendarId, DateTime start, long seconds)
			{
				TimeSpan dayStart;
				TimeSpan hours = WorkHours(context, calendarId, out dayStart);
				DateTime moment = start;
				TimeSpan left = TimeSpan.FromSeconds(seconds);
				while (true)
				{
					DateTime from = moment.Date + dayStart, to = moment.Date + dayStart + hours;
					if (!IsWorkday(context, calendarId, moment.Date) || moment >= to)
					{
						moment = moment.Date.AddDays(1) + dayStart;
						continue;
					}
					if (moment < from) moment = from;
					if (left <= to - moment) return moment + left;
					left -= to - moment;
					moment = moment.Date.AddDays(1) + dayStart;
				}
			}
		}

		public const string EventColumns = "eventid, eventtimestamp, eventtype, source, target, arg, userid, oldvalue, newvalue";

		/// <summary>An event; its old and new values go to the members of its type (state, priority, assignment, data).</summary>
		public static SdtWFSDTEvents_WFSDTEvent Event(IGxContext context, object[] r)
		{
			var e = new SdtWFSDTEvents_WFSDTEvent(context);
			e.gxTpr_Id = Long(r[0]);
			e.gxTpr_Timestamp = Date(r[1]);
			e.gxTpr_Type = Short(r[2]);
			e.gxTpr_Source = Str(r[3]);
			e.gxTpr_Target = Short(r[4]);
			e.gxTpr_Arg = Str(r[5]);
			e.gxTpr_User = Str(r[6]);
			string oldValue = Str(r[7]), newValue = Str(r[8]);
			switch (e.gxTpr_Type)
			{
				case EventStateChange: e.gxTpr_Oldstate = oldValue; e.gxTpr_Newstate = newValue; break;
				case EventPriorityChange: e.gxTpr_Oldpriority = Short(oldValue.Length == 0 ? null : oldValue); e.gxTpr_Newpriority = Short(newValue.Length == 0 ? null : newValue); break;
				case EventAssignmentChange: e.gxTpr_Oldassignedentity = oldValue; e.gxTpr_Newassignedentity = newValue; break;
				case EventDataChange: e.gxTpr_Data = e.gxTpr_Arg; e.gxTpr_Oldvalue = oldValue; e.gxTpr_Newvalue = newValue; break;
			}
			return e;
		}

		public static GxObjectCollection Tasks(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTTasks.WFSDTTask", Task, sql, values);
		}

		public static GxObjectCollection Workitems(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTWorkitems.WFSDTWorkitem", Workitem, sql, values);
		}

		public static GxObjectCollection ProcessInstances(IGxContext context, string sql, params object[] values)
		{
			return Collection(context, "WFSDTProcessInstances.WFSDTProcessInstance", ProcessInstance, sql, values);
		}

		/// <summary>The extended attributes of an owner (wfattribute: kind and id, see wf-schema.sql).</summary>
		public static GxObjectCollection Attributes(IGxContext context, string ownerKind, string ownerId)
		{
			GxObjectCollection atts = NewCollection(context, "WFSDTAttributes.WFSDTAttribute");
			foreach (object[] r in Rows(context, "SELECT attname, attvalue FROM wfattribute WHERE ownerkind = @p0 AND ownerid = @p1 ORDER BY attname", ownerKind, ownerId))
			{
				var a = new SdtWFSDTAttributes_WFSDTAttribute(context);
				a.gxTpr_Name = Str(r[0]);
				a.gxTpr_Value = Str(r[1]);
				atts.Add(a);
			}
			return atts;
		}

		public static SdtWFSDTAttributes_WFSDTAttribute Attribute(IGxContext context, string ownerKind, string ownerId, string name, out short errCode)
		{
			var a = new SdtWFSDTAttributes_WFSDTAttribute(context);
			object value = Scalar(context, "SELECT attvalue FROM wfattribute WHERE ownerkind = @p0 AND ownerid = @p1 AND attname = @p2", ownerKind, ownerId, name);
			errCode = value == null ? NotFound : Ok;
			a.gxTpr_Name = name;
			a.gxTpr_Value = Str(value);
			return a;
		}

		public static short AddAttribute(IGxContext context, string ownerKind, string ownerId, SdtWFSDTAttributes_WFSDTAttribute attribute)
		{
			Execute(context, "REPLACE INTO wfattribute (ownerkind, ownerid, attname, attvalue) VALUES (@p0, @p1, @p2, @p3)", ownerKind, ownerId, attribute.gxTpr_Name, attribute.gxTpr_Value);
			return Ok;
		}

		public static short RemoveAttribute(IGxContext context, string ownerKind, string ownerId, SdtWFSDTAttributes_WFSDTAttribute attribute)
		{
			int n = Execute(context, "DELETE FROM wfattribute WHERE ownerkind = @p0 AND ownerid = @p1 AND attname = @p2", ownerKind, ownerId, attribute.gxTpr_Name);
			return n == 0 ? NotFound : Ok;
		}

		// The engine's routing.

		/// <summary>
		/// Opens a work item of an activity of an instance; it is offered to the activity's first role (every user
		/// of that role sees it in the worklist) until someone is assigned. An event (activitycls E: the start and
		/// end events …) is no user's work: its work item is completed at once and the engine follows its routes.
		/// </summary>
		public static long CreateWorkitem(IGxContext context, long processInstanceId, int processDefinitionId, short taskId, long previousWorkitemId)
		{
			long id = OpenWorkitem(context, processInstanceId, processDefinitionId, taskId, previousWorkitemId);
			if (Str(Scalar(context, "SELECT activitycls FROM wftask WHERE prcdefid = @p0 AND taskid = @p1", processDefinitionId, taskId)) == "E")
				Complete(context, id, StateCompleted);
			return id;
		}

		static long OpenWorkitem(IGxContext context, long processInstanceId, int processDefinitionId, short taskId, long previousWorkitemId)
		{
			int roleId = Int(Scalar(context, "SELECT MIN(roleid) FROM wftaskrole WHERE prcdefid = @p0 AND taskid = @p1", processDefinitionId, taskId));
			short index = (short)(Short(Scalar(context, "SELECT COUNT(*) FROM wfworkitem WHERE prcinstid = @p0 AND taskid = @p1", processInstanceId, taskId)) + 1);
			long id = Insert(context, "INSERT INTO wfworkitem (prcinstid, prcdefid, taskid, created, priority, workitemstate, roleid, workitemindex, previousworkitemid) " +
				"SELECT @p0, @p1, @p2, @p3, priority, @p4, @p5, @p6, @p7 FROM wfprocessinstance WHERE prcinstid = @p0",
				processInstanceId, processDefinitionId, taskId, DateTime.Now, StateNew, roleId, index, previousWorkitemId);
			LogEvent(context, EventStateChange, id.ToString(), 0, "", "", "", StateNew);
			return id;
		}

		/// <summary>
		/// Opens a work item of the activity of an open work item, after it (a collaboration on it or a delegation
		/// of it), where the activity allows that (its wftask flag column given: cancollaborate, candelegate); gives
		/// the new work item and the open one's participant.
		/// </summary>
		public static short CreateWorkitemFrom(IGxContext context, long workitemId, string allowedBy, out long newWorkitemId, out string participant)
		{
			newWorkitemId = 0;
			participant = "";
			List<object[]> rows = Rows(context, "SELECT w.prcinstid, w.prcdefid, w.taskid, w.workitemstate, t." + allowedBy + ", w.participantid FROM wfworkitem w JOIN wftask t ON t.prcdefid = w.prcdefid AND t.taskid = w.taskid WHERE w.workitemid = @p0", workitemId);
			if (rows.Count == 0) return NotFound;
			if (Str(rows[0][3]) != StateNew || Short(rows[0][4]) != 1) return InvalidState;
			participant = Str(rows[0][5]);
			newWorkitemId = CreateWorkitem(context, Long(rows[0][0]), Int(rows[0][1]), Short(rows[0][2]), workitemId);
			return Ok;
		}

		/// <summary>
		/// Evaluates a rule's XML on an instance with the engine's rules (RuleEvaluator of PelnoDor.Programs.Rules,
		/// which is over this API, so it is found by name as the generated programs find another assembly's class).
		/// </summary>
		static object EvalRule(IGxContext context, string method, int processDefinitionId, long processInstanceId, long workitemId, string ruleCode)
		{
			return ClassLoader.Execute("PelnoDor.Programs.Rules", "PelnoDor.Programs.Rules.RuleEvaluator", new object[] { context }, method,
				new object[] { processDefinitionId, processInstanceId, workitemId, ruleCode });
		}

		public static void SetWorkitemState(IGxContext context, long workitemId, string oldState, string state)
		{
			Execute(context, "UPDATE wfworkitem SET workitemstate = @p0, ended = @p1 WHERE workitemid = @p2",
				state, state == StateNew ? null : (object)DateTime.Now, workitemId);
			LogEvent(context, EventStateChange, workitemId.ToString(), 0, "", "", oldState, state);
		}

		/// <summary>
		/// Changes whom an open work item is assigned to by an UPDATE of it (its values given) and writes the
		/// assignment change event, from its participant to the one given; InvalidState when the update changes
		/// nothing (the work item is not open, or not as the update asks), NotFound when there is no such work item.
		/// </summary>
		public static short ChangeAssignment(IGxContext context, long workitemId, string participant, string update, params object[] values)
		{
			string old = Str(Scalar(context, "SELECT participantid FROM wfworkitem WHERE workitemid = @p0 AND workitemstate = @p1", workitemId, StateNew));
			if (Execute(context, update, values) == 0)
				return Exists(context, "SELECT 1 FROM wfworkitem WHERE workitemid = @p0", workitemId) ? InvalidState : NotFound;
			LogEvent(context, EventAssignmentChange, workitemId.ToString(), 0, "", "", old, participant);
			return Ok;
		}

		public static void SetInstanceState(IGxContext context, long processInstanceId, string oldState, string state)
		{
			bool ends = state == StateCompleted || state == StateAborted;
			Execute(context, "UPDATE wfprocessinstance SET prcinststate = @p0, ended = @p1 WHERE prcinstid = @p2",
				state, ends ? (object)DateTime.Now : null, processInstanceId);
			LogEvent(context, EventStateChange, processInstanceId.ToString(), 1, "", "", oldState, state);
		}

		/// <summary>
		/// An instance's state and process definition: NotFound when there is no such instance, InvalidState when it
		/// is in none of the states given (any state will do when none is given).
		/// </summary>
		public static short InstanceState(IGxContext context, long processInstanceId, out string state, out int processDefinitionId, params string[] states)
		{
			List<object[]> rows = Rows(context, "SELECT prcdefid, prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", processInstanceId);
			state = rows.Count == 0 ? "" : Str(rows[0][1]);
			processDefinitionId = rows.Count == 0 ? 0 : Int(rows[0][0]);
			if (rows.Count == 0) return NotFound;
			return states.Length == 0 || Array.IndexOf(states, state) >= 0 ? Ok : InvalidState;
		}

		/// <summary>Moves an instance to a new state from one of the states given (from any, when none is given).</summary>
		public static short ChangeInstanceState(IGxContext context, long processInstanceId, string newState, params string[] states)
		{
			string state;
			int processDefinitionId;
			short errCode = InstanceState(context, processInstanceId, out state, out processDefinitionId, states);
			if (errCode == Ok) SetInstanceState(context, processInstanceId, state, newState);
			return errCode;
		}

		/// <summary>
		/// Ends an open work item and follows the routes of its activity: the activity's subject rule (completeapp)
		/// sets the instance's subject; a work item is opened for the target of each route that is always taken (N)
		/// and of each conditional route (C) whose rule is true, or, when none is, of the default conditional
		/// routes; when the activity is final, or nothing is left open in the instance, the instance is completed.
		/// A collaboration's work item just ends.
		/// </summary>
		public static short Complete(IGxContext context, long workitemId, string endState)
		{
			List<object[]> rows = Rows(context, "SELECT w.prcinstid, w.prcdefid, w.taskid, w.workitemstate, i.prcinststate, w.collaborationof FROM wfworkitem w JOIN wfprocessinstance i ON i.prcinstid = w.prcinstid WHERE w.workitemid = @p0", workitemId);
			if (rows.Count == 0) return NotFound;
			long instanceId = Long(rows[0][0]);
			int definitionId = Int(rows[0][1]);
			short taskId = Short(rows[0][2]);
			if (Str(rows[0][3]) != StateNew || Str(rows[0][4]) != StateRunning) return InvalidState;
			SetWorkitemState(context, workitemId, StateNew, endState);
			if (Long(rows[0][5]) != 0) return Ok;
			bool final = Short(Scalar(context, "SELECT final FROM wftask WHERE prcdefid = @p0 AND taskid = @p1", definitionId, taskId)) == 1;
			object subjectRule = Scalar(context, "SELECT r.rulecode FROM wftask t JOIN wfapplicationrule r ON r.appguid = t.completeapp WHERE t.prcdefid = @p0 AND t.taskid = @p1", definitionId, taskId);
			if (subjectRule != null)
				EvalRule(context, "EvalAfterCompleteRule", definitionId, instanceId, workitemId, Str(subjectRule));
			if (!final)
			{
				bool conditionTaken = false;
				var defaults = new List<short>();
				foreach (object[] route in Rows(context, "SELECT t.totaskid, t.routetype, t.isdefault, r.rulecode FROM wftransition t LEFT JOIN wfapplicationrule r ON r.appguid = t.conditionapp WHERE t.prcdefid = @p0 AND t.fromtaskid = @p1 AND t.routetype IN ('N', 'C') ORDER BY t.totaskid", definitionId, taskId))
				{
					if (Str(route[1]) == "C")
					{
						if (Short(route[2]) == 1)
						{
							defaults.Add(Short(route[0]));
							continue;
						}
						if (route[3] == DBNull.Value || !(bool)EvalRule(context, "EvalCondition", definitionId, instanceId, workitemId, Str(route[3])))
							continue;
						conditionTaken = true;
					}
					CreateWorkitem(context, instanceId, definitionId, Short(route[0]), workitemId);
				}
				if (!conditionTaken)
					foreach (short target in defaults)
						CreateWorkitem(context, instanceId, definitionId, target, workitemId);
			}
			if (final || !Exists(context, "SELECT 1 FROM wfworkitem WHERE prcinstid = @p0 AND workitemstate = @p1", instanceId, StateNew))
				SetInstanceState(context, instanceId, StateRunning, StateCompleted);
			return Ok;
		}
	}
}
