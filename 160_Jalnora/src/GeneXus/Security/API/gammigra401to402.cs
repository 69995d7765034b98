/*
 * Records the GAM data version as 4.0.2 in the gam.SysPar table as a data migration step. It first
 * runs an UPDATE on the GAMVersion row and inserts that row only when the update reports not
 * found. Running it again therefore leaves the existing GAMVersion row set to 4.0.2. The procedure
 * drives the two cursors defined in gammigra401to402__default through pr_default. initialize must
 * create the providers before executePrivate runs, and both executePrivate and cleanup commit the
 * data stores.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;

namespace GeneXus.Security.API {
	public class gammigra401to402:GXProcedure
	{
		public gammigra401to402( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
			context.SetDefaultTheme("Modern");
      }

      public gammigra401to402( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone();
         this.context = context;
			// With a caller's context, IsMain false keeps cleanup from closing connections, and
			// both data stores come from the context obtained through UtlClone.
			IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

		public void execute( )
		{
         initialize();
         executePrivate();
		}

		public void executeSubmit( )
		{
			gammigra401to402 objgammigra401to402;
			objgammigra401to402 = new gammigra401to402();
			objgammigra401to402.context.SetSubmitInitialConfig(context);
			objgammigra401to402.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgammigra401to402);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gammigra401to402)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		private void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( context.GetMessage( "Data migration from 4.0.1 to 4.0.2", ""));
			if ( AV9IsOk )
			{
				// AV38GXLvl7 records whether the GAMVersion update found a row: it stays 0 when
				// cursor 0 reports status 101 (not found) and becomes 1 otherwise.
				AV38GXLvl7 = 0;
				/* Using cursor P00H12 */
				pr_default.execute(0);
				if ( (pr_default.getStatus(0) != 101) )
				{
					AV38GXLvl7 = 1;
				}
				pr_default.close(0);
				// Flags the SysPar table as updated in the Default store's smart cache after the
				// write.
				dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
				// Example: on a database with no GAMVersion row the update finds nothing, the flag
				// stays 0, and cursor 1 inserts ("GAMVersion", "4.0.2").
				if ( AV38GXLvl7 == 0 )
				{
					A36SysParId = "GAMVersion";
					A37SysParVal = "4.0.2";
					/*
						INSERT RECORD ON TABLE SysPar

					*/
					A36SysParId = A36SysParId;
					A37SysParVal = A37SysParVal;
					/* Using cursor P00H13 */
					pr_default.execute(1, new Object[] {A36SysParId, A37SysParVal});
					/* Save values for next event. */
					pr_default.close(1);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// Status 1 from the insert cursor is treated as a failed insert: Gx_err
					// becomes 1 and Gx_emsg gets the GXM_noupdate message; any other status clears
					// both.
					if ( (pr_default.getStatus(1) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
			}
			// Commits the update or insert here; cleanup commits again before closing.
			context.CommitDataStores("gammigra401to402",pr_default);
			cleanup();
		}

		public override void cleanup( )
		{
			context.CommitDataStores("gammigra401to402",pr_default);
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			// The GAM store provider has no cursors; every statement in this procedure goes
			// through pr_default.
			pr_gam = new DataStoreProvider(context, new gammigra401to402__gam(),
				new Object[][] {
				}
			);
			// One buffer entry per cursor of gammigra401to402__default, in the same order; both
			// are empty because neither the UPDATE nor the INSERT returns columns.
			pr_default = new DataStoreProvider(context, new gammigra401to402__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV38GXLvl7;
		private int GX_INS6;
		private string A36SysParId;
		private string A37SysParVal;
		private string Gx_emsg;
		private bool AV9IsOk;
		private IGxDataStore dsGAM;
		private IGxDataStore dsDefault;
		private IDataStoreProvider pr_default;
		private IDataStoreProvider pr_gam;
	}

	/// <summary>
	/// Cursor helper for the GAM data store; it defines no cursors, so getCursors returns an empty
	/// array.
	/// </summary>
	public class gammigra401to402__gam : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
      public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			// def is static, so the definitions are built once and shared by all instances.
			if ( def == null )
			{
				def = new CursorDef[] {
				 };
			}
		}

      public void getResults( int cursor ,
                             IFieldGetter rslt,
                             Object[] buf
                             )
      {
      }

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

	/// <summary>
	/// Holds the two statements used by gammigra401to402, indexed 0 (P00H12) and 1 (P00H13) to
	/// match the pr_default.execute calls.
	/// </summary>
	public class gammigra401to402__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
      public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00H12;
				 prmP00H12 = new Object[] {
				};
				 Object[] prmP00H13;
				 // The insert binds SysParId and SysParVal as VarChar of length 30 and 254,
				 // matching the :SysParId and :SysParVal placeholders.
				 prmP00H13 = new Object[] {
				 new ParDef("SysParId",GXType.VarChar,30,0) ,
				 new ParDef("SysParVal",GXType.VarChar,254,0)
				};
				// P00H12 includes GX_MASKNOTFOUND, so a missing GAMVersion row is reported as
				// status 101 rather than raised; P00H13 has no such mask.
				def = new CursorDef[] {
				new CursorDef("P00H12", "UPDATE gam.SysPar SET SysParVal='4.0.2'  WHERE SysParId = ( 'GAMVersion')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK, prmP00H12)
				,new CursorDef("P00H13", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00H13)
				};
			}
		}

      public void getResults( int cursor ,
                             IFieldGetter rslt,
                             Object[] buf
                             )
      {
      }

		public override string getDataStoreName( )
		{
			// Reports the data store name GAM; both statements target the gam schema.
			return "GAM";
		}
	}
}
