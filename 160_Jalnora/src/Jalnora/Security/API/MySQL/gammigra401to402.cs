/*
 * Sets the GAMVersion row of the SysPar table to 4.0.2, and inserts that row when it is missing.
 * gammigra401to402 does the work either inline through execute or on a pool thread through
 * executeSubmit. The two helper classes give the DataStoreProvider its statements: the GAM helper
 * has none, and the default helper defines a locking select, an update and an insert at indexes 0
 * to 2. initialize must build both providers before executePrivate uses them, and the result
 * buffers it registers for cursor 0 are the arrays that getResults fills.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
   public class gammigra401to402 : GXProcedure
   {
      /// <summary>
      /// Records whether the select found a row: it is 1 after the update, and 0 leads to the
      /// insert.
      /// </summary>
      short AV38GXLvl7 ;
      int GX_INS6 ;
      string scmdbuf ;
      String A36SysParId ;
      String A37SysParVal ;
      String Gx_emsg ;
      bool AV9IsOk ;
      IGxDataStore dsGAM ;
      IGxDataStore dsDefault ;
      GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      IDataStoreProvider pr_gam ;
      /// <summary>
      /// These are one-element buffers registered for cursor 0; getResults writes the current row's
      /// id and value into index 0.
      /// </summary>
      String[] P00H12_A36SysParId ;
      String[] P00H12_A37SysParVal ;
      /// <summary>
      /// Standalone construction, also used by executeSubmit: it creates its own context and looks
      /// up the GAM and Default stores by name.
      /// </summary>
      public gammigra401to402( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore( "GAM");
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Assigns the UtlClone result to both the parameter and the field, so the stores below are
      /// looked up on that result.
      /// </summary>
      public gammigra401to402( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore( "GAM");
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Builds a separate instance with the parameterless constructor, copies submit settings from
      /// this instance's context and initializes it here, so only executePrivate runs on the pool
      /// thread.
      /// </summary>
      public void executeSubmit( )
      {
         gammigra401to402 objgammigra401to402;
         objgammigra401to402 = new gammigra401to402();
         objgammigra401to402.context.SetSubmitInitialConfig(context);
         objgammigra401to402.initialize();
         // The copy runs on a pool thread with the caller's culture; exceptions there are logged,
         // not rethrown (unhandled on that thread they would end the process), so the caller never
         // sees them.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgammigra401to402);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gammigra401to402)stateInfo).executePrivate();
         }
         catch( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // AV9IsOk is set to true just before the check, so the block below always runs.
         AV9IsOk = true;
         context.StatusMessage( context.GetMessage( "Data migration from 4.0.1 to 4.0.2", ""));
         if ( AV9IsOk )
         {
            // Reset here, so a run that finds no GAMVersion row falls through to the insert below.
            AV38GXLvl7 = 0;
            /* Using cursor P00H12 */
            pr_default.execute(0);
            // The loop runs while cursor 0's status is not 101. The break after the first row
            // means at most one row changes, so an existing GAMVersion row is rewritten to 4.0.2
            // whatever value it held.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A36SysParId = P00H12_A36SysParId[0];
               A37SysParVal = P00H12_A37SysParVal[0];
               AV38GXLvl7 = 1;
               A37SysParVal = "4.0.2";
               /* Using cursor P00H13 */
               pr_default.execute(1, new Object[] {A37SysParVal, A36SysParId});
               pr_default.close(1);
               // Marks the SysPar table as updated in the Default store's smart cache after the
               // write.
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               break;
            }
            pr_default.close(0);
            if ( AV38GXLvl7 == 0 )
            {
               A36SysParId = "GAMVersion";
               A37SysParVal = "4.0.2";
               /* Using cursor P00H14 */
               pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
               pr_default.close(2);
               dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
               // A status of 1 from the insert sets Gx_err to 1 with the GXM_noupdate message; any
               // other status clears both.
               if ( (pr_default.getStatus(2) == 1) )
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
         // Both providers commit under the procedure's name, and cleanup commits them again before
         // it closes cursors.
         pr_gam.commit( "GAMMigra401to402");
         pr_default.commit( "GAMMigra401to402");
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance (IsMain), then calls exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         pr_gam.commit( "GAMMigra401to402");
         pr_default.commit( "GAMMigra401to402");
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

      public override void initialize( )
      {
         scmdbuf = "";
         P00H12_A36SysParId = new String[] {""} ;
         P00H12_A37SysParVal = new String[] {""} ;
         A36SysParId = "";
         A37SysParVal = "";
         Gx_emsg = "";
         // The GAM provider gets no buffers because its helper defines no cursors, so pr_gam is
         // used only for commits.
         pr_gam = new DataStoreProvider(context, new gammigra401to402__gam(),
            new Object[][] {
            }
         );
         // Buffer slots line up with cursor indexes: slot 0 receives the select's two columns, and
         // slots 1 and 2 stay empty for the update and the insert.
         pr_default = new DataStoreProvider(context, new gammigra401to402__default(),
            new Object[][] {
                new Object[] {
               P00H12_A36SysParId, P00H12_A37SysParVal
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Helper for the GAM store with no statements, so getResults and setParameters have nothing to
   /// handle.
   /// </summary>
   public class gammigra401to402__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      /// <summary>
      /// Static, so the empty definition array is built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         return "GAM";
      }

   }

   public class gammigra401to402__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         };
      }

      /// <summary>
      /// Built on first use by cursorDefinitions and shared by all instances. getCursors wraps
      /// index 0 in a ForEachCursor and indexes 1 and 2 in UpdateCursors, the same indexes that
      /// pr_default.execute uses.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00H12;
            prmP00H12 = new Object[] {
            };
            Object[] prmP00H13;
            // Each entry gives a parameter name, a DbType and a size; the sizes 254 and 30 match
            // the lengths that getResults reads for the value and the id.
            prmP00H13 = new Object[] {
            new Object[] {"SysParVal",DbType.String,254,0} ,
            new Object[] {"SysParId",DbType.String,30,0}
            };
            Object[] prmP00H14;
            prmP00H14 = new Object[] {
            new Object[] {"SysParId",DbType.String,30,0} ,
            new Object[] {"SysParVal",DbType.String,254,0}
            };
            // P00H12 takes no parameters because its filter is fixed to GAMVersion, and FOR UPDATE
            // locks the matching row until the commit in executePrivate.
            def= new CursorDef[] {
                new CursorDef("P00H12", "SELECT `SysParId`, `SysParVal` FROM `SysPar` WHERE `SysParId` = 'GAMVersion' ORDER BY `SysParId`  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00H12,1,0,true,true )
               ,new CursorDef("P00H13", "UPDATE `SysPar` SET `SysParVal`=?  WHERE `SysParId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00H13)
               ,new CursorDef("P00H14", "INSERT INTO `SysPar`(`SysParId`, `SysParVal`) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00H14)
            };
         }
      }

      public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               // Only cursor 0 returns rows: column 1 (the id, up to 30 characters) and column 2
               // (the value, up to 254 characters) go into index 0 of the two buffers.
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getString(1, 30);
                  ((String[]) buf[1])[0] = rslt.getString(2, 254);
                  break;
         }
      }

      public void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  break;
               case 1 :
                  stmt.SetParameter(1, (String)parms[0]);
                  stmt.SetParameter(2, (String)parms[1]);
                  break;
               case 2 :
                  stmt.SetParameter(1, (String)parms[0]);
                  stmt.SetParameter(2, (String)parms[1]);
                  break;
         }
      }

      public String getDataStoreName( )
      {
         return "GAM";
      }

   }

}
