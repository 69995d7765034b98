/*
 * Loads one role record, identified by repository id and role id, into a new SdtRole object.
 * execute or executeUdp sets the key fields, initialize prepares the row buffers and the data
 * store provider, and executePrivate opens the single cursor defined in roleloader__default. It
 * copies the first matching row's columns into the role and then closes the cursor. If no row
 * matches, the returned SdtRole is the new object with none of its fields filled from the
 * database. executeSubmit runs the same load on the thread pool in a separate instance.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using Jalnora.Security;
using GeneXus.Metadata;
using GAM.API.Common;
using System.Data.SqlTypes;
using System.Threading;
namespace GAM.API
{
   public class roleloader : GXProcedure
   {
      public roleloader( )
      {
         // Standalone use creates a new context and loads the data stores. IsMain then lets
         // cleanup close the connections this instance opened.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public roleloader( IGxContext context )
      {
         // Shares the caller's context and connections. IsMain false keeps cleanup from closing
         // them.
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The keys go straight into A1RepId and A2RoleId. These are the fields the cursor reads as
      /// its parameters and later copies into the role.
      /// </summary>
      public void execute( int aP0_RepId ,
                           long aP1_RoleId ,
                           out SdtRole aP2_Gxm1role )
      {
         this.A1RepId = aP0_RepId;
         this.A2RoleId = aP1_RoleId;
         this.Gxm1role = new SdtRole(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1role=this.Gxm1role;
      }

      /// <summary>
      /// Does the same work as execute but returns the role object instead of passing it out.
      /// </summary>
      public SdtRole executeUdp( int aP0_RepId ,
                                 long aP1_RoleId )
      {
         this.A1RepId = aP0_RepId;
         this.A2RoleId = aP1_RoleId;
         this.Gxm1role = new SdtRole(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1role=this.Gxm1role;
         return Gxm1role ;
      }

      /// <summary>
      /// Queues the load in a new instance on the thread pool and returns without waiting for the
      /// query.
      /// </summary>
      public void executeSubmit( int aP0_RepId ,
                                 long aP1_RoleId ,
                                 out SdtRole aP2_Gxm1role )
      {
         roleloader objroleloader;
         objroleloader = new roleloader();
         objroleloader.A1RepId = aP0_RepId;
         objroleloader.A2RoleId = aP1_RoleId;
         objroleloader.Gxm1role = new SdtRole(context) ;
         objroleloader.context.SetSubmitInitialConfig(context);
         objroleloader.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(objroleloader.executePrivateCatch));
         aP2_Gxm1role=this.Gxm1role;
      }

      /// <summary>
      /// An exception from the worker is written to the event log instead of escaping the thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         /* Using cursor P00022 */
         pr_default.execute(0, new Object[] {A1RepId, A2RoleId});
         // Status 101 means no more rows. The unconditional break makes this a read of the first
         // row only, so the body runs at most once.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A13RoleGUID = P00022_A13RoleGUID[0];
            A3RoleExtId = P00022_A3RoleExtId[0];
            // n3RoleExtId and n4RoleSecPolId record whether those columns were NULL. Only the
            // values, not these flags, are passed to the role object.
            n3RoleExtId = P00022_n3RoleExtId[0];
            A15RoleDsc = P00022_A15RoleDsc[0];
            A4RoleSecPolId = P00022_A4RoleSecPolId[0];
            n4RoleSecPolId = P00022_n4RoleSecPolId[0];
            // RepId and RoleId are copied from the input keys, which equal the row's values
            // because the WHERE clause filters on them.
            Gxm1role.gxTpr_Repid = A1RepId;
            Gxm1role.gxTpr_Roleid = A2RoleId;
            Gxm1role.gxTpr_Roleguid = A13RoleGUID;
            Gxm1role.gxTpr_Roleextid = A3RoleExtId;
            Gxm1role.gxTpr_Roledsc = A15RoleDsc;
            Gxm1role.gxTpr_Rolesecpolid = A4RoleSecPolId;
            /* Exiting from a For First loop. */
            break;
         }
         // The cursor is closed whether or not a row was found, before cleanup ends the procedure.
         pr_default.close(0);
         cleanup();
         /* End function executePrivate */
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
      /// This must run before executePrivate. The one-element arrays are the row buffers that
      /// getResults fills, passed to the provider in the same order as getResults writes its slots.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00022_A1RepId = new int[1] ;
         P00022_A2RoleId = new long[1] ;
         P00022_A13RoleGUID = new string[] {""} ;
         P00022_A3RoleExtId = new string[] {""} ;
         P00022_n3RoleExtId = new bool[] {false} ;
         P00022_A15RoleDsc = new string[] {""} ;
         P00022_A4RoleSecPolId = new int[1] ;
         P00022_n4RoleSecPolId = new bool[] {false} ;
         A13RoleGUID = "";
         A3RoleExtId = "";
         A15RoleDsc = "";
         pr_default = new DataStoreProvider(context, new roleloader__default(),
            new Object[][] {
                new Object[] {
               P00022_A1RepId, P00022_A2RoleId, P00022_A13RoleGUID, P00022_A3RoleExtId, P00022_n3RoleExtId, P00022_A15RoleDsc, P00022_A4RoleSecPolId, P00022_n4RoleSecPolId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private int A4RoleSecPolId ;
      private long A2RoleId ;
      private string scmdbuf ;
      private string A13RoleGUID ;
      private string A15RoleDsc ;
      private bool n3RoleExtId ;
      private bool n4RoleSecPolId ;
      private string A3RoleExtId ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00022_A1RepId ;
      private long[] P00022_A2RoleId ;
      private string[] P00022_A13RoleGUID ;
      private string[] P00022_A3RoleExtId ;
      private bool[] P00022_n3RoleExtId ;
      private string[] P00022_A15RoleDsc ;
      private int[] P00022_A4RoleSecPolId ;
      private bool[] P00022_n4RoleSecPolId ;
      private SdtRole aP2_Gxm1role ;
      private SdtRole Gxm1role ;
   }

   /// <summary>
   /// Defines the role cursor and maps its two key parameters and six result columns to the
   /// loader's buffers.
   /// </summary>
   public class roleloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// The field is static, so the definition is built on first use and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00022;
            prmP00022 = new Object[] {
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@RoleId",SqlDbType.Decimal,12,0}
            };
            // Filtering on both RepId and RoleId selects a single role within one repository.
            // NOLOCK lets the read proceed without taking shared locks.
            def= new CursorDef[] {
                new CursorDef("P00022", "SELECT [RepId], [RoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId] FROM [Role] WITH (NOLOCK) WHERE [RepId] = @RepId and [RoleId] = @RoleId ORDER BY [RepId], [RoleId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00022,1,0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column numbers follow the SELECT list. wasNull is checked right after reading
               // columns 4 and 6, the two nullable ones. RoleGUID is read at width 40 and RoleDsc
               // at width 120.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 40);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 120);
                  ((int[]) buf[6])[0] = rslt.getInt(6);
                  ((bool[]) buf[7])[0] = rslt.wasNull(6);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // RoleId is passed as a long to a parameter declared as a Decimal of precision
                  // 12.
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (long)parms[1]);
                  return;
         }
      }

   }

}
