/*
 * Reads, validates and writes one application-role row, keyed by a repository id, an application
 * id and a role id, for callers that go through the silent-transaction interface instead of a
 * screen. A caller binds an SdtApplicationRole with SetSDT and then calls Load or LoadKey to read,
 * Check to validate and roll back, or Save to insert, update or delete. Each entry point swaps in
 * a private message list and copies the SDT into current (A), previous (Z) and null-flag (n)
 * fields with RowToVars91. It then runs the pr_default cursors by index and copies the result back
 * with VarsToRow91. Gx_mode (INS, UPD, DLT, DSP) picks the branch, and the Z copies let Save spot
 * changed keys and concurrent edits.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Transactions;
using GeneXus.Configuration;
using GeneXus.Metadata;
using GeneXus.Utils;
using VeltaZa.Web;
using System;
using GeneXus.Http;
using GeneXus.Http.Server;
namespace GAM.API
{
   /// <summary>
   /// Implements IGxSilentTrn so the row can be worked with entirely through method calls.
   /// bcApplicationRole is private and is only assigned in SetSDT, so SetSDT must run before Load,
   /// Save, Check, GetMode or SetMode, because each of those dereferences it. Neither constructor
   /// builds pr_default or the message lists; initialize does, so it must also run before any data
   /// method.
   /// </summary>
   public class applicationrole_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Owns a fresh context and loads the data stores itself. IsMain is set to true so that
      /// cleanup later closes the connections this instance opened.
      /// </summary>
      public applicationrole_bc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context and its connections. IsMain is false, so cleanup leaves those
      /// connections open for the caller to close.
      /// </summary>
      public applicationrole_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Fills the bound SDT with insert defaults. ReadRow1291 pulls the SDT into the fields,
      /// including its mode. InitializeNonKey1291 then sets the creation date to server time and
      /// the creation user to the login. standaloneModal sees whatever mode the SDT carried,
      /// because Gx_mode becomes INS only after AddRow1291 has already written the row back.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow1291( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey1291( ) ;
         standaloneModal( ) ;
         AddRow1291( ) ;
         Gx_mode = "INS";
         return  ;
      }

      /// <summary>
      /// Does anything only when EndLevel1291 has set trnEnded to 1 after a pass with no errors.
      /// After an insert, it copies the new key into the Z fields and switches to UPD through
      /// SetMode, which also writes the mode into the SDT. A second Save on the same SDT therefore
      /// updates the stored row instead of trying to insert it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E11122 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z487AppRoleAppId = A487AppRoleAppId;
               Z488AppRoleRoleId = A488AppRoleRoleId;
               SetMode( "UPD") ;
            }
         }
      }

      public override String ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Runs the validations of a write without touching the row. In DLT mode it only looks for
      /// referencing rows. In any other mode it checks that both foreign keys exist. IsConfirmed
      /// becomes 1 only when no error was raised, and insert_Check clears it right away.
      /// </summary>
      protected void CONFIRM_120( )
      {
         BeforeValidate1291( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls1291( ) ;
            }
            else
            {
               CheckExtendedTable1291( ) ;
               if ( AnyError == 0 )
               {
                  ZM1291( 6) ;
                  ZM1291( 7) ;
               }
               CloseExtendedTableCursors1291( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      protected void E12122( )
      {
      }

      protected void E11122( )
      {
      }

      /// <summary>
      /// Snapshots current values into the Z fields that the concurrency check and Save compare
      /// against. Jump id 5 or 0 copies the four audit columns; -5 also copies the three key
      /// columns. For example, Load1291 calls it with -5 right after reading a row, so Z then
      /// matches the database.
      /// </summary>
      protected void ZM1291( short GX_JID )
      {
         if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
         {
            Z492AppRoleUpdUser = A492AppRoleUpdUser;
            Z491AppRoleUpdDate = A491AppRoleUpdDate;
            Z489AppRoleCreDate = A489AppRoleCreDate;
            Z490AppRoleCreUser = A490AppRoleCreUser;
         }
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
         }
         if ( GX_JID == -5 )
         {
            Z492AppRoleUpdUser = A492AppRoleUpdUser;
            Z491AppRoleUpdDate = A491AppRoleUpdDate;
            Z489AppRoleCreDate = A489AppRoleCreDate;
            Z490AppRoleCreUser = A490AppRoleCreUser;
            Z1RepId = A1RepId;
            Z488AppRoleRoleId = A488AppRoleRoleId;
            Z487AppRoleAppId = A487AppRoleAppId;
         }
      }

      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Applies insert-only defaults. An empty or all-blank creation user becomes the login
      /// returned by usergetlogin, and a creation date still at DateTime.MinValue becomes server
      /// time. Gx_BScreen is 0 only after standaloneNotModal has run. Callers that must not trigger
      /// these defaults set Gx_mode to DSP first.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A490AppRoleCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A490AppRoleCreUser;
            new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
            A490AppRoleCreUser = GXt_char1;
            n490AppRoleCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A489AppRoleCreDate) && ( Gx_BScreen == 0 ) )
         {
            A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n489AppRoleCreDate = false;
         }
      }

      /// <summary>
      /// Re-reads the row by its full key with cursor 4, whose output lands in the BC00126 arrays
      /// because that is the fifth entry of the buffer table built in initialize. On a hit it
      /// copies the audit columns and their null flags, then snapshots them into Z with ZM1291(-5).
      /// </summary>
      protected void Load1291( )
      {
         /* Using cursor BC00126 */
         pr_default.execute(4, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
         // Status 101 is the value every cursor check here treats as no row, so anything else
         // counts as found.
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound91 = 1;
            A492AppRoleUpdUser = BC00126_A492AppRoleUpdUser[0];
            n492AppRoleUpdUser = BC00126_n492AppRoleUpdUser[0];
            A491AppRoleUpdDate = BC00126_A491AppRoleUpdDate[0];
            n491AppRoleUpdDate = BC00126_n491AppRoleUpdDate[0];
            A489AppRoleCreDate = BC00126_A489AppRoleCreDate[0];
            n489AppRoleCreDate = BC00126_n489AppRoleCreDate[0];
            A490AppRoleCreUser = BC00126_A490AppRoleCreUser[0];
            n490AppRoleCreUser = BC00126_n490AppRoleCreUser[0];
            ZM1291( -5) ;
         }
         pr_default.close(4);
         OnLoadActions1291( ) ;
      }

      protected void OnLoadActions1291( )
      {
      }

      /// <summary>
      /// Checks both foreign keys: cursor 3 looks up the application by repository and application
      /// id, and cursor 2 looks up the role by repository and role id. Both lookups run even when
      /// the first one fails, so one call can report two ForeignKeyNotFound messages. Both messages
      /// are attached to the REPID field.
      /// </summary>
      protected void CheckExtendedTable1291( )
      {
         standaloneModal( ) ;
         /* Using cursor BC00125 */
         pr_default.execute(3, new Object[] {A1RepId, A487AppRoleAppId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(3);
         /* Using cursor BC00124 */
         pr_default.execute(2, new Object[] {A1RepId, A488AppRoleRoleId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(2);
      }

      /// <summary>
      /// Closes the two foreign-key cursors. Insert1291 and Update1291 call it on every path,
      /// including error paths.
      /// </summary>
      protected void CloseExtendedTableCursors1291( )
      {
         pr_default.close(3);
         pr_default.close(2);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// A cheap existence probe on the full key through cursor 5. It only sets RcdFound91 to 1 or
      /// 0 and loads no fields. Save and Check choose their branch from this flag.
      /// </summary>
      protected void GetKey1291( )
      {
         /* Using cursor BC00127 */
         pr_default.execute(5, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound91 = 1;
         }
         else
         {
            RcdFound91 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Loads the whole row through cursor 1 and resets the Z key to the stored key. The mode is
      /// parked in sMode91 and set to DSP so that standaloneModal does not apply insert defaults
      /// over the loaded values; it is restored afterwards. If Load1291 raises an error, the row is
      /// treated as not found and the non-key fields are reset.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00123 */
         pr_default.execute(1, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            // Runs before the buffer values are copied, so Z receives the audit values A held when
            // the method was called. Load1291 below copies them again with -5 after re-reading the
            // row.
            ZM1291( 5) ;
            RcdFound91 = 1;
            A492AppRoleUpdUser = BC00123_A492AppRoleUpdUser[0];
            n492AppRoleUpdUser = BC00123_n492AppRoleUpdUser[0];
            A491AppRoleUpdDate = BC00123_A491AppRoleUpdDate[0];
            n491AppRoleUpdDate = BC00123_n491AppRoleUpdDate[0];
            A489AppRoleCreDate = BC00123_A489AppRoleCreDate[0];
            n489AppRoleCreDate = BC00123_n489AppRoleCreDate[0];
            A490AppRoleCreUser = BC00123_A490AppRoleCreUser[0];
            n490AppRoleCreUser = BC00123_n490AppRoleCreUser[0];
            A1RepId = BC00123_A1RepId[0];
            A488AppRoleRoleId = BC00123_A488AppRoleRoleId[0];
            A487AppRoleAppId = BC00123_A487AppRoleAppId[0];
            Z1RepId = A1RepId;
            Z487AppRoleAppId = A487AppRoleAppId;
            Z488AppRoleRoleId = A488AppRoleRoleId;
            sMode91 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load1291( ) ;
            if ( AnyError == 1 )
            {
               RcdFound91 = 0;
               InitializeNonKey1291( ) ;
            }
            Gx_mode = sMode91;
         }
         else
         {
            RcdFound91 = 0;
            InitializeNonKey1291( ) ;
            sMode91 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode91;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses INS when the key is absent and UPD when it exists, then loads through
      /// getByPrimaryKey, which keeps that choice.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey1291( ) ;
         if ( RcdFound91 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Reuses the full confirmation but resets IsConfirmed, so a Check call never leaves the
      /// component in a confirmed state. update_Check and delete_Check delegate here, and
      /// CONFIRM_120 tells the cases apart by Gx_mode.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_120( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Skipped in INS mode. Otherwise cursor 0 reads the stored row into the BC00122 arrays.
      /// Status 103 reports RecordIsLocked. A missing row, or any of the four audit columns
      /// differing from its Z copy, reports RecordWasChanged. For example, if Z holds an update
      /// date of 10:00 and another session saved at 10:05, the dates differ and nothing is written.
      /// Cursor 0 stays open until EndLevel1291 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency1291( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC00122 */
            pr_default.execute(0, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"ApplicationRole"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z492AppRoleUpdUser, BC00122_A492AppRoleUpdUser[0]) != 0 ) || ( Z491AppRoleUpdDate != BC00122_A491AppRoleUpdDate[0] ) || ( Z489AppRoleCreDate != BC00122_A489AppRoleCreDate[0] ) || ( StringUtil.StrCmp(Z490AppRoleCreUser, BC00122_A490AppRoleCreUser[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"ApplicationRole"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Insert pipeline: validate, check foreign keys, snapshot audit values with ZM1291(0), check
      /// concurrency (a no-op in INS), stamp the update columns in AfterConfirm1291, then insert
      /// through cursor 6. A new row therefore carries an update user and date as well as creation
      /// ones.
      /// </summary>
      protected void Insert1291( )
      {
         BeforeValidate1291( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1291( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM1291( 0) ;
            CheckOptimisticConcurrency1291( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1291( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert1291( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00128 */
                     pr_default.execute(6, new Object[] {n492AppRoleUpdUser, A492AppRoleUpdUser, n491AppRoleUpdDate, A491AppRoleUpdDate, n489AppRoleCreDate, A489AppRoleCreDate, n490AppRoleCreUser, A490AppRoleCreUser, A1RepId, A488AppRoleRoleId, A487AppRoleAppId});
                     pr_default.close(6);
                     // Marks the table as changed in the smart cache before the status is checked,
                     // so even an insert that fails invalidates the cache.
                     dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
                     // Status 1 after the insert is reported as DuplicatePrimaryKey; in that case
                     // the success message is not added.
                     if ( (pr_default.getStatus(6) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // Reloads the stored values into the fields after the concurrency check has
               // rejected the write.
               Load1291( ) ;
            }
            // Closes cursor 0, runs the completion rules and sets trnEnded when there were no
            // errors.
            EndLevel1291( ) ;
         }
         CloseExtendedTableCursors1291( ) ;
      }

      /// <summary>
      /// Update pipeline. Unlike the insert, it does not call ZM1291(0) first, so the concurrency
      /// check compares the database against the Z values captured when the row was loaded. Calling
      /// ZM1291(0) here would make every concurrent edit look current.
      /// </summary>
      protected void Update1291( )
      {
         BeforeValidate1291( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable1291( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1291( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm1291( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate1291( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00129 */
                     pr_default.execute(7, new Object[] {n492AppRoleUpdUser, A492AppRoleUpdUser, n491AppRoleUpdDate, A491AppRoleUpdDate, n489AppRoleCreDate, A489AppRoleCreDate, n490AppRoleCreUser, A490AppRoleCreUser, A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
                     // A lock reported after the update raises RecordIsLocked, and the
                     // unexpected-error branch below then also applies.
                     if ( (pr_default.getStatus(7) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"ApplicationRole"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate1291( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Re-reads the row after a successful update, so both A and Z hold the
                           // stored values, including the new update stamp, before the success
                           // message is added.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel1291( ) ;
         }
         CloseExtendedTableCursors1291( ) ;
      }

      protected void DeferredUpdate1291( )
      {
      }

      /// <summary>
      /// Sets DLT, checks concurrency, and refuses the delete if any membership row still refers to
      /// this key. AfterConfirm1291 runs here too and stamps the update fields in memory, but the
      /// delete cursor receives only the three key columns.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate1291( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1291( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls1291( ) ;
            AfterConfirm1291( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete1291( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC001210 */
                  pr_default.execute(8, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
                  pr_default.close(8);
                  // Invalidates the smart-cache entry for the table even though no delete status
                  // is examined.
                  dsDefault.SmartCacheProvider.SetUpdated("ApplicationRole");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode91 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel1291( ) ;
         Gx_mode = sMode91;
      }

      /// <summary>
      /// Cursor 9 looks for user-membership rows (user id, repository, membership application and
      /// role) that reference this key. Any hit adds CannotDeleteReferencedRecord with the message
      /// argument "User Mem App Role" and blocks the delete.
      /// </summary>
      protected void OnDeleteControls1291( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC001211 */
            pr_default.execute(9, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"User Mem App Role"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
         }
      }

      /// <summary>
      /// Finishes a write pass. Cursor 0 was opened only by the concurrency check, so it is closed
      /// only outside INS. With no errors, the completion rules run and trnEnded is set for
      /// AfterTrn. On error, the pending redirect (wjLoc) and nUserReturn are cleared.
      /// </summary>
      protected void EndLevel1291( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete1291( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (short)(0);
         }
      }

      /// <summary>
      /// Opens cursor 10 on the full key and copies every column, key included, into the A fields.
      /// The cursor stays open for ScanKeyNext1291 and must be closed with ScanKeyEnd1291.
      /// RcdFound91 is cleared first, so it reads 1 only when a row came back.
      /// </summary>
      public void ScanKeyStart1291( )
      {
         /* Using cursor BC001212 */
         pr_default.execute(10, new Object[] {A1RepId, A487AppRoleAppId, A488AppRoleRoleId});
         RcdFound91 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound91 = 1;
            A492AppRoleUpdUser = BC001212_A492AppRoleUpdUser[0];
            n492AppRoleUpdUser = BC001212_n492AppRoleUpdUser[0];
            A491AppRoleUpdDate = BC001212_A491AppRoleUpdDate[0];
            n491AppRoleUpdDate = BC001212_n491AppRoleUpdDate[0];
            A489AppRoleCreDate = BC001212_A489AppRoleCreDate[0];
            n489AppRoleCreDate = BC001212_n489AppRoleCreDate[0];
            A490AppRoleCreUser = BC001212_A490AppRoleCreUser[0];
            n490AppRoleCreUser = BC001212_n490AppRoleCreUser[0];
            A1RepId = BC001212_A1RepId[0];
            A488AppRoleRoleId = BC001212_A488AppRoleRoleId[0];
            A487AppRoleAppId = BC001212_A487AppRoleAppId[0];
         }
      }

      /// <summary>
      /// Advances the open cursor 10 and lets ScanKeyLoad1291 decide whether another row arrived.
      /// ScanKeyStart1291 must have run first.
      /// </summary>
      protected void ScanKeyNext1291( )
      {
         /* Scan next routine */
         pr_default.readNext(10);
         RcdFound91 = 0;
         ScanKeyLoad1291( ) ;
      }

      /// <summary>
      /// Copies the current cursor 10 row in DSP mode and restores the caller's mode afterwards.
      /// When the cursor reports status 101 the fields are left as they were and RcdFound91 stays
      /// 0.
      /// </summary>
      protected void ScanKeyLoad1291( )
      {
         sMode91 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound91 = 1;
            A492AppRoleUpdUser = BC001212_A492AppRoleUpdUser[0];
            n492AppRoleUpdUser = BC001212_n492AppRoleUpdUser[0];
            A491AppRoleUpdDate = BC001212_A491AppRoleUpdDate[0];
            n491AppRoleUpdDate = BC001212_n491AppRoleUpdDate[0];
            A489AppRoleCreDate = BC001212_A489AppRoleCreDate[0];
            n489AppRoleCreDate = BC001212_n489AppRoleCreDate[0];
            A490AppRoleCreUser = BC001212_A490AppRoleCreUser[0];
            n490AppRoleCreUser = BC001212_n490AppRoleCreUser[0];
            A1RepId = BC001212_A1RepId[0];
            A488AppRoleRoleId = BC001212_A488AppRoleRoleId[0];
            A487AppRoleAppId = BC001212_A487AppRoleAppId[0];
         }
         Gx_mode = sMode91;
      }

      protected void ScanKeyEnd1291( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Stamps the update user from usergetlogin and the update date from server time. It runs on
      /// every insert, update and delete pass, after validation and before the write, so the stamp
      /// reflects who confirmed the change.
      /// </summary>
      protected void AfterConfirm1291( )
      {
         /* After Confirm Rules */
         bool updateWhenDataIsTheSame = false;
         GXt_char1 = A492AppRoleUpdUser;
         new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
         A492AppRoleUpdUser = GXt_char1;
         n492AppRoleUpdUser = false;
         updateWhenDataIsTheSame = false;
         A491AppRoleUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n491AppRoleUpdDate = false;
      }

      protected void BeforeInsert1291( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate1291( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete1291( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete1291( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate1291( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes1291( )
      {
      }

      /// <summary>
      /// Pushes the current field values, Z copies, null flags and mode into the bound SDT.
      /// </summary>
      protected void AddRow1291( )
      {
         VarsToRow91( bcApplicationRole) ;
      }

      /// <summary>
      /// Pulls the SDT into the fields with forceLoad 1, so the audit columns are taken from the
      /// SDT as well.
      /// </summary>
      protected void ReadRow1291( )
      {
         RowToVars91( bcApplicationRole, 1) ;
      }

      /// <summary>
      /// Resets the non-key fields to new-row defaults: blank update user, MinValue update date,
      /// creation date set to now and creation user set to the current login. The Z audit copies
      /// are cleared to blank and MinValue.
      /// </summary>
      protected void InitializeNonKey1291( )
      {
         A492AppRoleUpdUser = "";
         n492AppRoleUpdUser = false;
         A491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
         n491AppRoleUpdDate = false;
         A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n489AppRoleCreDate = false;
         A490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n490AppRoleCreUser = false;
         Z492AppRoleUpdUser = "";
         Z491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
         Z489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         Z490AppRoleCreUser = "";
      }

      /// <summary>
      /// Zeroes the three key parts, then applies the non-key defaults.
      /// </summary>
      protected void InitAll1291( )
      {
         A1RepId = 0;
         A487AppRoleAppId = 0;
         A488AppRoleRoleId = 0;
         InitializeNonKey1291( ) ;
      }

      /// <summary>
      /// Restores the creation defaults captured in the i fields by initialize.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A490AppRoleCreUser = i490AppRoleCreUser;
         n490AppRoleCreUser = false;
         A489AppRoleCreDate = i489AppRoleCreDate;
         n489AppRoleCreDate = false;
      }

      /// <summary>
      /// Null flags are stored as shorts through Convert.ToInt16, so true becomes 1 and false
      /// becomes 0. The mode is written both first and last.
      /// </summary>
      public void VarsToRow91( GAM.API.SdtApplicationRole obj91 )
      {
         obj91.gxTpr_Mode = Gx_mode;
         obj91.gxTpr_Approleupduser = A492AppRoleUpdUser;
         obj91.gxTpr_Approleupddate = A491AppRoleUpdDate;
         obj91.gxTpr_Approlecredate = A489AppRoleCreDate;
         obj91.gxTpr_Approlecreuser = A490AppRoleCreUser;
         obj91.gxTpr_Repid = A1RepId;
         obj91.gxTpr_Approleappid = A487AppRoleAppId;
         obj91.gxTpr_Approleroleid = A488AppRoleRoleId;
         obj91.gxTpr_Repid_Z = Z1RepId;
         obj91.gxTpr_Approleappid_Z = Z487AppRoleAppId;
         obj91.gxTpr_Approleroleid_Z = Z488AppRoleRoleId;
         obj91.gxTpr_Approlecredate_Z = Z489AppRoleCreDate;
         obj91.gxTpr_Approlecreuser_Z = Z490AppRoleCreUser;
         obj91.gxTpr_Approleupddate_Z = Z491AppRoleUpdDate;
         obj91.gxTpr_Approleupduser_Z = Z492AppRoleUpdUser;
         obj91.gxTpr_Approlecredate_N = (short)(Convert.ToInt16(n489AppRoleCreDate));
         obj91.gxTpr_Approlecreuser_N = (short)(Convert.ToInt16(n490AppRoleCreUser));
         obj91.gxTpr_Approleupddate_N = (short)(Convert.ToInt16(n491AppRoleUpdDate));
         obj91.gxTpr_Approleupduser_N = (short)(Convert.ToInt16(n492AppRoleUpdUser));
         obj91.gxTpr_Mode = Gx_mode;
      }

      public void KeyVarsToRow91( GAM.API.SdtApplicationRole obj91 )
      {
         obj91.gxTpr_Repid = A1RepId;
         obj91.gxTpr_Approleappid = A487AppRoleAppId;
         obj91.gxTpr_Approleroleid = A488AppRoleRoleId;
      }

      /// <summary>
      /// With forceLoad 1, the four audit values are taken from the SDT. With any other value they
      /// keep what the component already holds. Keys, Z copies and null flags are always copied.
      /// The null flags set to false inside the forceLoad blocks are overwritten by the _N values
      /// read at the end; for example, _N equal to 1 makes the flag true.
      /// </summary>
      public void RowToVars91( GAM.API.SdtApplicationRole obj91 ,
                               int forceLoad )
      {
         Gx_mode = obj91.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A492AppRoleUpdUser = obj91.gxTpr_Approleupduser;
            n492AppRoleUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A491AppRoleUpdDate = obj91.gxTpr_Approleupddate;
            n491AppRoleUpdDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A489AppRoleCreDate = obj91.gxTpr_Approlecredate;
            n489AppRoleCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A490AppRoleCreUser = obj91.gxTpr_Approlecreuser;
            n490AppRoleCreUser = false;
         }
         A1RepId = obj91.gxTpr_Repid;
         A487AppRoleAppId = obj91.gxTpr_Approleappid;
         A488AppRoleRoleId = obj91.gxTpr_Approleroleid;
         Z1RepId = obj91.gxTpr_Repid_Z;
         Z487AppRoleAppId = obj91.gxTpr_Approleappid_Z;
         Z488AppRoleRoleId = obj91.gxTpr_Approleroleid_Z;
         Z489AppRoleCreDate = obj91.gxTpr_Approlecredate_Z;
         Z490AppRoleCreUser = obj91.gxTpr_Approlecreuser_Z;
         Z491AppRoleUpdDate = obj91.gxTpr_Approleupddate_Z;
         Z492AppRoleUpdUser = obj91.gxTpr_Approleupduser_Z;
         n489AppRoleCreDate = (bool)(Convert.ToBoolean(obj91.gxTpr_Approlecredate_N));
         n490AppRoleCreUser = (bool)(Convert.ToBoolean(obj91.gxTpr_Approlecreuser_N));
         n491AppRoleUpdDate = (bool)(Convert.ToBoolean(obj91.gxTpr_Approleupddate_N));
         n492AppRoleUpdUser = (bool)(Convert.ToBoolean(obj91.gxTpr_Approleupduser_N));
         Gx_mode = obj91.gxTpr_Mode;
      }

      /// <summary>
      /// Reads by an explicit key passed as an object array: position 0 is the repository id, 1 the
      /// application id and 2 the role id. Messages collect in the private list, which is cleared
      /// before the key is read. If the row is missing, the mode becomes INS and both foreign keys
      /// are checked, so the caller learns whether an insert with this key would be accepted.
      /// PrimaryKeyNotFound is still added afterwards.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A487AppRoleAppId = (long)getParm(obj,1);
         A488AppRoleRoleId = (long)getParm(obj,2);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey1291( ) ;
         ScanKeyStart1291( ) ;
         if ( RcdFound91 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC001213 */
            pr_default.execute(11, new Object[] {A1RepId, A487AppRoleAppId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC001214 */
            pr_default.execute(12, new Object[] {A1RepId, A488AppRoleRoleId});
            if ( (pr_default.getStatus(12) == 101) )
            {
               GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(12);
         }
         else
         {
            // On a hit, copying the key into Z lets a later Save take the unchanged-key update
            // branch.
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z487AppRoleAppId = A487AppRoleAppId;
            Z488AppRoleRoleId = A488AppRoleRoleId;
         }
         ZM1291( -5) ;
         OnLoadActions1291( ) ;
         // Writes the loaded row, or the defaults when nothing was found, back to the SDT before
         // the scan cursor is closed.
         AddRow1291( ) ;
         ScanKeyEnd1291( ) ;
         if ( RcdFound91 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         // Only the context's list is restored; the messages stay in LclMsgLst, which GetMessages
         // returns.
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey, but the key is taken from the bound SDT. Messages are cleared after the
      /// list is swapped, so they are cleared in the private list and not the context's own one.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         // forceLoad 0 takes only the key, Z copies, flags and mode from the SDT. When the row
         // exists, ScanKeyStart1291 overwrites the audit values anyway.
         RowToVars91( bcApplicationRole, 0) ;
         ScanKeyStart1291( ) ;
         if ( RcdFound91 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC001213 */
            pr_default.execute(11, new Object[] {A1RepId, A487AppRoleAppId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem("No matching 'Application Role Application '.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC001214 */
            pr_default.execute(12, new Object[] {A1RepId, A488AppRoleRoleId});
            if ( (pr_default.getStatus(12) == 101) )
            {
               GX_msglist.addItem("No matching 'Application Role'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(12);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z487AppRoleAppId = A487AppRoleAppId;
            Z488AppRoleRoleId = A488AppRoleRoleId;
         }
         ZM1291( -5) ;
         OnLoadActions1291( ) ;
         AddRow1291( ) ;
         ScanKeyEnd1291( ) ;
         if ( RcdFound91 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the operation from the SDT mode, whether GetKey1291 finds the current key, and
      /// whether the key differs from its Z copy. For example, in UPD mode, changing the key from
      /// (1,10,20) to (1,10,21): if 21 exists, the old key is restored and GXM_getbeforeupd is
      /// reported; if it does not, a DuplicatePrimaryKey message is raised. An unchanged missing
      /// key in UPD reports GXM_recdeleted. Any mode other than INS or DLT with an existing,
      /// unchanged key is treated as an update.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars91( bcApplicationRole, 0) ;
         nKeyPressed = 1;
         GetKey1291( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert1291( ) ;
         }
         else
         {
            if ( RcdFound91 == 1 )
            {
               // The key points to an existing row but differs from the loaded one, so the Z key
               // is put back to stop the caller from overwriting a different row.
               if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
               {
                  A1RepId = Z1RepId;
                  A487AppRoleAppId = Z487AppRoleAppId;
                  A488AppRoleRoleId = Z488AppRoleRoleId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // Handles the delete's end-of-transaction step. The AfterTrn call at the end of
                  // Save then finds trnEnded cleared and does nothing.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update1291( ) ;
               }
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert1291( ) ;
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert1291( ) ;
                     }
                  }
               }
            }
         }
         // For a successful insert this switches the SDT to UPD; VarsToRow91 then returns the
         // stored values, mode and messages' outcome to the caller through the SDT.
         AfterTrn( ) ;
         VarsToRow91( bcApplicationRole) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs the same branch choice as Save, but only through the check methods, which never
      /// write. It then closes cursors 1, 12 and 11 and calls RollbackDataStores for this
      /// component. The SDT receives the resulting mode and values, and errors are read through
      /// Errors and GetMessages.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars91( bcApplicationRole, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey1291( ) ;
         if ( RcdFound91 == 1 )
         {
            // Inserting a key that already exists is reported as DuplicatePrimaryKey and no
            // further checks run.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
            {
               A1RepId = Z1RepId;
               A487AppRoleAppId = Z487AppRoleAppId;
               A488AppRoleRoleId = Z488AppRoleRoleId;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               delete_Check( ) ;
            }
            else
            {
               Gx_mode = "UPD";
               update_Check( ) ;
            }
         }
         else
         {
            // A new, absent key is always checked as an insert, whatever the SDT mode was.
            if ( ( A1RepId != Z1RepId ) || ( A487AppRoleAppId != Z487AppRoleAppId ) || ( A488AppRoleRoleId != Z488AppRoleRoleId ) )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         pr_default.close(1);
         pr_default.close(12);
         pr_default.close(11);
         context.RollbackDataStores( "ApplicationRole_BC");
         VarsToRow91( bcApplicationRole) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Collapses AnyError into 0 or 1 for the caller. The value reflects only the last Load,
      /// LoadKey, Save or Check, because each of them resets AnyError.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      /// <summary>
      /// Returns the private list that the last entry point filled. It is emptied at the start of
      /// the next Load, LoadKey, Save or Check.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The SDT is the source of truth for the mode, so it is copied into Gx_mode before being
      /// returned.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcApplicationRole.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the component and the SDT in step. AfterTrn relies on this to move the SDT to UPD
      /// after an insert.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcApplicationRole.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binding a different SDT defaults an empty mode to INS. With sdtToBc equal to 1, the
      /// component's current fields overwrite the new SDT; with any other value, the SDT is loaded
      /// into the fields with forceLoad 1. Passing the SDT that is already bound only applies the
      /// INS default and copies nothing.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcApplicationRole )
         {
            bcApplicationRole = (GAM.API.SdtApplicationRole)(sdt);
            if ( StringUtil.StrCmp(bcApplicationRole.gxTpr_Mode, "") == 0 )
            {
               bcApplicationRole.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow91( bcApplicationRole) ;
            }
            else
            {
               RowToVars91( bcApplicationRole, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcApplicationRole.gxTpr_Mode, "") == 0 )
            {
               bcApplicationRole.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads every field, audit columns included, from the bound SDT after the caller has
      /// changed it directly.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars91( bcApplicationRole, 1) ;
      }

      /// <summary>
      /// Exposes the bound SDT, which Save, Check and Load update in place.
      /// </summary>
      public GAM.API.SdtApplicationRole ApplicationRole_BC
      {
         get {
            return bcApplicationRole ;
         }

      }

      /// <summary>
      /// Only builds the component's state; it processes no request data.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Flushes output and closes cursors 1, 12 and 11. Connections are closed only when this
      /// instance created its own context.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(12);
         pr_default.close(11);
      }

      /// <summary>
      /// Resets all state and builds pr_default. Each cursor writes its columns into one-element
      /// arrays that are registered here by position: entry n of the table receives cursor n's
      /// output. For example, execute(4) fills the BC00126 arrays in the fifth entry. Entries 6 to
      /// 8 are empty because the insert, update and delete cursors return no columns. Afterwards
      /// the Z, A and i creation date and user are seeded, and the start event runs.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z492AppRoleUpdUser = "";
         A492AppRoleUpdUser = "";
         Z491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
         A491AppRoleUpdDate = (DateTime)(DateTime.MinValue);
         Z489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         A489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         Z490AppRoleCreUser = "";
         A490AppRoleCreUser = "";
         BC00126_A492AppRoleUpdUser = new string[] {""} ;
         BC00126_n492AppRoleUpdUser = new bool[] {false} ;
         BC00126_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00126_n491AppRoleUpdDate = new bool[] {false} ;
         BC00126_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00126_n489AppRoleCreDate = new bool[] {false} ;
         BC00126_A490AppRoleCreUser = new string[] {""} ;
         BC00126_n490AppRoleCreUser = new bool[] {false} ;
         BC00126_A1RepId = new int[1] ;
         BC00126_A488AppRoleRoleId = new long[1] ;
         BC00126_A487AppRoleAppId = new long[1] ;
         BC00125_A1RepId = new int[1] ;
         BC00124_A1RepId = new int[1] ;
         BC00127_A1RepId = new int[1] ;
         BC00127_A487AppRoleAppId = new long[1] ;
         BC00127_A488AppRoleRoleId = new long[1] ;
         BC00123_A492AppRoleUpdUser = new string[] {""} ;
         BC00123_n492AppRoleUpdUser = new bool[] {false} ;
         BC00123_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00123_n491AppRoleUpdDate = new bool[] {false} ;
         BC00123_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00123_n489AppRoleCreDate = new bool[] {false} ;
         BC00123_A490AppRoleCreUser = new string[] {""} ;
         BC00123_n490AppRoleCreUser = new bool[] {false} ;
         BC00123_A1RepId = new int[1] ;
         BC00123_A488AppRoleRoleId = new long[1] ;
         BC00123_A487AppRoleAppId = new long[1] ;
         sMode91 = "";
         BC00122_A492AppRoleUpdUser = new string[] {""} ;
         BC00122_n492AppRoleUpdUser = new bool[] {false} ;
         BC00122_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00122_n491AppRoleUpdDate = new bool[] {false} ;
         BC00122_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00122_n489AppRoleCreDate = new bool[] {false} ;
         BC00122_A490AppRoleCreUser = new string[] {""} ;
         BC00122_n490AppRoleCreUser = new bool[] {false} ;
         BC00122_A1RepId = new int[1] ;
         BC00122_A488AppRoleRoleId = new long[1] ;
         BC00122_A487AppRoleAppId = new long[1] ;
         BC001211_A38UserId = new long[1] ;
         BC001211_A1RepId = new int[1] ;
         BC001211_A493UserMemAppRoleAppId = new long[1] ;
         BC001211_A494UserMemAppRoleRoleId = new long[1] ;
         BC001212_A492AppRoleUpdUser = new string[] {""} ;
         BC001212_n492AppRoleUpdUser = new bool[] {false} ;
         BC001212_A491AppRoleUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC001212_n491AppRoleUpdDate = new bool[] {false} ;
         BC001212_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
         BC001212_n489AppRoleCreDate = new bool[] {false} ;
         BC001212_A490AppRoleCreUser = new string[] {""} ;
         BC001212_n490AppRoleCreUser = new bool[] {false} ;
         BC001212_A1RepId = new int[1] ;
         BC001212_A488AppRoleRoleId = new long[1] ;
         BC001212_A487AppRoleAppId = new long[1] ;
         GXt_char1 = "";
         i490AppRoleCreUser = "";
         i489AppRoleCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         BC001213_A1RepId = new int[1] ;
         BC001214_A1RepId = new int[1] ;
         // Adding or reordering a cursor requires moving its buffers to the matching position. The
         // pr_default.execute index and the table position must agree, or the cursor's columns
         // land in another cursor's arrays.
         pr_default = new DataStoreProvider(context, new applicationrole_bc__default(),
            new Object[][] {
                new Object[] {
               BC00122_A492AppRoleUpdUser, BC00122_n492AppRoleUpdUser, BC00122_A491AppRoleUpdDate, BC00122_n491AppRoleUpdDate, BC00122_A489AppRoleCreDate, BC00122_n489AppRoleCreDate, BC00122_A490AppRoleCreUser, BC00122_n490AppRoleCreUser, BC00122_A1RepId, BC00122_A488AppRoleRoleId,
               BC00122_A487AppRoleAppId
               }
               , new Object[] {
               BC00123_A492AppRoleUpdUser, BC00123_n492AppRoleUpdUser, BC00123_A491AppRoleUpdDate, BC00123_n491AppRoleUpdDate, BC00123_A489AppRoleCreDate, BC00123_n489AppRoleCreDate, BC00123_A490AppRoleCreUser, BC00123_n490AppRoleCreUser, BC00123_A1RepId, BC00123_A488AppRoleRoleId,
               BC00123_A487AppRoleAppId
               }
               , new Object[] {
               BC00124_A1RepId
               }
               , new Object[] {
               BC00125_A1RepId
               }
               , new Object[] {
               BC00126_A492AppRoleUpdUser, BC00126_n492AppRoleUpdUser, BC00126_A491AppRoleUpdDate, BC00126_n491AppRoleUpdDate, BC00126_A489AppRoleCreDate, BC00126_n489AppRoleCreDate, BC00126_A490AppRoleCreUser, BC00126_n490AppRoleCreUser, BC00126_A1RepId, BC00126_A488AppRoleRoleId,
               BC00126_A487AppRoleAppId
               }
               , new Object[] {
               BC00127_A1RepId, BC00127_A487AppRoleAppId, BC00127_A488AppRoleRoleId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC001211_A38UserId, BC001211_A1RepId, BC001211_A493UserMemAppRoleAppId, BC001211_A494UserMemAppRoleRoleId
               }
               , new Object[] {
               BC001212_A492AppRoleUpdUser, BC001212_n492AppRoleUpdUser, BC001212_A491AppRoleUpdDate, BC001212_n491AppRoleUpdDate, BC001212_A489AppRoleCreDate, BC001212_n489AppRoleCreDate, BC001212_A490AppRoleCreUser, BC001212_n490AppRoleCreUser, BC001212_A1RepId, BC001212_A488AppRoleRoleId,
               BC001212_A487AppRoleAppId
               }
               , new Object[] {
               BC001213_A1RepId
               }
               , new Object[] {
               BC001214_A1RepId
               }
            }
         );
         // Seeds creation defaults into all three copies. The i copies are what
         // StandaloneModalInsert restores later.
         Z489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n489AppRoleCreDate = false;
         A489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n489AppRoleCreDate = false;
         i489AppRoleCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n489AppRoleCreDate = false;
         Z490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n490AppRoleCreUser = false;
         A490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n490AppRoleCreUser = false;
         i490AppRoleCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n490AppRoleCreUser = false;
         // Runs the transaction's start hook and the user Start event before clearing Gx_BScreen,
         // which standaloneModal requires to be 0.
         INITTRN( ) ;
         /* Execute user event: Start */
         E12122 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by CONFIRM_120 and Save, and cleared by insert_Check, so it is never left at 1
      /// after Check.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag shared by every step: 0 means no error and 1 means a message with severity 1
      /// was added. Each public entry point resets it, and each pipeline stage runs only while it
      /// is 0.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Gx_BScreen ;
      /// <summary>
      /// Set to 1 or 0 by GetKey1291, getByPrimaryKey, Load1291 and the scan methods. Callers must
      /// read it immediately, because the next lookup overwrites it.
      /// </summary>
      private short RcdFound91 ;
      /// <summary>
      /// Set by EndLevel1291 on a pass with no errors and consumed and cleared by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Z fields hold the values last read from or confirmed against the database, next to the
      /// current A fields. Save and Check compare A with Z to detect a changed key.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private long Z487AppRoleAppId ;
      private long A487AppRoleAppId ;
      private long Z488AppRoleRoleId ;
      private long A488AppRoleRoleId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Holds INS, UPD, DLT or DSP, or empty before the first SDT is bound. sMode91 keeps the
      /// caller's value while a lookup temporarily switches to DSP.
      /// </summary>
      private string Gx_mode ;
      private string sMode91 ;
      private string GXt_char1 ;
      private DateTime Z491AppRoleUpdDate ;
      private DateTime A491AppRoleUpdDate ;
      private DateTime Z489AppRoleCreDate ;
      private DateTime A489AppRoleCreDate ;
      /// <summary>
      /// i fields keep the creation defaults computed in initialize, for StandaloneModalInsert to
      /// restore.
      /// </summary>
      private DateTime i489AppRoleCreDate ;
      /// <summary>
      /// n fields are the null indicators that are sent to the write cursors ahead of each nullable
      /// value and mirrored in the SDT's _N members.
      /// </summary>
      private bool n490AppRoleCreUser ;
      private bool n489AppRoleCreDate ;
      private bool n492AppRoleUpdUser ;
      private bool n491AppRoleUpdDate ;
      private string Z492AppRoleUpdUser ;
      private string A492AppRoleUpdUser ;
      private string Z490AppRoleCreUser ;
      private string A490AppRoleCreUser ;
      private string i490AppRoleCreUser ;
      /// <summary>
      /// The SDT that all reads and writes mirror. It can only be replaced through SetSDT.
      /// </summary>
      private GAM.API.SdtApplicationRole bcApplicationRole ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs every cursor by index and fills the BC-prefixed arrays registered in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] BC00126_A492AppRoleUpdUser ;
      private bool[] BC00126_n492AppRoleUpdUser ;
      private DateTime[] BC00126_A491AppRoleUpdDate ;
      private bool[] BC00126_n491AppRoleUpdDate ;
      private DateTime[] BC00126_A489AppRoleCreDate ;
      private bool[] BC00126_n489AppRoleCreDate ;
      private string[] BC00126_A490AppRoleCreUser ;
      private bool[] BC00126_n490AppRoleCreUser ;
      private int[] BC00126_A1RepId ;
      private long[] BC00126_A488AppRoleRoleId ;
      private long[] BC00126_A487AppRoleAppId ;
      private int[] BC00125_A1RepId ;
      private int[] BC00124_A1RepId ;
      private int[] BC00127_A1RepId ;
      private long[] BC00127_A487AppRoleAppId ;
      private long[] BC00127_A488AppRoleRoleId ;
      private string[] BC00123_A492AppRoleUpdUser ;
      private bool[] BC00123_n492AppRoleUpdUser ;
      private DateTime[] BC00123_A491AppRoleUpdDate ;
      private bool[] BC00123_n491AppRoleUpdDate ;
      private DateTime[] BC00123_A489AppRoleCreDate ;
      private bool[] BC00123_n489AppRoleCreDate ;
      private string[] BC00123_A490AppRoleCreUser ;
      private bool[] BC00123_n490AppRoleCreUser ;
      private int[] BC00123_A1RepId ;
      private long[] BC00123_A488AppRoleRoleId ;
      private long[] BC00123_A487AppRoleAppId ;
      private string[] BC00122_A492AppRoleUpdUser ;
      private bool[] BC00122_n492AppRoleUpdUser ;
      private DateTime[] BC00122_A491AppRoleUpdDate ;
      private bool[] BC00122_n491AppRoleUpdDate ;
      private DateTime[] BC00122_A489AppRoleCreDate ;
      private bool[] BC00122_n489AppRoleCreDate ;
      private string[] BC00122_A490AppRoleCreUser ;
      private bool[] BC00122_n490AppRoleCreUser ;
      private int[] BC00122_A1RepId ;
      private long[] BC00122_A488AppRoleRoleId ;
      private long[] BC00122_A487AppRoleAppId ;
      private long[] BC001211_A38UserId ;
      private int[] BC001211_A1RepId ;
      private long[] BC001211_A493UserMemAppRoleAppId ;
      private long[] BC001211_A494UserMemAppRoleRoleId ;
      private string[] BC001212_A492AppRoleUpdUser ;
      private bool[] BC001212_n492AppRoleUpdUser ;
      private DateTime[] BC001212_A491AppRoleUpdDate ;
      private bool[] BC001212_n491AppRoleUpdDate ;
      private DateTime[] BC001212_A489AppRoleCreDate ;
      private bool[] BC001212_n489AppRoleCreDate ;
      private string[] BC001212_A490AppRoleCreUser ;
      private bool[] BC001212_n490AppRoleCreUser ;
      private int[] BC001212_A1RepId ;
      private long[] BC001212_A488AppRoleRoleId ;
      private long[] BC001212_A487AppRoleAppId ;
      /// <summary>
      /// BackMsgLst holds the caller's message list while LclMsgLst is installed in the context,
      /// and it is put back at the end of each entry point.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private int[] BC001213_A1RepId ;
      private int[] BC001214_A1RepId ;
   }

}
