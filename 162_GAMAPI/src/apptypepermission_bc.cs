/*
 * Keeps AppTypePermission records, keyed by repository id, application type id and permission id,
 * in step with a bound SdtAppTypePermission record, without a screen. Save and Check copy the
 * record into two sets of fields: A holds the values being worked on and Z the values last read.
 * They then look up the key and choose insert, update or delete (or the matching check-only path)
 * from the mode string INS, UPD or DLT and from whether the row exists. Each write runs the same
 * chain: reference checks, the concurrency comparison of Z against the stored row, audit stamping,
 * the numbered data store cursor, then EndLevel0R88 and AfterTrn. All steps share the AnyError
 * flag, so the first failure skips the later steps, and messages collect in a local list that is
 * swapped into the context for the length of each public call.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mime;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// Implements IGxSilentTrn, so callers drive it through Save, Check, Load, LoadKey, GetMode,
   /// SetMode, SetSDT and Errors; webExecute only prepares the object and processes no request.
   /// </summary>
   public class apptypepermission_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone use: it builds its own context and loads the data stores into it, so IsMain is
      /// true and cleanup later closes that context's connections. The theme is set only on this
      /// new context.
      /// </summary>
      public apptypepermission_bc( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the connections open for
      /// the caller to close.
      /// </summary>
      public apptypepermission_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Empty hook; initialize calls it just before the start event.
      /// </summary>
      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Fills the bound record with insert defaults. It reads the record with forceLoad 1, clears
      /// every non-key field, sets creation date and user to the server time and the current login,
      /// and writes the fields back. Keys already set in the record are kept, so a caller can fill
      /// the key first and then ask for defaults. The internal mode ends as INS.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0R88( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0R88( ) ;
         standaloneModal( ) ;
         AddRow0R88( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Acts only once per finished transaction: EndLevel0R88 sets trnEnded to 1 on success, and
      /// this method resets it to 0. After a successful insert it copies the keys to Z and sets the
      /// mode to UPD in both the class and the record. A second Save on the same record therefore
      /// takes the update path instead of inserting again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110R2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z328AppTypeId = A328AppTypeId;
               Z169AppTypePrmId = A169AppTypePrmId;
               SetMode( "UPD") ;
            }
         }
      }

      /// <summary>
      /// Returns an empty string; the object has no text form.
      /// </summary>
      public override string ToString( )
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
      /// Validates without writing; the *_Check methods reach it through insert_Check. In DLT mode
      /// it runs only the dependent-row checks. In any other mode it checks that the resource and
      /// the action exist and snapshots their names into Z. IsConfirmed becomes 1 only while
      /// AnyError is still 0.
      /// </summary>
      protected void CONFIRM_0R0( )
      {
         BeforeValidate0R88( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0R88( ) ;
            }
            else
            {
               CheckExtendedTable0R88( ) ;
               if ( AnyError == 0 )
               {
                  // Groups 7 and 8 copy only the resource name and the action name into Z.
                  ZM0R88( 7) ;
                  ZM0R88( 8) ;
               }
               // Cursors 2 and 3 are closed whether the check passed or not.
               CloseExtendedTableCursors0R88( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      /// <summary>
      /// Empty start event; it runs at the end of initialize.
      /// </summary>
      protected void E120R2( )
      {
      }

      /// <summary>
      /// Empty event; AfterTrn calls it after each successful transaction.
      /// </summary>
      protected void E110R2( )
      {
      }

      /// <summary>
      /// Copies current A values into their Z counterparts, in groups chosen by GX_JID. 6 is the
      /// permission's own non-key columns, 7 the resource name, 8 the action name, 0 all three
      /// groups, and -6 everything including the three keys. Example: ZM0R88(0) before an insert
      /// copies the nine non-key columns and both names, but leaves Z1RepId, Z328AppTypeId and
      /// Z169AppTypePrmId as they were.
      /// </summary>
      protected void ZM0R88( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z355AppTypePrmName = A355AppTypePrmName;
            Z476AppTypePrmUpdUser = A476AppTypePrmUpdUser;
            Z475AppTypePrmUpdDate = A475AppTypePrmUpdDate;
            Z331AppTypePrmGUID = A331AppTypePrmGUID;
            Z336AppTypePrmIsParent = A336AppTypePrmIsParent;
            Z473AppTypePrmCreDate = A473AppTypePrmCreDate;
            Z474AppTypePrmCreUser = A474AppTypePrmCreUser;
            Z319AppTypeResId = A319AppTypeResId;
            Z322AppTypeActId = A322AppTypeActId;
         }
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
            Z321AppTypeResName = A321AppTypeResName;
         }
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z335AppTypeActName = A335AppTypeActName;
         }
         // -6 follows a fresh read in Load0R88, LoadKey and Load, so afterwards Z equals the
         // stored row plus its key.
         if ( GX_JID == -6 )
         {
            Z355AppTypePrmName = A355AppTypePrmName;
            Z169AppTypePrmId = A169AppTypePrmId;
            Z476AppTypePrmUpdUser = A476AppTypePrmUpdUser;
            Z475AppTypePrmUpdDate = A475AppTypePrmUpdDate;
            Z331AppTypePrmGUID = A331AppTypePrmGUID;
            Z336AppTypePrmIsParent = A336AppTypePrmIsParent;
            Z473AppTypePrmCreDate = A473AppTypePrmCreDate;
            Z474AppTypePrmCreUser = A474AppTypePrmCreUser;
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z319AppTypeResId = A319AppTypeResId;
            Z322AppTypeActId = A322AppTypeActId;
            Z321AppTypeResName = A321AppTypeResName;
            Z335AppTypeActName = A335AppTypeActName;
         }
      }

      /// <summary>
      /// Gx_BScreen 0 is one of the conditions standaloneModal needs before it fills creation
      /// defaults.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// In INS mode only, fills the creation fields that are still unset. A blank user becomes the
      /// login returned by usergetlogin. A date equal to DateTime.MinValue becomes the server's
      /// current time. Values already present, such as those from InitializeNonKey0R88, are kept.
      /// In DSP, UPD or DLT mode nothing changes.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A474AppTypePrmCreUser)) && ( Gx_BScreen == 0 ) )
         {
            // GXt_char1 receives usergetlogin's out value, which is then copied into the field and
            // flagged not null.
            GXt_char1 = A474AppTypePrmCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A474AppTypePrmCreUser = GXt_char1;
            n474AppTypePrmCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A473AppTypePrmCreDate) && ( Gx_BScreen == 0 ) )
         {
            A473AppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n473AppTypePrmCreDate = false;
         }
      }

      /// <summary>
      /// Reads the row for the current key through cursor 4, which also returns the resource and
      /// action names, and takes a full Z snapshot. When no row comes back (status 101) the fields
      /// keep their values and RcdFound88 is not touched here. The permission name is recomputed in
      /// both cases.
      /// </summary>
      protected void Load0R88( )
      {
         /* Using cursor BC000R6 */
         pr_default.execute(4, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound88 = 1;
            A355AppTypePrmName = BC000R6_A355AppTypePrmName[0];
            A476AppTypePrmUpdUser = BC000R6_A476AppTypePrmUpdUser[0];
            n476AppTypePrmUpdUser = BC000R6_n476AppTypePrmUpdUser[0];
            A475AppTypePrmUpdDate = BC000R6_A475AppTypePrmUpdDate[0];
            n475AppTypePrmUpdDate = BC000R6_n475AppTypePrmUpdDate[0];
            A331AppTypePrmGUID = BC000R6_A331AppTypePrmGUID[0];
            A321AppTypeResName = BC000R6_A321AppTypeResName[0];
            A335AppTypeActName = BC000R6_A335AppTypeActName[0];
            A336AppTypePrmIsParent = BC000R6_A336AppTypePrmIsParent[0];
            A473AppTypePrmCreDate = BC000R6_A473AppTypePrmCreDate[0];
            n473AppTypePrmCreDate = BC000R6_n473AppTypePrmCreDate[0];
            A474AppTypePrmCreUser = BC000R6_A474AppTypePrmCreUser[0];
            n474AppTypePrmCreUser = BC000R6_n474AppTypePrmCreUser[0];
            A319AppTypeResId = BC000R6_A319AppTypeResId[0];
            A322AppTypeActId = BC000R6_A322AppTypeActId[0];
            ZM0R88( -6) ;
         }
         pr_default.close(4);
         OnLoadActions0R88( ) ;
      }

      /// <summary>
      /// The permission name is always derived and never taken from the caller: the trimmed
      /// resource name, a dot, then the trimmed action name. Example: "Users   " and "read" give
      /// "Users.read".
      /// </summary>
      protected void OnLoadActions0R88( )
      {
         A355AppTypePrmName = StringUtil.Trim( A321AppTypeResName) + "." + StringUtil.Trim( A335AppTypeActName);
      }

      /// <summary>
      /// Checks that the resource (cursor 2) and the action (cursor 3) exist under the same
      /// repository and application type. Each missing one adds its own ForeignKeyNotFound message
      /// and sets AnyError, so both failures can show in one call. It then copies both names and
      /// recomputes the permission name from them.
      /// </summary>
      protected void CheckExtendedTable0R88( )
      {
         // Runs first so that an INS record gets its creation defaults before the references are
         // checked.
         standaloneModal( ) ;
         /* Using cursor BC000R4 */
         pr_default.execute(2, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'Application Type Resource'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         A321AppTypeResName = BC000R4_A321AppTypeResName[0];
         pr_default.close(2);
         /* Using cursor BC000R5 */
         pr_default.execute(3, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem("No matching 'Application Action'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         A335AppTypeActName = BC000R5_A335AppTypeActName[0];
         pr_default.close(3);
         A355AppTypePrmName = StringUtil.Trim( A321AppTypeResName) + "." + StringUtil.Trim( A335AppTypeActName);
      }

      /// <summary>
      /// Runs at the end of every write path, including paths where CheckExtendedTable0R88 never
      /// opened these cursors.
      /// </summary>
      protected void CloseExtendedTableCursors0R88( )
      {
         pr_default.close(2);
         pr_default.close(3);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Tests existence only: cursor 5 returns just the key columns, so no other field changes.
      /// RcdFound88 is 1 when a row with the current three keys exists and 0 otherwise. Save and
      /// Check use that value to choose their path.
      /// </summary>
      protected void GetKey0R88( )
      {
         /* Using cursor BC000R7 */
         pr_default.execute(5, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound88 = 1;
         }
         else
         {
            RcdFound88 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Reads the full row for the current key through cursor 1. On a hit the keys are copied into
      /// Z, and Load0R88 re-reads the row with its names and takes the full Z snapshot. The mode is
      /// switched to DSP for that step so standaloneModal adds no insert defaults, then restored.
      /// On a miss, or when the reload sets AnyError, the non-key fields are reset and RcdFound88
      /// ends at 0.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000R3 */
         pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            // Group 6 is copied before the cursor values overwrite A, so Z briefly holds the
            // values from before this read; Load0R88 replaces them.
            ZM0R88( 6) ;
            RcdFound88 = 1;
            A355AppTypePrmName = BC000R3_A355AppTypePrmName[0];
            A169AppTypePrmId = BC000R3_A169AppTypePrmId[0];
            A476AppTypePrmUpdUser = BC000R3_A476AppTypePrmUpdUser[0];
            n476AppTypePrmUpdUser = BC000R3_n476AppTypePrmUpdUser[0];
            A475AppTypePrmUpdDate = BC000R3_A475AppTypePrmUpdDate[0];
            n475AppTypePrmUpdDate = BC000R3_n475AppTypePrmUpdDate[0];
            A331AppTypePrmGUID = BC000R3_A331AppTypePrmGUID[0];
            A336AppTypePrmIsParent = BC000R3_A336AppTypePrmIsParent[0];
            A473AppTypePrmCreDate = BC000R3_A473AppTypePrmCreDate[0];
            n473AppTypePrmCreDate = BC000R3_n473AppTypePrmCreDate[0];
            A474AppTypePrmCreUser = BC000R3_A474AppTypePrmCreUser[0];
            n474AppTypePrmCreUser = BC000R3_n474AppTypePrmCreUser[0];
            A1RepId = BC000R3_A1RepId[0];
            A328AppTypeId = BC000R3_A328AppTypeId[0];
            A319AppTypeResId = BC000R3_A319AppTypeResId[0];
            A322AppTypeActId = BC000R3_A322AppTypeActId[0];
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z169AppTypePrmId = A169AppTypePrmId;
            sMode88 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0R88( ) ;
            if ( AnyError == 1 )
            {
               RcdFound88 = 0;
               InitializeNonKey0R88( ) ;
            }
            Gx_mode = sMode88;
         }
         else
         {
            RcdFound88 = 0;
            InitializeNonKey0R88( ) ;
            sMode88 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode88;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Picks UPD when the key exists and INS when it does not, then loads the row. On INS,
      /// getByPrimaryKey's miss branch resets the non-key fields.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0R88( ) ;
         if ( RcdFound88 == 0 )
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
      /// Validation only; IsConfirmed is reset to 0 afterwards, so a check never leaves the object
      /// marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0R0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks share this path. CONFIRM_0R0 branches on Gx_mode, so DLT still
      /// gets the dependent-row checks.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Skipped in INS mode. Otherwise it re-reads the row through cursor 0 and compares every
      /// non-key column with its Z value. Status 103 gives RecordIsLocked. A missing row (status
      /// 101) or any difference gives RecordWasChanged. Example: if the stored action id changed
      /// after this record was loaded, Z322AppTypeActId no longer matches and the write is refused.
      /// Cursor 0 stays open until EndLevel0R88 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency0R88( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000R2 */
            pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypePermission"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc carries the result of the first half of the comparison into the second
               // condition.
               Gx_longc = false;
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z355AppTypePrmName, BC000R2_A355AppTypePrmName[0]) != 0 ) || ( StringUtil.StrCmp(Z476AppTypePrmUpdUser, BC000R2_A476AppTypePrmUpdUser[0]) != 0 ) || ( Z475AppTypePrmUpdDate != BC000R2_A475AppTypePrmUpdDate[0] ) || ( StringUtil.StrCmp(Z331AppTypePrmGUID, BC000R2_A331AppTypePrmGUID[0]) != 0 ) || ( Z336AppTypePrmIsParent != BC000R2_A336AppTypePrmIsParent[0] ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z473AppTypePrmCreDate != BC000R2_A473AppTypePrmCreDate[0] ) || ( StringUtil.StrCmp(Z474AppTypePrmCreUser, BC000R2_A474AppTypePrmCreUser[0]) != 0 ) || ( Z319AppTypeResId != BC000R2_A319AppTypeResId[0] ) || ( Z322AppTypeActId != BC000R2_A322AppTypeActId[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"AppTypePermission"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Write path for a new row, in this order: reference checks, a Z snapshot of group 0, the
      /// concurrency step (a no-op in INS mode), audit stamping in AfterConfirm0R88, then cursor 6.
      /// Cursor 6 takes every column, with each nullable value preceded by its flag. An error at
      /// any step skips the steps after it.
      /// </summary>
      protected void Insert0R88( )
      {
         BeforeValidate0R88( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0R88( ) ;
         }
         if ( AnyError == 0 )
         {
            // Makes Z match what is about to be written, so a later update through this object
            // compares against the inserted values.
            ZM0R88( 0) ;
            CheckOptimisticConcurrency0R88( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0R88( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0R88( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(6, new Object[] {A355AppTypePrmName, A169AppTypePrmId, n476AppTypePrmUpdUser, A476AppTypePrmUpdUser, n475AppTypePrmUpdDate, A475AppTypePrmUpdDate, A331AppTypePrmGUID, A336AppTypePrmIsParent, n473AppTypePrmCreDate, A473AppTypePrmCreDate, n474AppTypePrmCreUser, A474AppTypePrmCreUser, A1RepId, A328AppTypeId, A319AppTypeResId, A322AppTypeActId});
                     pr_default.close(6);
                     // Flags the AppTypePermission table as updated in the default data store's
                     // smart cache provider.
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypePermission");
                     // Status 1 from the insert cursor is reported as a duplicate primary key.
                     if ( (pr_default.getStatus(6) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true );
                        }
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
               Load0R88( ) ;
            }
            // Runs whether or not the insert succeeded; it sets trnEnded only on success.
            EndLevel0R88( ) ;
         }
         // Cursors 2 and 3 are closed even when validation stopped the insert early.
         CloseExtendedTableCursors0R88( ) ;
      }

      /// <summary>
      /// Same chain as Insert0R88 but without the Z snapshot, so the concurrency step compares the
      /// stored row against the values loaded before the caller's edits. Cursor 7 takes the non-key
      /// columns first and the three keys last.
      /// </summary>
      protected void Update0R88( )
      {
         BeforeValidate0R88( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0R88( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0R88( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0R88( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0R88( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(7, new Object[] {A355AppTypePrmName, n476AppTypePrmUpdUser, A476AppTypePrmUpdUser, n475AppTypePrmUpdDate, A475AppTypePrmUpdDate, A331AppTypePrmGUID, A336AppTypePrmIsParent, n473AppTypePrmCreDate, A473AppTypePrmCreDate, n474AppTypePrmCreUser, A474AppTypePrmCreUser, A319AppTypeResId, A322AppTypeActId, A1RepId, A328AppTypeId, A169AppTypePrmId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypePermission");
                     // Status 103 from the update cursor is reported as a locked record.
                     if ( (pr_default.getStatus(7) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypePermission"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0R88( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Re-reads the row after a successful update so the fields, including
                           // the new audit stamp, match the database before they are written back
                           // to the record.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true );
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
            EndLevel0R88( ) ;
         }
         CloseExtendedTableCursors0R88( ) ;
      }

      protected void DeferredUpdate0R88( )
      {
      }

      /// <summary>
      /// Forces DLT mode, runs the concurrency step, refuses the delete when dependent rows exist,
      /// stamps the audit fields, and deletes by the three keys through cursor 8. Only the keys are
      /// passed, so the other fields do not affect which row goes.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0R88( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0R88( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0R88( ) ;
            AfterConfirm0R88( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0R88( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(8, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("AppTypePermission");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), 0, "", true );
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
         // EndLevel0R88 runs in DLT mode, which makes it close cursor 0 that the concurrency step
         // opened. The mode held before this step is put back afterwards.
         sMode88 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0R88( ) ;
         Gx_mode = sMode88;
      }

      /// <summary>
      /// Loads the resource and action names through cursors 9 and 10. It then looks for rows that
      /// still reference this permission: role permissions (cursor 11), and the two member
      /// permission links that the messages call child (cursor 12) and parent (cursor 13). Each hit
      /// adds a CannotDeleteReferencedRecord message, so every blocking reference is listed
      /// together.
      /// </summary>
      protected void OnDeleteControls0R88( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000R11 */
            pr_default.execute(9, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
            A321AppTypeResName = BC000R11_A321AppTypeResName[0];
            pr_default.close(9);
            /* Using cursor BC000R12 */
            pr_default.execute(10, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
            A335AppTypeActName = BC000R12_A335AppTypeActName[0];
            pr_default.close(10);
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000R13 */
            pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
            if ( (pr_default.getStatus(11) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Role application type permission"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC000R14 */
            pr_default.execute(12, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
            if ( (pr_default.getStatus(12) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Permission type member permission (Application Type Child)"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
            /* Using cursor BC000R15 */
            pr_default.execute(13, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
            if ( (pr_default.getStatus(13) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Permission type member permission (Application Type Parent)"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(13);
         }
      }

      /// <summary>
      /// Closes out a write attempt. Cursor 0 is closed unless the mode is INS, because only
      /// non-insert paths open it. BeforeComplete rules run and trnEnded is set to 1 only when
      /// there is no error, and IsModified is cleared. On error, the context's wjLoc and
      /// nUserReturn are cleared.
      /// </summary>
      protected void EndLevel0R88( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0R88( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 14 for the current key and loads the first row, names included, into the
      /// fields; RcdFound88 is 1 on a hit. The cursor stays open so ScanKeyNext0R88 can read on
      /// from it, until ScanKeyEnd0R88 closes it.
      /// </summary>
      public void ScanKeyStart0R88( )
      {
         /* Using cursor BC000R16 */
         pr_default.execute(14, new Object[] {A1RepId, A328AppTypeId, A169AppTypePrmId});
         RcdFound88 = 0;
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound88 = 1;
            A355AppTypePrmName = BC000R16_A355AppTypePrmName[0];
            A169AppTypePrmId = BC000R16_A169AppTypePrmId[0];
            A476AppTypePrmUpdUser = BC000R16_A476AppTypePrmUpdUser[0];
            n476AppTypePrmUpdUser = BC000R16_n476AppTypePrmUpdUser[0];
            A475AppTypePrmUpdDate = BC000R16_A475AppTypePrmUpdDate[0];
            n475AppTypePrmUpdDate = BC000R16_n475AppTypePrmUpdDate[0];
            A331AppTypePrmGUID = BC000R16_A331AppTypePrmGUID[0];
            A321AppTypeResName = BC000R16_A321AppTypeResName[0];
            A335AppTypeActName = BC000R16_A335AppTypeActName[0];
            A336AppTypePrmIsParent = BC000R16_A336AppTypePrmIsParent[0];
            A473AppTypePrmCreDate = BC000R16_A473AppTypePrmCreDate[0];
            n473AppTypePrmCreDate = BC000R16_n473AppTypePrmCreDate[0];
            A474AppTypePrmCreUser = BC000R16_A474AppTypePrmCreUser[0];
            n474AppTypePrmCreUser = BC000R16_n474AppTypePrmCreUser[0];
            A1RepId = BC000R16_A1RepId[0];
            A328AppTypeId = BC000R16_A328AppTypeId[0];
            A319AppTypeResId = BC000R16_A319AppTypeResId[0];
            A322AppTypeActId = BC000R16_A322AppTypeActId[0];
         }
      }

      /// <summary>
      /// Advances cursor 14 and loads the next row; RcdFound88 stays 0 when no row remains.
      /// </summary>
      protected void ScanKeyNext0R88( )
      {
         pr_default.readNext(14);
         RcdFound88 = 0;
         ScanKeyLoad0R88( ) ;
      }

      /// <summary>
      /// Performs the same field copy as ScanKeyStart0R88 in DSP mode, then restores the caller's
      /// mode.
      /// </summary>
      protected void ScanKeyLoad0R88( )
      {
         sMode88 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound88 = 1;
            A355AppTypePrmName = BC000R16_A355AppTypePrmName[0];
            A169AppTypePrmId = BC000R16_A169AppTypePrmId[0];
            A476AppTypePrmUpdUser = BC000R16_A476AppTypePrmUpdUser[0];
            n476AppTypePrmUpdUser = BC000R16_n476AppTypePrmUpdUser[0];
            A475AppTypePrmUpdDate = BC000R16_A475AppTypePrmUpdDate[0];
            n475AppTypePrmUpdDate = BC000R16_n475AppTypePrmUpdDate[0];
            A331AppTypePrmGUID = BC000R16_A331AppTypePrmGUID[0];
            A321AppTypeResName = BC000R16_A321AppTypeResName[0];
            A335AppTypeActName = BC000R16_A335AppTypeActName[0];
            A336AppTypePrmIsParent = BC000R16_A336AppTypePrmIsParent[0];
            A473AppTypePrmCreDate = BC000R16_A473AppTypePrmCreDate[0];
            n473AppTypePrmCreDate = BC000R16_n473AppTypePrmCreDate[0];
            A474AppTypePrmCreUser = BC000R16_A474AppTypePrmCreUser[0];
            n474AppTypePrmCreUser = BC000R16_n474AppTypePrmCreUser[0];
            A1RepId = BC000R16_A1RepId[0];
            A328AppTypeId = BC000R16_A328AppTypeId[0];
            A319AppTypeResId = BC000R16_A319AppTypeResId[0];
            A322AppTypeActId = BC000R16_A322AppTypeActId[0];
         }
         Gx_mode = sMode88;
      }

      protected void ScanKeyEnd0R88( )
      {
         pr_default.close(14);
      }

      /// <summary>
      /// Audit stamp applied on every insert, update and delete that passes its checks: the update
      /// user becomes the current login and the update date the server's current time, both flagged
      /// not null.
      /// </summary>
      protected void AfterConfirm0R88( )
      {
         /* After Confirm Rules */
         GXt_char1 = A476AppTypePrmUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A476AppTypePrmUpdUser = GXt_char1;
         n476AppTypePrmUpdUser = false;
         A475AppTypePrmUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n475AppTypePrmUpdDate = false;
      }

      /// <summary>
      /// This hook and the three after it are empty. They sit in the write chain and run only while
      /// AnyError is 0.
      /// </summary>
      protected void BeforeInsert0R88( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0R88( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0R88( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0R88( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0R88( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0R88( )
      {
      }

      /// <summary>
      /// Writes every field, Z value and null flag into the bound record.
      /// </summary>
      protected void AddRow0R88( )
      {
         VarsToRow88( bcAppTypePermission) ;
      }

      /// <summary>
      /// Reads the bound record, audit fields included, because forceLoad is 1.
      /// </summary>
      protected void ReadRow0R88( )
      {
         RowToVars88( bcAppTypePermission, 1) ;
      }

      /// <summary>
      /// Resets every non-key field and its Z value and leaves the three keys alone. The current
      /// creation date and user get fresh defaults (server time and current login) rather than
      /// blanks. The Z creation date becomes DateTime.MinValue, so it differs from the current
      /// value.
      /// </summary>
      protected void InitializeNonKey0R88( )
      {
         A476AppTypePrmUpdUser = "";
         n476AppTypePrmUpdUser = false;
         A475AppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
         n475AppTypePrmUpdDate = false;
         A355AppTypePrmName = "";
         A331AppTypePrmGUID = "";
         A319AppTypeResId = 0;
         A321AppTypeResName = "";
         A322AppTypeActId = 0;
         A335AppTypeActName = "";
         A336AppTypePrmIsParent = false;
         A473AppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n473AppTypePrmCreDate = false;
         A474AppTypePrmCreUser = (String)(new usergetlogin(context).executeUdp( ));
         n474AppTypePrmCreUser = false;
         Z355AppTypePrmName = "";
         Z476AppTypePrmUpdUser = "";
         Z475AppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
         Z331AppTypePrmGUID = "";
         Z336AppTypePrmIsParent = false;
         Z473AppTypePrmCreDate = (DateTime)(DateTime.MinValue);
         Z474AppTypePrmCreUser = "";
         Z319AppTypeResId = 0;
         Z322AppTypeActId = 0;
      }

      /// <summary>
      /// Zeroes the three keys, then resets the non-key fields.
      /// </summary>
      protected void InitAll0R88( )
      {
         A1RepId = 0;
         A328AppTypeId = 0;
         A169AppTypePrmId = 0;
         InitializeNonKey0R88( ) ;
      }

      /// <summary>
      /// Restores the creation date and user from the i fields captured in initialize.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A474AppTypePrmCreUser = i474AppTypePrmCreUser;
         n474AppTypePrmCreUser = false;
         A473AppTypePrmCreDate = i473AppTypePrmCreDate;
         n473AppTypePrmCreDate = false;
      }

      /// <summary>
      /// Exports the whole state into a record: current values, every Z value under its _Z
      /// property, and each null flag as a short under its _N property. Example:
      /// n475AppTypePrmUpdDate set to true becomes gxTpr_Apptypeprmupddate_N equal to 1.
      /// </summary>
      public void VarsToRow88( SdtAppTypePermission obj88 )
      {
         obj88.gxTpr_Mode = Gx_mode;
         obj88.gxTpr_Apptypeprmupduser = A476AppTypePrmUpdUser;
         obj88.gxTpr_Apptypeprmupddate = A475AppTypePrmUpdDate;
         obj88.gxTpr_Apptypeprmname = A355AppTypePrmName;
         obj88.gxTpr_Apptypeprmguid = A331AppTypePrmGUID;
         obj88.gxTpr_Apptyperesid = A319AppTypeResId;
         obj88.gxTpr_Apptyperesname = A321AppTypeResName;
         obj88.gxTpr_Apptypeactid = A322AppTypeActId;
         obj88.gxTpr_Apptypeactname = A335AppTypeActName;
         obj88.gxTpr_Apptypeprmisparent = A336AppTypePrmIsParent;
         obj88.gxTpr_Apptypeprmcredate = A473AppTypePrmCreDate;
         obj88.gxTpr_Apptypeprmcreuser = A474AppTypePrmCreUser;
         obj88.gxTpr_Repid = A1RepId;
         obj88.gxTpr_Apptypeid = A328AppTypeId;
         obj88.gxTpr_Apptypeprmid = A169AppTypePrmId;
         obj88.gxTpr_Repid_Z = Z1RepId;
         obj88.gxTpr_Apptypeid_Z = Z328AppTypeId;
         obj88.gxTpr_Apptypeprmguid_Z = Z331AppTypePrmGUID;
         obj88.gxTpr_Apptyperesid_Z = Z319AppTypeResId;
         obj88.gxTpr_Apptyperesname_Z = Z321AppTypeResName;
         obj88.gxTpr_Apptypeactid_Z = Z322AppTypeActId;
         obj88.gxTpr_Apptypeactname_Z = Z335AppTypeActName;
         obj88.gxTpr_Apptypeprmid_Z = Z169AppTypePrmId;
         obj88.gxTpr_Apptypeprmname_Z = Z355AppTypePrmName;
         obj88.gxTpr_Apptypeprmisparent_Z = Z336AppTypePrmIsParent;
         obj88.gxTpr_Apptypeprmcredate_Z = Z473AppTypePrmCreDate;
         obj88.gxTpr_Apptypeprmcreuser_Z = Z474AppTypePrmCreUser;
         obj88.gxTpr_Apptypeprmupddate_Z = Z475AppTypePrmUpdDate;
         obj88.gxTpr_Apptypeprmupduser_Z = Z476AppTypePrmUpdUser;
         obj88.gxTpr_Apptypeprmcredate_N = (short)(Convert.ToInt16(n473AppTypePrmCreDate));
         obj88.gxTpr_Apptypeprmcreuser_N = (short)(Convert.ToInt16(n474AppTypePrmCreUser));
         obj88.gxTpr_Apptypeprmupddate_N = (short)(Convert.ToInt16(n475AppTypePrmUpdDate));
         obj88.gxTpr_Apptypeprmupduser_N = (short)(Convert.ToInt16(n476AppTypePrmUpdUser));
         obj88.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Sets only the three key properties; every other property of the record is left as it was.
      /// </summary>
      public void KeyVarsToRow88( SdtAppTypePermission obj88 )
      {
         obj88.gxTpr_Repid = A1RepId;
         obj88.gxTpr_Apptypeid = A328AppTypeId;
         obj88.gxTpr_Apptypeprmid = A169AppTypePrmId;
         return  ;
      }

      /// <summary>
      /// Imports a record. With forceLoad 1 the four audit fields are also taken from it. With 0,
      /// as Save, Check and Load use it, those four keep the values already held, though their null
      /// flags are still read from the _N properties. Example: a creation date edited in the record
      /// is ignored by Save. The mode is read both first and last.
      /// </summary>
      public void RowToVars88( SdtAppTypePermission obj88 ,
                               int forceLoad )
      {
         Gx_mode = obj88.gxTpr_Mode;
         if ( forceLoad == 1 )
         {
            A476AppTypePrmUpdUser = obj88.gxTpr_Apptypeprmupduser;
            n476AppTypePrmUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A475AppTypePrmUpdDate = obj88.gxTpr_Apptypeprmupddate;
            n475AppTypePrmUpdDate = false;
         }
         A355AppTypePrmName = obj88.gxTpr_Apptypeprmname;
         A331AppTypePrmGUID = obj88.gxTpr_Apptypeprmguid;
         A319AppTypeResId = obj88.gxTpr_Apptyperesid;
         A321AppTypeResName = obj88.gxTpr_Apptyperesname;
         A322AppTypeActId = obj88.gxTpr_Apptypeactid;
         A335AppTypeActName = obj88.gxTpr_Apptypeactname;
         A336AppTypePrmIsParent = obj88.gxTpr_Apptypeprmisparent;
         if ( forceLoad == 1 )
         {
            A473AppTypePrmCreDate = obj88.gxTpr_Apptypeprmcredate;
            n473AppTypePrmCreDate = false;
         }
         if ( forceLoad == 1 )
         {
            A474AppTypePrmCreUser = obj88.gxTpr_Apptypeprmcreuser;
            n474AppTypePrmCreUser = false;
         }
         A1RepId = obj88.gxTpr_Repid;
         A328AppTypeId = obj88.gxTpr_Apptypeid;
         A169AppTypePrmId = obj88.gxTpr_Apptypeprmid;
         Z1RepId = obj88.gxTpr_Repid_Z;
         Z328AppTypeId = obj88.gxTpr_Apptypeid_Z;
         Z331AppTypePrmGUID = obj88.gxTpr_Apptypeprmguid_Z;
         Z319AppTypeResId = obj88.gxTpr_Apptyperesid_Z;
         Z321AppTypeResName = obj88.gxTpr_Apptyperesname_Z;
         Z322AppTypeActId = obj88.gxTpr_Apptypeactid_Z;
         Z335AppTypeActName = obj88.gxTpr_Apptypeactname_Z;
         Z169AppTypePrmId = obj88.gxTpr_Apptypeprmid_Z;
         Z355AppTypePrmName = obj88.gxTpr_Apptypeprmname_Z;
         Z336AppTypePrmIsParent = obj88.gxTpr_Apptypeprmisparent_Z;
         Z473AppTypePrmCreDate = obj88.gxTpr_Apptypeprmcredate_Z;
         Z474AppTypePrmCreUser = obj88.gxTpr_Apptypeprmcreuser_Z;
         Z475AppTypePrmUpdDate = obj88.gxTpr_Apptypeprmupddate_Z;
         Z476AppTypePrmUpdUser = obj88.gxTpr_Apptypeprmupduser_Z;
         n473AppTypePrmCreDate = (bool)(Convert.ToBoolean(obj88.gxTpr_Apptypeprmcredate_N));
         n474AppTypePrmCreUser = (bool)(Convert.ToBoolean(obj88.gxTpr_Apptypeprmcreuser_N));
         n475AppTypePrmUpdDate = (bool)(Convert.ToBoolean(obj88.gxTpr_Apptypeprmupddate_N));
         n476AppTypePrmUpdUser = (bool)(Convert.ToBoolean(obj88.gxTpr_Apptypeprmupduser_N));
         Gx_mode = obj88.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Loads by an explicit key array: element 0 is read as the int repository id and elements 1
      /// and 2 as long ids. A found row sets UPD and copies the keys into Z. When no row is found,
      /// the mode becomes INS and the record is still filled with the reset fields, but
      /// PrimaryKeyNotFound is added and AnyError is set.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // The context's list is swapped for LclMsgLst until the end of the call, so this call's
         // messages are read through GetMessages.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A328AppTypeId = (long)getParm(obj,1);
         A169AppTypePrmId = (long)getParm(obj,2);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0R88( ) ;
         ScanKeyStart0R88( ) ;
         if ( RcdFound88 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z169AppTypePrmId = A169AppTypePrmId;
         }
         // Runs on both outcomes; on a miss it copies the reset values into Z.
         ZM0R88( -6) ;
         OnLoadActions0R88( ) ;
         AddRow0R88( ) ;
         ScanKeyEnd0R88( ) ;
         if ( RcdFound88 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey but takes the key from the bound record.
      /// </summary>
      public void Load( )
      {
         // Unlike LoadKey, this path does not reset the non-key fields before the scan, so on a
         // miss the record keeps the values it came in with.
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars88( bcAppTypePermission, 0) ;
         ScanKeyStart0R88( ) ;
         if ( RcdFound88 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z169AppTypePrmId = A169AppTypePrmId;
         }
         ZM0R88( -6) ;
         OnLoadActions0R88( ) ;
         AddRow0R88( ) ;
         ScanKeyEnd0R88( ) ;
         if ( RcdFound88 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Decision table, where RcdFound88 comes from GetKey0R88 and "key changed" means some A key
      /// differs from its Z key. INS always inserts. A found row with a changed key gets the Z key
      /// back and CandidateKeyNotFound. A found row in DLT mode is deleted. Any other found row is
      /// updated. A missing row in DLT mode gets CandidateKeyNotFound. A missing row in UPD mode
      /// gets an error. Every other missing row is inserted.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars88( bcAppTypePermission, 0) ;
         nKeyPressed = 1;
         GetKey0R88( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0R88( ) ;
         }
         else
         {
            if ( RcdFound88 == 1 )
            {
               // Example: a record loaded with RepId 1 and then edited to RepId 2 fails here and
               // gets RepId 1 back, since a key cannot be changed by update.
               if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
               {
                  A1RepId = Z1RepId;
                  A328AppTypeId = Z328AppTypeId;
                  A169AppTypePrmId = Z169AppTypePrmId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // AfterTrn runs again at the end of Save but finds trnEnded already reset to 0.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0R88( ) ;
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
                  // A missing row with a key different from Z is a new key; UPD cannot apply it.
                  if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0R88( ) ;
                     }
                  }
                  else
                  {
                     // Key unchanged but the row is gone: in UPD mode this means it was deleted
                     // after loading, reported with GXM_recdeleted.
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0R88( ) ;
                     }
                  }
               }
            }
         }
         // Finishes the transaction state and writes the result, including a mode switched to UPD
         // by AfterTrn, back into the record.
         AfterTrn( ) ;
         VarsToRow88( bcAppTypePermission) ;
         context.GX_msglist = BackMsgLst;
         return  ;
      }

      /// <summary>
      /// Makes the same decisions as Save but through the *_Check methods, which validate without
      /// writing. An INS record whose key already exists gets DuplicatePrimaryKey here instead. At
      /// the end cursors 1, 9 and 10 are closed and the data store is rolled back, and the record
      /// still receives the resulting fields and mode.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars88( bcAppTypePermission, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0R88( ) ;
         if ( RcdFound88 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
            {
               A1RepId = Z1RepId;
               A328AppTypeId = Z328AppTypeId;
               A169AppTypePrmId = Z169AppTypePrmId;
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
            if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A169AppTypePrmId != Z169AppTypePrmId ) )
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
         pr_default.close(9);
         pr_default.close(10);
         context.RollbackDataStores("AppTypePermission_BC");
         VarsToRow88( bcAppTypePermission) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// 1 when the last call left AnyError set, otherwise 0.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (int)(0) ;
         }
         else
         {
            return (int)(1) ;
         }
      }

      /// <summary>
      /// Holds the messages of the last Save, Check, Load or LoadKey, which collect in this list.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The record's mode takes precedence: it is copied into the class before being returned.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcAppTypePermission.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the class and the record on the same mode.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcAppTypePermission.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Binds a record. For a different object, an empty mode becomes INS. With sdtToBc equal to
      /// 1, the class's current fields are written into the new record; otherwise its values, audit
      /// fields included, are read into the class. Passing the already bound object only turns an
      /// empty mode into INS.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcAppTypePermission )
         {
            bcAppTypePermission = (SdtAppTypePermission)(sdt);
            if ( StringUtil.StrCmp(bcAppTypePermission.gxTpr_Mode, "") == 0 )
            {
               bcAppTypePermission.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow88( bcAppTypePermission) ;
            }
            else
            {
               RowToVars88( bcAppTypePermission, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcAppTypePermission.gxTpr_Mode, "") == 0 )
            {
               bcAppTypePermission.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Re-reads all fields, audit fields included, from the bound record.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars88( bcAppTypePermission, 1) ;
         return  ;
      }

      /// <summary>
      /// The bound record that Save, Check, Load and LoadKey write their results into.
      /// </summary>
      public SdtAppTypePermission AppTypePermission_BC
      {
         get {
            return bcAppTypePermission ;
         }

      }

      /// <summary>
      /// Only prepares the object; no request is read or answered here.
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
      /// Closes the cursors that can stay open (1, 9, 10). It closes the context's connections only
      /// for an instance built by the parameterless constructor.
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(9);
         pr_default.close(10);
      }

      /// <summary>
      /// Must run before any data access: it allocates the one-element buffers that each cursor
      /// fills, builds pr_default, and sets the creation defaults.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z355AppTypePrmName = "";
         A355AppTypePrmName = "";
         Z476AppTypePrmUpdUser = "";
         A476AppTypePrmUpdUser = "";
         Z475AppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
         A475AppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
         Z331AppTypePrmGUID = "";
         A331AppTypePrmGUID = "";
         Z473AppTypePrmCreDate = (DateTime)(DateTime.MinValue);
         A473AppTypePrmCreDate = (DateTime)(DateTime.MinValue);
         Z474AppTypePrmCreUser = "";
         A474AppTypePrmCreUser = "";
         Z321AppTypeResName = "";
         A321AppTypeResName = "";
         Z335AppTypeActName = "";
         A335AppTypeActName = "";
         BC000R6_A355AppTypePrmName = new String[] {""} ;
         BC000R6_A169AppTypePrmId = new long[1] ;
         BC000R6_A476AppTypePrmUpdUser = new String[] {""} ;
         BC000R6_n476AppTypePrmUpdUser = new bool[] {false} ;
         BC000R6_A475AppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000R6_n475AppTypePrmUpdDate = new bool[] {false} ;
         BC000R6_A331AppTypePrmGUID = new String[] {""} ;
         BC000R6_A321AppTypeResName = new String[] {""} ;
         BC000R6_A335AppTypeActName = new String[] {""} ;
         BC000R6_A336AppTypePrmIsParent = new bool[] {false} ;
         BC000R6_A473AppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000R6_n473AppTypePrmCreDate = new bool[] {false} ;
         BC000R6_A474AppTypePrmCreUser = new String[] {""} ;
         BC000R6_n474AppTypePrmCreUser = new bool[] {false} ;
         BC000R6_A1RepId = new int[1] ;
         BC000R6_A328AppTypeId = new long[1] ;
         BC000R6_A319AppTypeResId = new long[1] ;
         BC000R6_A322AppTypeActId = new long[1] ;
         BC000R4_A321AppTypeResName = new String[] {""} ;
         BC000R5_A335AppTypeActName = new String[] {""} ;
         BC000R7_A1RepId = new int[1] ;
         BC000R7_A328AppTypeId = new long[1] ;
         BC000R7_A169AppTypePrmId = new long[1] ;
         BC000R3_A355AppTypePrmName = new String[] {""} ;
         BC000R3_A169AppTypePrmId = new long[1] ;
         BC000R3_A476AppTypePrmUpdUser = new String[] {""} ;
         BC000R3_n476AppTypePrmUpdUser = new bool[] {false} ;
         BC000R3_A475AppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000R3_n475AppTypePrmUpdDate = new bool[] {false} ;
         BC000R3_A331AppTypePrmGUID = new String[] {""} ;
         BC000R3_A336AppTypePrmIsParent = new bool[] {false} ;
         BC000R3_A473AppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000R3_n473AppTypePrmCreDate = new bool[] {false} ;
         BC000R3_A474AppTypePrmCreUser = new String[] {""} ;
         BC000R3_n474AppTypePrmCreUser = new bool[] {false} ;
         BC000R3_A1RepId = new int[1] ;
         BC000R3_A328AppTypeId = new long[1] ;
         BC000R3_A319AppTypeResId = new long[1] ;
         BC000R3_A322AppTypeActId = new long[1] ;
         sMode88 = "";
         BC000R2_A355AppTypePrmName = new String[] {""} ;
         BC000R2_A169AppTypePrmId = new long[1] ;
         BC000R2_A476AppTypePrmUpdUser = new String[] {""} ;
         BC000R2_n476AppTypePrmUpdUser = new bool[] {false} ;
         BC000R2_A475AppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000R2_n475AppTypePrmUpdDate = new bool[] {false} ;
         BC000R2_A331AppTypePrmGUID = new String[] {""} ;
         BC000R2_A336AppTypePrmIsParent = new bool[] {false} ;
         BC000R2_A473AppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000R2_n473AppTypePrmCreDate = new bool[] {false} ;
         BC000R2_A474AppTypePrmCreUser = new String[] {""} ;
         BC000R2_n474AppTypePrmCreUser = new bool[] {false} ;
         BC000R2_A1RepId = new int[1] ;
         BC000R2_A328AppTypeId = new long[1] ;
         BC000R2_A319AppTypeResId = new long[1] ;
         BC000R2_A322AppTypeActId = new long[1] ;
         BC000R11_A321AppTypeResName = new String[] {""} ;
         BC000R12_A335AppTypeActName = new String[] {""} ;
         BC000R13_A1RepId = new int[1] ;
         BC000R13_A2RoleId = new long[1] ;
         BC000R13_A328AppTypeId = new long[1] ;
         BC000R13_A169AppTypePrmId = new long[1] ;
         BC000R14_A1RepId = new int[1] ;
         BC000R14_A328AppTypeId = new long[1] ;
         BC000R14_A337AppTypePrmMemPrmParId = new long[1] ;
         BC000R14_A338AppTypePrmMemPrmChiId = new long[1] ;
         BC000R15_A1RepId = new int[1] ;
         BC000R15_A328AppTypeId = new long[1] ;
         BC000R15_A337AppTypePrmMemPrmParId = new long[1] ;
         BC000R15_A338AppTypePrmMemPrmChiId = new long[1] ;
         BC000R16_A355AppTypePrmName = new String[] {""} ;
         BC000R16_A169AppTypePrmId = new long[1] ;
         BC000R16_A476AppTypePrmUpdUser = new String[] {""} ;
         BC000R16_n476AppTypePrmUpdUser = new bool[] {false} ;
         BC000R16_A475AppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000R16_n475AppTypePrmUpdDate = new bool[] {false} ;
         BC000R16_A331AppTypePrmGUID = new String[] {""} ;
         BC000R16_A321AppTypeResName = new String[] {""} ;
         BC000R16_A335AppTypeActName = new String[] {""} ;
         BC000R16_A336AppTypePrmIsParent = new bool[] {false} ;
         BC000R16_A473AppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000R16_n473AppTypePrmCreDate = new bool[] {false} ;
         BC000R16_A474AppTypePrmCreUser = new String[] {""} ;
         BC000R16_n474AppTypePrmCreUser = new bool[] {false} ;
         BC000R16_A1RepId = new int[1] ;
         BC000R16_A328AppTypeId = new long[1] ;
         BC000R16_A319AppTypeResId = new long[1] ;
         BC000R16_A322AppTypeActId = new long[1] ;
         GXt_char1 = "";
         i474AppTypePrmCreUser = "";
         i473AppTypePrmCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // The buffer lists are given in cursor order, so each list's position is the number
         // passed to execute: 0 is BC000R2, 1 BC000R3, and so on up to 14 for BC000R16. Positions
         // 6, 7 and 8 return no columns and are the insert, update and delete cursors.
         pr_default = new DataStoreProvider(context, new apptypepermission_bc__default(),
            new Object[][] {
                new Object[] {
               BC000R2_A355AppTypePrmName, BC000R2_A169AppTypePrmId, BC000R2_A476AppTypePrmUpdUser, BC000R2_n476AppTypePrmUpdUser, BC000R2_A475AppTypePrmUpdDate, BC000R2_n475AppTypePrmUpdDate, BC000R2_A331AppTypePrmGUID, BC000R2_A336AppTypePrmIsParent, BC000R2_A473AppTypePrmCreDate, BC000R2_n473AppTypePrmCreDate,
               BC000R2_A474AppTypePrmCreUser, BC000R2_n474AppTypePrmCreUser, BC000R2_A1RepId, BC000R2_A328AppTypeId, BC000R2_A319AppTypeResId, BC000R2_A322AppTypeActId
               }
               , new Object[] {
               BC000R3_A355AppTypePrmName, BC000R3_A169AppTypePrmId, BC000R3_A476AppTypePrmUpdUser, BC000R3_n476AppTypePrmUpdUser, BC000R3_A475AppTypePrmUpdDate, BC000R3_n475AppTypePrmUpdDate, BC000R3_A331AppTypePrmGUID, BC000R3_A336AppTypePrmIsParent, BC000R3_A473AppTypePrmCreDate, BC000R3_n473AppTypePrmCreDate,
               BC000R3_A474AppTypePrmCreUser, BC000R3_n474AppTypePrmCreUser, BC000R3_A1RepId, BC000R3_A328AppTypeId, BC000R3_A319AppTypeResId, BC000R3_A322AppTypeActId
               }
               , new Object[] {
               BC000R4_A321AppTypeResName
               }
               , new Object[] {
               BC000R5_A335AppTypeActName
               }
               , new Object[] {
               BC000R6_A355AppTypePrmName, BC000R6_A169AppTypePrmId, BC000R6_A476AppTypePrmUpdUser, BC000R6_n476AppTypePrmUpdUser, BC000R6_A475AppTypePrmUpdDate, BC000R6_n475AppTypePrmUpdDate, BC000R6_A331AppTypePrmGUID, BC000R6_A321AppTypeResName, BC000R6_A335AppTypeActName, BC000R6_A336AppTypePrmIsParent,
               BC000R6_A473AppTypePrmCreDate, BC000R6_n473AppTypePrmCreDate, BC000R6_A474AppTypePrmCreUser, BC000R6_n474AppTypePrmCreUser, BC000R6_A1RepId, BC000R6_A328AppTypeId, BC000R6_A319AppTypeResId, BC000R6_A322AppTypeActId
               }
               , new Object[] {
               BC000R7_A1RepId, BC000R7_A328AppTypeId, BC000R7_A169AppTypePrmId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000R11_A321AppTypeResName
               }
               , new Object[] {
               BC000R12_A335AppTypeActName
               }
               , new Object[] {
               BC000R13_A1RepId, BC000R13_A2RoleId, BC000R13_A328AppTypeId, BC000R13_A169AppTypePrmId
               }
               , new Object[] {
               BC000R14_A1RepId, BC000R14_A328AppTypeId, BC000R14_A337AppTypePrmMemPrmParId, BC000R14_A338AppTypePrmMemPrmChiId
               }
               , new Object[] {
               BC000R15_A1RepId, BC000R15_A328AppTypeId, BC000R15_A337AppTypePrmMemPrmParId, BC000R15_A338AppTypePrmMemPrmChiId
               }
               , new Object[] {
               BC000R16_A355AppTypePrmName, BC000R16_A169AppTypePrmId, BC000R16_A476AppTypePrmUpdUser, BC000R16_n476AppTypePrmUpdUser, BC000R16_A475AppTypePrmUpdDate, BC000R16_n475AppTypePrmUpdDate, BC000R16_A331AppTypePrmGUID, BC000R16_A321AppTypeResName, BC000R16_A335AppTypeActName, BC000R16_A336AppTypePrmIsParent,
               BC000R16_A473AppTypePrmCreDate, BC000R16_n473AppTypePrmCreDate, BC000R16_A474AppTypePrmCreUser, BC000R16_n474AppTypePrmCreUser, BC000R16_A1RepId, BC000R16_A328AppTypeId, BC000R16_A319AppTypeResId, BC000R16_A322AppTypeActId
               }
            }
         );
         // Creation defaults go to the Z, A and i fields alike, each from its own ServerNow or
         // usergetlogin call.
         Z473AppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n473AppTypePrmCreDate = false;
         A473AppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n473AppTypePrmCreDate = false;
         i473AppTypePrmCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n473AppTypePrmCreDate = false;
         Z474AppTypePrmCreUser = (String)(new usergetlogin(context).executeUdp( ));
         n474AppTypePrmCreUser = false;
         A474AppTypePrmCreUser = (String)(new usergetlogin(context).executeUdp( ));
         n474AppTypePrmCreUser = false;
         i474AppTypePrmCreUser = (String)(new usergetlogin(context).executeUdp( ));
         n474AppTypePrmCreUser = false;
         // Start hooks run last; standaloneNotModal then sets Gx_BScreen to 0 so insert defaults
         // can apply.
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event: E120R2 */
         E120R2 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 after validation passes and throughout Save; the check methods reset it to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Shared error flag, 0 or 1. Every step tests it, so the first failure skips the later steps
      /// of a path.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last key lookup or scan found a row, otherwise 0.
      /// </summary>
      private short RcdFound88 ;
      /// <summary>
      /// Set by EndLevel0R88 on success and cleared by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// The Z fields hold the values last read or saved. Keys are compared A against Z to detect a
      /// changed key, and the other Z fields feed the concurrency comparison.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private long Z328AppTypeId ;
      private long A328AppTypeId ;
      private long Z169AppTypePrmId ;
      private long A169AppTypePrmId ;
      private long Z319AppTypeResId ;
      private long A319AppTypeResId ;
      private long Z322AppTypeActId ;
      private long A322AppTypeActId ;
      private String scmdbuf ;
      private String PreviousTooltip ;
      private String PreviousCaption ;
      /// <summary>
      /// INS, UPD, DLT or DSP; it selects the path in Save and Check and is kept in step with the
      /// record's mode.
      /// </summary>
      private String Gx_mode ;
      private String Z355AppTypePrmName ;
      private String A355AppTypePrmName ;
      private String Z331AppTypePrmGUID ;
      private String A331AppTypePrmGUID ;
      private String Z321AppTypeResName ;
      private String A321AppTypeResName ;
      private String Z335AppTypeActName ;
      private String A335AppTypeActName ;
      /// <summary>
      /// Holds the mode while a step runs temporarily in DSP or DLT.
      /// </summary>
      private String sMode88 ;
      /// <summary>
      /// Receives usergetlogin's out value before it is copied into a field.
      /// </summary>
      private String GXt_char1 ;
      private DateTime Z475AppTypePrmUpdDate ;
      private DateTime A475AppTypePrmUpdDate ;
      private DateTime Z473AppTypePrmCreDate ;
      private DateTime A473AppTypePrmCreDate ;
      /// <summary>
      /// The i fields keep the creation defaults from initialize for StandaloneModalInsert.
      /// </summary>
      private DateTime i473AppTypePrmCreDate ;
      private bool Z336AppTypePrmIsParent ;
      private bool A336AppTypePrmIsParent ;
      /// <summary>
      /// Null flags for the four audit columns; cursors 6 and 7 receive each one just ahead of its
      /// value.
      /// </summary>
      private bool n474AppTypePrmCreUser ;
      private bool n473AppTypePrmCreDate ;
      private bool n476AppTypePrmUpdUser ;
      private bool n475AppTypePrmUpdDate ;
      /// <summary>
      /// Result of the first half of the concurrency comparison.
      /// </summary>
      private bool Gx_longc ;
      private String Z476AppTypePrmUpdUser ;
      private String A476AppTypePrmUpdUser ;
      private String Z474AppTypePrmCreUser ;
      private String A474AppTypePrmCreUser ;
      private String i474AppTypePrmCreUser ;
      /// <summary>
      /// One-element buffers that cursor 4 fills on each read; element [0] holds the current row.
      /// </summary>
      private String[] BC000R6_A355AppTypePrmName ;
      private long[] BC000R6_A169AppTypePrmId ;
      private String[] BC000R6_A476AppTypePrmUpdUser ;
      private bool[] BC000R6_n476AppTypePrmUpdUser ;
      private DateTime[] BC000R6_A475AppTypePrmUpdDate ;
      private bool[] BC000R6_n475AppTypePrmUpdDate ;
      private String[] BC000R6_A331AppTypePrmGUID ;
      private String[] BC000R6_A321AppTypeResName ;
      private String[] BC000R6_A335AppTypeActName ;
      private bool[] BC000R6_A336AppTypePrmIsParent ;
      private DateTime[] BC000R6_A473AppTypePrmCreDate ;
      private bool[] BC000R6_n473AppTypePrmCreDate ;
      private String[] BC000R6_A474AppTypePrmCreUser ;
      private bool[] BC000R6_n474AppTypePrmCreUser ;
      private int[] BC000R6_A1RepId ;
      private long[] BC000R6_A328AppTypeId ;
      private long[] BC000R6_A319AppTypeResId ;
      private long[] BC000R6_A322AppTypeActId ;
      /// <summary>
      /// Name buffers for the reference checks through cursors 2 and 3.
      /// </summary>
      private String[] BC000R4_A321AppTypeResName ;
      private String[] BC000R5_A335AppTypeActName ;
      /// <summary>
      /// Key buffers for the existence test through cursor 5.
      /// </summary>
      private int[] BC000R7_A1RepId ;
      private long[] BC000R7_A328AppTypeId ;
      private long[] BC000R7_A169AppTypePrmId ;
      /// <summary>
      /// Row buffers for cursor 1, the full read by primary key.
      /// </summary>
      private String[] BC000R3_A355AppTypePrmName ;
      private long[] BC000R3_A169AppTypePrmId ;
      private String[] BC000R3_A476AppTypePrmUpdUser ;
      private bool[] BC000R3_n476AppTypePrmUpdUser ;
      private DateTime[] BC000R3_A475AppTypePrmUpdDate ;
      private bool[] BC000R3_n475AppTypePrmUpdDate ;
      private String[] BC000R3_A331AppTypePrmGUID ;
      private bool[] BC000R3_A336AppTypePrmIsParent ;
      private DateTime[] BC000R3_A473AppTypePrmCreDate ;
      private bool[] BC000R3_n473AppTypePrmCreDate ;
      private String[] BC000R3_A474AppTypePrmCreUser ;
      private bool[] BC000R3_n474AppTypePrmCreUser ;
      private int[] BC000R3_A1RepId ;
      private long[] BC000R3_A328AppTypeId ;
      private long[] BC000R3_A319AppTypeResId ;
      private long[] BC000R3_A322AppTypeActId ;
      /// <summary>
      /// Row buffers for cursor 0, which the concurrency comparison reads.
      /// </summary>
      private String[] BC000R2_A355AppTypePrmName ;
      private long[] BC000R2_A169AppTypePrmId ;
      private String[] BC000R2_A476AppTypePrmUpdUser ;
      private bool[] BC000R2_n476AppTypePrmUpdUser ;
      private DateTime[] BC000R2_A475AppTypePrmUpdDate ;
      private bool[] BC000R2_n475AppTypePrmUpdDate ;
      private String[] BC000R2_A331AppTypePrmGUID ;
      private bool[] BC000R2_A336AppTypePrmIsParent ;
      private DateTime[] BC000R2_A473AppTypePrmCreDate ;
      private bool[] BC000R2_n473AppTypePrmCreDate ;
      private String[] BC000R2_A474AppTypePrmCreUser ;
      private bool[] BC000R2_n474AppTypePrmCreUser ;
      private int[] BC000R2_A1RepId ;
      private long[] BC000R2_A328AppTypeId ;
      private long[] BC000R2_A319AppTypeResId ;
      private long[] BC000R2_A322AppTypeActId ;
      /// <summary>
      /// Name buffers for cursors 9 and 10 in the delete checks.
      /// </summary>
      private String[] BC000R11_A321AppTypeResName ;
      private String[] BC000R12_A335AppTypeActName ;
      /// <summary>
      /// Buffers for cursors 11, 12 and 13. Those cursors are only tested for a returned row, and
      /// their values are never copied into fields.
      /// </summary>
      private int[] BC000R13_A1RepId ;
      private long[] BC000R13_A2RoleId ;
      private long[] BC000R13_A328AppTypeId ;
      private long[] BC000R13_A169AppTypePrmId ;
      private int[] BC000R14_A1RepId ;
      private long[] BC000R14_A328AppTypeId ;
      private long[] BC000R14_A337AppTypePrmMemPrmParId ;
      private long[] BC000R14_A338AppTypePrmMemPrmChiId ;
      private int[] BC000R15_A1RepId ;
      private long[] BC000R15_A328AppTypeId ;
      private long[] BC000R15_A337AppTypePrmMemPrmParId ;
      private long[] BC000R15_A338AppTypePrmMemPrmChiId ;
      /// <summary>
      /// Row buffers for the key scan through cursor 14.
      /// </summary>
      private String[] BC000R16_A355AppTypePrmName ;
      private long[] BC000R16_A169AppTypePrmId ;
      private String[] BC000R16_A476AppTypePrmUpdUser ;
      private bool[] BC000R16_n476AppTypePrmUpdUser ;
      private DateTime[] BC000R16_A475AppTypePrmUpdDate ;
      private bool[] BC000R16_n475AppTypePrmUpdDate ;
      private String[] BC000R16_A331AppTypePrmGUID ;
      private String[] BC000R16_A321AppTypeResName ;
      private String[] BC000R16_A335AppTypeActName ;
      private bool[] BC000R16_A336AppTypePrmIsParent ;
      private DateTime[] BC000R16_A473AppTypePrmCreDate ;
      private bool[] BC000R16_n473AppTypePrmCreDate ;
      private String[] BC000R16_A474AppTypePrmCreUser ;
      private bool[] BC000R16_n474AppTypePrmCreUser ;
      private int[] BC000R16_A1RepId ;
      private long[] BC000R16_A328AppTypeId ;
      private long[] BC000R16_A319AppTypeResId ;
      private long[] BC000R16_A322AppTypeActId ;
      /// <summary>
      /// Holds the context's own message list while LclMsgLst stands in for it.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      /// <summary>
      /// Record shared with the caller; RowToVars88 reads it and VarsToRow88 writes it.
      /// </summary>
      private SdtAppTypePermission bcAppTypePermission ;
      /// <summary>
      /// Default data store; only its smart cache provider is used, after each write.
      /// </summary>
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the numbered cursors; created in initialize, so nothing here works before initialize
      /// runs.
      /// </summary>
      private IDataStoreProvider pr_default ;
   }

}
