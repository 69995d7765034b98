/*
 * Runs a data migration in three committed phases through one data store provider. First, every
 * menu option of type 'S' gets its resource set to the program name of the permission it links to,
 * and that permission's program parameters are appended to its own relation parameters. Second,
 * each Application row with the fixed AppGUID gets a 'HomeObject'/'*' property that is non-blank,
 * defaulting to "gamhome" and inserted if missing. Third, the SysPar row 'GAMVersion' is set to
 * "4.0.3", or inserted when the update matches nothing. Cursor numbers passed to pr_default index
 * the cursor array built by gammigra402to403__default, whose getResults fills the single-element
 * buffers that executePrivate reads after each fetch.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Threading;
namespace GeneXus.Security.API
{
    /// <summary>
    /// Calls must follow the order constructor, initialize, executePrivate, cleanup; execute and
    /// executeSubmit both keep that order.
    /// </summary>
    public class gammigra402to403 : GXProcedure
    {
        /// <summary>
        /// Standalone entry: builds its own context and loads the data stores itself, and IsMain =
        /// true makes cleanup close the connections at the end.
        /// </summary>
        public gammigra402to403( )
        {
            DisconnectAtCleanup = true;
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            dsGAM = context.GetDataStore("GAM");
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
            context.SetDefaultTheme("Modern");
        }

        /// <summary>
        /// Nested entry: works on a clone of the caller's context, and IsMain = false leaves the
        /// connections open at cleanup.
        /// </summary>
        public gammigra402to403( IGxContext context )
        {
            DisconnectAtCleanup = true;
            this.context = context.UtlClone();
            IsMain = false;
            dsGAM = this.context.GetDataStore("GAM");
            dsDefault = this.context.GetDataStore("Default");
        }

        public void release( )
        {
        }

        /// <summary>
        /// initialize has to run first because it creates pr_default and the result buffers that
        /// executePrivate reads.
        /// </summary>
        public void execute( )
        {
            initialize();
            executePrivate();
        }

        /// <summary>
        /// Runs the migration in the background on a fresh instance, so the caller's context and
        /// this instance's fields are not used by the worker thread.
        /// </summary>
        public void executeSubmit( )
        {
            gammigra402to403 objgammigra402to403;
            objgammigra402to403 = new gammigra402to403();
      	    // The new instance starts from its own context, so the caller's submit settings are
      	    // copied into it before it is initialized.
      	    objgammigra402to403.context.SetSubmitInitialConfig(context);
            objgammigra402to403.initialize();
            // The new instance is passed as the state object, which makes executePrivateCatch run
            // the migration on that instance rather than on this one; PropagateCulture wraps the
            // callback so the worker runs with the caller's culture.
            ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), objgammigra402to403);
         }

         /// <summary>
         /// Exceptions are written to the event log and not rethrown: on a thread-pool thread
         /// nothing would catch them, which under .NET ends the process.
         /// </summary>
         private void executePrivateCatch( Object stateInfo )
         {
            try
            {
               ((gammigra402to403)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
            }
         }

         /// <summary>
         /// Phases run in a fixed order, with a commit after each one, so rows changed by an
         /// earlier phase are already committed when a later phase starts.
         /// </summary>
         void executePrivate( )
         {
            // Nothing below sets this to false, so the version step further down runs on every
            // call.
            AV9IsOk = true;
            context.StatusMessage( context.GetMessage( "Data migration from 4.0.2 to 4.0.3", "") );
            /* Using cursor P00HM2 */
            pr_default.execute(0);
            // Each pass handles the row currently in the P00HM2 buffers; the loop ends when cursor
            // 0 reports status 101 after a readNext.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1RepId = P00HM2_A1RepId[0];
               A718AppMnuOptRelAppId = P00HM2_A718AppMnuOptRelAppId[0];
               n718AppMnuOptRelAppId = P00HM2_n718AppMnuOptRelAppId[0];
               A939AppMnuOptRelPrmGUID = P00HM2_A939AppMnuOptRelPrmGUID[0];
               n939AppMnuOptRelPrmGUID = P00HM2_n939AppMnuOptRelPrmGUID[0];
               A639AppMnuOptType = P00HM2_A639AppMnuOptType[0];
               A875AppPrmPgmName = P00HM2_A875AppPrmPgmName[0];
               n875AppPrmPgmName = P00HM2_n875AppPrmPgmName[0];
               A1117AppMnuOptResource = P00HM2_A1117AppMnuOptResource[0];
               n1117AppMnuOptResource = P00HM2_n1117AppMnuOptResource[0];
               A721AppMnuOptRelPrmPar = P00HM2_A721AppMnuOptRelPrmPar[0];
               n721AppMnuOptRelPrmPar = P00HM2_n721AppMnuOptRelPrmPar[0];
               A896AppPrmPgmPar = P00HM2_A896AppPrmPgmPar[0];
               n896AppPrmPgmPar = P00HM2_n896AppPrmPgmPar[0];
               A131AppId = P00HM2_A131AppId[0];
               A604AppMnuId = P00HM2_A604AppMnuId[0];
               A614AppMnuOptId = P00HM2_A614AppMnuOptId[0];
               A875AppPrmPgmName = P00HM2_A875AppPrmPgmName[0];
               n875AppPrmPgmName = P00HM2_n875AppPrmPgmName[0];
               A896AppPrmPgmPar = P00HM2_A896AppPrmPgmPar[0];
               n896AppPrmPgmPar = P00HM2_n896AppPrmPgmPar[0];
               // The resource is written as non-null even when the joined permission's program
               // name came back null (n875AppPrmPgmName true), for example when no permission
               // matched the LEFT JOIN.
               A1117AppMnuOptResource = A875AppPrmPgmName;
               n1117AppMnuOptResource = false;
               // Parameters are merged as a comma list: own "a" plus permission " b " gives "a,b".
               // If the permission has none, the option's value is left as it is.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A721AppMnuOptRelPrmPar)) )
               {
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( A896AppPrmPgmPar)) )
                  {
                     A721AppMnuOptRelPrmPar = A721AppMnuOptRelPrmPar + "," + StringUtil.Trim( A896AppPrmPgmPar);
                     n721AppMnuOptRelPrmPar = false;
                  }
               }
               else
               {
                  // With no parameters of its own, the option takes the permission's trimmed
                  // parameters, which may be empty; the value is still marked non-null.
                  A721AppMnuOptRelPrmPar = StringUtil.Trim( A896AppPrmPgmPar);
                  n721AppMnuOptRelPrmPar = false;
               }
               /* Using cursor P00HM3 */
               pr_default.execute(1, new Object[] {n1117AppMnuOptResource, A1117AppMnuOptResource, n721AppMnuOptRelPrmPar, A721AppMnuOptRelPrmPar, A1RepId, A131AppId, A604AppMnuId, A614AppMnuOptId});
               pr_default.close(1);
               // Tells the smart cache provider that AppMenuOption has changed after each updated
               // row.
               dsDefault.SmartCacheProvider.SetUpdated("AppMenuOption") ;
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // Commits the menu-option changes and releases the row locks taken by cursor 0.
            context.CommitDataStores("gammigra402to403",pr_default);
            /* Using cursor P00HM4 */
            pr_default.execute(2);
            while ( (pr_default.getStatus(2) != 101) )
            {
               A131AppId = P00HM4_A131AppId[0];
               A1RepId = P00HM4_A1RepId[0];
               A311AppGUID = P00HM4_A311AppGUID[0];
               // Reset for each application so that a property found for an earlier application
               // cannot stop the insert for this one.
               AV40GXLvl22 = 0;
               /* Using cursor P00HM5 */
               pr_default.execute(3, new Object[] {A1RepId, A131AppId});
               while ( (pr_default.getStatus(3) != 101) )
               {
                  A699AppPropToken = P00HM5_A699AppPropToken[0];
                  A345AppPropId = P00HM5_A345AppPropId[0];
                  A347AppPropValue = P00HM5_A347AppPropValue[0];
                  n347AppPropValue = P00HM5_n347AppPropValue[0];
                  AV40GXLvl22 = 1;
                  // A value that is blank after right-trimming, or null, is replaced with
                  // "gamhome"; a value that is not blank is written back unchanged.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( A347AppPropValue)) )
                  {
                     A347AppPropValue = "gamhome";
                     n347AppPropValue = false;
                  }
                  /* Using cursor P00HM6 */
                  pr_default.execute(4, new Object[] {n347AppPropValue, A347AppPropValue, A1RepId, A131AppId, A345AppPropId, A699AppPropToken});
                  pr_default.close(4);
                  dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(3);
               // Still 0 means cursor 3 returned no row, so the property is created with the same
               // default that the update path uses.
               if ( AV40GXLvl22 == 0 )
               {
                  A345AppPropId = "HomeObject";
                  A699AppPropToken = "*";
                  A347AppPropValue = "gamhome";
                  n347AppPropValue = false;
                  /* Using cursor P00HM8 */
                  pr_default.execute(6, new Object[] {A1RepId, A131AppId, A345AppPropId, A699AppPropToken, n347AppPropValue, A347AppPropValue});
                  pr_default.close(6);
                  dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
                  // A status of 1 from the insert is recorded in Gx_err and Gx_emsg only; the loop
                  // goes on and AV9IsOk is not changed.
                  if ( (pr_default.getStatus(6) == 1) )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                  }
               }
               pr_default.readNext(2);
            }
            pr_default.close(2);
            // Commits phase two before the version row is touched.
            context.CommitDataStores("gammigra402to403",pr_default);
            if ( AV9IsOk )
            {
               AV41GXLvl41 = 0;
               /* Using cursor P00HM9 */
               pr_default.execute(7);
               if ( (pr_default.getStatus(7) != 101) )
               {
                  AV41GXLvl41 = 1;
               }
               pr_default.close(7);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               // Status 101 from the update leaves the flag at 0, so the row is inserted with the
               // same id and value.
               if ( AV41GXLvl41 == 0 )
               {
                  A36SysParId = "GAMVersion";
                  A37SysParVal = "4.0.3";
                  /* Using cursor P00HM10 */
                  pr_default.execute(8, new Object[] {A36SysParId, A37SysParVal});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
                  // As in phase two, an insert status of 1 only sets the error fields.
                  if ( (pr_default.getStatus(8) == 1) )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                  }
               }
            }
            // cleanup commits again; this commit does not depend on it.
            context.CommitDataStores("gammigra402to403",pr_default);
            cleanup();
         }

         /// <summary>
         /// Commits, closes cursors and, only for a standalone run, closes the context's
         /// connections before ExitApp.
         /// </summary>
         public override void cleanup( )
         {
            context.CommitDataStores("gammigra402to403",pr_default);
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
         /// Each P00HM* buffer is a one-element array that getResults overwrites for every fetched
         /// row, so executePrivate always reads index [0] right after execute or readNext.
         /// </summary>
         public override void initialize( )
         {
            scmdbuf = "";
            P00HM2_A1RepId = new int[1] ;
            P00HM2_A718AppMnuOptRelAppId = new long[1] ;
            P00HM2_n718AppMnuOptRelAppId = new bool[] {false} ;
            P00HM2_A939AppMnuOptRelPrmGUID = new string[] {""} ;
            P00HM2_n939AppMnuOptRelPrmGUID = new bool[] {false} ;
            P00HM2_A639AppMnuOptType = new string[] {""} ;
            P00HM2_A875AppPrmPgmName = new string[] {""} ;
            P00HM2_n875AppPrmPgmName = new bool[] {false} ;
            P00HM2_A1117AppMnuOptResource = new string[] {""} ;
            P00HM2_n1117AppMnuOptResource = new bool[] {false} ;
            P00HM2_A721AppMnuOptRelPrmPar = new string[] {""} ;
            P00HM2_n721AppMnuOptRelPrmPar = new bool[] {false} ;
            P00HM2_A896AppPrmPgmPar = new string[] {""} ;
            P00HM2_n896AppPrmPgmPar = new bool[] {false} ;
            P00HM2_A131AppId = new long[1] ;
            P00HM2_A604AppMnuId = new long[1] ;
            P00HM2_A614AppMnuOptId = new long[1] ;
            A939AppMnuOptRelPrmGUID = "";
            A639AppMnuOptType = "";
            A875AppPrmPgmName = "";
            A1117AppMnuOptResource = "";
            A721AppMnuOptRelPrmPar = "";
            A896AppPrmPgmPar = "";
            P00HM4_A131AppId = new long[1] ;
            P00HM4_A1RepId = new int[1] ;
            P00HM4_A311AppGUID = new string[] {""} ;
            A311AppGUID = "";
            P00HM5_A1RepId = new int[1] ;
            P00HM5_A131AppId = new long[1] ;
            P00HM5_A699AppPropToken = new string[] {""} ;
            P00HM5_A345AppPropId = new string[] {""} ;
            P00HM5_A347AppPropValue = new string[] {""} ;
            P00HM5_n347AppPropValue = new bool[] {false} ;
            A699AppPropToken = "";
            A345AppPropId = "";
            A347AppPropValue = "";
            Gx_emsg = "";
            A36SysParId = "";
            A37SysParVal = "";
            // The GAM helper defines no cursors, so this provider is never given a cursor to run.
            pr_gam = new DataStoreProvider(context, new gammigra402to403__gam(),
               new Object[][] {
               }
            );
            // The position of each inner array is the cursor number: index 0 receives the P00HM2
            // columns, 2 the P00HM4 columns and 3 the P00HM5 columns. The others are empty because
            // their statements return no rows. The order of buffers must match the buf slots
            // written in getResults.
            pr_default = new DataStoreProvider(context, new gammigra402to403__default(),
               new Object[][] {
                   new Object[] {
                  P00HM2_A1RepId, P00HM2_A718AppMnuOptRelAppId, P00HM2_n718AppMnuOptRelAppId, P00HM2_A939AppMnuOptRelPrmGUID, P00HM2_n939AppMnuOptRelPrmGUID, P00HM2_A639AppMnuOptType, P00HM2_A875AppPrmPgmName, P00HM2_n875AppPrmPgmName, P00HM2_A1117AppMnuOptResource, P00HM2_n1117AppMnuOptResource,
                  P00HM2_A721AppMnuOptRelPrmPar, P00HM2_n721AppMnuOptRelPrmPar, P00HM2_A896AppPrmPgmPar, P00HM2_n896AppPrmPgmPar, P00HM2_A131AppId, P00HM2_A604AppMnuId, P00HM2_A614AppMnuOptId
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  P00HM4_A131AppId, P00HM4_A1RepId, P00HM4_A311AppGUID
                  }
                  , new Object[] {
                  P00HM5_A1RepId, P00HM5_A131AppId, P00HM5_A699AppPropToken, P00HM5_A345AppPropId, P00HM5_A347AppPropValue, P00HM5_n347AppPropValue
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
                  , new Object[] {
                  }
               }
            );
            context.Gx_err = 0;
         }

      /// <summary>
      /// 1 once cursor 3 has returned a HomeObject row for the current application, 0 otherwise.
      /// </summary>
      private short AV40GXLvl22 ;
      /// <summary>
      /// 1 once the GAMVersion update returned a status other than 101.
      /// </summary>
      private short AV41GXLvl41 ;
      private int A1RepId ;
      private int GX_INS138 ;
      private int GX_INS6 ;
      private long A718AppMnuOptRelAppId ;
      private long A131AppId ;
      private long A604AppMnuId ;
      private long A614AppMnuOptId ;
      private String scmdbuf ;
      private String A939AppMnuOptRelPrmGUID ;
      private String A639AppMnuOptType ;
      private String A875AppPrmPgmName ;
      private String A896AppPrmPgmPar ;
      private String A311AppGUID ;
      private String A699AppPropToken ;
      private String A345AppPropId ;
      private String Gx_emsg ;
      private String A36SysParId ;
      private String A37SysParVal ;
      private bool AV9IsOk ;
      private bool n718AppMnuOptRelAppId ;
      private bool n939AppMnuOptRelPrmGUID ;
      private bool n875AppPrmPgmName ;
      private bool n1117AppMnuOptResource ;
      private bool n721AppMnuOptRelPrmPar ;
      private bool n896AppPrmPgmPar ;
      private bool n347AppPropValue ;
      private String A1117AppMnuOptResource ;
      private String A721AppMnuOptRelPrmPar ;
      private String A347AppPropValue ;
      /// <summary>
      /// Both stores are looked up in the constructors; dsDefault is used only for its
      /// SmartCacheProvider notices.
      /// </summary>
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Filled from the reader columns of cursor 0; the bool arrays hold rdr.wasNull for the
      /// column read just before them.
      /// </summary>
      private int[] P00HM2_A1RepId ;
      private long[] P00HM2_A718AppMnuOptRelAppId ;
      private bool[] P00HM2_n718AppMnuOptRelAppId ;
      private String[] P00HM2_A939AppMnuOptRelPrmGUID ;
      private bool[] P00HM2_n939AppMnuOptRelPrmGUID ;
      private String[] P00HM2_A639AppMnuOptType ;
      private String[] P00HM2_A875AppPrmPgmName ;
      private bool[] P00HM2_n875AppPrmPgmName ;
      private String[] P00HM2_A1117AppMnuOptResource ;
      private bool[] P00HM2_n1117AppMnuOptResource ;
      private String[] P00HM2_A721AppMnuOptRelPrmPar ;
      private bool[] P00HM2_n721AppMnuOptRelPrmPar ;
      private String[] P00HM2_A896AppPrmPgmPar ;
      private bool[] P00HM2_n896AppPrmPgmPar ;
      private long[] P00HM2_A131AppId ;
      private long[] P00HM2_A604AppMnuId ;
      private long[] P00HM2_A614AppMnuOptId ;
      private long[] P00HM4_A131AppId ;
      private int[] P00HM4_A1RepId ;
      private String[] P00HM4_A311AppGUID ;
      private int[] P00HM5_A1RepId ;
      private long[] P00HM5_A131AppId ;
      private String[] P00HM5_A699AppPropToken ;
      private String[] P00HM5_A345AppPropId ;
      private String[] P00HM5_A347AppPropValue ;
      private bool[] P00HM5_n347AppPropValue ;
      private IDataStoreProvider pr_gam ;
   }

   /// <summary>
   /// Helper for the "GAM" store with an empty cursor set, used only by pr_gam.
   /// </summary>
   public class gammigra402to403__gam : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so it is built once on the first cursorDefinitions call and shared by every
      /// instance.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
      };
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         def = new CursorDef[] {
         };
      }
   }

   public void getResults( int cursor ,
            IFieldGetter rdr ,
            Object[] buf )
   {
   }

   public override string getDataStoreName( )
   {
      return "GAM";
   }

   void IDataStoreHelper.setParameters( int cursor, IFieldSetter stmt, object[] parms)
   {base.setParameters( cursor, stmt, parms); }

}

