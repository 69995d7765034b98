/*
               File: SetAppProperty
        Description: Set Application Property Value
       Generated on: March 1, 2019 11:28:17.47
       Program type: Procedure
          Main DBMS: SQL Server
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API {
   /// <summary>
   /// Sets one named property of an application to a given value, updating the row if it exists and
   /// inserting it if it does not. The public entry points copy the three inputs into fields and
   /// call initialize to build the data-store provider. They then run executePrivate, which
   /// resolves the repository and then the application id by name, and stops with the returned
   /// error if either Code is nonzero. Otherwise it reads ApplicationProp with a SELECT TOP 1 under
   /// UPDLOCK, so the row stays locked until the commit that follows the update or insert. The
   /// helper class at the end holds the SQL text, the parameter types and the mapping of result
   /// columns into the procedure's one-element buffers.
   /// </summary>
   public class setappproperty : GXProcedure
   {
      /// <summary>
      /// Stand-alone constructor: it creates its own context and loads the data stores, and IsMain
      /// true makes cleanup close the connections afterwards.
      /// </summary>
      public setappproperty( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for running inside a caller's context; IsMain false leaves the connections
      /// open for the caller.
      /// </summary>
      public setappproperty( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = (IGxDataStore)(((GxContext)context).GetDataStore("Default"));
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. The returned Error is the one set by the last of the two lookups that
      /// ran. An insert failure shows only in context.Gx_err and does not change it.
      /// </summary>
      public void execute( string aP0_AppName ,
                           string aP1_AppPropId ,
                           string aP2_AppPropValue ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV10AppName = aP0_AppName;
         this.AV18AppPropId = aP1_AppPropId;
         this.AV19AppPropValue = aP2_AppPropValue;
         // A fresh ErrorSDT is set before initialize; executePrivate replaces it with the one
         // returned by each lookup.
         this.AV15Error = new SdtErrorSDT(context) ;
         // initialize must run before executePrivate, since it creates pr_default and the buffers
         // the SELECT cursor fills.
         initialize();
         executePrivate();
         aP3_Error=this.AV15Error;
      }

      /// <summary>
      /// Same steps as execute, but the error is returned instead of passed out.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_AppName ,
                                     string aP1_AppPropId ,
                                     string aP2_AppPropValue )
      {
         this.AV10AppName = aP0_AppName;
         this.AV18AppPropId = aP1_AppPropId;
         this.AV19AppPropValue = aP2_AppPropValue;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Error=this.AV15Error;
         return AV15Error ;
      }

      /// <summary>
      /// Queues the work on a thread-pool thread using a new instance that takes the caller's
      /// submit configuration; this method returns before that work finishes.
      /// </summary>
      public void executeSubmit( string aP0_AppName ,
                                 string aP1_AppPropId ,
                                 string aP2_AppPropValue ,
                                 out SdtErrorSDT aP3_Error )
      {
         setappproperty objsetappproperty;
         objsetappproperty = new setappproperty();
         objsetappproperty.AV10AppName = aP0_AppName;
         objsetappproperty.AV18AppPropId = aP1_AppPropId;
         objsetappproperty.AV19AppPropValue = aP2_AppPropValue;
         objsetappproperty.AV15Error = new SdtErrorSDT(context) ;
         objsetappproperty.context.SetSubmitInitialConfig(context);
         objsetappproperty.initialize();
         // The new instance is passed as the state object, which executePrivateCatch casts back
         // before running it.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objsetappproperty);
         aP3_Error=this.AV15Error;
      }

      /// <summary>
      /// Catches any exception from the queued run and writes it to the event log, since no caller
      /// is waiting for a result.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
         ((setappproperty)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
         GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Fills the repository and connection objects. A nonzero Code ends the run with that
         // error before anything is read or written.
         new gamgetrepositoryconnection(context ).execute( out  AV8CacheRepository, out  AV17CacheConnectionCli, out  AV15Error) ;
         if ( ! (0==AV15Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         // Resolves the application name to its id within that repository. A failure here also
         // ends the run before any cursor opens.
         new gamappgivennamegetid(context ).execute(  AV8CacheRepository, AV10AppName, out  AV9AppId, out  AV12AppTypeId, out  AV15Error) ;
         if ( ! (0==AV15Error.gxTpr_Code) )
         {
            cleanup();
            return  ;
         }
         // Found flag: it stays 0 unless the SELECT yields a row, and it decides between update
         // and insert.
         AV22GXLvl9 = 0;
         /* Using cursor P004D2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV9AppId, AV18AppPropId});
         // TOP 1 allows at most one row, and the loop also breaks after its first pass, so the
         // body runs zero or one times.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A345AppPropId = P004D2_A345AppPropId[0] ;
            A131AppId = P004D2_A131AppId[0] ;
            A1RepId = P004D2_A1RepId[0] ;
            A347AppPropValue = P004D2_A347AppPropValue[0] ;
            AV22GXLvl9 = 1;
            // Only the value column changes. The key columns read back from the row feed the
            // UPDATE's WHERE clause, and the parameter order matches cursor 1 in setParameters.
            A347AppPropValue = AV19AppPropValue;
            /* Using cursor P004D3 */
            pr_default.execute(1, new Object[] {A347AppPropValue, A1RepId, A131AppId, A345AppPropId});
            pr_default.close(1);
            // Marks ApplicationProp as updated in the data store's smart cache provider after the
            // write.
            dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
            if (true) break;
         }
         pr_default.close(0);
         // No row matched, so one is inserted from the inputs. For example, a missing property "X"
         // for app 7 in repository 2 gives an INSERT of (2, 7, "X", value).
         if ( AV22GXLvl9 == 0 )
         {
            A1RepId = AV8CacheRepository.gxTpr_Id;
            A131AppId = AV9AppId;
            A345AppPropId = AV18AppPropId;
            A347AppPropValue = AV19AppPropValue;
            /* Using cursor P004D5 */
            pr_default.execute(3, new Object[] {A1RepId, A131AppId, A345AppPropId, A347AppPropValue});
            pr_default.close(3);
            dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
            // Status 1 from the insert sets Gx_err to 1 with the no-update message; any other
            // status resets both.
            if ( (pr_default.getStatus(3) == 1) )
            {
               context.Gx_err = 1 ;
               Gx_emsg = context.GetMessage( "GXM_noupdate", "");
            }
            else
            {
               context.Gx_err = 0 ;
               Gx_emsg = "" ;
            }
         }
         // The commit makes the update or insert permanent and ends the transaction that holds the
         // UPDLOCK taken by the SELECT.
         context.CommitDataStores( "SetAppProperty");
         cleanup();
      }

      /// <summary>
      /// Commits, then closes connections only for a stand-alone instance before exiting. The
      /// early-return paths in executePrivate reach a commit only through here.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores( "SetAppProperty");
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
      /// Allocates the repository and connection objects and the one-element arrays that the SELECT
      /// cursor writes into.
      /// </summary>
      public override void initialize( )
      {
         AV8CacheRepository = new SdtCacheRepository(context);
         AV17CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         P004D2_A345AppPropId = new string[] {""} ;
         P004D2_A131AppId = new long[1] ;
         P004D2_A1RepId = new int[1] ;
         P004D2_A347AppPropValue = new string[] {""} ;
         A345AppPropId = "";
         A347AppPropValue = "";
         Gx_emsg = "";
         // The four groups line up with cursor indexes 0 to 3. Only cursor 0 returns columns, so
         // only it gets buffers, in the same order getResults fills buf slots 0 to 3.
         pr_default = new DataStoreProvider(context, new setappproperty__default(),
            new Object[][] {
                new Object[] {
               P004D2_A345AppPropId, P004D2_A131AppId, P004D2_A1RepId, P004D2_A347AppPropValue
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV22GXLvl9 ;
      private int A1RepId ;
      private int GX_INS70 ;
      private long AV9AppId ;
      private long AV12AppTypeId ;
      private long A131AppId ;
      private string AV10AppName ;
      private string AV18AppPropId ;
      private string scmdbuf ;
      private string A345AppPropId ;
      private string Gx_emsg ;
      private string AV19AppPropValue ;
      private string A347AppPropValue ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P004D2_A345AppPropId ;
      private long[] P004D2_A131AppId ;
      private int[] P004D2_A1RepId ;
      private string[] P004D2_A347AppPropValue ;
      private SdtErrorSDT aP3_Error ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private SdtCacheConnectionCli AV17CacheConnectionCli ;
   }

   /// <summary>
   /// Supplies the cursor list and SQL definitions used by the procedure's data-store provider.
   /// </summary>
   public class setappproperty__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Builds the definitions once, then wraps them in cursor objects in index order: one read
         // cursor followed by three write cursors.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         };
      }

      /// <summary>
      /// Static, so it is shared by all instances and filled on the first getCursors call.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004D2;
            // The Decimal of 12 digits and 0 scale carries the long app id; Char 60 matches the
            // 60-character property id.
            prmP004D2 = new Object[] {
            new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
            new Object[] {"@AV9AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AV18AppPropId",SqlDbType.Char,60,0}
            } ;
            Object[] prmP004D3;
            prmP004D3 = new Object[] {
            new Object[] {"@AppPropValue",SqlDbType.NVarChar,400,0} ,
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AppPropId",SqlDbType.NChar,60,0}
            } ;
            Object[] prmP004D4;
            prmP004D4 = new Object[] {
            new Object[] {"@AppPropValue",SqlDbType.NVarChar,400,0} ,
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AppPropId",SqlDbType.NChar,60,0}
            } ;
            Object[] prmP004D5;
            prmP004D5 = new Object[] {
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@AppId",SqlDbType.Decimal,12,0} ,
            new Object[] {"@AppPropId",SqlDbType.NChar,60,0} ,
            new Object[] {"@AppPropValue",SqlDbType.NVarChar,400,0}
            } ;
            // The SELECT's WHERE clause and ORDER BY both use RepId, AppId and AppPropId, so at
            // most one row matches one key.
            def= new CursorDef[] {
                new CursorDef("P004D2", "SELECT TOP 1 [AppPropId], [AppId], [RepId], [AppPropValue] FROM [ApplicationProp] WITH (UPDLOCK) WHERE [RepId] = @AV8CacheRepository__Id and [AppId] = @AV9AppId and [AppPropId] = @AV18AppPropId ORDER BY [RepId], [AppId], [AppPropId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004D2,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P004D3", "UPDATE [ApplicationProp] SET [AppPropValue]=@AppPropValue  WHERE [RepId] = @RepId AND [AppId] = @AppId AND [AppPropId] = @AppPropId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004D3)
               ,new CursorDef("P004D4", "UPDATE [ApplicationProp] SET [AppPropValue]=@AppPropValue  WHERE [RepId] = @RepId AND [AppId] = @AppId AND [AppPropId] = @AppPropId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004D4)
               ,new CursorDef("P004D5", "INSERT INTO [ApplicationProp]([RepId], [AppId], [AppPropId], [AppPropValue]) VALUES(@RepId, @AppId, @AppPropId, @AppPropValue)", GxErrorMask.GX_NOMASK,prmP004D5)
             };
         }
      }

      /// <summary>
      /// Copies row columns 1 to 4 into buf slots 0 to 3, which are the P004D2 arrays registered in
      /// initialize. The property id is read with length 60.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  return;
      }
   }

      /// <summary>
      /// Binds each statement's values in the order its prm array lists them. The casts must match
      /// the boxed types built in executePrivate: int for repository id, long for app id and
      /// strings for property id and value.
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
                  stmt.SetParameter(3, (string)parms[2]);
                  return;
               case 1 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  return;
               case 2 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  return;
               case 3 :
                  // The insert binds key columns first and the value last, mirroring the VALUES
                  // list of P004D5.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  return;
      }
   }

   }

}
