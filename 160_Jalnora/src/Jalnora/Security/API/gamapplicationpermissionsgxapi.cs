/*
 * Imports permission definitions from a folder into the repository database for the user behind a
 * validated IDE connection. privateExecute runs three subroutines in a fixed order. INIT looks up
 * the user's main role. APPLICATIONS parses applications.gam, matches each entry to an application
 * (and, for Type 1 entries, an environment) and can copy permissions into new Type 2 applications.
 * PERMISSIONS turns each *.prm JSON file into permission rows, parent links and role grants, then
 * renames the file to .pr0. The subroutines pass data through instance fields instead of
 * parameters, any of them can set returnInSub to stop the run, and every cursor is addressed by
 * its index in the table that initialize builds.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
   /// <summary>
   /// All working values are instance fields, so state flows from one subroutine to the next
   /// through the object itself; initialize must have allocated them before privateExecute runs.
   /// </summary>
   public class gamapplicationpermissionsgxapi : GXProcedure
   {
      /// <summary>
      /// Stand-alone entry point: creates its own context, loads the data stores and sets IsMain,
      /// so cleanup closes the connections this instance opened.
      /// </summary>
      public gamapplicationpermissionsgxapi( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry point: shares the caller's context, and IsMain false makes cleanup leave the
      /// connections open for the caller.
      /// </summary>
      public gamapplicationpermissionsgxapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous run: stores the connection and folder path, allocates all fields and runs the
      /// whole import on the calling thread. Nothing is returned; the effects are database changes
      /// and console output.
      /// </summary>
      public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                           String aP1_FilesPath )
      {
         this.AV64GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         this.AV37FilesPath = aP1_FilesPath;
         initialize();
         privateExecute();
      }

      /// <summary>
      /// Fire-and-forget run: builds a second instance with the parameterless constructor, so it
      /// gets its own context and IsMain is true, copies the inputs and this context's submit
      /// settings into it, and queues its privateExecute on the thread pool. This method returns
      /// before the import finishes, and exceptions from the queued work end in
      /// executePrivateCatch.
      /// </summary>
      public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                 String aP1_FilesPath )
      {
         gamapplicationpermissionsgxapi objgamapplicationpermissionsgxapi;
         objgamapplicationpermissionsgxapi = new gamapplicationpermissionsgxapi();
         objgamapplicationpermissionsgxapi.AV64GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         objgamapplicationpermissionsgxapi.AV37FilesPath = aP1_FilesPath;
         objgamapplicationpermissionsgxapi.context.SetSubmitInitialConfig(context);
         objgamapplicationpermissionsgxapi.initialize();
         ThreadPool.QueueUserWorkItem( new WaitCallback(executePrivateCatch), objgamapplicationpermissionsgxapi);
      }

      /// <summary>
      /// Exceptions on the pool thread are written to the event log and not rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamapplicationpermissionsgxapi)stateInfo).privateExecute();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
         }
      }

      void privateExecute( )
      {
         // The connection is passed by ref, so the validator may change it; it returns the cached
         // repository, the user and an error list, and any error ends the run before INIT.
         new gamgx_ide_validconnectionanduser(context ).execute( ref  AV64GAMGX_IDE_Connection, out  AV13CacheRepository, out  AV65User, out  AV16Errors) ;
         if ( AV16Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // The user's GUID is recorded as creator and updater on the permission and membership
         // rows written by this run.
         AV41KBUserLogin = AV65User.gxTpr_Guid;
         /* Execute user subroutine: 'INIT' */
         S19353 ();
         // The order matters: INIT supplies the main role id that ADDPERMISSIONS grants to, and
         // APPLICATIONS fills the entry list, with database ids, that UPDREGISTERS and
         // ADDPERMISSIONS walk. A set returnInSub after a step skips the remaining steps but still
         // runs cleanup.
         if (returnInSub) 
         {
            cleanup();
            return  ;
         }
         /* Execute user subroutine: 'APPLICATIONS' */
         S1114 ();
         if (returnInSub) 
         {
            cleanup();
            return  ;
         }
         /* Execute user subroutine: 'PERMISSIONS' */
         S1484 ();
         if (returnInSub) 
         {
            cleanup();
            return  ;
         }
         cleanup();
      }

      /// <summary>
      /// APPLICATIONS: reads applications.gam, resolves each entry to an application row, and may
      /// seed new Type 2 applications from the Type 1 one. It sets returnInSub when the file yields
      /// no text, when an entry matches no row, or when S122 finds no environment at all.
      /// </summary>
      protected void S1114( )
      {
         /* 'APPLICATIONS' Routine */
         System.Console.WriteLine("Reading KB Applications ...");
         // AV35FileName is empty after initialize, so a folder value of gamfiles gives
         // gamfiles\applications.gam.
         AV35FileName = AV35FileName+AV37FilesPath+"\\applications.gam";
         AV48String = "";
         // A non-zero result from dfropen is only printed; AV48String then stays empty and the
         // blank check below ends the run.
         AV40i = (short)(context.FileIOInstance.dfropen( AV35FileName, 1024, "", "", ""));
         if ( (AV40i==0) )
         {
            while ( (context.FileIOInstance.dfrnext( )==0) )
            {
               AV40i = (short)(context.FileIOInstance.dfrgtxt( out  AV42Linea, 2048));
               // Each line read is appended with nothing between the lines, building the whole
               // file's text in one string.
               AV48String += AV42Linea;
            }
            AV40i = (short)(context.FileIOInstance.dfrclose());
            if ( ( AV40i != 0 ) )
            {
               System.Console.WriteLine("Error closing file.");
            }
         }
         else
         {
            System.Console.WriteLine("Error opening file.");
         }
         // Text made only of blanks counts as empty, so a missing, unreadable or blank file ends
         // the run through the else branch.
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV48String))) )
         {
            // These collect over all entries: whether any non-Type-1 entry is new, whether a Type
            // 1 entry is new, and the id of the Type 1 application; the seeding step after the
            // loop reads all three.
            AV56ProcNewApp = false;
            AV55WebAppIsNew = false;
            AV57WebAppId = 0;
            // The parsed entries get Appid_db and Envid_db filled in below; UPDREGISTERS,
            // ADDPERMISSIONS and NEWPERMISSIONS read those ids later.
            AV52ApplicationsPermissions.FromJSonString(AV48String);
            AV75GXV1 = 1;
            while ( AV75GXV1 <= AV52ApplicationsPermissions.Count )
            {
               AV51ApplicationPermission = ((SdtApplicationPermissionGXSDT)AV52ApplicationsPermissions.Item(AV75GXV1));
               AV76GXLvl39 = 0;
               // The dynamic parameters include the entry's Type, so the statement built for
               // cursor 0 can compare the entry's Id against different columns per Type; the Id is
               // bound twice, within the cached repository's id.
               pr_default.dynParam(0, new Object[]{ new Object[]{
                                                    AV51ApplicationPermission.gxTpr_Type ,
                                                    A311AppGUID ,
                                                    AV51ApplicationPermission.gxTpr_Id ,
                                                    A867AppCliId ,
                                                    AV13CacheRepository.gxTpr_Id ,
                                                    A1RepId } ,
                                                    new int[] {
                                                    2, 7, 7, 7, 10, 3, 3
                                                    }
               });
               /* Using cursor P00AQ2 */
               pr_default.execute(0, new Object[] {AV13CacheRepository.gxTpr_Id, AV51ApplicationPermission.gxTpr_Id, AV51ApplicationPermission.gxTpr_Id});
               // Loops while the cursor status is not 101. With several matching rows each one
               // overwrites Appid_db, so the last row wins.
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A867AppCliId = P00AQ2_A867AppCliId[0];
                  n867AppCliId = P00AQ2_n867AppCliId[0];
                  A311AppGUID = P00AQ2_A311AppGUID[0];
                  A1RepId = P00AQ2_A1RepId[0];
                  A131AppId = P00AQ2_A131AppId[0];
                  AV76GXLvl39 = 1;
                  AV51ApplicationPermission.gxTpr_Appid_db = (long)(A131AppId);
                  // Envid_db is reset to 0 for each match; only Type 1 entries get an environment
                  // id, from S122, so other applications' permissions are inserted with
                  // environment 0.
                  AV51ApplicationPermission.gxTpr_Envid_db = 0;
                  if ( AV51ApplicationPermission.gxTpr_Type == 1 )
                  {
                     // AV57WebAppId ends up holding the application id of the last Type 1 match,
                     // which NEWPERMISSIONS uses as the source of copies.
                     AV57WebAppId = (long)(A131AppId);
                     if ( AV51ApplicationPermission.gxTpr_Isnew )
                     {
                        AV55WebAppIsNew = true;
                     }
                     // S122 reads the current entry and the Appid_db just set. If S122 sets
                     // returnInSub, cursor 0 is closed before returning so it is not left open.
                     S122 ();
                     if (returnInSub) 
                     {
                        pr_default.close(0);
                        returnInSub = true;
                        return;
                     }
                  }
                  else
                  {
                     if ( AV51ApplicationPermission.gxTpr_Isnew )
                     {
                        AV56ProcNewApp = true;
                     }
                  }
                  pr_default.readNext(0);
               }
               pr_default.close(0);
               // An entry without any matching row stops the whole run after printing error 39
               // with its Id, so PERMISSIONS never runs and no .prm file is processed.
               if ( AV76GXLvl39 == 0 )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 39;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  System.Console.WriteLine(StringUtil.Format( "%1 (GAM%2)(Id=%3)", AV15Error.gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(AV15Error.gxTpr_Code), 12, 0)), AV51ApplicationPermission.gxTpr_Id, "", "", "", "", "", ""));
                  returnInSub = true;
                  return;
               }
               AV75GXV1 = (int)(AV75GXV1+1);
            }
            // Seeding needs a new non-Type-1 entry, no new Type 1 entry and a found Type 1
            // application. Example: a Type 1 entry with IsNew false and a Type 2 entry with IsNew
            // true give true, false and a non-zero id, so the Type 2 application receives copies;
            // if the Type 1 entry were also new, nothing is copied.
            if ( ( AV56ProcNewApp ) && ! AV55WebAppIsNew && ( 0 != AV57WebAppId ) )
            {
               AV77GXV2 = 1;
               while ( AV77GXV2 <= AV52ApplicationsPermissions.Count )
               {
                  // NEWPERMISSIONS copies into the application of AV51ApplicationPermission, so
                  // the current entry has to be assigned here before S131 is called.
                  AV51ApplicationPermission = ((SdtApplicationPermissionGXSDT)AV52ApplicationsPermissions.Item(AV77GXV2));
                  if ( ( AV51ApplicationPermission.gxTpr_Isnew ) && ( AV51ApplicationPermission.gxTpr_Type == 2 ) )
                  {
                     System.Console.WriteLine(StringUtil.Format( "Detect new SD application: %1", AV51ApplicationPermission.gxTpr_Id, "", "", "", "", "", "", "", ""));
                     /* Execute user subroutine: 'NEWPERMISSIONS' */
                     S131 ();
                     if (returnInSub) return;
                     // Each seeded application is committed before the next entry is looked at.
                     context.CommitDataStores( "GAMApplicationPermissionsGXAPI");
                  }
                  AV77GXV2 = (int)(AV77GXV2+1);
               }
            }
         }
         else
         {
            System.Console.WriteLine("Can not read the applications");
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// PERMISSIONS: processes every *.prm file in the folder, each holding a JSON list of
      /// permissions. A file whose list has items is applied by ADDPERMISSIONS, committed and
      /// renamed to .pr0; blank files and lists with no items keep their .prm name and are met
      /// again on the next run.
      /// </summary>
      protected void S1484( )
      {
         /* 'PERMISSIONS' Routine */
         System.Console.WriteLine("Processing Permissions ...");
         AV32Directory.Source = StringUtil.Trim( AV37FilesPath);
         // A missing folder stops the run; the message for error 150 is formatted with the trimmed
         // path.
         if ( ! AV32Directory.Exists() )
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 150;
            AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), StringUtil.Trim( AV37FilesPath), "", "", "", "", "", "", "", "");
            System.Console.WriteLine(StringUtil.Format( "%1 (GAM%2)", AV15Error.gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(AV15Error.gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
            returnInSub = true;
            if (true) return;
         }
         AV49TotalFiles = (int)(AV32Directory.GetFiles("*.prm").ItemCount);
         AV71CountFile = 0;
         // No *.prm files is not an error: the run ends normally after the message, and
         // UPDREGISTERS does not run, so application flags change only when at least one
         // permission file exists.
         if ( AV49TotalFiles == 0 )
         {
            System.Console.WriteLine("Nothing new to generate.");
         }
         else
         {
            /* Execute user subroutine: 'UPDREGISTERS' */
            S151 ();
            if (returnInSub) return;
            // One timestamp serves the whole batch, so the permission and membership rows written
            // from all files in this run carry the same date.
            AV28Now = DateTimeUtil.ServerNow( context, "DEFAULT");
            AV79GXV4 = 1;
            // The file list is fetched again for the loop; AV49TotalFiles from the first fetch
            // only feeds the progress message.
            AV78GXV3 = AV32Directory.GetFiles("*.prm");
            while ( AV79GXV4 <= AV78GXV3.ItemCount )
            {
               AV34File = ((GxFile)AV78GXV3.Item(AV79GXV4));
               AV71CountFile = (int)(AV71CountFile+1);
               AV35FileName = AV34File.GetName();
               // The object name is the file name up to its first dot, in 1-based positions: for
               // Customer.prm the dot is at 9, so Substring(1, 8) gives Customer, and a.b.prm
               // gives a.
               AV39GXObject = StringUtil.Substring( AV35FileName, 1, StringUtil.StringSearch( AV35FileName, ".", 1)-1);
               System.Console.WriteLine(StringUtil.Format( "Generating Permission %1 (%2 of %3)", AV39GXObject, StringUtil.LTrim( StringUtil.Str( (decimal)(AV71CountFile), 6, 0)), StringUtil.LTrim( StringUtil.Str( (decimal)(AV49TotalFiles), 6, 0)), "", "", "", "", "", ""));
               AV35FileName = AV34File.GetAbsoluteName();
               AV48String = "";
               AV40i = (short)(context.FileIOInstance.dfropen( AV35FileName, 1024, "", "", ""));
               if ( (AV40i==0) )
               {
                  while ( (context.FileIOInstance.dfrnext( )==0) )
                  {
                     AV40i = (short)(context.FileIOInstance.dfrgtxt( out  AV42Linea, 2048));
                     AV48String += AV42Linea;
                  }
                  AV40i = (short)(context.FileIOInstance.dfrclose());
                  if ( ( AV40i != 0 ) )
                  {
                     System.Console.WriteLine("Error closing file.");
                  }
               }
               else
               {
                  System.Console.WriteLine("Error opening file.");
               }
               // A blank file is skipped without a message and keeps its .prm extension.
               if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV48String))) )
               {
                  AV53PermissionsCreate.FromJSonString(AV48String);
                  if ( AV53PermissionsCreate.Count > 0 )
                  {
                     /* Execute user subroutine: 'ADDPERMISSIONS' */
                     S161 ();
                     if (returnInSub) return;
                     // The commit covers everything pending on the context, including application
                     // updates UPDREGISTERS left uncommitted, and it happens before the rename so
                     // a renamed file's rows are already committed.
                     context.CommitDataStores( "GAMApplicationPermissionsGXAPI");
                     AV35FileName = AV34File.GetAbsoluteName();
                     // ChangeExtension replaces only the last extension: dir\Customer.prm becomes
                     // dir\Customer.pr0, which the *.prm filter no longer matches.
                     AV43NewFileName = System.IO.Path.ChangeExtension( AV35FileName, ".pr0");
                     AV34File.Rename(AV43NewFileName);
                  }
                  else
                  {
                     AV35FileName = AV34File.GetAbsoluteName();
                     // The file keeps its .prm name, so it is read again on the next run.
                     System.Console.WriteLine(StringUtil.Format( "Error: Invalid JSON file (%1)", AV35FileName, "", "", "", "", "", "", "", ""));
                  }
               }
               AV79GXV4 = (int)(AV79GXV4+1);
            }
         }
      }

      /// <summary>
      /// ADDPERMISSIONS: applies each named permission of the current file to every entry in the
      /// parsed application list, so P permissions and A applications give up to P times A upserts.
      /// Each upsert is followed by an optional parent link and role grant. A permission with a
      /// blank Name is skipped for all applications.
      /// </summary>
      protected void S161( )
      {
         /* 'ADDPERMISSIONS' Routine */
         AV80GXV5 = 1;
         while ( AV80GXV5 <= AV53PermissionsCreate.Count )
         {
            AV11PermissionCreate = ((SdtPermissionCreateGXSDT)AV53PermissionsCreate.Item(AV80GXV5));
            // The GUID is cleared once per permission, not per application, so a GUID found or
            // generated for one application carries into later ones. S171 makes a new GUID only
            // when this is blank, and a row found by name replaces it. Example: with no stored
            // rows, two applications receive the same new GUID.
            AV23AppPrmGUID = "";
            if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV11PermissionCreate.gxTpr_Name))) )
            {
               AV81GXV6 = 1;
               while ( AV81GXV6 <= AV52ApplicationsPermissions.Count )
               {
                  AV51ApplicationPermission = ((SdtApplicationPermissionGXSDT)AV52ApplicationsPermissions.Item(AV81GXV6));
                  // These ids were set by APPLICATIONS; they key the lookup here and are read by
                  // S171 and S181 as implicit arguments.
                  AV8AppId = AV51ApplicationPermission.gxTpr_Appid_db;
                  AV22AppEnvId = AV51ApplicationPermission.gxTpr_Envid_db;
                  // DefaultType is normalized to A or R: blank or any other value becomes R, for
                  // example X becomes R, while A stays A. The change is written into the
                  // permission item itself, so later applications see the normalized value.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11PermissionCreate.gxTpr_Defaulttype)) )
                  {
                     AV11PermissionCreate.gxTpr_Defaulttype = "R";
                  }
                  if ( StringUtil.StrCmp(AV11PermissionCreate.gxTpr_Defaulttype, "A") == 0 )
                  {
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(AV11PermissionCreate.gxTpr_Defaulttype, "R") == 0 )
                     {
                     }
                     else
                     {
                        AV11PermissionCreate.gxTpr_Defaulttype = "R";
                     }
                  }
                  AV25AppPrmIsGXAuto = AV11PermissionCreate.gxTpr_Isgxautomatic;
                  // IsGXAutomatic only chooses the cursor pair, 1 and 2 or 3 and 4; both branches
                  // look the permission up by repository, application and name and update just the
                  // first row found.
                  if ( AV25AppPrmIsGXAuto )
                  {
                     AV82GXLvl171 = 0;
                     /* Using cursor P00AQ3 */
                     pr_default.execute(1, new Object[] {AV13CacheRepository.gxTpr_Id, AV8AppId, AV11PermissionCreate.gxTpr_Name});
                     while ( (pr_default.getStatus(1) != 101) )
                     {
                        A599AppPrmName = P00AQ3_A599AppPrmName[0];
                        A131AppId = P00AQ3_A131AppId[0];
                        A1RepId = P00AQ3_A1RepId[0];
                        A596AppPrmGUID = P00AQ3_A596AppPrmGUID[0];
                        A1026AppPrmIsGXAuto = P00AQ3_A1026AppPrmIsGXAuto[0];
                        A875AppPrmPgmName = P00AQ3_A875AppPrmPgmName[0];
                        n875AppPrmPgmName = P00AQ3_n875AppPrmPgmName[0];
                        A876AppPrmDsc = P00AQ3_A876AppPrmDsc[0];
                        n876AppPrmDsc = P00AQ3_n876AppPrmDsc[0];
                        A415AppPrmUpdUser = P00AQ3_A415AppPrmUpdUser[0];
                        n415AppPrmUpdUser = P00AQ3_n415AppPrmUpdUser[0];
                        A414AppPrmUpdDate = P00AQ3_A414AppPrmUpdDate[0];
                        n414AppPrmUpdDate = P00AQ3_n414AppPrmUpdDate[0];
                        OV23AppPrmGUID = AV23AppPrmGUID;
                        AV82GXLvl171 = 1;
                        // On a match the stored GUID is kept, so the parent link and role grant
                        // below use the existing row's GUID.
                        AV23AppPrmGUID = A596AppPrmGUID;
                        A1026AppPrmIsGXAuto = AV25AppPrmIsGXAuto;
                        // A stored program name is kept and only a blank one is filled, from the
                        // file's ProgramName trimmed and lowercased; the description is
                        // overwritten unconditionally, even with a blank value.
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( A875AppPrmPgmName)) )
                        {
                           A875AppPrmPgmName = StringUtil.Trim( StringUtil.Lower( AV11PermissionCreate.gxTpr_Programname));
                           n875AppPrmPgmName = false;
                        }
                        A876AppPrmDsc = AV11PermissionCreate.gxTpr_Description;
                        n876AppPrmDsc = false;
                        A415AppPrmUpdUser = AV41KBUserLogin;
                        n415AppPrmUpdUser = false;
                        A414AppPrmUpdDate = AV28Now;
                        n414AppPrmUpdDate = false;
                        // Writes the flag, program name, description and update audit fields to
                        // the row keyed by repository, application and GUID; SetUpdated tells the
                        // smart cache that AppPermission changed.
                        pr_default.execute(2, new Object[] {A1026AppPrmIsGXAuto, n875AppPrmPgmName, A875AppPrmPgmName, n876AppPrmDsc, A876AppPrmDsc, n415AppPrmUpdUser, A415AppPrmUpdUser, n414AppPrmUpdDate, A414AppPrmUpdDate, A1RepId, A131AppId, A596AppPrmGUID});
                        pr_default.close(2);
                        dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     pr_default.close(1);
                     // No row for this name in this application means the permission is new there,
                     // so S171 inserts it.
                     if ( AV82GXLvl171 == 0 )
                     {
                        /* Execute user subroutine: 'INSERTPERMISSION' */
                        S171 ();
                        if (returnInSub) return;
                     }
                  }
                  else
                  {
                     // Same steps as the branch above, through cursors 3 and 4.
                     AV83GXLvl188 = 0;
                     /* Using cursor P00AQ5 */
                     pr_default.execute(3, new Object[] {AV13CacheRepository.gxTpr_Id, AV8AppId, AV11PermissionCreate.gxTpr_Name});
                     while ( (pr_default.getStatus(3) != 101) )
                     {
                        A599AppPrmName = P00AQ5_A599AppPrmName[0];
                        A131AppId = P00AQ5_A131AppId[0];
                        A1RepId = P00AQ5_A1RepId[0];
                        A596AppPrmGUID = P00AQ5_A596AppPrmGUID[0];
                        A1026AppPrmIsGXAuto = P00AQ5_A1026AppPrmIsGXAuto[0];
                        A875AppPrmPgmName = P00AQ5_A875AppPrmPgmName[0];
                        n875AppPrmPgmName = P00AQ5_n875AppPrmPgmName[0];
                        A876AppPrmDsc = P00AQ5_A876AppPrmDsc[0];
                        n876AppPrmDsc = P00AQ5_n876AppPrmDsc[0];
                        A415AppPrmUpdUser = P00AQ5_A415AppPrmUpdUser[0];
                        n415AppPrmUpdUser = P00AQ5_n415AppPrmUpdUser[0];
                        A414AppPrmUpdDate = P00AQ5_A414AppPrmUpdDate[0];
                        n414AppPrmUpdDate = P00AQ5_n414AppPrmUpdDate[0];
                        OV23AppPrmGUID = AV23AppPrmGUID;
                        AV83GXLvl188 = 1;
                        AV23AppPrmGUID = A596AppPrmGUID;
                        A1026AppPrmIsGXAuto = AV25AppPrmIsGXAuto;
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( A875AppPrmPgmName)) )
                        {
                           A875AppPrmPgmName = StringUtil.Trim( StringUtil.Lower( AV11PermissionCreate.gxTpr_Programname));
                           n875AppPrmPgmName = false;
                        }
                        A876AppPrmDsc = AV11PermissionCreate.gxTpr_Description;
                        n876AppPrmDsc = false;
                        A415AppPrmUpdUser = AV41KBUserLogin;
                        n415AppPrmUpdUser = false;
                        A414AppPrmUpdDate = AV28Now;
                        n414AppPrmUpdDate = false;
                        pr_default.execute(4, new Object[] {A1026AppPrmIsGXAuto, n875AppPrmPgmName, A875AppPrmPgmName, n876AppPrmDsc, A876AppPrmDsc, n415AppPrmUpdUser, A415AppPrmUpdUser, n414AppPrmUpdDate, A414AppPrmUpdDate, A1RepId, A131AppId, A596AppPrmGUID});
                        pr_default.close(4);
                        dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     pr_default.close(3);
                     if ( AV83GXLvl188 == 0 )
                     {
                        /* Execute user subroutine: 'INSERTPERMISSION' */
                        S171 ();
                        if (returnInSub) return;
                     }
                  }
                  // Inherited becomes true whenever a Parent is named, even when S181 finds no
                  // parent permission and writes no link.
                  AV66Inherited = false;
                  if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV11PermissionCreate.gxTpr_Parent))) )
                  {
                     /* Execute user subroutine: 'APPPERMISSIONMEMBER' */
                     S181 ();
                     if (returnInSub) return;
                     AV66Inherited = true;
                  }
                  // A grant is added only when INIT found a main role. The role gets this
                  // permission's GUID in this application with token * and type A, marked
                  // inherited when a Parent was named. The role business component runs in Insert
                  // mode for each application and named permission pair.
                  if ( ! ( 0 == AV67UserRepMainRoleId ) )
                  {
                     AV68RoleAppPrmBC =  new SdtRoleAppPrm(context);
                     AV68RoleAppPrmBC.gxTpr_Repid = AV13CacheRepository.gxTpr_Id;
                     AV68RoleAppPrmBC.gxTpr_Roleid = AV67UserRepMainRoleId;
                     AV68RoleAppPrmBC.gxTpr_Appid = AV8AppId;
                     AV68RoleAppPrmBC.gxTpr_Appprmguid = AV23AppPrmGUID;
                     AV68RoleAppPrmBC.gxTpr_Roleappprmtoken = "*";
                     AV68RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
                     AV68RoleAppPrmBC.gxTpr_Roleappprminh = AV66Inherited;
                     GXt_char2 = "Insert";
                     new roleappprmbc(context ).execute( ref  AV68RoleAppPrmBC, ref  GXt_char2, ref  AV18Messages, out  AV21StatusBC) ;
                  }
                  AV81GXV6 = (int)(AV81GXV6+1);
               }
            }
            AV80GXV5 = (int)(AV80GXV5+1);
         }
      }

      /// <summary>
      /// INSERTPERMISSION: inserts the current permission into application AV8AppId, reusing
      /// AV23AppPrmGUID when set and otherwise generating one. The environment column gets
      /// AV22AppEnvId, which is 0 unless APPLICATIONS resolved an environment for a Type 1 entry;
      /// creator and updater both get the user GUID and AV28Now.
      /// </summary>
      protected void S171( )
      {
         /* 'INSERTPERMISSION' Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23AppPrmGUID)) )
         {
            GXt_char2 = AV23AppPrmGUID;
            new gamgenerateguid(context ).execute( out  GXt_char2) ;
            AV23AppPrmGUID = GXt_char2;
         }
         // ADDPERMISSIONS only calls this routine for a non-blank Name, so the test holds on that
         // path.
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV11PermissionCreate.gxTpr_Name))) )
         {
            OV23AppPrmGUID = AV23AppPrmGUID;
            A1RepId = AV13CacheRepository.gxTpr_Id;
            A131AppId = AV8AppId;
            A596AppPrmGUID = AV23AppPrmGUID;
            A599AppPrmName = AV11PermissionCreate.gxTpr_Name;
            A890AppPrmCurEnvId = AV22AppEnvId;
            n890AppPrmCurEnvId = false;
            A875AppPrmPgmName = StringUtil.Trim( StringUtil.Lower( AV11PermissionCreate.gxTpr_Programname));
            n875AppPrmPgmName = false;
            A876AppPrmDsc = AV11PermissionCreate.gxTpr_Description;
            n876AppPrmDsc = false;
            A877AppPrmDefType = AV11PermissionCreate.gxTpr_Defaulttype;
            A1026AppPrmIsGXAuto = AV25AppPrmIsGXAuto;
            A413AppPrmCreUser = AV41KBUserLogin;
            n413AppPrmCreUser = false;
            A412AppPrmCreDate = AV28Now;
            n412AppPrmCreDate = false;
            A415AppPrmUpdUser = AV41KBUserLogin;
            n415AppPrmUpdUser = false;
            A414AppPrmUpdDate = AV28Now;
            n414AppPrmUpdDate = false;
            // AV23AppPrmGUID keeps the inserted GUID so S181 and the role grant refer to this row.
            AV23AppPrmGUID = A596AppPrmGUID;
            pr_default.execute(5, new Object[] {A1RepId, A131AppId, A596AppPrmGUID, A599AppPrmName, n876AppPrmDsc, A876AppPrmDsc, n875AppPrmPgmName, A875AppPrmPgmName, A877AppPrmDefType, n412AppPrmCreDate, A412AppPrmCreDate, n413AppPrmCreUser, A413AppPrmCreUser, n414AppPrmUpdDate, A414AppPrmUpdDate, n415AppPrmUpdUser, A415AppPrmUpdUser, n890AppPrmCurEnvId, A890AppPrmCurEnvId, A1026AppPrmIsGXAuto});
            pr_default.close(5);
            dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
            // A status of 1 after the insert sets Gx_err to 1 with the GXM_noupdate message,
            // otherwise both are cleared; ADDPERMISSIONS continues in either case.
            if ( (pr_default.getStatus(5) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
         }
      }

      /// <summary>
      /// APPPERMISSIONMEMBER: links the current permission as child of the permission named by
      /// Parent in the same application. Only the first parent row found is used; when none is
      /// found no link is written and nothing is printed.
      /// </summary>
      protected void S181( )
      {
         /* 'APPPERMISSIONMEMBER' Routine */
         AV46ParentGUID = "";
         /* Using cursor P00AQ8 */
         pr_default.execute(6, new Object[] {AV13CacheRepository.gxTpr_Id, AV8AppId, AV11PermissionCreate.gxTpr_Parent});
         while ( (pr_default.getStatus(6) != 101) )
         {
            A599AppPrmName = P00AQ8_A599AppPrmName[0];
            A131AppId = P00AQ8_A131AppId[0];
            A1RepId = P00AQ8_A1RepId[0];
            A596AppPrmGUID = P00AQ8_A596AppPrmGUID[0];
            AV46ParentGUID = A596AppPrmGUID;
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(6);
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV46ParentGUID))) )
         {
            A1RepId = AV13CacheRepository.gxTpr_Id;
            A131AppId = AV8AppId;
            A671AppPrmMemPrmParent = AV46ParentGUID;
            // The child is the GUID the upsert just found or inserted, so this routine has to run
            // after S171 or the update in ADDPERMISSIONS.
            A672AppPrmMemPrmChild = AV23AppPrmGUID;
            A956AppPrmMemPrmCreUser = AV41KBUserLogin;
            n956AppPrmMemPrmCreUser = false;
            A955AppPrmMemPrmCreDate = AV28Now;
            n955AppPrmMemPrmCreDate = false;
            A958AppPrmMemPrmUpdUser = AV41KBUserLogin;
            n958AppPrmMemPrmUpdUser = false;
            A957AppPrmMemPrmUpdDate = AV28Now;
            n957AppPrmMemPrmUpdDate = false;
            pr_default.execute(7, new Object[] {A1RepId, A131AppId, A671AppPrmMemPrmParent, A672AppPrmMemPrmChild, n955AppPrmMemPrmCreDate, A955AppPrmMemPrmCreDate, n956AppPrmMemPrmCreUser, A956AppPrmMemPrmCreUser, n957AppPrmMemPrmUpdDate, A957AppPrmMemPrmUpdDate, n958AppPrmMemPrmUpdUser, A958AppPrmMemPrmUpdUser});
            pr_default.close(7);
            dsDefault.SmartCacheProvider.SetUpdated("AppPrmMemPrm") ;
            if ( (pr_default.getStatus(7) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
         }
      }

      /// <summary>
      /// Resolves the environment of the current Type 1 entry. It tries first by its
      /// EnvironmentGUID; failing that, it prints error 133 and takes the first environment of the
      /// application from cursor 9. Only an application with no environment at all sets
      /// returnInSub, which makes APPLICATIONS stop the run.
      /// </summary>
      protected void S122( )
      {
         AV85GXLvl281 = 0;
         /* Using cursor P00AQ10 */
         pr_default.execute(8, new Object[] {AV13CacheRepository.gxTpr_Id, AV51ApplicationPermission.gxTpr_Appid_db, AV51ApplicationPermission.gxTpr_Environmentguid});
         while ( (pr_default.getStatus(8) != 101) )
         {
            A577AppEnvGUID = P00AQ10_A577AppEnvGUID[0];
            A131AppId = P00AQ10_A131AppId[0];
            A1RepId = P00AQ10_A1RepId[0];
            A578AppEnvSrvHost = P00AQ10_A578AppEnvSrvHost[0];
            A576AppEnvId = P00AQ10_A576AppEnvId[0];
            AV85GXLvl281 = 1;
            AV51ApplicationPermission.gxTpr_Envid_db = (long)(A576AppEnvId);
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(8);
         if ( AV85GXLvl281 == 0 )
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 133;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            System.Console.WriteLine(StringUtil.Format( "%1 (GAM%2) Environment: %3", AV15Error.gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(AV15Error.gxTpr_Code), 12, 0)), AV51ApplicationPermission.gxTpr_Environmentguid, "", "", "", "", "", ""));
            // Cursor 9 is keyed by repository and application only, so any environment of the
            // application is accepted; the message above is printed even when this fallback
            // succeeds.
            AV86GXLvl293 = 0;
            /* Using cursor P00AQ11 */
            pr_default.execute(9, new Object[] {AV13CacheRepository.gxTpr_Id, AV51ApplicationPermission.gxTpr_Appid_db});
            while ( (pr_default.getStatus(9) != 101) )
            {
               A131AppId = P00AQ11_A131AppId[0];
               A1RepId = P00AQ11_A1RepId[0];
               A715AppEnvName = P00AQ11_A715AppEnvName[0];
               n715AppEnvName = P00AQ11_n715AppEnvName[0];
               A576AppEnvId = P00AQ11_A576AppEnvId[0];
               AV86GXLvl293 = 1;
               AV51ApplicationPermission.gxTpr_Envid_db = (long)(A576AppEnvId);
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(9);
            if ( AV86GXLvl293 == 0 )
            {
               returnInSub = true;
            }
         }
      }

      /// <summary>
      /// NEWPERMISSIONS: copies each named permission of application AV57WebAppId, and then each
      /// permission membership of it, into the application of the current entry. GUIDs, names,
      /// types and program data are kept. Because permission GUIDs are copied unchanged, the copied
      /// memberships' parent and child GUIDs match the copied permissions in the target
      /// application.
      /// </summary>
      protected void S131( )
      {
         /* 'NEWPERMISSIONS' Routine */
         System.Console.WriteLine("Initializing Permissions ...");
         // Takes its own timestamp for the copies' audit fields; PERMISSIONS takes a new one later
         // for rows built from files.
         AV28Now = DateTimeUtil.ServerNow( context, "DEFAULT");
         /* Using cursor P00AQ12 */
         pr_default.execute(10, new Object[] {AV13CacheRepository.gxTpr_Id, AV57WebAppId});
         while ( (pr_default.getStatus(10) != 101) )
         {
            A890AppPrmCurEnvId = P00AQ12_A890AppPrmCurEnvId[0];
            n890AppPrmCurEnvId = P00AQ12_n890AppPrmCurEnvId[0];
            A415AppPrmUpdUser = P00AQ12_A415AppPrmUpdUser[0];
            n415AppPrmUpdUser = P00AQ12_n415AppPrmUpdUser[0];
            A414AppPrmUpdDate = P00AQ12_A414AppPrmUpdDate[0];
            n414AppPrmUpdDate = P00AQ12_n414AppPrmUpdDate[0];
            A413AppPrmCreUser = P00AQ12_A413AppPrmCreUser[0];
            n413AppPrmCreUser = P00AQ12_n413AppPrmCreUser[0];
            A412AppPrmCreDate = P00AQ12_A412AppPrmCreDate[0];
            n412AppPrmCreDate = P00AQ12_n412AppPrmCreDate[0];
            A131AppId = P00AQ12_A131AppId[0];
            A1026AppPrmIsGXAuto = P00AQ12_A1026AppPrmIsGXAuto[0];
            A896AppPrmPgmPar = P00AQ12_A896AppPrmPgmPar[0];
            n896AppPrmPgmPar = P00AQ12_n896AppPrmPgmPar[0];
            A880AppPrmTokenTypeGUID = P00AQ12_A880AppPrmTokenTypeGUID[0];
            n880AppPrmTokenTypeGUID = P00AQ12_n880AppPrmTokenTypeGUID[0];
            A877AppPrmDefType = P00AQ12_A877AppPrmDefType[0];
            A875AppPrmPgmName = P00AQ12_A875AppPrmPgmName[0];
            n875AppPrmPgmName = P00AQ12_n875AppPrmPgmName[0];
            A876AppPrmDsc = P00AQ12_A876AppPrmDsc[0];
            n876AppPrmDsc = P00AQ12_n876AppPrmDsc[0];
            A599AppPrmName = P00AQ12_A599AppPrmName[0];
            A596AppPrmGUID = P00AQ12_A596AppPrmGUID[0];
            A1RepId = P00AQ12_A1RepId[0];
            // A permission with a blank name is not copied, while the membership loop below has no
            // such check.
            if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( A599AppPrmName))) )
            {
               // The row as read is saved in the W fields, because the A fields are overwritten to
               // build the copy.
               W1RepId = A1RepId;
               W131AppId = A131AppId;
               W596AppPrmGUID = A596AppPrmGUID;
               W599AppPrmName = A599AppPrmName;
               W890AppPrmCurEnvId = A890AppPrmCurEnvId;
               n890AppPrmCurEnvId = false;
               W875AppPrmPgmName = A875AppPrmPgmName;
               n875AppPrmPgmName = false;
               W876AppPrmDsc = A876AppPrmDsc;
               n876AppPrmDsc = false;
               W877AppPrmDefType = A877AppPrmDefType;
               W1026AppPrmIsGXAuto = A1026AppPrmIsGXAuto;
               W413AppPrmCreUser = A413AppPrmCreUser;
               n413AppPrmCreUser = false;
               W412AppPrmCreDate = A412AppPrmCreDate;
               n412AppPrmCreDate = false;
               W415AppPrmUpdUser = A415AppPrmUpdUser;
               n415AppPrmUpdUser = false;
               W414AppPrmUpdDate = A414AppPrmUpdDate;
               n414AppPrmUpdDate = false;
               // The copy differs from the source only in application id, environment 0 and audit
               // fields, which become the user GUID and AV28Now; program name and description are
               // written with their null flags cleared.
               A131AppId = AV51ApplicationPermission.gxTpr_Appid_db;
               A890AppPrmCurEnvId = 0;
               n890AppPrmCurEnvId = false;
               n875AppPrmPgmName = false;
               n876AppPrmDsc = false;
               A413AppPrmCreUser = AV41KBUserLogin;
               n413AppPrmCreUser = false;
               A412AppPrmCreDate = AV28Now;
               n412AppPrmCreDate = false;
               A415AppPrmUpdUser = AV41KBUserLogin;
               n415AppPrmUpdUser = false;
               A414AppPrmUpdDate = AV28Now;
               n414AppPrmUpdDate = false;
               pr_default.execute(11, new Object[] {A1RepId, A131AppId, A596AppPrmGUID, A599AppPrmName, n876AppPrmDsc, A876AppPrmDsc, n875AppPrmPgmName, A875AppPrmPgmName, A877AppPrmDefType, n880AppPrmTokenTypeGUID, A880AppPrmTokenTypeGUID, n412AppPrmCreDate, A412AppPrmCreDate, n413AppPrmCreUser, A413AppPrmCreUser, n414AppPrmUpdDate, A414AppPrmUpdDate, n415AppPrmUpdUser, A415AppPrmUpdUser, n890AppPrmCurEnvId, A890AppPrmCurEnvId, n896AppPrmPgmPar, A896AppPrmPgmPar, A1026AppPrmIsGXAuto});
               pr_default.close(11);
               dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
               if ( (pr_default.getStatus(11) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // Puts the source row's values back into the A fields before the next row is read.
               A1RepId = W1RepId;
               A131AppId = W131AppId;
               A596AppPrmGUID = W596AppPrmGUID;
               A599AppPrmName = W599AppPrmName;
               A890AppPrmCurEnvId = W890AppPrmCurEnvId;
               n890AppPrmCurEnvId = false;
               A875AppPrmPgmName = W875AppPrmPgmName;
               n875AppPrmPgmName = false;
               A876AppPrmDsc = W876AppPrmDsc;
               n876AppPrmDsc = false;
               A877AppPrmDefType = W877AppPrmDefType;
               A1026AppPrmIsGXAuto = W1026AppPrmIsGXAuto;
               A413AppPrmCreUser = W413AppPrmCreUser;
               n413AppPrmCreUser = false;
               A412AppPrmCreDate = W412AppPrmCreDate;
               n412AppPrmCreDate = false;
               A415AppPrmUpdUser = W415AppPrmUpdUser;
               n415AppPrmUpdUser = false;
               A414AppPrmUpdDate = W414AppPrmUpdDate;
               n414AppPrmUpdDate = false;
            }
            pr_default.readNext(10);
         }
         pr_default.close(10);
         /* Using cursor P00AQ14 */
         pr_default.execute(12, new Object[] {AV13CacheRepository.gxTpr_Id, AV57WebAppId});
         // Each membership of the source application is copied with the same parent and child
         // GUIDs and new audit fields, saved and restored through the W fields as above.
         while ( (pr_default.getStatus(12) != 101) )
         {
            A958AppPrmMemPrmUpdUser = P00AQ14_A958AppPrmMemPrmUpdUser[0];
            n958AppPrmMemPrmUpdUser = P00AQ14_n958AppPrmMemPrmUpdUser[0];
            A957AppPrmMemPrmUpdDate = P00AQ14_A957AppPrmMemPrmUpdDate[0];
            n957AppPrmMemPrmUpdDate = P00AQ14_n957AppPrmMemPrmUpdDate[0];
            A956AppPrmMemPrmCreUser = P00AQ14_A956AppPrmMemPrmCreUser[0];
            n956AppPrmMemPrmCreUser = P00AQ14_n956AppPrmMemPrmCreUser[0];
            A955AppPrmMemPrmCreDate = P00AQ14_A955AppPrmMemPrmCreDate[0];
            n955AppPrmMemPrmCreDate = P00AQ14_n955AppPrmMemPrmCreDate[0];
            A131AppId = P00AQ14_A131AppId[0];
            A672AppPrmMemPrmChild = P00AQ14_A672AppPrmMemPrmChild[0];
            A671AppPrmMemPrmParent = P00AQ14_A671AppPrmMemPrmParent[0];
            A1RepId = P00AQ14_A1RepId[0];
            W1RepId = A1RepId;
            W131AppId = A131AppId;
            W671AppPrmMemPrmParent = A671AppPrmMemPrmParent;
            W672AppPrmMemPrmChild = A672AppPrmMemPrmChild;
            W956AppPrmMemPrmCreUser = A956AppPrmMemPrmCreUser;
            n956AppPrmMemPrmCreUser = false;
            W955AppPrmMemPrmCreDate = A955AppPrmMemPrmCreDate;
            n955AppPrmMemPrmCreDate = false;
            W958AppPrmMemPrmUpdUser = A958AppPrmMemPrmUpdUser;
            n958AppPrmMemPrmUpdUser = false;
            W957AppPrmMemPrmUpdDate = A957AppPrmMemPrmUpdDate;
            n957AppPrmMemPrmUpdDate = false;
            A131AppId = AV51ApplicationPermission.gxTpr_Appid_db;
            A956AppPrmMemPrmCreUser = AV41KBUserLogin;
            n956AppPrmMemPrmCreUser = false;
            A955AppPrmMemPrmCreDate = AV28Now;
            n955AppPrmMemPrmCreDate = false;
            A958AppPrmMemPrmUpdUser = AV41KBUserLogin;
            n958AppPrmMemPrmUpdUser = false;
            A957AppPrmMemPrmUpdDate = AV28Now;
            n957AppPrmMemPrmUpdDate = false;
            pr_default.execute(13, new Object[] {A1RepId, A131AppId, A671AppPrmMemPrmParent, A672AppPrmMemPrmChild, n955AppPrmMemPrmCreDate, A955AppPrmMemPrmCreDate, n956AppPrmMemPrmCreUser, A956AppPrmMemPrmCreUser, n957AppPrmMemPrmUpdDate, A957AppPrmMemPrmUpdDate, n958AppPrmMemPrmUpdUser, A958AppPrmMemPrmUpdUser});
            pr_default.close(13);
            dsDefault.SmartCacheProvider.SetUpdated("AppPrmMemPrm") ;
            if ( (pr_default.getStatus(13) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            A1RepId = W1RepId;
            A131AppId = W131AppId;
            A671AppPrmMemPrmParent = W671AppPrmMemPrmParent;
            A672AppPrmMemPrmChild = W672AppPrmMemPrmChild;
            A956AppPrmMemPrmCreUser = W956AppPrmMemPrmCreUser;
            n956AppPrmMemPrmCreUser = false;
            A955AppPrmMemPrmCreDate = W955AppPrmMemPrmCreDate;
            n955AppPrmMemPrmCreDate = false;
            A958AppPrmMemPrmUpdUser = W958AppPrmMemPrmUpdUser;
            n958AppPrmMemPrmUpdUser = false;
            A957AppPrmMemPrmUpdDate = W957AppPrmMemPrmUpdDate;
            n957AppPrmMemPrmUpdDate = false;
            pr_default.readNext(12);
         }
         pr_default.close(12);
      }

      /// <summary>
      /// INIT: reads the validated user's main role in the cached repository, using the first row
      /// only. With no row the id is 0, and ADDPERMISSIONS then adds no role grants; this routine
      /// never sets returnInSub.
      /// </summary>
      protected void S19353( )
      {
         /* 'INIT' Routine */
         AV89GXLvl354 = 0;
         /* Using cursor P00AQ16 */
         pr_default.execute(14, new Object[] {AV65User.gxTpr_Guid, AV13CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(14) != 101) )
         {
            A1RepId = P00AQ16_A1RepId[0];
            A286UserGUID = P00AQ16_A286UserGUID[0];
            A503UserRepMainRoleId = P00AQ16_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = P00AQ16_n503UserRepMainRoleId[0];
            AV89GXLvl354 = 1;
            AV67UserRepMainRoleId = (long)(A503UserRepMainRoleId);
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         pr_default.close(14);
         if ( AV89GXLvl354 == 0 )
         {
            AV67UserRepMainRoleId = 0;
         }
      }

      /// <summary>
      /// UPDREGISTERS: for each application entry, reads the first matching application row and
      /// writes its AppAccessReqPrm flag back, set to true when the entry is new and as read
      /// otherwise. The commit here happens only when some entry was new; otherwise the writes wait
      /// for the next commit on the context.
      /// </summary>
      protected void S151( )
      {
         /* 'UPDREGISTERS' Routine */
         AV70UpdateReg = false;
         AV90GXV7 = 1;
         while ( AV90GXV7 <= AV52ApplicationsPermissions.Count )
         {
            AV51ApplicationPermission = ((SdtApplicationPermissionGXSDT)AV52ApplicationsPermissions.Item(AV90GXV7));
            /* Using cursor P00AQ17 */
            pr_default.execute(15, new Object[] {AV13CacheRepository.gxTpr_Id, AV51ApplicationPermission.gxTpr_Appid_db});
            while ( (pr_default.getStatus(15) != 101) )
            {
               A131AppId = P00AQ17_A131AppId[0];
               A1RepId = P00AQ17_A1RepId[0];
               A1025AppAccessReqPrm = P00AQ17_A1025AppAccessReqPrm[0];
               if ( AV51ApplicationPermission.gxTpr_Isnew )
               {
                  A1025AppAccessReqPrm = true;
                  AV70UpdateReg = true;
               }
               pr_default.execute(16, new Object[] {A1025AppAccessReqPrm, A1RepId, A131AppId});
               pr_default.close(16);
               dsDefault.SmartCacheProvider.SetUpdated("Application") ;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            pr_default.close(15);
            AV90GXV7 = (int)(AV90GXV7+1);
         }
         if ( AV70UpdateReg )
         {
            context.CommitDataStores( "GAMApplicationPermissionsGXAPI");
         }
      }

      /// <summary>
      /// Runs before each return from privateExecute; closes connections only when this instance
      /// owns its context (IsMain), then calls exitApplication.
      /// </summary>
      public void cleanup( )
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
      /// Allocates every working field and builds pr_default, whose cursor table is indexed by the
      /// numbers passed to execute, readNext and close. execute and executeSubmit both call it
      /// before privateExecute.
      /// </summary>
      public override void initialize( )
      {
         AV13CacheRepository = new SdtCacheRepository(context);
         AV65User = new SdtUserSDT(context);
         AV16Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API");
         AV41KBUserLogin = "";
         AV35FileName = "";
         AV48String = "";
         AV42Linea = "";
         AV52ApplicationsPermissions = new GxObjectCollection( context, "Application", "", "SdtApplicationPermissionGXSDT", "Jalnora.Security.API");
         AV51ApplicationPermission = new SdtApplicationPermissionGXSDT(context);
         scmdbuf = "";
         A311AppGUID = "";
         A867AppCliId = "";
         P00AQ2_A867AppCliId = new String[] {""} ;
         P00AQ2_n867AppCliId = new bool[] {false} ;
         P00AQ2_A311AppGUID = new String[] {""} ;
         P00AQ2_A1RepId = new int[1] ;
         P00AQ2_A131AppId = new long[1] ;
         AV15Error = new SdtErrorSDT(context);
         AV32Directory = new GxDirectory(context.GetPhysicalPath());
         // AV28Now stays at DateTime.MinValue until the seeding copy in S131 or PERMISSIONS sets
         // it.
         AV28Now = (DateTime)(DateTime.MinValue);
         AV78GXV3 = new GxFileCollection();
         AV34File = new GxFile(context.GetPhysicalPath());
         AV39GXObject = "";
         AV53PermissionsCreate = new GxObjectCollection( context, "Permission", "", "SdtPermissionCreateGXSDT", "Jalnora.Security.API");
         AV43NewFileName = "";
         AV11PermissionCreate = new SdtPermissionCreateGXSDT(context);
         AV23AppPrmGUID = "";
         AV25AppPrmIsGXAuto = true;
         P00AQ3_A599AppPrmName = new String[] {""} ;
         P00AQ3_A131AppId = new long[1] ;
         P00AQ3_A1RepId = new int[1] ;
         P00AQ3_A596AppPrmGUID = new String[] {""} ;
         P00AQ3_A1026AppPrmIsGXAuto = new bool[] {false} ;
         P00AQ3_A875AppPrmPgmName = new String[] {""} ;
         P00AQ3_n875AppPrmPgmName = new bool[] {false} ;
         P00AQ3_A876AppPrmDsc = new String[] {""} ;
         P00AQ3_n876AppPrmDsc = new bool[] {false} ;
         P00AQ3_A415AppPrmUpdUser = new String[] {""} ;
         P00AQ3_n415AppPrmUpdUser = new bool[] {false} ;
         P00AQ3_A414AppPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ3_n414AppPrmUpdDate = new bool[] {false} ;
         A599AppPrmName = "";
         A596AppPrmGUID = "";
         A875AppPrmPgmName = "";
         A876AppPrmDsc = "";
         A415AppPrmUpdUser = "";
         A414AppPrmUpdDate = (DateTime)(DateTime.MinValue);
         OV23AppPrmGUID = "";
         P00AQ5_A599AppPrmName = new String[] {""} ;
         P00AQ5_A131AppId = new long[1] ;
         P00AQ5_A1RepId = new int[1] ;
         P00AQ5_A596AppPrmGUID = new String[] {""} ;
         P00AQ5_A1026AppPrmIsGXAuto = new bool[] {false} ;
         P00AQ5_A875AppPrmPgmName = new String[] {""} ;
         P00AQ5_n875AppPrmPgmName = new bool[] {false} ;
         P00AQ5_A876AppPrmDsc = new String[] {""} ;
         P00AQ5_n876AppPrmDsc = new bool[] {false} ;
         P00AQ5_A415AppPrmUpdUser = new String[] {""} ;
         P00AQ5_n415AppPrmUpdUser = new bool[] {false} ;
         P00AQ5_A414AppPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ5_n414AppPrmUpdDate = new bool[] {false} ;
         AV68RoleAppPrmBC = new SdtRoleAppPrm(context);
         AV18Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API");
         GXt_char2 = "";
         A877AppPrmDefType = "";
         A413AppPrmCreUser = "";
         A412AppPrmCreDate = (DateTime)(DateTime.MinValue);
         Gx_emsg = "";
         AV46ParentGUID = "";
         P00AQ8_A599AppPrmName = new String[] {""} ;
         P00AQ8_A131AppId = new long[1] ;
         P00AQ8_A1RepId = new int[1] ;
         P00AQ8_A596AppPrmGUID = new String[] {""} ;
         A671AppPrmMemPrmParent = "";
         A672AppPrmMemPrmChild = "";
         A956AppPrmMemPrmCreUser = "";
         A955AppPrmMemPrmCreDate = (DateTime)(DateTime.MinValue);
         A958AppPrmMemPrmUpdUser = "";
         A957AppPrmMemPrmUpdDate = (DateTime)(DateTime.MinValue);
         P00AQ10_A577AppEnvGUID = new String[] {""} ;
         P00AQ10_A131AppId = new long[1] ;
         P00AQ10_A1RepId = new int[1] ;
         P00AQ10_A578AppEnvSrvHost = new String[] {""} ;
         P00AQ10_A576AppEnvId = new long[1] ;
         A577AppEnvGUID = "";
         A578AppEnvSrvHost = "";
         P00AQ11_A131AppId = new long[1] ;
         P00AQ11_A1RepId = new int[1] ;
         P00AQ11_A715AppEnvName = new String[] {""} ;
         P00AQ11_n715AppEnvName = new bool[] {false} ;
         P00AQ11_A576AppEnvId = new long[1] ;
         A715AppEnvName = "";
         P00AQ12_A890AppPrmCurEnvId = new long[1] ;
         P00AQ12_n890AppPrmCurEnvId = new bool[] {false} ;
         P00AQ12_A415AppPrmUpdUser = new String[] {""} ;
         P00AQ12_n415AppPrmUpdUser = new bool[] {false} ;
         P00AQ12_A414AppPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ12_n414AppPrmUpdDate = new bool[] {false} ;
         P00AQ12_A413AppPrmCreUser = new String[] {""} ;
         P00AQ12_n413AppPrmCreUser = new bool[] {false} ;
         P00AQ12_A412AppPrmCreDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ12_n412AppPrmCreDate = new bool[] {false} ;
         P00AQ12_A131AppId = new long[1] ;
         P00AQ12_A1026AppPrmIsGXAuto = new bool[] {false} ;
         P00AQ12_A896AppPrmPgmPar = new String[] {""} ;
         P00AQ12_n896AppPrmPgmPar = new bool[] {false} ;
         P00AQ12_A880AppPrmTokenTypeGUID = new String[] {""} ;
         P00AQ12_n880AppPrmTokenTypeGUID = new bool[] {false} ;
         P00AQ12_A877AppPrmDefType = new String[] {""} ;
         P00AQ12_A875AppPrmPgmName = new String[] {""} ;
         P00AQ12_n875AppPrmPgmName = new bool[] {false} ;
         P00AQ12_A876AppPrmDsc = new String[] {""} ;
         P00AQ12_n876AppPrmDsc = new bool[] {false} ;
         P00AQ12_A599AppPrmName = new String[] {""} ;
         P00AQ12_A596AppPrmGUID = new String[] {""} ;
         P00AQ12_A1RepId = new int[1] ;
         A896AppPrmPgmPar = "";
         A880AppPrmTokenTypeGUID = "";
         W596AppPrmGUID = "";
         W599AppPrmName = "";
         W875AppPrmPgmName = "";
         W876AppPrmDsc = "";
         W877AppPrmDefType = "";
         W413AppPrmCreUser = "";
         W412AppPrmCreDate = (DateTime)(DateTime.MinValue);
         W415AppPrmUpdUser = "";
         W414AppPrmUpdDate = (DateTime)(DateTime.MinValue);
         P00AQ14_A958AppPrmMemPrmUpdUser = new String[] {""} ;
         P00AQ14_n958AppPrmMemPrmUpdUser = new bool[] {false} ;
         P00AQ14_A957AppPrmMemPrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ14_n957AppPrmMemPrmUpdDate = new bool[] {false} ;
         P00AQ14_A956AppPrmMemPrmCreUser = new String[] {""} ;
         P00AQ14_n956AppPrmMemPrmCreUser = new bool[] {false} ;
         P00AQ14_A955AppPrmMemPrmCreDate = new DateTime[] {DateTime.MinValue} ;
         P00AQ14_n955AppPrmMemPrmCreDate = new bool[] {false} ;
         P00AQ14_A131AppId = new long[1] ;
         P00AQ14_A672AppPrmMemPrmChild = new String[] {""} ;
         P00AQ14_A671AppPrmMemPrmParent = new String[] {""} ;
         P00AQ14_A1RepId = new int[1] ;
         W671AppPrmMemPrmParent = "";
         W672AppPrmMemPrmChild = "";
         W956AppPrmMemPrmCreUser = "";
         W955AppPrmMemPrmCreDate = (DateTime)(DateTime.MinValue);
         W958AppPrmMemPrmUpdUser = "";
         W957AppPrmMemPrmUpdDate = (DateTime)(DateTime.MinValue);
         P00AQ16_A1RepId = new int[1] ;
         P00AQ16_A286UserGUID = new String[] {""} ;
         P00AQ16_A503UserRepMainRoleId = new long[1] ;
         P00AQ16_n503UserRepMainRoleId = new bool[] {false} ;
         A286UserGUID = "";
         P00AQ17_A131AppId = new long[1] ;
         P00AQ17_A1RepId = new int[1] ;
         P00AQ17_A1025AppAccessReqPrm = new bool[] {false} ;
         // Each inner array lists the output buffers of one cursor, in cursor order 0 to 16; a
         // fetch fills element 0 of these one-slot arrays, which the loops copy into the A fields.
         // The empty groups belong to cursors 2, 4, 5, 7, 11, 13 and 16, which are executed only
         // for their writes.
         pr_default = new DataStoreProvider(context, new gamapplicationpermissionsgxapi__default(),
            new Object[][] {
                new Object[] {
               P00AQ2_A867AppCliId, P00AQ2_n867AppCliId, P00AQ2_A311AppGUID, P00AQ2_A1RepId, P00AQ2_A131AppId
               }
               , new Object[] {
               P00AQ3_A599AppPrmName, P00AQ3_A131AppId, P00AQ3_A1RepId, P00AQ3_A596AppPrmGUID, P00AQ3_A1026AppPrmIsGXAuto, P00AQ3_A875AppPrmPgmName, P00AQ3_n875AppPrmPgmName, P00AQ3_A876AppPrmDsc, P00AQ3_n876AppPrmDsc, P00AQ3_A415AppPrmUpdUser,
               P00AQ3_n415AppPrmUpdUser, P00AQ3_A414AppPrmUpdDate, P00AQ3_n414AppPrmUpdDate
               }
               , new Object[] {
               }
               , new Object[] {
               P00AQ5_A599AppPrmName, P00AQ5_A131AppId, P00AQ5_A1RepId, P00AQ5_A596AppPrmGUID, P00AQ5_A1026AppPrmIsGXAuto, P00AQ5_A875AppPrmPgmName, P00AQ5_n875AppPrmPgmName, P00AQ5_A876AppPrmDsc, P00AQ5_n876AppPrmDsc, P00AQ5_A415AppPrmUpdUser,
               P00AQ5_n415AppPrmUpdUser, P00AQ5_A414AppPrmUpdDate, P00AQ5_n414AppPrmUpdDate
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00AQ8_A599AppPrmName, P00AQ8_A131AppId, P00AQ8_A1RepId, P00AQ8_A596AppPrmGUID
               }
               , new Object[] {
               }
               , new Object[] {
               P00AQ10_A577AppEnvGUID, P00AQ10_A131AppId, P00AQ10_A1RepId, P00AQ10_A578AppEnvSrvHost, P00AQ10_A576AppEnvId
               }
               , new Object[] {
               P00AQ11_A131AppId, P00AQ11_A1RepId, P00AQ11_A715AppEnvName, P00AQ11_n715AppEnvName, P00AQ11_A576AppEnvId
               }
               , new Object[] {
               P00AQ12_A890AppPrmCurEnvId, P00AQ12_n890AppPrmCurEnvId, P00AQ12_A415AppPrmUpdUser, P00AQ12_n415AppPrmUpdUser, P00AQ12_A414AppPrmUpdDate, P00AQ12_n414AppPrmUpdDate, P00AQ12_A413AppPrmCreUser, P00AQ12_n413AppPrmCreUser, P00AQ12_A412AppPrmCreDate, P00AQ12_n412AppPrmCreDate,
               P00AQ12_A131AppId, P00AQ12_A1026AppPrmIsGXAuto, P00AQ12_A896AppPrmPgmPar, P00AQ12_n896AppPrmPgmPar, P00AQ12_A880AppPrmTokenTypeGUID, P00AQ12_n880AppPrmTokenTypeGUID, P00AQ12_A877AppPrmDefType, P00AQ12_A875AppPrmPgmName, P00AQ12_n875AppPrmPgmName, P00AQ12_A876AppPrmDsc,
               P00AQ12_n876AppPrmDsc, P00AQ12_A599AppPrmName, P00AQ12_A596AppPrmGUID, P00AQ12_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               P00AQ14_A958AppPrmMemPrmUpdUser, P00AQ14_n958AppPrmMemPrmUpdUser, P00AQ14_A957AppPrmMemPrmUpdDate, P00AQ14_n957AppPrmMemPrmUpdDate, P00AQ14_A956AppPrmMemPrmCreUser, P00AQ14_n956AppPrmMemPrmCreUser, P00AQ14_A955AppPrmMemPrmCreDate, P00AQ14_n955AppPrmMemPrmCreDate, P00AQ14_A131AppId, P00AQ14_A672AppPrmMemPrmChild,
               P00AQ14_A671AppPrmMemPrmParent, P00AQ14_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               P00AQ16_A1RepId, P00AQ16_A286UserGUID, P00AQ16_A503UserRepMainRoleId, P00AQ16_n503UserRepMainRoleId
               }
               , new Object[] {
               P00AQ17_A131AppId, P00AQ17_A1RepId, P00AQ17_A1025AppAccessReqPrm
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Result code of the last file I/O call while reading applications.gam or a .prm file.
      /// </summary>
      private short AV40i ;
      private short AV76GXLvl39 ;
      private short AV51ApplicationPermission_gxTpr_Type ;
      private short GXt_int1 ;
      private short AV82GXLvl171 ;
      private short AV83GXLvl188 ;
      private short AV85GXLvl281 ;
      private short AV86GXLvl293 ;
      private short AV89GXLvl354 ;
      private int AV75GXV1 ;
      private int AV13CacheRepository_gxTpr_Id ;
      private int A1RepId ;
      private int AV77GXV2 ;
      private int AV49TotalFiles ;
      private int AV71CountFile ;
      private int AV79GXV4 ;
      private int AV80GXV5 ;
      private int AV81GXV6 ;
      private int GX_INS164 ;
      private int GX_INS122 ;
      /// <summary>
      /// The W fields hold a source row while NEWPERMISSIONS builds and inserts its copy in the A
      /// fields.
      /// </summary>
      private int W1RepId ;
      private int AV90GXV7 ;
      /// <summary>
      /// Application id of the Type 1 entry; 0 means none was found, which blocks seeding.
      /// </summary>
      private long AV57WebAppId ;
      private long A131AppId ;
      /// <summary>
      /// Database ids of the application ADDPERMISSIONS is processing; S171, S181 and the role
      /// grant read them.
      /// </summary>
      private long AV8AppId ;
      private long AV22AppEnvId ;
      /// <summary>
      /// Main role of the user from INIT; 0 turns off role grants.
      /// </summary>
      private long AV67UserRepMainRoleId ;
      private long A890AppPrmCurEnvId ;
      private long A576AppEnvId ;
      private long W131AppId ;
      private long W890AppPrmCurEnvId ;
      private long A503UserRepMainRoleId ;
      private String AV37FilesPath ;
      private String AV35FileName ;
      private String AV42Linea ;
      private String AV51ApplicationPermission_gxTpr_Id ;
      private String scmdbuf ;
      private String A311AppGUID ;
      private String A867AppCliId ;
      private String AV39GXObject ;
      private String AV43NewFileName ;
      /// <summary>
      /// GUID of the permission being applied; set by lookup or insert and read by S181 and the
      /// role grant.
      /// </summary>
      private String AV23AppPrmGUID ;
      private String A599AppPrmName ;
      private String A596AppPrmGUID ;
      private String A875AppPrmPgmName ;
      private String A876AppPrmDsc ;
      private String OV23AppPrmGUID ;
      private String GXt_char2 ;
      private String A877AppPrmDefType ;
      private String Gx_emsg ;
      private String AV46ParentGUID ;
      private String A671AppPrmMemPrmParent ;
      private String A672AppPrmMemPrmChild ;
      private String A577AppEnvGUID ;
      private String A578AppEnvSrvHost ;
      private String A715AppEnvName ;
      private String A896AppPrmPgmPar ;
      private String A880AppPrmTokenTypeGUID ;
      private String W596AppPrmGUID ;
      private String W599AppPrmName ;
      private String W875AppPrmPgmName ;
      private String W876AppPrmDsc ;
      private String W877AppPrmDefType ;
      private String W671AppPrmMemPrmParent ;
      private String W672AppPrmMemPrmChild ;
      private String A286UserGUID ;
      private DateTime AV28Now ;
      private DateTime A414AppPrmUpdDate ;
      private DateTime A412AppPrmCreDate ;
      private DateTime A955AppPrmMemPrmCreDate ;
      private DateTime A957AppPrmMemPrmUpdDate ;
      private DateTime W412AppPrmCreDate ;
      private DateTime W414AppPrmUpdDate ;
      private DateTime W955AppPrmMemPrmCreDate ;
      private DateTime W957AppPrmMemPrmUpdDate ;
      /// <summary>
      /// Stop flag: any subroutine may set it, and each caller checks it right after the call and
      /// returns, carrying the stop up to privateExecute.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Seeding flags gathered by APPLICATIONS over all entries; they are cleared only when
      /// applications.gam has text.
      /// </summary>
      private bool AV56ProcNewApp ;
      private bool AV55WebAppIsNew ;
      private bool n867AppCliId ;
      private bool AV25AppPrmIsGXAuto ;
      private bool A1026AppPrmIsGXAuto ;
      private bool n875AppPrmPgmName ;
      private bool n876AppPrmDsc ;
      private bool n415AppPrmUpdUser ;
      private bool n414AppPrmUpdDate ;
      private bool AV66Inherited ;
      private bool AV21StatusBC ;
      private bool n890AppPrmCurEnvId ;
      private bool n413AppPrmCreUser ;
      private bool n412AppPrmCreDate ;
      private bool n956AppPrmMemPrmCreUser ;
      private bool n955AppPrmMemPrmCreDate ;
      private bool n958AppPrmMemPrmUpdUser ;
      private bool n957AppPrmMemPrmUpdDate ;
      private bool n715AppEnvName ;
      private bool n896AppPrmPgmPar ;
      private bool n880AppPrmTokenTypeGUID ;
      private bool W1026AppPrmIsGXAuto ;
      private bool n503UserRepMainRoleId ;
      /// <summary>
      /// True when UPDREGISTERS set the flag for a new entry, which triggers its commit.
      /// </summary>
      private bool AV70UpdateReg ;
      private bool A1025AppAccessReqPrm ;
      /// <summary>
      /// Text of the file being read; reset before each read and shared by applications.gam and
      /// every .prm file.
      /// </summary>
      private String AV48String ;
      /// <summary>
      /// GUID of the validated user, written to the audit columns.
      /// </summary>
      private String AV41KBUserLogin ;
      private String A415AppPrmUpdUser ;
      private String A413AppPrmCreUser ;
      private String A956AppPrmMemPrmCreUser ;
      private String A958AppPrmMemPrmUpdUser ;
      private String W413AppPrmCreUser ;
      private String W415AppPrmUpdUser ;
      private String W956AppPrmMemPrmCreUser ;
      private String W958AppPrmMemPrmUpdUser ;
      private IGxDataStore dsGAM ;
      /// <summary>
      /// Its smart cache is told which tables each write touched.
      /// </summary>
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String[] P00AQ2_A867AppCliId ;
      private bool[] P00AQ2_n867AppCliId ;
      private String[] P00AQ2_A311AppGUID ;
      private int[] P00AQ2_A1RepId ;
      private long[] P00AQ2_A131AppId ;
      private String[] P00AQ3_A599AppPrmName ;
      private long[] P00AQ3_A131AppId ;
      private int[] P00AQ3_A1RepId ;
      private String[] P00AQ3_A596AppPrmGUID ;
      private bool[] P00AQ3_A1026AppPrmIsGXAuto ;
      private String[] P00AQ3_A875AppPrmPgmName ;
      private bool[] P00AQ3_n875AppPrmPgmName ;
      private String[] P00AQ3_A876AppPrmDsc ;
      private bool[] P00AQ3_n876AppPrmDsc ;
      private String[] P00AQ3_A415AppPrmUpdUser ;
      private bool[] P00AQ3_n415AppPrmUpdUser ;
      private DateTime[] P00AQ3_A414AppPrmUpdDate ;
      private bool[] P00AQ3_n414AppPrmUpdDate ;
      private String[] P00AQ5_A599AppPrmName ;
      private long[] P00AQ5_A131AppId ;
      private int[] P00AQ5_A1RepId ;
      private String[] P00AQ5_A596AppPrmGUID ;
      private bool[] P00AQ5_A1026AppPrmIsGXAuto ;
      private String[] P00AQ5_A875AppPrmPgmName ;
      private bool[] P00AQ5_n875AppPrmPgmName ;
      private String[] P00AQ5_A876AppPrmDsc ;
      private bool[] P00AQ5_n876AppPrmDsc ;
      private String[] P00AQ5_A415AppPrmUpdUser ;
      private bool[] P00AQ5_n415AppPrmUpdUser ;
      private DateTime[] P00AQ5_A414AppPrmUpdDate ;
      private bool[] P00AQ5_n414AppPrmUpdDate ;
      private String[] P00AQ8_A599AppPrmName ;
      private long[] P00AQ8_A131AppId ;
      private int[] P00AQ8_A1RepId ;
      private String[] P00AQ8_A596AppPrmGUID ;
      private String[] P00AQ10_A577AppEnvGUID ;
      private long[] P00AQ10_A131AppId ;
      private int[] P00AQ10_A1RepId ;
      private String[] P00AQ10_A578AppEnvSrvHost ;
      private long[] P00AQ10_A576AppEnvId ;
      private long[] P00AQ11_A131AppId ;
      private int[] P00AQ11_A1RepId ;
      private String[] P00AQ11_A715AppEnvName ;
      private bool[] P00AQ11_n715AppEnvName ;
      private long[] P00AQ11_A576AppEnvId ;
      private long[] P00AQ12_A890AppPrmCurEnvId ;
      private bool[] P00AQ12_n890AppPrmCurEnvId ;
      private String[] P00AQ12_A415AppPrmUpdUser ;
      private bool[] P00AQ12_n415AppPrmUpdUser ;
      private DateTime[] P00AQ12_A414AppPrmUpdDate ;
      private bool[] P00AQ12_n414AppPrmUpdDate ;
      private String[] P00AQ12_A413AppPrmCreUser ;
      private bool[] P00AQ12_n413AppPrmCreUser ;
      private DateTime[] P00AQ12_A412AppPrmCreDate ;
      private bool[] P00AQ12_n412AppPrmCreDate ;
      private long[] P00AQ12_A131AppId ;
      private bool[] P00AQ12_A1026AppPrmIsGXAuto ;
      private String[] P00AQ12_A896AppPrmPgmPar ;
      private bool[] P00AQ12_n896AppPrmPgmPar ;
      private String[] P00AQ12_A880AppPrmTokenTypeGUID ;
      private bool[] P00AQ12_n880AppPrmTokenTypeGUID ;
      private String[] P00AQ12_A877AppPrmDefType ;
      private String[] P00AQ12_A875AppPrmPgmName ;
      private bool[] P00AQ12_n875AppPrmPgmName ;
      private String[] P00AQ12_A876AppPrmDsc ;
      private bool[] P00AQ12_n876AppPrmDsc ;
      private String[] P00AQ12_A599AppPrmName ;
      private String[] P00AQ12_A596AppPrmGUID ;
      private int[] P00AQ12_A1RepId ;
      private String[] P00AQ14_A958AppPrmMemPrmUpdUser ;
      private bool[] P00AQ14_n958AppPrmMemPrmUpdUser ;
      private DateTime[] P00AQ14_A957AppPrmMemPrmUpdDate ;
      private bool[] P00AQ14_n957AppPrmMemPrmUpdDate ;
      private String[] P00AQ14_A956AppPrmMemPrmCreUser ;
      private bool[] P00AQ14_n956AppPrmMemPrmCreUser ;
      private DateTime[] P00AQ14_A955AppPrmMemPrmCreDate ;
      private bool[] P00AQ14_n955AppPrmMemPrmCreDate ;
      private long[] P00AQ14_A131AppId ;
      private String[] P00AQ14_A672AppPrmMemPrmChild ;
      private String[] P00AQ14_A671AppPrmMemPrmParent ;
      private int[] P00AQ14_A1RepId ;
      private int[] P00AQ16_A1RepId ;
      private String[] P00AQ16_A286UserGUID ;
      private long[] P00AQ16_A503UserRepMainRoleId ;
      private bool[] P00AQ16_n503UserRepMainRoleId ;
      private long[] P00AQ17_A131AppId ;
      private int[] P00AQ17_A1RepId ;
      private bool[] P00AQ17_A1025AppAccessReqPrm ;
      /// <summary>
      /// Entries parsed from applications.gam; APPLICATIONS fills their database ids, then
      /// UPDREGISTERS and ADDPERMISSIONS walk them.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtApplicationPermissionGXSDT ))]
      private IGxCollection AV52ApplicationsPermissions ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV18Messages ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV16Errors ;
      /// <summary>
      /// Permissions parsed from the current .prm file, walked by ADDPERMISSIONS.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtPermissionCreateGXSDT ))]
      private IGxCollection AV53PermissionsCreate ;
      private GxFile AV34File ;
      private GxDirectory AV32Directory ;
      private GxFileCollection AV78GXV3 ;
      /// <summary>
      /// Current application entry; S122 and S131 read it as an implicit argument, so it must be
      /// assigned before they are called.
      /// </summary>
      private SdtApplicationPermissionGXSDT AV51ApplicationPermission ;
      /// <summary>
      /// Repository from validation; its Id is bound into every lookup cursor in this procedure.
      /// </summary>
      private SdtCacheRepository AV13CacheRepository ;
      private SdtErrorSDT AV15Error ;
      private SdtGAMGX_IDE_Connection AV64GAMGX_IDE_Connection ;
      /// <summary>
      /// Current permission; S171 and S181 read it as an implicit argument.
      /// </summary>
      private SdtPermissionCreateGXSDT AV11PermissionCreate ;
      private SdtUserSDT AV65User ;
      private SdtRoleAppPrm AV68RoleAppPrmBC ;
   }

}
