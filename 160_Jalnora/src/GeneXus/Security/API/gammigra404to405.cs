using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security.Api;
using GeneXus.Security.Api.ExternalProvider;
using GeneXus.Security.Api.JSONWebKey;
using GeneXus.Security.Api.JSONWebSignature;
using GeneXus.Security.Api.JSONWebToken;
using GeneXus.Security.Api.JSONWebToken.Model;
using GeneXus.Security.Api.Models;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GxEncryptV2;
using System.Threading;
namespace GeneXus.Security.API
{
   public class gammigra404to405 : GXProcedure
   {
      /// <summary>
      /// Found flags: 0 means the matching cursor returned no row, and 1 means it returned at least
      /// one; AV27GXLvl31 gates the version insert and AV29GXLvl49 gates the property insert.
      /// </summary>
      short AV27GXLvl31 ;
      short AV29GXLvl49 ;
      int GX_INS6 ;
      int A1RepId ;
      int GX_INS138 ;
      int AV19RepId ;
      long A131AppId ;
      long A2RoleId ;
      /// <summary>
      /// Role id from the first row of cursor 7; it stays at the field default 0 when no row comes
      /// back, and S121 then skips all application work.
      /// </summary>
      long AV8AdminRoleId ;
      long AV10AppIdAppGAM ;
      long A604AppMnuId ;
      /// <summary>
      /// Menu id from the first row of cursor 13; 0 means the application has no menu, so no
      /// permission or option is created.
      /// </summary>
      long AV21SettingsMenuId ;
      string AV14FileName ;
      string AV23WebInfPath ;
      string A36SysParId ;
      string A37SysParVal ;
      string Gx_emsg ;
      string AV24SysConnCfgKey ;
      string scmdbuf ;
      string A699AppPropToken ;
      string A345AppPropId ;
      string AV9AppGUID ;
      string A311AppGUID ;
      string A325AppVer ;
      string A605AppMnuGUID ;
      string Gx_msg ;
      string GXt_char1 ;
      bool AV16IsOk ;
      /// <summary>
      /// Early-exit signal: each subroutine sets it to false on entry, and callers stop and clean
      /// up when it is true after a call.
      /// </summary>
      bool returnInSub ;
      /// <summary>
      /// Null indicators passed with the value columns to the cursors; false means the paired
      /// string is written as a real value.
      /// </summary>
      bool n347AppPropValue ;
      bool n3RoleExtId ;
      bool AV22StatusBC ;
      string AV18NewVersion ;
      string AV15IDEPath ;
      string A347AppPropValue ;
      string A3RoleExtId ;
      IGxDataStore dsGAM ;
      IGxDataStore dsDefault ;
      IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element fetch buffers: a cursor fills slot 0 with the current row's column, and the
      /// code copies it into the matching A* field after each read.
      /// </summary>
      long[] P00OZ4_A131AppId ;
      int[] P00OZ4_A1RepId ;
      int[] P00OZ5_A1RepId ;
      long[] P00OZ5_A131AppId ;
      string[] P00OZ5_A699AppPropToken ;
      string[] P00OZ5_A345AppPropId ;
      string[] P00OZ5_A347AppPropValue ;
      bool[] P00OZ5_n347AppPropValue ;
      string[] P00OZ9_A3RoleExtId ;
      bool[] P00OZ9_n3RoleExtId ;
      long[] P00OZ9_A2RoleId ;
      int[] P00OZ9_A1RepId ;
      string[] P00OZ10_A311AppGUID ;
      int[] P00OZ10_A1RepId ;
      long[] P00OZ10_A131AppId ;
      string[] P00OZ10_A325AppVer ;
      string[] P00OZ13_A311AppGUID ;
      int[] P00OZ13_A1RepId ;
      long[] P00OZ13_A131AppId ;
      string[] P00OZ13_A325AppVer ;
      string[] P00OZ15_A605AppMnuGUID ;
      long[] P00OZ15_A131AppId ;
      int[] P00OZ15_A1RepId ;
      long[] P00OZ15_A604AppMnuId ;
      IDataStoreProvider pr_gam ;
      GXBaseCollection<SdtMessages_Message> AV17Messages ;
      GxFile AV13File ;
      SdtAppMenuOption AV11AppMenuOptionBC ;
      SdtAppPermission AV12AppPermissionBC ;
      SdtRoleAppPrm AV20RoleAppPrmBC ;
      /// <summary>
      /// Standalone entry: builds its own context and data stores, and sets IsMain so cleanup also
      /// closes the connections.
      /// </summary>
      public gammigra404to405( )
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
      /// Nested entry: works on a clone of the caller's context, and IsMain false leaves closing
      /// connections to the caller.
      /// </summary>
      public gammigra404to405( IGxContext context )
      {
         DisconnectAtCleanup = true;
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must come first because AV13File, the fetch buffers and pr_default are null
      /// until it runs.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the migration on a new instance on a thread-pool thread; initialize runs on the
      /// calling thread, and this method returns before the migration finishes.
      /// </summary>
      public void executeSubmit( )
      {
         gammigra404to405 objgammigra404to405;
         objgammigra404to405 = new gammigra404to405();
         objgammigra404to405.context.SetSubmitInitialConfig(context);
         objgammigra404to405.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),(object) objgammigra404to405);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gammigra404to405)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions on the background thread are written to the event log, not rethrown:
            // unhandled there, they would end the process.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         AV16IsOk = true;
         this.context.StatusMessage( context.GetMessage( "Data migration from 4.0.4 to 4.0.5", "")) ;
         AV18NewVersion = "4.0.5";
         AV14FileName = "";
         AV23WebInfPath = AV13File.Separator+"WEB-INF";
         // Combined below into "..\..\web\connection.gam" ("..\..\web" plus "\" plus
         // "connection.gam"; Trim changes nothing here), a path relative to the process working
         // directory.
         AV15IDEPath = "..\\..\\web";
         AV14FileName += "\\";
         AV14FileName += "connection.gam";
         AV14FileName = AV15IDEPath + StringUtil.Trim( AV14FileName);
         AV13File.Source = AV14FileName;
         // The connection file is backed up as connection-bkp.gam before any data is changed or
         // the connection-file migration runs.
         AV13File.Copy(AV15IDEPath+"\\connection-bkp.gam");
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // S121 runs only after S111 has committed the property changes.
         S121 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // Cursor 0 returns no columns; a status other than 101 (no row) sets the flag, so the
         // version parameter is not inserted a second time.
         AV27GXLvl31 = 0;
         pr_default.execute(0);
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV27GXLvl31 = 1;
         }
         pr_default.close(0);
         dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
         if ( AV27GXLvl31 == 0 )
         {
            A36SysParId = "GAMVersion";
            A37SysParVal = "4.0.5";
            // Cursor 1 inserts the GAMVersion parameter with value "4.0.5"; the SysPar cache is
            // marked stale after the write so later reads see it.
            pr_default.execute(1, new Object[] {A36SysParId, A37SysParVal});
            pr_default.close(1);
            dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
            // Status 1 on the insert is reported through Gx_err = 1 and the GXM_noupdate message;
            // the run continues either way.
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
         // Pending writes are committed before the connection-file procedure runs on the same
         // context.
         context.CommitDataStores("gammigra404to405",pr_default);
         new migraconnectiongamfileto405(context ).execute( out  AV24SysConnCfgKey) ;
         cleanup();
      }

      /// <summary>
      /// For each repository/application pair from cursor 2, only the first property row from
      /// cursor 3 is considered. A blank value there is replaced by
      /// "GAMExampleActivateUserAccount", and when no row exists, a new AccountActivationObject
      /// property with token "*" and that value is inserted. The work is committed once after the
      /// loop.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         /* Using cursor P00OZ4 */
         pr_default.execute(2);
         while ( (pr_default.getStatus(2) != 101) )
         {
            A131AppId = P00OZ4_A131AppId[0];
            A1RepId = P00OZ4_A1RepId[0];
            AV29GXLvl49 = 0;
            /* Using cursor P00OZ5 */
            pr_default.execute(3, new Object[] {A1RepId, A131AppId});
            while ( (pr_default.getStatus(3) != 101) )
            {
               A699AppPropToken = P00OZ5_A699AppPropToken[0];
               A345AppPropId = P00OZ5_A345AppPropId[0];
               A347AppPropValue = P00OZ5_A347AppPropValue[0];
               n347AppPropValue = P00OZ5_n347AppPropValue[0];
               AV29GXLvl49 = 1;
               // RTrim makes an all-space value count as blank: "   " trims to "" and gets the
               // default, while "Custom" is kept as is.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( A347AppPropValue)) )
               {
                  A347AppPropValue = "GAMExampleActivateUserAccount";
                  n347AppPropValue = false;
               }
               // Cursor 4 rewrites the row keyed by repository, application, property id and
               // token, even when the value was already set and is unchanged.
               pr_default.execute(4, new Object[] {n347AppPropValue, A347AppPropValue, A1RepId, A131AppId, A345AppPropId, A699AppPropToken});
               pr_default.close(4);
               dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
               // Only the first property row per application is handled; the flag is already 1, so
               // the insert below is skipped.
               if ( true )
               {
                  break;
               }
            }
            pr_default.close(3);
            if ( AV29GXLvl49 == 0 )
            {
               A345AppPropId = "AccountActivationObject";
               A699AppPropToken = "*";
               A347AppPropValue = "GAMExampleActivateUserAccount";
               n347AppPropValue = false;
               pr_default.execute(6, new Object[] {A1RepId, A131AppId, A345AppPropId, A699AppPropToken, n347AppPropValue, A347AppPropValue});
               pr_default.close(6);
               dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp") ;
               // Status 1 on the insert sets Gx_err and GXM_noupdate; the outer loop continues
               // with the next application.
               if ( (pr_default.getStatus(6) == 1) )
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
            // The next application row is read only after the inner cursor 3 has been closed and
            // any insert is done.
            pr_default.readNext(2);
         }
         pr_default.close(2);
         context.CommitDataStores("gammigra404to405",pr_default);
      }

      /// <summary>
      /// Looks up the admin role (first row of cursor 7) and, if found, upgrades two applications
      /// selected by fixed GUIDs. For each one it sets the version to AV18NewVersion and adds the
      /// configuration permission and menu option through S138. The first GUID handles only its
      /// first matching row, while the second GUID loops over every matching row.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         /* Using cursor P00OZ9 */
         pr_default.execute(7);
         while ( (pr_default.getStatus(7) != 101) )
         {
            A3RoleExtId = P00OZ9_A3RoleExtId[0];
            n3RoleExtId = P00OZ9_n3RoleExtId[0];
            A2RoleId = P00OZ9_A2RoleId[0];
            A1RepId = P00OZ9_A1RepId[0];
            // Only the role id is kept; S141 later grants the new permission to this role.
            AV8AdminRoleId = A2RoleId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(7);
         if ( 0 != AV8AdminRoleId )
         {
            AV9AppGUID = "8d9934db-05db-4d64-adba-5e0466c3a56f";
            /* Using cursor P00OZ10 */
            pr_default.execute(8, new Object[] {AV9AppGUID});
            while ( (pr_default.getStatus(8) != 101) )
            {
               A311AppGUID = P00OZ10_A311AppGUID[0];
               A1RepId = P00OZ10_A1RepId[0];
               A131AppId = P00OZ10_A131AppId[0];
               A325AppVer = P00OZ10_A325AppVer[0];
               // The keys are copied into AV fields because S138 reads AV19RepId and
               // AV10AppIdAppGAM, and its own cursor overwrites A1RepId and A131AppId.
               AV19RepId = A1RepId;
               AV10AppIdAppGAM = A131AppId;
               // The new version is held in A325AppVer during S138 and written by cursor 9 only
               // after S138 returns without an early exit.
               A325AppVer = AV18NewVersion;
               /* Execute user subroutine: 'ADDAPPMENUOPTIONSANDPERMISSIONS' */
               S138 ();
               if ( returnInSub )
               {
                  pr_default.close(8);
                  returnInSub = true;
                  return;
               }
               pr_default.execute(9, new Object[] {A325AppVer, A1RepId, A131AppId});
               pr_default.close(9);
               dsDefault.SmartCacheProvider.SetUpdated("Application") ;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(8);
            // The first application is committed before cursor 11 opens for the second GUID.
            context.CommitDataStores("gammigra404to405",pr_default);
            AV9AppGUID = "8d9934db-05db-4d64-adba-5e0466c3appU";
            /* Using cursor P00OZ13 */
            pr_default.execute(11, new Object[] {AV9AppGUID});
            while ( (pr_default.getStatus(11) != 101) )
            {
               A311AppGUID = P00OZ13_A311AppGUID[0];
               A1RepId = P00OZ13_A1RepId[0];
               A131AppId = P00OZ13_A131AppId[0];
               A325AppVer = P00OZ13_A325AppVer[0];
               AV19RepId = A1RepId;
               AV10AppIdAppGAM = A131AppId;
               A325AppVer = AV18NewVersion;
               /* Execute user subroutine: 'ADDAPPMENUOPTIONSANDPERMISSIONS' */
               S138 ();
               if ( returnInSub )
               {
                  pr_default.close(11);
                  returnInSub = true;
                  return;
               }
               pr_default.execute(12, new Object[] {A325AppVer, A1RepId, A131AppId});
               pr_default.close(12);
               dsDefault.SmartCacheProvider.SetUpdated("Application") ;
               // Unlike cursor 8, this loop goes on to the next matching row, so each application
               // with this GUID gets its own permission, option and version update.
               pr_default.readNext(11);
            }
            pr_default.close(11);
            context.CommitDataStores("gammigra404to405",pr_default);
         }
      }

      /// <summary>
      /// Adds the configuration permission, the menu option and the admin-role grant to the
      /// application in AV19RepId/AV10AppIdAppGAM. The permission must save before the option is
      /// created, because the option links to the permission's GUID. When the permission save fails
      /// or no menu exists, only a status message is written, and the caller still updates the
      /// version.
      /// </summary>
      protected void S138( )
      {
         /* 'ADDAPPMENUOPTIONSANDPERMISSIONS' Routine */
         returnInSub = false;
         // Reset so a menu id from an application handled earlier cannot be reused when this
         // application has no menu.
         AV21SettingsMenuId = 0;
         /* Using cursor P00OZ15 */
         pr_default.execute(13, new Object[] {AV19RepId, AV10AppIdAppGAM});
         while ( (pr_default.getStatus(13) != 101) )
         {
            A605AppMnuGUID = P00OZ15_A605AppMnuGUID[0];
            A131AppId = P00OZ15_A131AppId[0];
            A1RepId = P00OZ15_A1RepId[0];
            A604AppMnuId = P00OZ15_A604AppMnuId[0];
            AV21SettingsMenuId = A604AppMnuId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(13);
         if ( 0 != AV21SettingsMenuId )
         {
            // A fresh business component per call keeps values from an application handled earlier
            // out of this insert.
            AV12AppPermissionBC = new SdtAppPermission(context);
            AV12AppPermissionBC.gxTpr_Repid = AV19RepId;
            AV12AppPermissionBC.gxTpr_Appid = AV10AppIdAppGAM;
            GXt_char1 = "";
            // Each permission gets a newly generated GUID, which S141 and the menu option both
            // reuse as the link key.
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV12AppPermissionBC.gxTpr_Appprmguid = GXt_char1;
            AV12AppPermissionBC.gxTpr_Appprmname = context.GetMessage( "gamexamplegamconfiguration_Execute", "");
            AV12AppPermissionBC.gxTpr_Appprmdsc = context.GetMessage( "GAM Configuration", "");
            AV12AppPermissionBC.gxTpr_Appprmpgmname = context.GetMessage( "gamexamplegamconfiguration", "");
            AV12AppPermissionBC.Save();
            if ( AV12AppPermissionBC.Success() )
            {
               // The permission is committed before the menu option and role grant that refer to
               // it.
               context.CommitDataStores("gammigra404to405",pr_default);
               AV11AppMenuOptionBC = new SdtAppMenuOption(context);
               AV11AppMenuOptionBC.gxTpr_Repid = AV19RepId;
               AV11AppMenuOptionBC.gxTpr_Appid = AV10AppIdAppGAM;
               AV11AppMenuOptionBC.gxTpr_Appmnuid = AV21SettingsMenuId;
               AV11AppMenuOptionBC.gxTpr_Appmnuoptname = context.GetMessage( "GAM Configuration", "");
               // The option type "S" and the program name in the resource field tie the menu entry
               // to the configuration page created as the permission.
               AV11AppMenuOptionBC.gxTpr_Appmnuopttype = "S";
               AV11AppMenuOptionBC.gxTpr_Appmnuoptrelprmguid = AV12AppPermissionBC.gxTpr_Appprmguid;
               AV11AppMenuOptionBC.gxTpr_Appmnuoptrelappid = AV10AppIdAppGAM;
               // The same fixed option GUID is assigned for every application this routine
               // processes.
               AV11AppMenuOptionBC.gxTpr_Appmnuoptguid = "8d9934db-05db-4d64-adba-5e0466gam013";
               AV11AppMenuOptionBC.gxTpr_Appmnuoptresource = "gamexamplegamconfiguration";
               AV11AppMenuOptionBC.Save();
               /* Execute user subroutine: 'ADDROLEAPPPERMISSIONS' */
               S141 ();
               if ( returnInSub )
               {
                  return;
               }
               context.CommitDataStores("gammigra404to405",pr_default);
            }
            else
            {
               // Validation messages from the failed save are serialized to JSON and written to
               // the status output.
               AV17Messages = AV12AppPermissionBC.GetMessages();
               Gx_msg = AV17Messages.ToJSonString(false);
               context.StatusMessage( "======== Error adding Permission into application:"+Gx_msg);
            }
         }
         else
         {
            context.StatusMessage( "======== Error generating Menu Options, settings menu ======== ");
         }
      }

      /// <summary>
      /// Grants the permission just created in S138 to the admin role from S121, with role
      /// permission type "A". The insert goes through roleappprmbc with the mode "Insert" passed by
      /// reference; messages come back in AV17Messages and the outcome in AV22StatusBC.
      /// </summary>
      protected void S141( )
      {
         /* 'ADDROLEAPPPERMISSIONS' Routine */
         returnInSub = false;
         AV20RoleAppPrmBC = new SdtRoleAppPrm(context);
         AV20RoleAppPrmBC.gxTpr_Repid = AV19RepId;
         AV20RoleAppPrmBC.gxTpr_Roleid = AV8AdminRoleId;
         // The application id and GUID come from the saved permission component, so the grant
         // matches that exact permission.
         AV20RoleAppPrmBC.gxTpr_Appid = AV12AppPermissionBC.gxTpr_Appid;
         AV20RoleAppPrmBC.gxTpr_Appprmguid = AV12AppPermissionBC.gxTpr_Appprmguid;
         AV20RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
         GXt_char1 = "Insert";
         new roleappprmbc(context ).execute(  ref AV20RoleAppPrmBC,  ref GXt_char1,  ref AV17Messages, out  AV22StatusBC) ;
      }

      /// <summary>
      /// Commits again before closing, so work after the last explicit commit is kept; connections
      /// are closed only by a standalone instance.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("gammigra404to405",pr_default);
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
      /// Creates the fetch buffers and wires them to the cursors; it must run before any cursor is
      /// executed.
      /// </summary>
      public override void initialize( )
      {
         AV18NewVersion = "";
         AV14FileName = "";
         AV23WebInfPath = "";
         // The file helper is rooted at the context's physical path; executePrivate sets its
         // Source later.
         AV13File = new GxFile( context.GetPhysicalPath());
         AV15IDEPath = "";
         A36SysParId = "";
         A37SysParVal = "";
         Gx_emsg = "";
         AV24SysConnCfgKey = "";
         scmdbuf = "";
         P00OZ4_A131AppId = new long[1] ;
         P00OZ4_A1RepId = new int[1] ;
         P00OZ5_A1RepId = new int[1] ;
         P00OZ5_A131AppId = new long[1] ;
         P00OZ5_A699AppPropToken = new string[] {""} ;
         P00OZ5_A345AppPropId = new string[] {""} ;
         P00OZ5_A347AppPropValue = new string[] {""} ;
         P00OZ5_n347AppPropValue = new bool[] {false} ;
         A699AppPropToken = "";
         A345AppPropId = "";
         A347AppPropValue = "";
         P00OZ9_A3RoleExtId = new string[] {""} ;
         P00OZ9_n3RoleExtId = new bool[] {false} ;
         P00OZ9_A2RoleId = new long[1] ;
         P00OZ9_A1RepId = new int[1] ;
         A3RoleExtId = "";
         AV9AppGUID = "";
         P00OZ10_A311AppGUID = new string[] {""} ;
         P00OZ10_A1RepId = new int[1] ;
         P00OZ10_A131AppId = new long[1] ;
         P00OZ10_A325AppVer = new string[] {""} ;
         A311AppGUID = "";
         A325AppVer = "";
         P00OZ13_A311AppGUID = new string[] {""} ;
         P00OZ13_A1RepId = new int[1] ;
         P00OZ13_A131AppId = new long[1] ;
         P00OZ13_A325AppVer = new string[] {""} ;
         P00OZ15_A605AppMnuGUID = new string[] {""} ;
         P00OZ15_A131AppId = new long[1] ;
         P00OZ15_A1RepId = new int[1] ;
         P00OZ15_A604AppMnuId = new long[1] ;
         A605AppMnuGUID = "";
         AV12AppPermissionBC = new SdtAppPermission(context);
         AV11AppMenuOptionBC = new SdtAppMenuOption(context);
         AV17Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
         Gx_msg = "";
         AV20RoleAppPrmBC = new SdtRoleAppPrm(context);
         GXt_char1 = "";
         pr_gam = new DataStoreProvider(context, new gammigra404to405__gam(), new Object[][]{
             }
         );
         // The outer array is indexed by cursor number, so its order must match the cursor indexes
         // used above. For example, entry 2 binds P00OZ4's application and repository buffers for
         // cursor 2, and entry 13 binds the menu buffers for cursor 13. Entries for cursors that
         // return no columns are empty.
         pr_default = new DataStoreProvider(context, new gammigra404to405__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00OZ4_A131AppId, P00OZ4_A1RepId
               }
               , new Object[] {
               P00OZ5_A1RepId, P00OZ5_A131AppId, P00OZ5_A699AppPropToken, P00OZ5_A345AppPropId, P00OZ5_A347AppPropValue, P00OZ5_n347AppPropValue
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00OZ9_A3RoleExtId, P00OZ9_n3RoleExtId, P00OZ9_A2RoleId, P00OZ9_A1RepId
               }
               , new Object[] {
               P00OZ10_A311AppGUID, P00OZ10_A1RepId, P00OZ10_A131AppId, P00OZ10_A325AppVer
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00OZ13_A311AppGUID, P00OZ13_A1RepId, P00OZ13_A131AppId, P00OZ13_A325AppVer
               }
               , new Object[] {
               }
               , new Object[] {
               P00OZ15_A605AppMnuGUID, P00OZ15_A131AppId, P00OZ15_A1RepId, P00OZ15_A604AppMnuId
               }
            }
         );
         // The error state starts cleared; the inserts above set it again after each attempt.
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Helper for the "GAM" data store, which this procedure opens but defines no cursors for.
   /// </summary>
   public class gammigra404to405__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Static, so all instances share one cursor-definition array that is built only on first use
      /// and stays empty.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      /// <summary>
      /// Nothing to copy here, since this store has no cursors that return rows.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