/// <summary>
/// Supplies the SQL, parameter shapes and row readers for every cursor that executePrivate runs
/// through pr_default.
/// </summary>
public class gammigra402to403__default : DataStoreHelperBase, IDataStoreHelper
{
   private static CursorDef[] def;

   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      // Array order fixes the cursor numbers used in executePrivate (0 to 8) and must match def.
      // Insert statements also go through UpdateCursor, because they return no rows either.
      return new Cursor[] {
       new ForEachCursor(def[0])
     ,new UpdateCursor(def[1])
     ,new ForEachCursor(def[2])
     ,new ForEachCursor(def[3])
     ,new UpdateCursor(def[4])
     ,new UpdateCursor(def[5])
     ,new UpdateCursor(def[6])
     ,new UpdateCursor(def[7])
     ,new UpdateCursor(def[8])
   };
}

/// <summary>
/// Builds the static definitions on the first call only; later calls reuse def as it stands.
/// </summary>
private void cursorDefinitions( )
{
   if ( def == null )
   {
      Object[] prmP00HM2;
         prmP00HM2 = new Object[] {
         };
         Object[] prmP00HM3;
         // Parameters marked Nullable are matched in execute calls by a null flag and then the
         // value; the order here must match the order of the object array passed with cursor 1.
         prmP00HM3 = new Object[] {
         new ParDef("AppMnuOptResource",GXType.VarChar,2048,250){Nullable=true} ,
         new ParDef("AppMnuOptRelPrmPar",GXType.VarChar,2048,250){Nullable=true} ,
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("AppId",GXType.Int64,12,0) ,
         new ParDef("AppMnuId",GXType.Int64,12,0) ,
         new ParDef("AppMnuOptId",GXType.Int64,12,0)
         };
         Object[] prmP00HM4;
         prmP00HM4 = new Object[] {
         };
         Object[] prmP00HM5;
         prmP00HM5 = new Object[] {
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("AppId",GXType.Int64,12,0)
         };
         Object[] prmP00HM6;
         prmP00HM6 = new Object[] {
         new ParDef("AppPropValue",GXType.VarChar,400,0){Nullable=true} ,
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("AppId",GXType.Int64,12,0) ,
         new ParDef("AppPropId",GXType.Char,60,0) ,
         new ParDef("AppPropToken",GXType.Char,40,0)
         };
         Object[] prmP00HM7;
         prmP00HM7 = new Object[] {
         new ParDef("AppPropValue",GXType.VarChar,400,0){Nullable=true} ,
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("AppId",GXType.Int64,12,0) ,
         new ParDef("AppPropId",GXType.Char,60,0) ,
         new ParDef("AppPropToken",GXType.Char,40,0)
         };
         Object[] prmP00HM8;
         // The nullable value comes last here, so the insert call passes n347AppPropValue and
         // A347AppPropValue at the end of its array.
         prmP00HM8 = new Object[] {
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("AppId",GXType.Int64,12,0) ,
         new ParDef("AppPropId",GXType.Char,60,0) ,
         new ParDef("AppPropToken",GXType.Char,40,0) ,
         new ParDef("AppPropValue",GXType.VarChar,400,0){Nullable=true}
         };
         Object[] prmP00HM9;
         prmP00HM9 = new Object[] {
         };
         Object[] prmP00HM10;
         // Fixed-length Char parameters of 30 and 254 for the id and value written by the version
         // insert.
         prmP00HM10 = new Object[] {
         new ParDef("SysParId",GXType.Char,30,0) ,
         new ParDef("SysParVal",GXType.Char,254,0)
         };
         // Entries are positional and must keep the same order as the cursor array in getCursors.
         // Each UPDATE or INSERT except P00HM9 is wrapped in its own SAVEPOINT, and it is paired
         // with the GX_ROLLBACKSAVEPOINT mask.
         def = new CursorDef[] {
         new CursorDef("P00HM2", "SELECT T1.RepId, T1.AppMnuOptRelAppId AS AppMnuOptRelAppId, T1.AppMnuOptRelPrmGUID AS AppMnuOptRelPrmGUID, T1.AppMnuOptType, T2.AppPrmPgmName, T1.AppMnuOptResource, T1.AppMnuOptRelPrmPar, T2.AppPrmPgmPar, T1.AppId, T1.AppMnuId, T1.AppMnuOptId FROM (gam.AppMenuOption T1 LEFT JOIN gam.AppPermission T2 ON T2.RepId = T1.RepId AND T2.AppId = T1.AppMnuOptRelAppId AND T2.AppPrmGUID = T1.AppMnuOptRelPrmGUID) WHERE T1.AppMnuOptType = ( 'S') ORDER BY T1.RepId, T1.AppId, T1.AppMnuId, T1.AppMnuOptId  FOR UPDATE OF T1, T1",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP00HM2,1, GxCacheFrequency.OFF ,true,false )
         ,new CursorDef("P00HM3", "SAVEPOINT gxupdate;UPDATE gam.AppMenuOption SET AppMnuOptResource=:AppMnuOptResource, AppMnuOptRelPrmPar=:AppMnuOptRelPrmPar  WHERE RepId = :RepId AND AppId = :AppId AND AppMnuId = :AppMnuId AND AppMnuOptId = :AppMnuOptId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM3)
         ,new CursorDef("P00HM4", "SELECT AppId, RepId, AppGUID FROM gam.Application WHERE AppGUID = ( '8d9934db-05db-4d64-adba-5e0466c3a56f') or AppGUID = ( '8d9934db-05db-4d64-adba-5e0466c3a56f') ORDER BY RepId, AppId ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP00HM4,100, GxCacheFrequency.HARDLY_EVER ,true,false )
         ,new CursorDef("P00HM5", "SELECT RepId, AppId, AppPropToken, AppPropId, AppPropValue FROM gam.ApplicationProp WHERE RepId = :RepId and AppId = :AppId and AppPropId = ( 'HomeObject') and AppPropToken = ( '*') ORDER BY RepId, AppId, AppPropId, AppPropToken  FOR UPDATE OF ApplicationProp",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND, false, this,prmP00HM5,1, GxCacheFrequency.HARDLY_EVER ,true,true )
         ,new CursorDef("P00HM6", "SAVEPOINT gxupdate;UPDATE gam.ApplicationProp SET AppPropValue=:AppPropValue  WHERE RepId = :RepId AND AppId = :AppId AND AppPropId = :AppPropId AND AppPropToken = :AppPropToken;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM6)
         ,new CursorDef("P00HM7", "SAVEPOINT gxupdate;UPDATE gam.ApplicationProp SET AppPropValue=:AppPropValue  WHERE RepId = :RepId AND AppId = :AppId AND AppPropId = :AppPropId AND AppPropToken = :AppPropToken;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM7)
         ,new CursorDef("P00HM8", "SAVEPOINT gxupdate;INSERT INTO gam.ApplicationProp(RepId, AppId, AppPropId, AppPropToken, AppPropValue) VALUES(:RepId, :AppId, :AppPropId, :AppPropToken, :AppPropValue);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM8)
         ,new CursorDef("P00HM9", "UPDATE gam.SysPar SET SysParVal='4.0.3'  WHERE SysParId = ( 'GAMVersion')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM9)
         ,new CursorDef("P00HM10", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00HM10)
      };
   }
}

/// <summary>
/// Copies the current reader row into the buffers registered for the same cursor number; cursors
/// with no result set have no case and leave buf untouched.
/// </summary>
public void getResults( int cursor ,
         IFieldGetter rdr ,
         Object[] buf )
{
   switch ( cursor )
   {
         // Column ordinals 1 to 11 follow the SELECT list of P00HM2. Each wasNull call refers to
         // the column read just before it, so a read and its null check must stay next to each
         // other.
         case 0 :
               ((int[]) buf[0])[0] = rdr.getInt(1);
               ((long[]) buf[1])[0] = rdr.getLong(2);
               ((bool[]) buf[2])[0] = rdr.wasNull(2);
               ((String[]) buf[3])[0] = rdr.getString(3, 40);
               ((bool[]) buf[4])[0] = rdr.wasNull(3);
               ((String[]) buf[5])[0] = rdr.getString(4, 1);
               ((String[]) buf[6])[0] = rdr.getString(5, 254);
               ((bool[]) buf[7])[0] = rdr.wasNull(5);
               ((String[]) buf[8])[0] = rdr.getVarchar(6);
               ((bool[]) buf[9])[0] = rdr.wasNull(6);
               ((String[]) buf[10])[0] = rdr.getVarchar(7);
               ((bool[]) buf[11])[0] = rdr.wasNull(7);
               ((String[]) buf[12])[0] = rdr.getString(8, 254);
               ((bool[]) buf[13])[0] = rdr.wasNull(8);
               ((long[]) buf[14])[0] = rdr.getLong(9);
               ((long[]) buf[15])[0] = rdr.getLong(10);
               ((long[]) buf[16])[0] = rdr.getLong(11);
               break;
         // Reads AppId, RepId and AppGUID in that SELECT order, with the GUID read at a fixed
         // length of 40.
         case 2 :
               ((long[]) buf[0])[0] = rdr.getLong(1);
               ((int[]) buf[1])[0] = rdr.getInt(2);
               ((String[]) buf[2])[0] = rdr.getString(3, 40);
               break;
         // AppPropToken and AppPropId are read at fixed lengths of 40 and 60, the same as their
         // Char parameter sizes, and AppPropValue is read as varchar with its own null flag.
         case 3 :
               ((int[]) buf[0])[0] = rdr.getInt(1);
               ((long[]) buf[1])[0] = rdr.getLong(2);
               ((String[]) buf[2])[0] = rdr.getString(3, 40);
               ((String[]) buf[3])[0] = rdr.getString(4, 60);
               ((String[]) buf[4])[0] = rdr.getVarchar(5);
               ((bool[]) buf[5])[0] = rdr.wasNull(5);
               break;
   }
}

/// <summary>
/// Reports the same store name as the GAM helper.
/// </summary>
public override string getDataStoreName( )
{
   return "GAM";
}

/// <summary>
/// Binding is left entirely to the base class, which uses the ParDef lists given with each
/// CursorDef.
/// </summary>
void IDataStoreHelper.setParameters( int cursor, IFieldSetter stmt, object[] parms)
{base.setParameters( cursor, stmt, parms); }

}

}
