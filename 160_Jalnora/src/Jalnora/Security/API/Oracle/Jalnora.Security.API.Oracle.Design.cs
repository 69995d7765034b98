/*
 * Defines data-store cursors and two small procedures that use the GAM data store and the web
 * session. gamreturnidentificator__default builds fifteen cursor definitions once, in five groups
 * of a row-locking SELECT, an UPDATE and an INSERT. It then serves column reads and parameter
 * binds to the data layer by cursor index. gamwebsessionerrorapi moves an error collection into
 * the web session, out of it, or removes it, always under one key. gamhash returns a SHA512 hash
 * of a string with its line breaks removed. Both procedures follow the same call order: set the
 * inputs, call initialize, then executePrivate, which ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace Jalnora.Security.API.Oracle
{
	/// <summary>
	/// Data-store helper whose cursor indexes come in triples: a locking SELECT, an UPDATE and an
	/// INSERT on the same row. Indexes 0-2 work on the SysPar row keyed LastRepId. Indexes 3-5,
	/// 6-8, 9-11 and 12-14 work on the RepositoryNum rows keyed SecurityPolicy, Role, AppType and
	/// Application for a given RepId. The same index drives getCursors, setParameters and
	/// getResults, so all three must stay aligned.
	/// </summary>
	public class gamreturnidentificator__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Each call returns new cursor objects that wrap the shared static definitions. SELECTs
		/// get ForEachCursor so their rows can be read, while UPDATE and INSERT get UpdateCursor.
		/// Slot i must wrap def[i] because setParameters and getResults switch on that same index.
		/// </summary>
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Must run first: it fills def on the first call, and the indexing below would throw
			// on a null array otherwise.
			cursorDefinitions();
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[15];
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			cursors[1] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[1]);
			cursors[2] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[2]);
			cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]);
			cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]);
			cursors[5] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[5]);
			cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]);
			cursors[7] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[7]);
			cursors[8] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[8]);
			cursors[9] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[9]);
			cursors[10] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[10]);
			cursors[11] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[11]);
			cursors[12] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[12]);
			cursors[13] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[13]);
			cursors[14] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[14]);
			return cursors ;
		}

		/// <summary>
		/// Static, so it is shared by all instances and built once; its order is the cursor
		/// numbering used throughout this class.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		private void cursorDefinitions( )
		{
			// The null check makes every later call reuse the definitions already built.
			if ( def == null )
			{
				 Object[] prmP00092;
				 // Empty because cursor 0 carries its key as a literal in the SQL text, which is
				 // also why setParameters has no case 0.
				 prmP00092 = new Object[] {
				} ;
				 Object[] prmP00093;
				 // Value first, then key, matching the placeholder order in the UPDATE text;
				 // prmP00094 reverses this to follow the INSERT column list.
				 prmP00093 = new Object[] {
				new Object[] {"SysParVal",GeneXus.Data.GXType.NVarChar,254,0} ,
				new Object[] {"SysParId",GeneXus.Data.GXType.NVarChar,30,0}
				} ;
				 Object[] prmP00094;
				 prmP00094 = new Object[] {
				new Object[] {"SysParId",GeneXus.Data.GXType.NVarChar,30,0} ,
				new Object[] {"SysParVal",GeneXus.Data.GXType.NVarChar,254,0}
				} ;
				 Object[] prmP00095;
				 prmP00095 = new Object[] {
				new Object[] {"AV8RepId",GeneXus.Data.GXType.Int32,9,0}
				} ;
				 Object[] prmP00096;
				 // Same four-field layout reused by each RepositoryNum UPDATE: the new counter and
				 // date for the SET clause, then the two key fields of the WHERE clause.
				 prmP00096 = new Object[] {
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0}
				} ;
				 Object[] prmP00097;
				 prmP00097 = new Object[] {
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0} ,
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5}
				} ;
				 Object[] prmP00098;
				 prmP00098 = new Object[] {
				new Object[] {"AV8RepId",GeneXus.Data.GXType.Int32,9,0}
				} ;
				 Object[] prmP00099;
				 prmP00099 = new Object[] {
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0}
				} ;
				 Object[] prmP000910;
				 prmP000910 = new Object[] {
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0} ,
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5}
				} ;
				 Object[] prmP000911;
				 prmP000911 = new Object[] {
				new Object[] {"AV8RepId",GeneXus.Data.GXType.Int32,9,0}
				} ;
				 Object[] prmP000912;
				 prmP000912 = new Object[] {
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0}
				} ;
				 Object[] prmP000913;
				 prmP000913 = new Object[] {
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0} ,
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5}
				} ;
				 Object[] prmP000914;
				 prmP000914 = new Object[] {
				new Object[] {"AV8RepId",GeneXus.Data.GXType.Int32,9,0}
				} ;
				 Object[] prmP000915;
				 prmP000915 = new Object[] {
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0}
				} ;
				 Object[] prmP000916;
				 prmP000916 = new Object[] {
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"RepNumId",GeneXus.Data.GXType.NVarChar,30,0} ,
				new Object[] {"RepNumLast",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"RepNumDate",GeneXus.Data.GXType.DateTime,10,5}
				} ;
				 // Each SELECT uses FOR UPDATE ... NOWAIT, so reading the row also locks it. A row
				 // already locked by another session makes the SELECT fail at once instead of
				 // waiting. The UPDATE that follows each SELECT writes the same row by its full
				 // key. The INSERT after it writes the same columns as a new row.
				 def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("P00092", "SELECT SysParId, SysParVal FROM SysPar WHERE SysParId = N'LastRepId' ORDER BY SysParId  FOR UPDATE OF SysParVal NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00092,1, 0 ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00093", "UPDATE SysPar SET SysParVal=:SysParVal  WHERE SysParId = :SysParId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00094", "INSERT INTO SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal)", GxErrorMask.GX_NOMASK,prmP00094)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00095", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE RepId = :AV8RepId and RepNumId = N'SecurityPolicy' ORDER BY RepId, RepNumId  FOR UPDATE OF RepNumLast, RepNumDate NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00095,1, 0 ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00096", "UPDATE RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00097", "INSERT INTO RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate)", GxErrorMask.GX_NOMASK,prmP00097)
					,new GeneXus.Data.NTier.ADO.CursorDef("P00098", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE RepId = :AV8RepId and RepNumId = N'Role' ORDER BY RepId, RepNumId  FOR UPDATE OF RepNumLast, RepNumDate NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00098,1, 0 ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P00099", "UPDATE RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
					,new GeneXus.Data.NTier.ADO.CursorDef("P000910", "INSERT INTO RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate)", GxErrorMask.GX_NOMASK,prmP000910)
					,new GeneXus.Data.NTier.ADO.CursorDef("P000911", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE RepId = :AV8RepId and RepNumId = N'AppType' ORDER BY RepId, RepNumId  FOR UPDATE OF RepNumLast, RepNumDate NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000911,1, 0 ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P000912", "UPDATE RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
					,new GeneXus.Data.NTier.ADO.CursorDef("P000913", "INSERT INTO RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate)", GxErrorMask.GX_NOMASK,prmP000913)
					,new GeneXus.Data.NTier.ADO.CursorDef("P000914", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE RepId = :AV8RepId and RepNumId = N'Application' ORDER BY RepId, RepNumId  FOR UPDATE OF RepNumLast, RepNumDate NOWAIT", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000914,1, 0 ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("P000915", "UPDATE RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
					,new GeneXus.Data.NTier.ADO.CursorDef("P000916", "INSERT INTO RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate)", GxErrorMask.GX_NOMASK,prmP000916)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT cursor into single-element arrays in buf, one array
		/// per column in SELECT order. Only cursors 0, 3, 6, 9 and 12 return rows, so any other
		/// index falls through and leaves buf untouched. The casts require the caller to allocate
		/// buf with matching array types.
		/// </summary>
		public void getResults( int cursor ,IFieldGetter rslt ,Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is SysParId, read to 30 characters, and column 2 is SysParVal, read to
				// 254, the same sizes declared for the parameters.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					break;
				// RepositoryNum rows map as buf[0] RepNumId, buf[1] RepId, buf[2] RepNumLast as a
				// long, and buf[3] RepNumDate. Cases 6, 9 and 12 repeat this layout for their own
				// key.
				case 3 :
					((String[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					break;
				case 6 :
					((String[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					break;
				case 9 :
					((String[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					break;
				case 12 :
					((String[]) buf[0])[0] = rslt.getString(1, 30);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					break;
			}
		}

		/// <summary>
		/// Binds parms, in order, to the 1-based placeholders of the chosen cursor's SQL. Each
		/// element of parms must be of exactly its cast type, or the unboxing throws
		/// InvalidCastException.
		/// </summary>
		public void setParameters( int cursor ,IFieldSetter stmt ,Object[] parms )
		{
			switch ( cursor )
			{
				case 1 :
					// SysParVal goes first here because the UPDATE names the value before the key
					// in its WHERE clause.
					stmt.SetParameterChar(1, (string)parms[0]);
					stmt.SetParameterChar(2, (string)parms[1]);
					break;
				case 2 :
					stmt.SetParameterChar(1, (String)parms[0]);
					stmt.SetParameterChar(2, (String)parms[1]);
					break;
				case 3 :
					// Only the RepId to select is bound; the RepNumId key is fixed in the SQL
					// text.
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 4 :
					// The UPDATE binds RepNumLast and RepNumDate first, then the keys RepId and
					// RepNumId. For example, parms {5L, date, 1, "SecurityPolicy"} sets the
					// counter to 5 on the SecurityPolicy row of RepId 1.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameterChar(4, (String)parms[3]);
					break;
				case 5 :
					// The INSERT uses a different order: the keys RepId and RepNumId first, then
					// RepNumLast and RepNumDate, following its column list.
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameterChar(2, (String)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					break;
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 7 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameterChar(4, (String)parms[3]);
					break;
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameterChar(2, (String)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					break;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameterChar(4, (String)parms[3]);
					break;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameterChar(2, (String)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					break;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					break;
				case 13 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameterChar(4, (String)parms[3]);
					break;
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameterChar(2, (String)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					break;
			}
		}

		/// <summary>
		/// Names the data store whose connection these cursors run on.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Procedure that saves, restores or clears a serialized error collection in the web session
	/// under the key GAMError.
	/// </summary>
	public class gamwebsessionerrorapi : GXProcedure
	{
		/// <summary>
		/// Standalone use: it creates its own context and marks itself main, so cleanup closes that
		/// context's connections.
		/// </summary>
		public gamwebsessionerrorapi( )
		   :base()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: it shares the caller's context and leaves IsMain false, so cleanup does not
		/// close the caller's connections.
		/// </summary>
		public gamwebsessionerrorapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// In mode get, the collection passed by reference is filled from the session; in mode set,
		/// its contents are stored. In both cases aP1_Errors receives the same collection object
		/// back.
		/// </summary>
		public void execute( string aP0_WSMode ,
							ref IGxCollection aP1_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV14Errors = aP1_Errors;
			initialize();
			executePrivate();
			aP1_Errors=this.AV14Errors;
		}

		/// <summary>
		/// AV14Errors starts as an empty list on a fresh instance before executePrivate uses it.
		/// </summary>
		public IGxCollection executeUdp( string aP0_WSMode )
		{
			this.AV12WSMode = aP0_WSMode;
			this.AV14Errors = aP1_Errors ?? new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle") ;
			initialize();
			executePrivate();
			aP1_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread with a new instance whose context is configured
		/// from this one. initialize runs before queuing, so the new instance gets its session on
		/// the calling thread. The method returns without waiting for the queued work.
		/// </summary>
		public void executeSubmit( string aP0_WSMode ,
									ref IGxCollection aP1_Errors )
		{
			gamwebsessionerrorapi objgamwebsessionerrorapi;
			objgamwebsessionerrorapi = new gamwebsessionerrorapi();
			objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
			objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
			objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
			objgamwebsessionerrorapi.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamwebsessionerrorapi);
			aP1_Errors=this.AV14Errors;
		}

		protected void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamwebsessionerrorapi)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
				// The exception is logged and not rethrown, so an unhandled failure on the
				// pool thread does not end the process.
			}
		}

		void executePrivate( )
		{
			// Mode get reads the stored JSON into AV14Errors and then removes the key, so the
			// stored errors are delivered once; a second get finds the key already removed.
			if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
			{
				AV14Errors.FromJSonString(AV8WebSession.Get("GAMError"));
				AV8WebSession.Remove("GAMError");
			}
			else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
			{
				// Serializes the whole collection into the session under GAMError.
				AV8WebSession.Set("GAMError", AV14Errors.ToJSonString(false));
			}
			else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
			{
				AV8WebSession.Remove("GAMError");
			}
			// Any other mode string leaves the session untouched and only runs cleanup.
			cleanup();
		}

		/// <summary>
		/// Shared closing step: connections are closed only for a main instance, then
		/// exitApplication runs in every case.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Fetches the session that executePrivate reads and writes, so it must run before
		/// executePrivate or AV8WebSession is null. Gx_err is reset to 0 for this run.
		/// </summary>
		public override void initialize( )
		{
			AV8WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private string AV12WSMode ;
		private IGxSession AV8WebSession ;
		private IGxCollection aP1_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV14Errors ;
	}

	/// <summary>
	/// Procedure that returns the SHA512 hash of an input string as text without carriage-return or
	/// line-feed characters.
	/// </summary>
	public class gamhash : GXProcedure
	{
		public gamhash( )
		   :base()
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamhash( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_String ,
							out string aP1_StringHash )
		{
			this.AV8String = aP0_String;
			this.AV9StringHash = "" ;
			initialize();
			executePrivate();
			aP1_StringHash=this.AV9StringHash;
		}

		/// <summary>
		/// Function form: it returns the hash directly and also copies it into the aP1_StringHash
		/// field.
		/// </summary>
		public string executeUdp( string aP0_String )
		{
			this.AV8String = aP0_String;
			this.AV9StringHash = "" ;
			initialize();
			executePrivate();
			aP1_StringHash=this.AV9StringHash;
			return AV9StringHash ;
		}

		/// <summary>
		/// Queues the hashing on a thread-pool thread, using a separate instance that is
		/// initialized on the calling thread. The method returns without waiting for that work.
		/// </summary>
		public void executeSubmit( string aP0_String ,
									out string aP1_StringHash )
		{
			gamhash objgamhash;
			objgamhash = new gamhash();
			objgamhash.AV8String = aP0_String;
			objgamhash.AV9StringHash = "" ;
			objgamhash.context.SetSubmitInitialConfig(context);
			objgamhash.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamhash);
			aP1_StringHash=this.AV9StringHash;
		}

		/// <summary>
		/// Failures in the queued hashing are written to the event log instead of reaching the
		/// caller.
		/// </summary>
		protected void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamhash)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Replaces the object made in initialize with the result of its create call for
			// SHA512. create is called on that earlier instance, so initialize must have run
			// first.
			AV11HashAlg = AV11HashAlg.create("SHA512");
			AV9StringHash = AV11HashAlg.computehash(AV8String);
			// Strips CR and then LF from the hash text, so any line breaks in computehash's output
			// vanish. For example, "ab" followed by CR LF and then "cd" becomes "abcd".
			AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
			AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Creates the hash object that executePrivate needs; without this call AV11HashAlg is null
		/// and executePrivate throws.
		/// </summary>
		public override void initialize( )
		{
			AV11HashAlg = new SdtCryptographicHash(context);
			context.Gx_err = 0;
		}

		private string AV9StringHash ;
		private string AV8String ;
		private string aP1_StringHash ;
		private SdtCryptographicHash AV11HashAlg ;
	}

}
