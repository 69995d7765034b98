/*
 * Seeds an empty GAM database with its first records. executePrivate first probes UserRepository
 * with cursor P00272. If any row exists, it returns at once with an empty error message and writes
 * nothing. Otherwise it saves, in order, an English language row, two system parameters, a new
 * repository created through repositorynew, an application type, an application and an application
 * role, and each later step uses ids produced by the earlier ones. The first failure stores a
 * prefixed message in AV31ErrorMessage and returns without reaching CommitDataStores.
 */
using System;
using NetSdt = System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
   public class initgam : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context, and IsMain makes cleanup close that
      /// context's connections.
      /// </summary>
      public initgam( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for nested calls: it shares the caller's context and leaves its connections
      /// open.
      /// </summary>
      public initgam( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The result is an empty string both when data already existed and when seeding succeeded. A
      /// non-empty message means a step failed.
      /// </summary>
      public void execute( out String aP0_ErrorMessage )
      {
         this.AV31ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP0_ErrorMessage=this.AV31ErrorMessage;
      }

      public String executeUdp( )
      {
         this.AV31ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP0_ErrorMessage=this.AV31ErrorMessage;
         return AV31ErrorMessage ;
      }

      /// <summary>
      /// Queues a freshly initialized instance on the thread pool, with a context taking the
      /// caller's submit configuration.
      /// </summary>
      public void executeSubmit( out String aP0_ErrorMessage )
      {
         initgam objinitgam;
         objinitgam = new initgam();
         objinitgam.AV31ErrorMessage = "" ;
         objinitgam.context.SetSubmitInitialConfig(context);
         objinitgam.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objinitgam);
         aP0_ErrorMessage=this.AV31ErrorMessage;
      }

      /// <summary>
      /// Worker callback: an exception from the queued run is logged to the event log and not
      /// rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((initgam)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV53IsOk = false;
         /* Using cursor P00272 */
         pr_default.execute(0);
         // Any row in UserRepository counts as an already-initialized database. The loop body
         // returns on its first pass, so the seeding below runs only when the table is empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A60UserSecPolId = P00272_A60UserSecPolId[0];
            n60UserSecPolId = P00272_n60UserSecPolId[0];
            A1RepId = P00272_A1RepId[0];
            A38UserId = P00272_A38UserId[0];
            AV53IsOk = true;
            pr_default.close(0);
            cleanup();
            return  ;
         }
         pr_default.close(0);
         // Each business component is saved and then checked with Fail. On failure, the
         // description of the first entry in its message collection becomes the error text.
         AV20LanguageBC = new SdtLanguage(context);
         AV20LanguageBC.gxTpr_Languageid = "en";
         AV20LanguageBC.gxTpr_Languagename = "English";
         AV20LanguageBC.gxTpr_Languageiso = "eng";
         AV20LanguageBC.Save();
         if ( AV20LanguageBC.Fail() )
         {
            // Item(1) is the first message, because GeneXus collections are indexed from 1.
            AV31ErrorMessage = "LanguageBC: " + ((SdtMessages_Message)AV20LanguageBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // A fresh SysPar instance is created for each parameter row, so no state from a previous
         // Save carries into the next one.
         AV16SysPar = new SdtSysPar(context);
         AV16SysPar.gxTpr_Sysparid = "GAMSysParUpg";
         AV16SysPar.gxTpr_Sysparval = "0";
         AV16SysPar.Save();
         if ( AV16SysPar.Fail() )
         {
            AV31ErrorMessage = "SysPar: " + ((SdtMessages_Message)AV16SysPar.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         AV16SysPar = new SdtSysPar(context);
         AV16SysPar.gxTpr_Sysparid = "GAMSysParVer";
         AV16SysPar.gxTpr_Sysparval = "3.0";
         AV16SysPar.Save();
         if ( AV16SysPar.Fail() )
         {
            AV31ErrorMessage = "SysPar: " + ((SdtMessages_Message)AV16SysPar.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // The repository is created by the repositorynew procedure. Its output Id becomes the
         // RepId of the app type, the application and the role saved below.
         AV54RepositoryNewIn.gxTpr_Guid = "92b783a2-2a50-4261-8ba7-684fb780967d";
         AV54RepositoryNewIn.gxTpr_Namespace = "GAM";
         AV54RepositoryNewIn.gxTpr_Canregisterusers = false;
         AV54RepositoryNewIn.gxTpr_Giveanonymoussession = false;
         AV54RepositoryNewIn.gxTpr_Description = "Access Manager";
         AV54RepositoryNewIn.gxTpr_Administratorusername = "gamadmin";
         AV54RepositoryNewIn.gxTpr_Accessusername = "gam";
         new repositorynew(context ).execute( AV54RepositoryNewIn, out  AV55RepositoryNewOut, out  AV47Error) ;
         if ( ! (0==AV47Error.gxTpr_Code) )
         {
            // The code is formatted by StringUtil.Str right-aligned in 12 characters with no
            // decimals, so code 5 becomes eleven spaces and "5", followed by ": " and the message.
            AV31ErrorMessage = StringUtil.Str( (decimal)(AV47Error.gxTpr_Code), 12, 0) + ": " + AV47Error.gxTpr_Message;
            cleanup();
            return  ;
         }
         if ( ! (0==AV47Error.gxTpr_Code) )
         {
            AV31ErrorMessage = "Connection File: " + StringUtil.Str( (decimal)(AV47Error.gxTpr_Code), 12, 0) + ":" + AV47Error.gxTpr_Message;
            cleanup();
            return  ;
         }
         AV19AppTypeBC = new SdtAppType(context);
         // The repository id is cast to int to fit the RepId property.
         AV19AppTypeBC.gxTpr_Repid = (int)(AV55RepositoryNewOut.gxTpr_Id);
         AV19AppTypeBC.gxTpr_Apptypeguid = "6253cf96-6590-4e84-8b59-0c047b3471f4";
         AV19AppTypeBC.gxTpr_Apptypename = "GAM";
         AV19AppTypeBC.gxTpr_Apptypedsc = "GAM";
         AV19AppTypeBC.Save();
         if ( AV19AppTypeBC.Fail() )
         {
            AV31ErrorMessage = "AppTypeBC: " + ((SdtMessages_Message)AV19AppTypeBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         AV9ApplicationBC = new SdtApplication(context);
         AV9ApplicationBC.gxTpr_Repid = (int)(AV55RepositoryNewOut.gxTpr_Id);
         AV9ApplicationBC.gxTpr_Appname = "GAM";
         AV9ApplicationBC.gxTpr_Appguid = "8d9934db-05db-4d64-adba-5e0466c3a56f";
         AV9ApplicationBC.gxTpr_Appver = "3.3";
         AV9ApplicationBC.gxTpr_Appcmpname = "Jalnora";
         // The application type id is read after that type's Save, which links the application to
         // the type row just created.
         AV9ApplicationBC.gxTpr_Apptypeid = AV19AppTypeBC.gxTpr_Apptypeid;
         AV9ApplicationBC.gxTpr_Appdsc = "GeneXus Access Manager";
         AV9ApplicationBC.Save();
         if ( AV9ApplicationBC.Fail() )
         {
            AV31ErrorMessage = "ApplicationBC: " + ((SdtMessages_Message)AV9ApplicationBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         AV50ApplicationRoleBC = new SdtApplicationRole(context);
         AV50ApplicationRoleBC.gxTpr_Repid = (int)(AV55RepositoryNewOut.gxTpr_Id);
         // The role is tied to the application id available after the application's Save. Role id
         // 2 is written exactly as given.
         AV50ApplicationRoleBC.gxTpr_Approleappid = AV9ApplicationBC.gxTpr_Appid;
         AV50ApplicationRoleBC.gxTpr_Approleroleid = 2;
         AV50ApplicationRoleBC.Save();
         if ( AV50ApplicationRoleBC.Fail() )
         {
            AV31ErrorMessage = "ApplicationRoleBC: " + ((SdtMessages_Message)AV50ApplicationRoleBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // The commit is reached only after every Save above has succeeded.
         context.CommitDataStores("InitGAM");
         cleanup();
      }

      /// <summary>
      /// Called on every exit, and closes connections only when this instance owns its context.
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
      /// The business component and SDT variables are created here so executePrivate can set their
      /// properties. pr_default binds the four result buffers to cursor 0 in the same order
      /// getResults fills them.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00272_A60UserSecPolId = new int[1] ;
         P00272_n60UserSecPolId = new bool[] {false} ;
         P00272_A1RepId = new int[1] ;
         P00272_A38UserId = new long[1] ;
         AV20LanguageBC = new SdtLanguage(context);
         AV16SysPar = new SdtSysPar(context);
         AV54RepositoryNewIn = new SdtRepositoryNewIn(context);
         AV55RepositoryNewOut = new SdtRepositoryNewOut(context);
         AV47Error = new SdtErrorSDT(context);
         AV19AppTypeBC = new SdtAppType(context);
         AV9ApplicationBC = new SdtApplication(context);
         AV50ApplicationRoleBC = new SdtApplicationRole(context);
         pr_default = new DataStoreProvider(context, new initgam__default(),
            new Object[][] {
                new Object[] {
               P00272_A60UserSecPolId, P00272_n60UserSecPolId, P00272_A1RepId, P00272_A38UserId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int A60UserSecPolId ;
      private int A1RepId ;
      private long A38UserId ;
      private String scmdbuf ;
      private bool AV53IsOk ;
      private bool n60UserSecPolId ;
      private String AV31ErrorMessage ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00272_A60UserSecPolId ;
      private bool[] P00272_n60UserSecPolId ;
      private int[] P00272_A1RepId ;
      private long[] P00272_A38UserId ;
      private String aP0_ErrorMessage ;
      private SdtApplication AV9ApplicationBC ;
      private SdtApplicationRole AV50ApplicationRoleBC ;
      private SdtAppType AV19AppTypeBC ;
      private SdtErrorSDT AV47Error ;
      private SdtLanguage AV20LanguageBC ;
      private SdtSysPar AV16SysPar ;
      private SdtRepositoryNewIn AV54RepositoryNewIn ;
      private SdtRepositoryNewOut AV55RepositoryNewOut ;
   }

   /// <summary>
   /// Supplies the single parameterless cursor used to test whether UserRepository has any rows.
   /// </summary>
   public class initgam__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00272;
            prmP00272 = new Object[] {
            };
            // TOP 1 reads at most one row, which is enough to tell whether the table is empty.
            // Because the cursor takes no parameters, setParameters has no cases.
            def= new CursorDef[] {
                new CursorDef("P00272", "SELECT TOP 1 [UserSecPolId], [RepId], [UserId] FROM [UserRepository] WITH (NOLOCK) ORDER BY [UserId], [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00272,1, GxCacheFrequency.OFF ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The second buffer takes wasNull of column 1, recording whether UserSecPolId was
               // NULL, and the remaining columns follow SELECT order.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1) ;
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((int[]) buf[2])[0] = rslt.getInt(2) ;
                  ((long[]) buf[3])[0] = rslt.getLong(3) ;
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
         }
      }

   }

}
