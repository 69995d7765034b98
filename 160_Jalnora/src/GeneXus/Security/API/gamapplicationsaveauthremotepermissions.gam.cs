/*
 * Makes sure an application has two permission records in the GAM store, one named by the
 * localized message "gam_user_data" and one by "gam_user_roles". Each missing one is created
 * through applicationpermissionapi with the "Insert" action. execute copies the repository, the
 * application and a new errors list into fields. initialize builds the row buffers and a
 * DataStoreProvider backed by gamapplicationsaveauthremotepermissions__default. executePrivate
 * then runs two existence queries keyed on repository id, application id and permission name, and
 * calls cleanup.
 */
namespace GeneXus.Security.API {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   using GeneXus.Security;
   public class gamapplicationsaveauthremotepermissions : GeneXus.Procedure.GXProcedure
   {
      /// <summary>
      /// Found flags for the two lookups. Each is set to 0 before its query and to 1 when a row
      /// comes back, so 0 afterwards means that permission is missing and must be inserted.
      /// </summary>
      private short AV14GXLvl4;
      private short AV15GXLvl15;
      /// <summary>
      /// Hold the columns of the last fetched row, copied from the buffers; only the found flags
      /// decide what executePrivate does next.
      /// </summary>
      private int A1RepId;
      private long A131AppId;
      private String scmdbuf;
      private String A599AppPrmName;
      private String A596AppPrmGUID;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtApplicationSDT aP1_Application ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element arrays that getResults fills, P00IQ2_* for cursor 0 and P00IQ3_* for cursor 1;
      /// initialize hands these same array objects to the provider, so they must exist before it is
      /// built.
      /// </summary>
      private String[] P00IQ2_A599AppPrmName ;
      private long[] P00IQ2_A131AppId ;
      private int[] P00IQ2_A1RepId ;
      private String[] P00IQ2_A596AppPrmGUID ;
      private String[] P00IQ3_A599AppPrmName ;
      private long[] P00IQ3_A131AppId ;
      private int[] P00IQ3_A1RepId ;
      private String[] P00IQ3_A596AppPrmGUID ;
      private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV11Errors ;
      private SdtApplicationSDT AV8Application ;
      private SdtApplicationPermissionSDT AV9ApplicationPermissionSDT ;
      private SdtCacheRepository AV10CacheRepository ;
      /// <summary>
      /// Standalone use: builds its own context, loads its data stores and sets IsMain, so cleanup
      /// closes the connections this instance opened.
      /// </summary>
      public gamapplicationsaveauthremotepermissions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Use inside a caller's context; IsMain stays false so cleanup leaves the shared connections
      /// open for the caller.
      /// </summary>
      public gamapplicationsaveauthremotepermissions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Application is passed by ref and written back after the run; Errors starts empty and
      /// returns what the inserts reported. initialize must come before executePrivate because it
      /// creates pr_default and the buffers.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtApplicationSDT aP1_Application ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV8Application = aP1_Application;
         this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP1_Application=this.AV8Application;
         aP2_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Same run as execute, but returns the errors list instead of using an out parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                                       ref SdtApplicationSDT aP1_Application )
      {
         execute(aP0_CacheRepository, ref aP1_Application, out aP2_Errors);
         return AV11Errors ;
      }

