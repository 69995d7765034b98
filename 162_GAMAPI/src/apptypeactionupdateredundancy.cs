/*
 * Rebuilds the stored names of the permissions that belong to one application-type action. Given a
 * repository id, application-type id and action id, executePrivate reads the action's name through
 * the first cursor. It then walks every permission row of that action, joined with its resource,
 * and sets each permission's name to the trimmed resource name, a dot and the trimmed action name.
 * Each new name is written back with the update cursor. The helper class holds the three SQL
 * statements and moves values through single-slot arrays that initialize binds to the data-store
 * provider, so initialize must run before any cursor is executed.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class apptypeactionupdateredundancy : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and data stores, and IsMain makes cleanup close
		/// those connections when the run ends.
		/// </summary>
		public apptypeactionupdateredundancy( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public apptypeactionupdateredundancy( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The three identifiers are kept in fields for the cursors and handed back unchanged
		/// through the ref parameters.
		/// </summary>
		public void execute( ref int aP0_RepId ,
							 ref long aP1_AppTypeId ,
							 ref long aP2_AppTypeActId )
		{
			this.A1RepId = aP0_RepId;
			this.A328AppTypeId = aP1_AppTypeId;
			this.A322AppTypeActId = aP2_AppTypeActId;
			initialize();
			executePrivate();
			aP0_RepId=this.A1RepId;
			aP1_AppTypeId=this.A328AppTypeId;
			aP2_AppTypeActId=this.A322AppTypeActId;
		}

		public long executeUdp( ref int aP0_RepId ,
								ref long aP1_AppTypeId )
		{
			this.A1RepId = aP0_RepId;
			this.A328AppTypeId = aP1_AppTypeId;
			this.A322AppTypeActId = aP2_AppTypeActId;
			initialize();
			executePrivate();
			aP0_RepId=this.A1RepId;
			aP1_AppTypeId=this.A328AppTypeId;
			aP2_AppTypeActId=this.A322AppTypeActId;
			return A322AppTypeActId ;
		}

		/// <summary>
		/// Runs the update in the background. A new instance with its own context, configured from
		/// this one, is initialized here and queued on the thread pool, so the call returns before
		/// any row is written.
		/// </summary>
		public void executeSubmit( ref int aP0_RepId ,
								   ref long aP1_AppTypeId ,
								   ref long aP2_AppTypeActId )
		{
			apptypeactionupdateredundancy objapptypeactionupdateredundancy;
			objapptypeactionupdateredundancy = new apptypeactionupdateredundancy();
			objapptypeactionupdateredundancy.A1RepId = aP0_RepId;
			objapptypeactionupdateredundancy.A328AppTypeId = aP1_AppTypeId;
			objapptypeactionupdateredundancy.A322AppTypeActId = aP2_AppTypeActId;
			objapptypeactionupdateredundancy.context.SetSubmitInitialConfig(context);
			objapptypeactionupdateredundancy.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objapptypeactionupdateredundancy);
			aP0_RepId=this.A1RepId;
			aP1_AppTypeId=this.A328AppTypeId;
			aP2_AppTypeActId=this.A322AppTypeActId;
		}

		/// <summary>
		/// Thread-pool entry point: runs the queued instance's executePrivate and writes any
		/// exception to the event log instead of letting it escape the worker thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((apptypeactionupdateredundancy)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			/* Using cursor APPTYPEACT2 */
			pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
			// The provider reports status 101 when the cursor has no more rows, so an action key
			// with no matching row skips the whole update.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A335AppTypeActName = APPTYPEACT2_A335AppTypeActName[0];
				/* Using cursor APPTYPEACT3 */
				pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
				// Loops over every permission of the action; the select takes an update lock on
				// the permission rows it reads.
				while ( (pr_default.getStatus(1) != 101) )
				{
					A319AppTypeResId = APPTYPEACT3_A319AppTypeResId[0];
					A321AppTypeResName = APPTYPEACT3_A321AppTypeResName[0];
					A355AppTypePrmName = APPTYPEACT3_A355AppTypePrmName[0];
					A169AppTypePrmId = APPTYPEACT3_A169AppTypePrmId[0];
					A321AppTypeResName = APPTYPEACT3_A321AppTypeResName[0];
					// The name read from the row is replaced here; for example, resource name
					// "Users " and action name " Edit" give "Users.Edit".
					A355AppTypePrmName = StringUtil.Trim( A321AppTypeResName)+"."+StringUtil.Trim( A335AppTypeActName);
					/* Using cursor APPTYPEACT4 */
					pr_default.execute(2, new Object[] {A355AppTypePrmName, A1RepId, A328AppTypeId, A169AppTypePrmId});
					pr_default.close(2);
					// Marks the permission table as changed in the smart cache so later cached
					// reads of it are refreshed.
					dsDefault.SmartCacheProvider.SetUpdated("AppTypePermission") ;
					pr_default.readNext(1);
				}
				pr_default.close(1);
				/* Exiting from a For First loop. */
				if ( true )
				{
					// Only the first action row returned is processed; the loop exits after one
					// pass.
					break;
				}
			}
			pr_default.close(0);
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
		/// Must run before executePrivate. It allocates the single-element arrays that getResults
		/// fills and registers them with the provider in cursor order, so the buffer order here
		/// must match the column order in getResults. The update cursor gets an empty buffer list
		/// because it returns no rows.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			APPTYPEACT2_A1RepId = new int[1] ;
			APPTYPEACT2_A328AppTypeId = new long[1] ;
			APPTYPEACT2_A322AppTypeActId = new long[1] ;
			APPTYPEACT2_A335AppTypeActName = new String[] {""} ;
			A335AppTypeActName = "";
			APPTYPEACT3_A319AppTypeResId = new long[1] ;
			APPTYPEACT3_A1RepId = new int[1] ;
			APPTYPEACT3_A328AppTypeId = new long[1] ;
			APPTYPEACT3_A322AppTypeActId = new long[1] ;
			APPTYPEACT3_A321AppTypeResName = new String[] {""} ;
			APPTYPEACT3_A355AppTypePrmName = new String[] {""} ;
			APPTYPEACT3_A169AppTypePrmId = new long[1] ;
			A321AppTypeResName = "";
			A355AppTypePrmName = "";
			pr_default = new DataStoreProvider(context, new apptypeactionupdateredundancy__default(),
				new Object[][] {
					new Object[] {
					APPTYPEACT2_A1RepId, APPTYPEACT2_A328AppTypeId, APPTYPEACT2_A322AppTypeActId, APPTYPEACT2_A335AppTypeActName
					}
					, new Object[] {
					APPTYPEACT3_A319AppTypeResId, APPTYPEACT3_A1RepId, APPTYPEACT3_A328AppTypeId, APPTYPEACT3_A322AppTypeActId, APPTYPEACT3_A321AppTypeResName, APPTYPEACT3_A355AppTypePrmName,
					APPTYPEACT3_A169AppTypePrmId
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private String scmdbuf ;
		private int A1RepId ;
		private long A328AppTypeId ;
		private long A322AppTypeActId ;
		private long A319AppTypeResId ;
		private long A169AppTypePrmId ;
		private String A335AppTypeActName ;
		private String A321AppTypeResName ;
		private String A355AppTypePrmName ;
		private IGxDataStore dsDefault ;
		private int aP0_RepId ;
		private long aP1_AppTypeId ;
		private long aP2_AppTypeActId ;
		private IDataStoreProvider pr_default ;
		private int[] APPTYPEACT2_A1RepId ;
		private long[] APPTYPEACT2_A328AppTypeId ;
		private long[] APPTYPEACT2_A322AppTypeActId ;
		private String[] APPTYPEACT2_A335AppTypeActName ;
		private long[] APPTYPEACT3_A319AppTypeResId ;
		private int[] APPTYPEACT3_A1RepId ;
		private long[] APPTYPEACT3_A328AppTypeId ;
		private long[] APPTYPEACT3_A322AppTypeActId ;
		private String[] APPTYPEACT3_A321AppTypeResName ;
		private String[] APPTYPEACT3_A355AppTypePrmName ;
		private long[] APPTYPEACT3_A169AppTypePrmId ;
	}

}
namespace GAM.API
{
	/// <summary>
	/// Holds the SQL for the three cursors and moves values between the procedure's buffers and the
	/// statements. Cursor numbers 0, 1 and 2 index the same position in def, getCursors, getResults
	/// and setParameters, so a change to one cursor must be made in all four places.
	/// </summary>
	public class apptypeactionupdateredundancy__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Built on the first getCursors call and then shared by every instance, since the null
		/// check skips rebuilding it.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				Object[] prmAPPTYPEACT2 ;
				// Each entry gives a parameter's name, SQL type, size and scale: ids are 12-digit
				// decimals and the permission name is an NChar of 254. Their order must match the
				// SetParameter positions.
				prmAPPTYPEACT2 = new Object[] {
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@AppTypeId",SqlDbType.Decimal,12,0} ,
				new Object[] {"@AppTypeActId",SqlDbType.Decimal,12,0}
				} ;
				Object[] prmAPPTYPEACT3 ;
				prmAPPTYPEACT3 = new Object[] {
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@AppTypeId",SqlDbType.Decimal,12,0} ,
				new Object[] {"@AppTypeActId",SqlDbType.Decimal,12,0}
				} ;
				Object[] prmAPPTYPEACT4 ;
				prmAPPTYPEACT4 = new Object[] {
				new Object[] {"@AppTypePrmName",SqlDbType.NChar,254,0} ,
				new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@AppTypeId",SqlDbType.Decimal,12,0} ,
				new Object[] {"@AppTypePrmId",SqlDbType.Decimal,12,0}
				} ;
				def= new CursorDef[] {
					new CursorDef("APPTYPEACT2", "SELECT [RepId], [AppTypeId], [AppTypeActId], [AppTypeActName] FROM [AppTypeAction] WHERE [RepId] = @RepId and [AppTypeId] = @AppTypeId and [AppTypeActId] = @AppTypeActId ORDER BY [RepId], [AppTypeId], [AppTypeActId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmAPPTYPEACT2,1, 0,true,true )
					,new CursorDef("APPTYPEACT3", "SELECT T1.[AppTypeResId], T1.[RepId], T1.[AppTypeId], T1.[AppTypeActId], T2.[AppTypeResName], T1.[AppTypePrmName], T1.[AppTypePrmId] FROM ([AppTypePermission] T1 WITH (UPDLOCK) INNER JOIN [AppTypeResource] T2 ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypeResId] = T1.[AppTypeResId]) WHERE T1.[RepId] = @RepId and T1.[AppTypeId] = @AppTypeId and T1.[AppTypeActId] = @AppTypeActId ORDER BY T1.[RepId], T1.[AppTypeId], T1.[AppTypeActId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmAPPTYPEACT3,1, 0,true,false )
					,new CursorDef("APPTYPEACT4", "UPDATE [AppTypePermission] SET [AppTypePrmName]=@AppTypePrmName  WHERE [RepId] = @RepId AND [AppTypeId] = @AppTypeId AND [AppTypePrmId] = @AppTypePrmId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmAPPTYPEACT4)
				 };
			 }
		}

		/// <summary>
		/// Copies one fetched row into the bound arrays by 1-based column position, reading the
		/// string columns with a length of 254. Cursor 2 is an update and has no case here.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((String[]) buf[3])[0] = rslt.getString(4, 254);
					break;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((String[]) buf[4])[0] = rslt.getString(5, 254);
					((String[]) buf[5])[0] = rslt.getString(6, 254);
					((long[]) buf[6])[0] = rslt.getLong(7);
					break;
			}
		}

		/// <summary>
		/// Binds the values passed to pr_default.execute in the order they were given. For cursor 2
		/// the new name comes first, then the three key values.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					break;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					break;
				case 2 :
					stmt.SetParameter(1, (String)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					break;
			}
		}

	}

}
