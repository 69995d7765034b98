/*
 * Reads the security policy identified by a repository id and a policy id and returns it as an
 * SdtSecurityPolicy. Each entry point stores the keys in A1RepId and A16SecPolId. initialize then
 * builds the cursor provider and its buffers, and executePrivate runs the keyed query and copies
 * the first returned row into the result object. If no row matches, the result is the fresh object
 * created by the entry point, with none of its fields assigned. The companion
 * securitypolicyloader__default class holds the query, binds the two keys in order and maps the
 * nine columns into the buffers.
 */
namespace GAM.API {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using System.Data;
   using System.Threading;
   /// <summary>
   /// securitypolicyloader
   /// </summary>
   public class securitypolicyloader : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and data stores, and IsMain makes cleanup close
      /// the connections.
      /// </summary>
      public securitypolicyloader( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use on the caller's context; with IsMain false, cleanup leaves that context's
      /// connections open.
      /// </summary>
      public securitypolicyloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( int aP0_RepId ,
                           int aP1_SecPolId ,
                           out SdtSecurityPolicy aP2_Gxm1securitypolicy )
      {
         // The inputs go straight into the fields that executePrivate passes as query parameters,
         // RepId first.
         this.A1RepId = aP0_RepId;
         this.A16SecPolId = aP1_SecPolId;
         // Created per call, so a lookup that finds no row returns an object with none of its
         // fields assigned.
         this.Gxm1securitypolicy = new SdtSecurityPolicy(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1securitypolicy=this.Gxm1securitypolicy;
      }

      public SdtSecurityPolicy executeUdp( int aP0_RepId ,
                                           int aP1_SecPolId )
      {
         this.A1RepId = aP0_RepId;
         this.A16SecPolId = aP1_SecPolId;
         this.Gxm1securitypolicy = new SdtSecurityPolicy(context) ;
         initialize();
         executePrivate();
         aP2_Gxm1securitypolicy=this.Gxm1securitypolicy;
         return Gxm1securitypolicy ;
      }

      public void executeSubmit( int aP0_RepId ,
                                 int aP1_SecPolId ,
                                 out SdtSecurityPolicy aP2_Gxm1securitypolicy )
      {
         securitypolicyloader objsecuritypolicyloader;
         // The queued work runs on a separate instance with its own context, carrying the caller's
         // submit settings and the same keys.
         objsecuritypolicyloader = new securitypolicyloader();
         objsecuritypolicyloader.A1RepId = aP0_RepId;
         objsecuritypolicyloader.A16SecPolId = aP1_SecPolId;
         objsecuritypolicyloader.Gxm1securitypolicy = new SdtSecurityPolicy(context) ;
         objsecuritypolicyloader.context.SetSubmitInitialConfig(context);
         objsecuritypolicyloader.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsecuritypolicyloader);
         aP2_Gxm1securitypolicy=this.Gxm1securitypolicy;
      }

      /// <summary>
      /// Catches exceptions from the thread-pool run and logs them, as nothing on that thread would
      /// handle them.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((securitypolicyloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         /* Using cursor P00082 */
         pr_default.execute(0, new Object[] {A1RepId, A16SecPolId});
         // Runs at most once: the break below stops after the first row, and a status of 101 on
         // the first check skips the body entirely.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // These values come from slot 0 of the buffers, which getResults fills from columns 3
            // to 9 of the current row.
            A283SecPolGUID = P00082_A283SecPolGUID[0];
            A23SecPolSesTimeOut = P00082_A23SecPolSesTimeOut[0];
            A20SecPolPerChgPwd = P00082_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = P00082_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumPwd = P00082_A25SecPolAmoCharNumPwd[0];
            A26SecPolAmoHisPwd = P00082_A26SecPolAmoHisPwd[0];
            A35SecPolDsc = P00082_A35SecPolDsc[0];
            // The key fields are taken from the inputs rather than the row buffers; the WHERE
            // clause requires them to be equal.
            Gxm1securitypolicy.gxTpr_Repid = A1RepId;
            Gxm1securitypolicy.gxTpr_Secpolid = A16SecPolId;
            Gxm1securitypolicy.gxTpr_Secpolguid = A283SecPolGUID;
            Gxm1securitypolicy.gxTpr_Secpolsestimeout = A23SecPolSesTimeOut;
            Gxm1securitypolicy.gxTpr_Secpolperchgpwd = A20SecPolPerChgPwd;
            Gxm1securitypolicy.gxTpr_Secpolminlenpwd = A24SecPolMinLenPwd;
            Gxm1securitypolicy.gxTpr_Secpolamocharnumpwd = A25SecPolAmoCharNumPwd;
            Gxm1securitypolicy.gxTpr_Secpolamohispwd = A26SecPolAmoHisPwd;
            Gxm1securitypolicy.gxTpr_Secpoldsc = A35SecPolDsc;
            break;
         }
         // Closing and cleanup run whether or not a row was found.
         pr_default.close(0);
         this.cleanup();
      }

      /// <summary>
      /// Closes the connections only for a standalone instance, then calls exitApplication.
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

      public override void initialize( )
      {
         scmdbuf = "";
         P00082_A1RepId = new int[1] ;
         P00082_A16SecPolId = new int[1] ;
         // String buffers start as empty strings and numeric ones as zero until a row is read.
         P00082_A283SecPolGUID = new string[] {""} ;
         P00082_A23SecPolSesTimeOut = new short[1] ;
         P00082_A20SecPolPerChgPwd = new short[1] ;
         P00082_A24SecPolMinLenPwd = new short[1] ;
         P00082_A25SecPolAmoCharNumPwd = new short[1] ;
         P00082_A26SecPolAmoHisPwd = new short[1] ;
         P00082_A35SecPolDsc = new string[] {""} ;
         A283SecPolGUID = "";
         A35SecPolDsc = "";
         // The nine buffers must stay in this order, as getResults writes them by index 0 through
         // 8.
         pr_default = new DataStoreProvider(context, new securitypolicyloader__default(),
            new Object[][] {
                new Object[] {
               P00082_A1RepId, P00082_A16SecPolId, P00082_A283SecPolGUID, P00082_A23SecPolSesTimeOut, P00082_A20SecPolPerChgPwd, P00082_A24SecPolMinLenPwd, P00082_A25SecPolAmoCharNumPwd, P00082_A26SecPolAmoHisPwd, P00082_A35SecPolDsc
               }
            }
         );
         context.Gx_err = 0;
      }

      private short A23SecPolSesTimeOut ;
      private short A20SecPolPerChgPwd ;
      private short A24SecPolMinLenPwd ;
      private short A25SecPolAmoCharNumPwd ;
      private short A26SecPolAmoHisPwd ;
      private int A1RepId ;
      private int A16SecPolId ;
      private string scmdbuf ;
      private string A283SecPolGUID ;
      private string A35SecPolDsc ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00082_A1RepId ;
      private int[] P00082_A16SecPolId ;
      private string[] P00082_A283SecPolGUID ;
      private short[] P00082_A23SecPolSesTimeOut ;
      private short[] P00082_A20SecPolPerChgPwd ;
      private short[] P00082_A24SecPolMinLenPwd ;
      private short[] P00082_A25SecPolAmoCharNumPwd ;
      private short[] P00082_A26SecPolAmoHisPwd ;
      private string[] P00082_A35SecPolDsc ;
      private SdtSecurityPolicy aP2_Gxm1securitypolicy ;
      private SdtSecurityPolicy Gxm1securitypolicy ;
   }

   public class securitypolicyloader__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static: built once on first use and then shared by every instance of the helper.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00082;
            prmP00082 = new Object[] {
            new Object[] {"@RepId",SqlDbType.Int,9,0} ,
            new Object[] {"@SecPolId",SqlDbType.Int,9,0}
            };
            // Filters on both key columns and orders by them, so if several rows match, the loader
            // keeps the first in that order; the two Int parameters are bound by position as
            // @RepId and @SecPolId.
            def= new CursorDef[] {
                new CursorDef("P00082", "SELECT [RepId], [SecPolId], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = @RepId and [SecPolId] = @SecPolId ORDER BY [RepId], [SecPolId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00082,1,0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column positions follow the SELECT list; the GUID and description are read with
               // lengths 40 and 60.
               case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((string[]) buf[2])[0] = rslt.getString(3, 40);
               ((short[]) buf[3])[0] = rslt.getShort(4);
               ((short[]) buf[4])[0] = rslt.getShort(5);
               ((short[]) buf[5])[0] = rslt.getShort(6);
               ((short[]) buf[6])[0] = rslt.getShort(7);
               ((short[]) buf[7])[0] = rslt.getShort(8);
               ((string[]) buf[8])[0] = rslt.getString(9, 60);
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
               // parms[0] is the repository id and parms[1] the policy id, as passed by
               // executePrivate.
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (int)parms[1]);
               return;
         }
      }

   }

}