      /// <summary>
      /// Prepares a new instance with the same inputs and the caller's submit configuration, then
      /// queues its executePrivate on the thread pool; the method returns without waiting for that
      /// work.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtApplicationSDT aP1_Application ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         gamapplicationsaveauthremotepermissions objgamapplicationsaveauthremotepermissions;
         objgamapplicationsaveauthremotepermissions = new gamapplicationsaveauthremotepermissions();
         objgamapplicationsaveauthremotepermissions.AV10CacheRepository = aP0_CacheRepository;
         objgamapplicationsaveauthremotepermissions.AV8Application = aP1_Application;
         objgamapplicationsaveauthremotepermissions.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         objgamapplicationsaveauthremotepermissions.context.SetSubmitInitialConfig(context);
         objgamapplicationsaveauthremotepermissions.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamapplicationsaveauthremotepermissions);
         aP1_Application=this.AV8Application;
         aP2_Errors=this.AV11Errors;
      }

      /// <summary>
      /// Logs the failure to the event log; it is not rethrown on the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamapplicationsaveauthremotepermissions)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      /// <summary>
      /// Runs one check per permission name: build a permission SDT, query for an existing row, and
      /// insert through applicationpermissionapi when none is found.
      /// </summary>
      void executePrivate( )
      {
         AV9ApplicationPermissionSDT = new SdtApplicationPermissionSDT(context);
         // The permission name is the localized text for this message key, so the name searched
         // and stored depends on the context's language resources.
         AV9ApplicationPermissionSDT.gxTpr_Name = ((String)(context.GetMessage( "gam_user_data", "")));
         AV14GXLvl4 = 0;
         /* Using cursor P00IQ2 */
         pr_default.execute(0, new Object[] {AV10CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV9ApplicationPermissionSDT.gxTpr_Name});
         // The body runs only while the cursor status isn't 101 and breaks after the first row, so
         // this is an existence test, not an iteration.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A599AppPrmName = P00IQ2_A599AppPrmName[0];
            A131AppId = P00IQ2_A131AppId[0];
            A1RepId = P00IQ2_A1RepId[0];
            A596AppPrmGUID = P00IQ2_A596AppPrmGUID[0];
            AV14GXLvl4 = 1;
            /* Exit For First command. */
            if (true) break;
         }
         pr_default.close(0);
         if ( AV14GXLvl4 == 0 )
         {
            // Inserts under the application's id; the call's out errors land in AV11Errors, which
            // execute hands back.
            new applicationpermissionapi(context ).execute( "Insert", AV8Application.gxTpr_Id, AV9ApplicationPermissionSDT, out  AV11Errors) ;
         }
         // A fresh SDT is built so the second permission carries none of the first one's property
         // values.
         AV9ApplicationPermissionSDT = new SdtApplicationPermissionSDT(context);
         AV9ApplicationPermissionSDT.gxTpr_Name = ((String)(context.GetMessage( "gam_user_roles", "")));
         AV15GXLvl15 = 0;
         /* Using cursor P00IQ3 */
         pr_default.execute(1, new Object[] {AV10CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV9ApplicationPermissionSDT.gxTpr_Name});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A599AppPrmName = P00IQ3_A599AppPrmName[0];
            A131AppId = P00IQ3_A131AppId[0];
            A1RepId = P00IQ3_A1RepId[0];
            A596AppPrmGUID = P00IQ3_A596AppPrmGUID[0];
            AV15GXLvl15 = 1;
            /* Exit For First command. */
            if (true) break;
         }
         pr_default.close(1);
         if ( AV15GXLvl15 == 0 )
         {
            new applicationpermissionapi(context ).execute( "Insert", AV8Application.gxTpr_Id, AV9ApplicationPermissionSDT, out  AV11Errors) ;
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only for a standalone instance; ExitApp then ends the procedure.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the errors list and permission SDT, sets the string buffers to empty, and wires the
      /// provider. Each inner array of the Object[][] lists the buffers for the cursor of the same
      /// index, in the column order getResults writes.
      /// </summary>
      public override void initialize( )
      {
         AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV9ApplicationPermissionSDT = new SdtApplicationPermissionSDT(context);
         scmdbuf = "";
         P00IQ2_A599AppPrmName = new String[] {""} ;
         P00IQ2_A131AppId = new long[1] ;
         P00IQ2_A1RepId = new int[1] ;
         P00IQ2_A596AppPrmGUID = new String[] {""} ;
         A599AppPrmName = "";
         A596AppPrmGUID = "";
         P00IQ3_A599AppPrmName = new String[] {""} ;
         P00IQ3_A131AppId = new long[1] ;
         P00IQ3_A1RepId = new int[1] ;
         P00IQ3_A596AppPrmGUID = new String[] {""} ;
         pr_default = new DataStoreProvider(context, new gamapplicationsaveauthremotepermissions__default(),
            new Object[][] {
                new Object[] {
               P00IQ2_A599AppPrmName, P00IQ2_A131AppId, P00IQ2_A1RepId, P00IQ2_A596AppPrmGUID
               }
               , new Object[] {
               P00IQ3_A599AppPrmName, P00IQ3_A131AppId, P00IQ3_A1RepId, P00IQ3_A596AppPrmGUID
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

   }

   public class gamapplicationsaveauthremotepermissions__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Both cursors are read-only ForEach cursors, returned as indexes 0 and 1 to match the
         // pr_default.execute calls.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Static and filled once on first use, so every instance shares the same definitions.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00IQ2;
          prmP00IQ2 = new Object[] {
          new ParDef("AV10CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV8Application__Id",GXType.Int64,12,0) ,
          new ParDef("AV9Appli_1Name",GXType.Char,254,0)
          };
          Object[] prmP00IQ3;
          prmP00IQ3 = new Object[] {
          new ParDef("AV10CacheRepository__Id",GXType.Int32,9,0) ,
          new ParDef("AV8Application__Id",GXType.Int64,12,0) ,
          new ParDef("AV9Appli_1Name",GXType.Char,254,0)
          };
          // Both statements are identical; two cursors keep separate buffers for the two lookups.
          // Parameters bind in order: repository id (Int32), application id (Int64), permission
          // name (Char 254).
          def= new CursorDef[] {
              new CursorDef("P00IQ2", "SELECT AppPrmName, AppId, RepId, AppPrmGUID FROM gam.AppPermission WHERE RepId = :AV10CacheRepository__Id and AppId = :AV8Application__Id and AppPrmName = ( :AV9Appli_1Name) ORDER BY RepId, AppId, AppPrmName ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00IQ2,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00IQ3", "SELECT AppPrmName, AppId, RepId, AppPrmGUID FROM gam.AppPermission WHERE RepId = :AV10CacheRepository__Id and AppId = :AV8Application__Id and AppPrmName = ( :AV9Appli_1Name) ORDER BY RepId, AppId, AppPrmName ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00IQ3,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Columns are read in SELECT order: name up to 254 characters and GUID up to 40, into
             // the buffer slots set up in initialize.
             case 0 :
                ((String[]) buf[0])[0] = rslt.getString(1, 254);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((String[]) buf[3])[0] = rslt.getString(4, 40);
                return;
             case 1 :
                ((String[]) buf[0])[0] = rslt.getString(1, 254);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                ((String[]) buf[3])[0] = rslt.getString(4, 40);
                return;
       }
    }

    public override String getDataStoreName( )
    {
       // Ties these cursors to the GAM data store rather than Default.
       return "GAM";
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       base.setParameters(cursor, stmt, parms);
    }

 }
}
