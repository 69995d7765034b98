/*
 * Reads, validates and writes one application-type resource row, identified by repository id,
 * application type id and resource id, on behalf of a caller that works through a bound
 * SdtAppTypeResource object rather than a screen. SetSDT binds the object; Load and LoadKey read
 * the row into the A fields and copy it back with VarsToRow60; Check runs validation only and then
 * rolls back; Save chooses insert, update or delete from Gx_mode and from whether GetKey0T60 found
 * the key. The A fields hold working values and the Z fields hold the values as last read, which
 * CheckOptimisticConcurrency0T60 compares against a fresh read before any update or delete.
 * AnyError and the private message list LclMsgLst carry failures back, and Load, LoadKey, Save and
 * Check swap that list into the context and restore the caller's list before returning.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using System;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Http;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// The working row, its snapshot, the cursor buffers and the mode all live in instance fields
   /// that every method reads and writes, so one instance handles one row at a time and its calls
   /// must run one after another. pr_default and the fetch buffers are created only in initialize,
   /// so initialize must run before any method that touches the database.
   /// </summary>
   public class apptyperesource_bc : GXHttpHandler, IGxSilentTrn
   {

      /// <summary>
      /// Builds its own context and loads the data stores itself, and sets IsMain so that cleanup
      /// also closes the connections this instance opened.
      /// </summary>
      public apptyperesource_bc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context and its connections; IsMain stays false so cleanup leaves
      /// those connections open for the caller.
      /// </summary>
      public apptyperesource_bc( IGxContext context )
      {
         this.context = context;
			IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Prepares the bound object for a new row: it reads the object with forceLoad 1, wipes every
      /// non-key field to its default (creation date set to server time, creation user set to the
      /// login), applies the insert-only defaults and writes the result back. The key fields read
      /// from the object survive because InitializeNonKey0T60 does not touch them. Gx_mode becomes
      /// INS only after AddRow0T60 has already written the earlier mode into the object.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0T60( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0T60( ) ;
         standaloneModal( ) ;
         AddRow0T60( ) ;
         Gx_mode = "INS";
      }

      protected void AfterTrn( )
      {
         // trnEnded is set to 1 only by EndLevel0T60 when no error occurred, so the rest of this
         // method runs once per successful write; resetting it to 0 makes a second call, as in the
         // delete path of Save, do nothing.
         if ( ( trnEnded == 1 ) )
         {
            /* Execute user event Level01 */
            E110T2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After a successful insert the key just written becomes the reference key and the
            // mode switches to UPD in both the field and the object, so saving the same object
            // again updates this row instead of inserting it a second time.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z328AppTypeId = A328AppTypeId;
               Z319AppTypeResId = A319AppTypeResId;
               SetMode( "UPD") ;
            }
         }
      }

      public override string ToString( )
      {
         return "" ;
      }

      public GxContentInfo GetContentInfo( )
      {
         return( null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Runs validation without writing anything: a delete checks for rows that still reference
      /// this one, and any other mode checks the parent row and the repository/GUID uniqueness.
      /// IsConfirmed becomes 1 only when no check set AnyError.
      /// </summary>
      protected void CONFIRM_0T0( )
      {
         BeforeValidate0T60( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0T60( ) ;
            }
            else
            {
               CheckExtendedTable0T60( ) ;
               if ( AnyError == 0 )
               {
                  // Mode 8 copies just the localized description into its snapshot field.
                  ZM0T60( 8) ;
               }
               CloseExtendedTableCursors0T60( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      protected void E120T2( )
      {
         /* Start Routine */
      }

      protected void E110T2( )
      {
      }

      /// <summary>
      /// Copies working A values into the Z snapshot according to GX_JID: 6 or 0 copies the non-key
      /// columns plus the localized description, 8 copies only the localized description, and -6
      /// copies the keys and the non-key columns but not the localized description. Any other value
      /// copies nothing.
      /// </summary>
      protected void ZM0T60( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z472AppTypeResUpdUser = A472AppTypeResUpdUser;
            Z471AppTypeResUpdDate = A471AppTypeResUpdDate;
            Z320AppTypeResGUID = A320AppTypeResGUID;
            Z321AppTypeResName = A321AppTypeResName;
            Z333AppTypeResDsc = A333AppTypeResDsc;
            Z469AppTypeResCreDate = A469AppTypeResCreDate;
            Z470AppTypeResCreUser = A470AppTypeResCreUser;
            Z455AppTypeResDscLocalized = A455AppTypeResDscLocalized;
         }
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z455AppTypeResDscLocalized = A455AppTypeResDscLocalized;
         }
         if ( GX_JID == -6 )
         {
            Z319AppTypeResId = A319AppTypeResId;
            Z472AppTypeResUpdUser = A472AppTypeResUpdUser;
            Z471AppTypeResUpdDate = A471AppTypeResUpdDate;
            Z320AppTypeResGUID = A320AppTypeResGUID;
            Z321AppTypeResName = A321AppTypeResName;
            Z333AppTypeResDsc = A333AppTypeResDsc;
            Z469AppTypeResCreDate = A469AppTypeResCreDate;
            Z470AppTypeResCreUser = A470AppTypeResCreUser;
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
         }
      }

      /// <summary>
      /// Gx_BScreen at 0 is what lets standaloneModal fill in the insert defaults below.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      protected void standaloneModal( )
      {
         // Fills the creation user only in INS mode and only when the value is blank after
         // trimming the right side, so a value of only spaces is replaced but a value the caller
         // set is kept.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A470AppTypeResCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A470AppTypeResCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A470AppTypeResCreUser = GXt_char1;
            n470AppTypeResCreUser = false;
         }
         // DateTime.MinValue is taken to mean no creation date yet; any other date, including one
         // from the caller, is kept.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A469AppTypeResCreDate) && ( Gx_BScreen == 0 ) )
         {
            A469AppTypeResCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n469AppTypeResCreDate = false;
         }
      }

      /// <summary>
      /// Reads the full row for the current key through cursor 3; when a row comes back it fills
      /// the A fields and snapshots them with ZM0T60(-6), and when none does the A fields keep
      /// whatever they held. The localized description is recomputed in both cases.
      /// </summary>
      protected void Load0T60( )
      {
         /* Using cursor BC000T5 */
         pr_default.execute(3, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
         // A status other than 101 is treated here as a row having been found.
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound60 = 1;
            A472AppTypeResUpdUser = BC000T5_A472AppTypeResUpdUser[0];
            n472AppTypeResUpdUser = BC000T5_n472AppTypeResUpdUser[0];
            A471AppTypeResUpdDate = BC000T5_A471AppTypeResUpdDate[0];
            n471AppTypeResUpdDate = BC000T5_n471AppTypeResUpdDate[0];
            A320AppTypeResGUID = BC000T5_A320AppTypeResGUID[0];
            A321AppTypeResName = BC000T5_A321AppTypeResName[0];
            A333AppTypeResDsc = BC000T5_A333AppTypeResDsc[0];
            n333AppTypeResDsc = BC000T5_n333AppTypeResDsc[0];
            A469AppTypeResCreDate = BC000T5_A469AppTypeResCreDate[0];
            n469AppTypeResCreDate = BC000T5_n469AppTypeResCreDate[0];
            A470AppTypeResCreUser = BC000T5_A470AppTypeResCreUser[0];
            n470AppTypeResCreUser = BC000T5_n470AppTypeResCreUser[0];
            ZM0T60( -6) ;
         }
         pr_default.close(3);
         OnLoadActions0T60( ) ;
      }

      /// <summary>
      /// The localized description is derived from the stored description and never read from the
      /// table, so it must be recomputed each time the description may have changed.
      /// </summary>
      protected void OnLoadActions0T60( )
      {
         A455AppTypeResDscLocalized = GetAppTypeResDscLocalized0(A333AppTypeResDsc);
      }

      /// <summary>
      /// Runs the cross-row checks before a write: the parent must exist for the repository and
      /// application type, and the repository/GUID pair must not already be used elsewhere. Both
      /// failures only add a message and set AnyError, so later steps must test AnyError.
      /// </summary>
      protected void CheckExtendedTable0T60( )
      {
         // Re-applies the insert defaults first so the checks and the later write see the creation
         // user and date that will be stored.
         standaloneModal( ) ;
         /* Using cursor BC000T4 */
         pr_default.execute(2, new Object[] { A1RepId, A328AppTypeId});
         // Status 101 on cursor 2 means no parent row for the repository and application type
         // pair, which the code reports as a missing foreign key against REPID.
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMApp Type'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(2);
         /* Using cursor BC000T6 */
         pr_default.execute(4, new Object[] { A1RepId, A320AppTypeResGUID, A328AppTypeId, A319AppTypeResId});
         // Cursor 4 is given the repository, the GUID and this row's own key; any row it returns
         // is reported as a repeated repository and resource GUID.
         if ( (pr_default.getStatus(4) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"Repository,Resource GUID"}), 1, "");
            AnyError = 1;
         }
         pr_default.close(4);
         A455AppTypeResDscLocalized = GetAppTypeResDscLocalized0(A333AppTypeResDsc);
      }

      protected void CloseExtendedTableCursors0T60( )
      {
         pr_default.close(2);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Checks only whether a row with the current three-part key exists, setting RcdFound60 to 1
      /// or 0; no column values are loaded, so the A fields keep what the caller supplied.
      /// </summary>
      protected void GetKey0T60( )
      {
         /* Using cursor BC000T7 */
         pr_default.execute(5, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound60 = 1;
         }
         else
         {
            RcdFound60 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Loads the row for the current key through cursor 1 and then through Load0T60, so both the
      /// A fields and the Z snapshot end up matching the stored row. On a miss the non-key fields
      /// are cleared while the key is kept.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000T3 */
         pr_default.execute(1, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            // This snapshot is taken before the fetched values are copied in; Load0T60 below
            // overwrites it with the stored values through ZM0T60(-6).
            ZM0T60( 6) ;
            RcdFound60 = 1;
            A319AppTypeResId = BC000T3_A319AppTypeResId[0];
            A472AppTypeResUpdUser = BC000T3_A472AppTypeResUpdUser[0];
            n472AppTypeResUpdUser = BC000T3_n472AppTypeResUpdUser[0];
            A471AppTypeResUpdDate = BC000T3_A471AppTypeResUpdDate[0];
            n471AppTypeResUpdDate = BC000T3_n471AppTypeResUpdDate[0];
            A320AppTypeResGUID = BC000T3_A320AppTypeResGUID[0];
            A321AppTypeResName = BC000T3_A321AppTypeResName[0];
            A333AppTypeResDsc = BC000T3_A333AppTypeResDsc[0];
            n333AppTypeResDsc = BC000T3_n333AppTypeResDsc[0];
            A469AppTypeResCreDate = BC000T3_A469AppTypeResCreDate[0];
            n469AppTypeResCreDate = BC000T3_n469AppTypeResCreDate[0];
            A470AppTypeResCreUser = BC000T3_A470AppTypeResCreUser[0];
            n470AppTypeResCreUser = BC000T3_n470AppTypeResCreUser[0];
            A1RepId = BC000T3_A1RepId[0];
            A328AppTypeId = BC000T3_A328AppTypeId[0];
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z319AppTypeResId = A319AppTypeResId;
            // The mode is switched to DSP for the reload so standaloneModal cannot apply insert
            // defaults over stored values, and the saved mode is restored afterwards.
            sMode60 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0T60( ) ;
            // If loading raised an error the row is treated as not found and its non-key fields
            // are cleared, so callers never see half-loaded values.
            if ( AnyError == 1 )
            {
               RcdFound60 = 0;
               InitializeNonKey0T60( ) ;
            }
            Gx_mode = sMode60;
         }
         else
         {
            RcdFound60 = 0;
            InitializeNonKey0T60( ) ;
            sMode60 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode60;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Picks INS or UPD from whether the key exists and then loads the row, so after this call
      /// the mode always agrees with the table.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0T60( ) ;
         if ( RcdFound60 == 0 )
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
      /// Runs the confirmation checks and then clears IsConfirmed, so a check-only call never
      /// leaves the component marked as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0T0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete share the insert check because CONFIRM_0T0 chooses its branch from
      /// Gx_mode.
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
      /// Guards updates and deletes against changes made since the row was read: it rereads the
      /// stored row and compares it with the Z snapshot. Inserts skip it because there is no stored
      /// row yet. Example: if this object loaded the name "A" and another session has since stored
      /// "B", Z321AppTypeResName "A" differs from the reread "B" and the write stops with
      /// RecordWasChanged.
      /// </summary>
      protected void CheckOptimisticConcurrency0T60( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000T2 */
            pr_default.execute(0, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
            // Status 103 is reported as a locked record, and that case skips the value comparison.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypeResource"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               // A missing row (status 101) counts as changed too, so deleting or updating a row
               // that someone else removed fails here. The comparison is split over Gx_longc and
               // the next condition, with the creation date and user checked there. The keys and
               // the localized description are not compared.
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z472AppTypeResUpdUser, BC000T2_A472AppTypeResUpdUser[0]) != 0 ) || ( Z471AppTypeResUpdDate != BC000T2_A471AppTypeResUpdDate[0] ) || ( StringUtil.StrCmp(Z320AppTypeResGUID, BC000T2_A320AppTypeResGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z321AppTypeResName, BC000T2_A321AppTypeResName[0]) != 0 ) || ( StringUtil.StrCmp(Z333AppTypeResDsc, BC000T2_A333AppTypeResDsc[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z469AppTypeResCreDate != BC000T2_A469AppTypeResCreDate[0] ) || ( StringUtil.StrCmp(Z470AppTypeResCreUser, BC000T2_A470AppTypeResCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"AppTypeResource"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Insert sequence: validate, check parent and uniqueness, snapshot, stamp the update user
      /// and time, then write through cursor 6. Each step runs only while AnyError is still 0, so
      /// the first failure stops the rest, and EndLevel0T60 runs whenever the checks before the
      /// snapshot passed.
      /// </summary>
      protected void Insert0T60( )
      {
         BeforeValidate0T60( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0T60( ) ;
         }
         if ( AnyError == 0 )
         {
            // Mode 0 snapshots every non-key column before the write, so after a successful insert
            // the Z values match what was stored.
            ZM0T60( 0) ;
            CheckOptimisticConcurrency0T60( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0T60( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0T60( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000T8 */
                     pr_default.execute(6, new Object[] { A319AppTypeResId, n472AppTypeResUpdUser, A472AppTypeResUpdUser, n471AppTypeResUpdDate, A471AppTypeResUpdDate, A320AppTypeResGUID, A321AppTypeResName, n333AppTypeResDsc, A333AppTypeResDsc, n469AppTypeResCreDate, A469AppTypeResCreDate, n470AppTypeResCreUser, A470AppTypeResCreUser, A1RepId, A328AppTypeId});
                     pr_default.close(6);
                     // The cache entry for AppTypeResource is marked as changed right after the
                     // write and before its status is checked.
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypeResource");
                     // Status 1 after the insert is reported as a duplicate primary key.
                     if ( (pr_default.getStatus(6) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage("GXM_sucadded", ""), 0, "", true);
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0T60( ) ;
            }
            EndLevel0T60( ) ;
         }
         CloseExtendedTableCursors0T60( ) ;
      }

      /// <summary>
      /// Update sequence: validate, check parent and uniqueness, compare with the stored row, stamp
      /// the update user and time, then write through cursor 7. Unlike insert, no snapshot is taken
      /// first, so the Z values from the last read are what CheckOptimisticConcurrency0T60 compares
      /// against.
      /// </summary>
      protected void Update0T60( )
      {
         BeforeValidate0T60( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0T60( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0T60( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0T60( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0T60( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000T9 */
                     pr_default.execute(7, new Object[] {n472AppTypeResUpdUser, A472AppTypeResUpdUser, n471AppTypeResUpdDate, A471AppTypeResUpdDate, A320AppTypeResGUID, A321AppTypeResName, n333AppTypeResDsc, A333AppTypeResDsc, n469AppTypeResCreDate, A469AppTypeResCreDate, n470AppTypeResCreUser, A470AppTypeResCreUser, A1RepId, A328AppTypeId, A319AppTypeResId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypeResource");
                     // Status 103 after the update is reported as a locked record.
                     if ( (pr_default.getStatus(7) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypeResource"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0T60( ) ;
                     if ( AnyError == 0 )
                     {
                        // Runs only after the row has been written without error; the three key
                        // values are passed by reference.
                        new apptyperesourceupdateredundancy(context ).execute( ref  A1RepId, ref  A328AppTypeId, ref  A319AppTypeResId) ;
                        if ( AnyError == 0 )
                        {
                           // Rereading the row refreshes both the A and Z fields from the table,
                           // so a later Save on the same object compares against the values just
                           // stored, including the new update stamp.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage("GXM_sucupdated", ""), 0, "", true);
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0T60( ) ;
         }
         CloseExtendedTableCursors0T60( ) ;
      }

      protected void DeferredUpdate0T60( )
      {
      }

      /// <summary>
      /// Delete sequence: forces DLT mode, compares with the stored row, refuses when other rows
      /// still reference this one, stamps the update fields, then deletes through cursor 10's
      /// neighbour cursor 8. Each step runs only while AnyError is still 0.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0T60( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0T60( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0T60( ) ;
            AfterConfirm0T60( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0T60( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000T10 */
                  pr_default.execute(8, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("AppTypeResource");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage("GXM_sucdeleted", ""), 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage("GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // EndLevel0T60 is run in DLT mode so that it closes cursor 0, which the concurrency check
         // opened; the mode saved just before is put back afterwards.
         sMode60 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0T60( ) ;
         Gx_mode = sMode60;
      }

      /// <summary>
      /// Recomputes the localized description, then checks through cursor 9 for rows that use this
      /// resource's key. Any such row blocks the delete with CannotDeleteReferencedRecord, naming
      /// Permission in the message.
      /// </summary>
      protected void OnDeleteControls0T60( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            A455AppTypeResDscLocalized = GetAppTypeResDscLocalized0(A333AppTypeResDsc);
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000T11 */
            pr_default.execute(9, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Permission"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
         }
      }

      /// <summary>
      /// Closes the optimistic-concurrency cursor outside insert mode, since only updates and
      /// deletes open it. It marks the transaction as ended for AfterTrn only when AnyError is 0.
      /// On error it clears the redirect location and the user-return flag in the context.
      /// </summary>
      protected void EndLevel0T60( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0T60( ) ;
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
      /// Opens cursor 10 for the current key and copies the first row into the A fields, setting
      /// RcdFound60. The cursor is left open for ScanKeyNext0T60, so each call must be paired with
      /// ScanKeyEnd0T60, as Load and LoadKey do.
      /// </summary>
      public void ScanKeyStart0T60( )
      {
         /* Scan By routine */
         /* Using cursor BC000T12 */
         pr_default.execute(10, new Object[] { A1RepId, A328AppTypeId, A319AppTypeResId});
         RcdFound60 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound60 = 1;
            A319AppTypeResId = BC000T12_A319AppTypeResId[0];
            A472AppTypeResUpdUser = BC000T12_A472AppTypeResUpdUser[0];
            n472AppTypeResUpdUser = BC000T12_n472AppTypeResUpdUser[0];
            A471AppTypeResUpdDate = BC000T12_A471AppTypeResUpdDate[0];
            n471AppTypeResUpdDate = BC000T12_n471AppTypeResUpdDate[0];
            A320AppTypeResGUID = BC000T12_A320AppTypeResGUID[0];
            A321AppTypeResName = BC000T12_A321AppTypeResName[0];
            A333AppTypeResDsc = BC000T12_A333AppTypeResDsc[0];
            n333AppTypeResDsc = BC000T12_n333AppTypeResDsc[0];
            A469AppTypeResCreDate = BC000T12_A469AppTypeResCreDate[0];
            n469AppTypeResCreDate = BC000T12_n469AppTypeResCreDate[0];
            A470AppTypeResCreUser = BC000T12_A470AppTypeResCreUser[0];
            n470AppTypeResCreUser = BC000T12_n470AppTypeResCreUser[0];
            A1RepId = BC000T12_A1RepId[0];
            A328AppTypeId = BC000T12_A328AppTypeId[0];
         }
      }

      /// <summary>
      /// Advances cursor 10 and reloads the A fields from the new position; RcdFound60 is cleared
      /// first so it ends at 0 once the cursor runs out.
      /// </summary>
      protected void ScanKeyNext0T60( )
      {
         pr_default.readNext(10);
         RcdFound60 = 0;
         ScanKeyLoad0T60( ) ;
      }

      /// <summary>
      /// Copies the current cursor 10 row, if any, into the A fields; the mode is DSP during the
      /// copy and restored afterwards.
      /// </summary>
      protected void ScanKeyLoad0T60( )
      {
         sMode60 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound60 = 1;
            A319AppTypeResId = BC000T12_A319AppTypeResId[0];
            A472AppTypeResUpdUser = BC000T12_A472AppTypeResUpdUser[0];
            n472AppTypeResUpdUser = BC000T12_n472AppTypeResUpdUser[0];
            A471AppTypeResUpdDate = BC000T12_A471AppTypeResUpdDate[0];
            n471AppTypeResUpdDate = BC000T12_n471AppTypeResUpdDate[0];
            A320AppTypeResGUID = BC000T12_A320AppTypeResGUID[0];
            A321AppTypeResName = BC000T12_A321AppTypeResName[0];
            A333AppTypeResDsc = BC000T12_A333AppTypeResDsc[0];
            n333AppTypeResDsc = BC000T12_n333AppTypeResDsc[0];
            A469AppTypeResCreDate = BC000T12_A469AppTypeResCreDate[0];
            n469AppTypeResCreDate = BC000T12_n469AppTypeResCreDate[0];
            A470AppTypeResCreUser = BC000T12_A470AppTypeResCreUser[0];
            n470AppTypeResCreUser = BC000T12_n470AppTypeResCreUser[0];
            A1RepId = BC000T12_A1RepId[0];
            A328AppTypeId = BC000T12_A328AppTypeId[0];
         }
         Gx_mode = sMode60;
      }

      protected void ScanKeyEnd0T60( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Stamps the update user with the current login and the update date with server time. The
      /// insert, update and delete paths all call it after their checks and before writing, so the
      /// stamp reflects the latest write attempt.
      /// </summary>
      protected void AfterConfirm0T60( )
      {
         /* After Confirm Rules */
         GXt_char1 = A472AppTypeResUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A472AppTypeResUpdUser = GXt_char1;
         n472AppTypeResUpdUser = false;
         A471AppTypeResUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n471AppTypeResUpdDate = false;
      }

      protected void BeforeInsert0T60( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0T60( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0T60( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0T60( )
      {
      }

      protected void BeforeValidate0T60( )
      {
      }

      protected void DisableAttributes0T60( )
      {
      }

      /// <summary>
      /// Copies the working fields into the bound object so the caller sees the current values and
      /// mode.
      /// </summary>
      protected void AddRow0T60( )
      {
         VarsToRow60( bcAppTypeResource) ;
      }

      /// <summary>
      /// Reads the bound object with forceLoad 1, so the audit fields (creation and update user and
      /// date) are taken from the object as well.
      /// </summary>
      protected void ReadRow0T60( )
      {
         RowToVars60( bcAppTypeResource, 1) ;
      }

      /// <summary>
      /// Clears every non-key field and its snapshot, but sets the creation date to server time and
      /// the creation user to the current login rather than blanks, so a fresh row already carries
      /// its creation stamp. The key fields are left unchanged.
      /// </summary>
      protected void InitializeNonKey0T60( )
      {
         A472AppTypeResUpdUser = "";
         n472AppTypeResUpdUser = false;
         A471AppTypeResUpdDate = (DateTime)(DateTime.MinValue);
         n471AppTypeResUpdDate = false;
         A455AppTypeResDscLocalized = "";
         A320AppTypeResGUID = "";
         A321AppTypeResName = "";
         A333AppTypeResDsc = "";
         n333AppTypeResDsc = false;
         A469AppTypeResCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n469AppTypeResCreDate = false;
         A470AppTypeResCreUser = new usergetlogin(context).executeUdp( );
         n470AppTypeResCreUser = false;
         Z472AppTypeResUpdUser = "";
         Z471AppTypeResUpdDate = (DateTime)(DateTime.MinValue);
         Z320AppTypeResGUID = "";
         Z321AppTypeResName = "";
         Z333AppTypeResDsc = "";
         Z469AppTypeResCreDate = (DateTime)(DateTime.MinValue);
         Z470AppTypeResCreUser = "";
      }

      /// <summary>
      /// Clears the three key fields to 0 as well as the non-key fields.
      /// </summary>
      protected void InitAll0T60( )
      {
         A1RepId = 0;
         A328AppTypeId = 0;
         A319AppTypeResId = 0;
         InitializeNonKey0T60( ) ;
      }

      /// <summary>
      /// Restores the creation user and date to the values captured by initialize, kept in the i
      /// fields.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A470AppTypeResCreUser = i470AppTypeResCreUser;
         n470AppTypeResCreUser = false;
         A469AppTypeResCreDate = i469AppTypeResCreDate;
         n469AppTypeResCreDate = false;
      }

      /// <summary>
      /// Writes working values, Z snapshot values and null flags into the object. Each null flag
      /// becomes a short, for example n333AppTypeResDsc true becomes 1 and false becomes 0. The
      /// mode is written both at the start and at the end.
      /// </summary>
      public void VarsToRow60( SdtAppTypeResource obj60 )
      {
         obj60.gxTpr_Mode = Gx_mode;
         obj60.gxTpr_Apptyperesupduser = A472AppTypeResUpdUser;
         obj60.gxTpr_Apptyperesupddate = A471AppTypeResUpdDate;
         obj60.gxTpr_Apptyperesdsclocalized = A455AppTypeResDscLocalized;
         obj60.gxTpr_Apptyperesguid = A320AppTypeResGUID;
         obj60.gxTpr_Apptyperesname = A321AppTypeResName;
         obj60.gxTpr_Apptyperesdsc = A333AppTypeResDsc;
         obj60.gxTpr_Apptyperescredate = A469AppTypeResCreDate;
         obj60.gxTpr_Apptyperescreuser = A470AppTypeResCreUser;
         obj60.gxTpr_Repid = A1RepId;
         obj60.gxTpr_Apptypeid = A328AppTypeId;
         obj60.gxTpr_Apptyperesid = A319AppTypeResId;
         obj60.gxTpr_Repid_Z = Z1RepId;
         obj60.gxTpr_Apptypeid_Z = Z328AppTypeId;
         obj60.gxTpr_Apptyperesid_Z = Z319AppTypeResId;
         obj60.gxTpr_Apptyperesguid_Z = Z320AppTypeResGUID;
         obj60.gxTpr_Apptyperesname_Z = Z321AppTypeResName;
         obj60.gxTpr_Apptyperesdsc_Z = Z333AppTypeResDsc;
         obj60.gxTpr_Apptyperesdsclocalized_Z = Z455AppTypeResDscLocalized;
         obj60.gxTpr_Apptyperescredate_Z = Z469AppTypeResCreDate;
         obj60.gxTpr_Apptyperescreuser_Z = Z470AppTypeResCreUser;
         obj60.gxTpr_Apptyperesupddate_Z = Z471AppTypeResUpdDate;
         obj60.gxTpr_Apptyperesupduser_Z = Z472AppTypeResUpdUser;
         // RowToVars60 turns these shorts back into booleans, so 0 and 1 round-trip to false and
         // true.
         obj60.gxTpr_Apptyperesdsc_N = (short)(Convert.ToInt16(n333AppTypeResDsc));
         obj60.gxTpr_Apptyperescredate_N = (short)(Convert.ToInt16(n469AppTypeResCreDate));
         obj60.gxTpr_Apptyperescreuser_N = (short)(Convert.ToInt16(n470AppTypeResCreUser));
         obj60.gxTpr_Apptyperesupddate_N = (short)(Convert.ToInt16(n471AppTypeResUpdDate));
         obj60.gxTpr_Apptyperesupduser_N = (short)(Convert.ToInt16(n472AppTypeResUpdUser));
         obj60.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Copies only the three key fields into the object, leaving all its other properties
      /// unchanged.
      /// </summary>
      public void KeyVarsToRow60( SdtAppTypeResource obj60 )
      {
         obj60.gxTpr_Repid = A1RepId;
         obj60.gxTpr_Apptypeid = A328AppTypeId;
         obj60.gxTpr_Apptyperesid = A319AppTypeResId;
         return  ;
      }

      /// <summary>
      /// Reads the object into the working fields. With forceLoad 1 the creation and update audit
      /// fields are also read; with 0 they keep their working values, so Save, Load and Check use
      /// the stamps computed here rather than ones set on the object. The Z snapshot is always
      /// taken from the object's _Z properties, so those decide what the concurrency check compares
      /// against.
      /// </summary>
      public void RowToVars60( SdtAppTypeResource obj60 ,
                               int forceLoad )
      {
         Gx_mode = obj60.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A472AppTypeResUpdUser = obj60.gxTpr_Apptyperesupduser;
            n472AppTypeResUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A471AppTypeResUpdDate = obj60.gxTpr_Apptyperesupddate;
            n471AppTypeResUpdDate = false;
         }
         A455AppTypeResDscLocalized = obj60.gxTpr_Apptyperesdsclocalized;
         A320AppTypeResGUID = obj60.gxTpr_Apptyperesguid;
         A321AppTypeResName = obj60.gxTpr_Apptyperesname;
         A333AppTypeResDsc = obj60.gxTpr_Apptyperesdsc;
         // This flag is set false here and then overwritten from the object's own null flag
         // further down; the same holds for the audit-field flags.
         n333AppTypeResDsc = false;
         if ( ( forceLoad == 1 ) )
         {
            A469AppTypeResCreDate = obj60.gxTpr_Apptyperescredate;
            n469AppTypeResCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A470AppTypeResCreUser = obj60.gxTpr_Apptyperescreuser;
            n470AppTypeResCreUser = false;
         }
         A1RepId = obj60.gxTpr_Repid;
         A328AppTypeId = obj60.gxTpr_Apptypeid;
         A319AppTypeResId = obj60.gxTpr_Apptyperesid;
         Z1RepId = obj60.gxTpr_Repid_Z;
         Z328AppTypeId = obj60.gxTpr_Apptypeid_Z;
         Z319AppTypeResId = obj60.gxTpr_Apptyperesid_Z;
         Z320AppTypeResGUID = obj60.gxTpr_Apptyperesguid_Z;
         Z321AppTypeResName = obj60.gxTpr_Apptyperesname_Z;
         Z333AppTypeResDsc = obj60.gxTpr_Apptyperesdsc_Z;
         Z455AppTypeResDscLocalized = obj60.gxTpr_Apptyperesdsclocalized_Z;
         Z469AppTypeResCreDate = obj60.gxTpr_Apptyperescredate_Z;
         Z470AppTypeResCreUser = obj60.gxTpr_Apptyperescreuser_Z;
         Z471AppTypeResUpdDate = obj60.gxTpr_Apptyperesupddate_Z;
         Z472AppTypeResUpdUser = obj60.gxTpr_Apptyperesupduser_Z;
         n333AppTypeResDsc = Convert.ToBoolean(obj60.gxTpr_Apptyperesdsc_N);
         n469AppTypeResCreDate = Convert.ToBoolean(obj60.gxTpr_Apptyperescredate_N);
         n470AppTypeResCreUser = Convert.ToBoolean(obj60.gxTpr_Apptyperescreuser_N);
         n471AppTypeResUpdDate = Convert.ToBoolean(obj60.gxTpr_Apptyperesupddate_N);
         n472AppTypeResUpdUser = Convert.ToBoolean(obj60.gxTpr_Apptyperesupduser_N);
         Gx_mode = obj60.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Loads by an explicit key array: position 0 is the repository id, 1 the application type id
      /// and 2 the resource id. The non-key fields are cleared before the lookup, so the result
      /// never mixes in the object's previous values.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // Messages raised during the load go to the private list; the caller's list is restored
         // at the end.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A328AppTypeId = (long)getParm(obj,1);
         A319AppTypeResId = (long)getParm(obj,2);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0T60( ) ;
         ScanKeyStart0T60( ) ;
         // When no row exists the mode becomes INS and the parent is checked through cursor 11,
         // but the call still reports PrimaryKeyNotFound below, so AnyError is 1 whether or not
         // the parent exists.
         if ( RcdFound60 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000T13 */
            pr_default.execute(11, new Object[] { A1RepId, A328AppTypeId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMApp Type'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(11);
         }
         else
         {
            // On a hit the key snapshot is set to the loaded key, so a later Save in UPD mode sees
            // the key as unchanged.
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z319AppTypeResId = A319AppTypeResId;
         }
         // Snapshots whatever the A fields now hold, the loaded row on a hit or the cleared
         // defaults on a miss, and writes it all into the bound object.
         ZM0T60( -6) ;
         OnLoadActions0T60( ) ;
         AddRow0T60( ) ;
         ScanKeyEnd0T60( ) ;
         if ( RcdFound60 == 0 )
         {
            GX_msglist.addItem(context.GetMessage("GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey, but the key comes from the bound object and the non-key fields are
      /// not cleared first. RowToVars60 runs with forceLoad 0, so on a miss the object's other
      /// values and the working audit stamps stay in place.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars60( bcAppTypeResource, 0) ;
         ScanKeyStart0T60( ) ;
         if ( RcdFound60 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000T13 */
            pr_default.execute(11, new Object[] { A1RepId, A328AppTypeId});
            if ( (pr_default.getStatus(11) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMApp Type'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(11);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z319AppTypeResId = A319AppTypeResId;
         }
         ZM0T60( -6) ;
         OnLoadActions0T60( ) ;
         AddRow0T60( ) ;
         ScanKeyEnd0T60( ) ;
         if ( RcdFound60 == 0 )
         {
            GX_msglist.addItem(context.GetMessage("GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Persists the bound object. IsConfirmed is set up front so the write paths run without a
      /// separate confirmation step. The working fields are read from the object, and RcdFound60
      /// from GetKey0T60 together with Gx_mode decides between insert, update and delete; the
      /// result and new mode are written back to the object.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars60( bcAppTypeResource, 0) ;
         nKeyPressed = 1;
         GetKey0T60( ) ;
         // INS mode inserts directly, without looking at RcdFound60; a clash with an existing key
         // is caught by the insert's status check.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0T60( ) ;
         }
         else
         {
            if ( RcdFound60 == 1 )
            {
               // When the row exists but the key differs from the snapshot, the key is put back to
               // the snapshot and Save stops. Example: Z319AppTypeResId 5 and A319AppTypeResId 6
               // with resource 6 present gives GXM_getbeforeupd, and the object is sent back with
               // key 5.
               if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A319AppTypeResId != Z319AppTypeResId ) )
               {
                  A1RepId = Z1RepId;
                  A328AppTypeId = Z328AppTypeId;
                  A319AppTypeResId = Z319AppTypeResId;
                  GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  // delete already calls AfterTrn and then AfterTrn runs again at the end of Save;
                  // the second call does nothing because the first reset trnEnded.
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0T60( ) ;
               }
            }
            else
            {
               // With no row, DLT fails with GXM_getbeforeupd, UPD fails with DuplicatePrimaryKey
               // if the key changed or with GXM_recdeleted if it did not, and any other mode falls
               // back to an insert.
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A319AppTypeResId != Z319AppTypeResId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0T60( ) ;
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage("GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0T60( ) ;
                     }
                  }
               }
            }
         }
         // Sends the final values, messages and mode back to the object whether or not the save
         // succeeded.
         AfterTrn( ) ;
         VarsToRow60( bcAppTypeResource) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Dry run of Save: the same branches pick insert, update or delete checks, but only the
      /// *_Check methods run. The data store work is then rolled back and the result written back
      /// to the object, so Errors() and GetMessages() report what a Save would hit without changing
      /// the table.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars60( bcAppTypeResource, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0T60( ) ;
         if ( RcdFound60 == 1 )
         {
            // Unlike Save, an INS request on an existing key is rejected here directly as
            // DuplicatePrimaryKey.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage("GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A319AppTypeResId != Z319AppTypeResId ) )
            {
               A1RepId = Z1RepId;
               A328AppTypeId = Z328AppTypeId;
               A319AppTypeResId = Z319AppTypeResId;
               GX_msglist.addItem(context.GetMessage("GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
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
            // With no stored row, a changed key is checked as an insert; an unchanged key fails
            // only in UPD mode, where the row is taken to have been deleted.
            if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A319AppTypeResId != Z319AppTypeResId ) )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage("GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         // Cursors 1 and 11 may have been opened during the checks and are closed before the
         // rollback.
         pr_default.close(1);
         pr_default.close(11);
         context.RollbackDataStores("AppTypeResource_BC");
         VarsToRow60( bcAppTypeResource) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reports AnyError as 0 or 1 for the last Load, LoadKey, Save or Check.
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
      /// Returns the private list that the entry points fill; it is cleared at the start of each of
      /// them.
      /// </summary>
      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the bound object, overwriting the working mode, so a mode the caller
      /// set on the object takes effect here.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcAppTypeResource.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the working mode and the bound object's mode in step.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcAppTypeResource.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Binds a data object, giving it INS mode when its mode is empty. When a different object is
      /// bound, sdtToBc 1 copies the component's working fields into it and any other value reads
      /// the object into the component with forceLoad 1. Binding the same object again only applies
      /// the empty-mode default.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcAppTypeResource )
         {
            bcAppTypeResource = (SdtAppTypeResource)(sdt);
            if ( StringUtil.StrCmp(bcAppTypeResource.gxTpr_Mode, "") == 0 )
            {
               bcAppTypeResource.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow60( bcAppTypeResource) ;
            }
            else
            {
               RowToVars60( bcAppTypeResource, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcAppTypeResource.gxTpr_Mode, "") == 0 )
            {
               bcAppTypeResource.gxTpr_Mode = "INS";
            }
         }
         return  ;
      }

      /// <summary>
      /// Rereads the bound object with forceLoad 1, so its audit fields replace the working ones.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars60( bcAppTypeResource, 1) ;
         return  ;
      }

      /// <summary>
      /// Exposes the bound object that Load, Save and Check read from and write to.
      /// </summary>
      public SdtAppTypeResource AppTypeResource_BC
      {
         get {
            return bcAppTypeResource ;
         }

      }

      /// <summary>
      /// Only creates objects and runs initialize; no request content is handled here.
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
      /// Looks up the translation of a description for the current language. Cursor 12 is opened
      /// with the description, and rows are scanned until one has Literal equal to the description
      /// and LanguageId equal to the current language, whose LiteralLocalized is returned. With no
      /// match, or an empty result set, the method returns an empty string.
      /// </summary>
      protected String GetAppTypeResDscLocalized0( string E333AppTypeResDsc )
      {
         X444LiteralLocalized = "";
         Gx_first = true;
         /* Using cursor BC000T14 */
         pr_default.execute(12, new Object[] {nA333AppTypeResDsc, E333AppTypeResDsc});
         while ( (pr_default.getStatus(12) != 101) )
         {
            // The current language is fetched again for each row examined.
            if ( ( StringUtil.StrCmp(BC000T14_A443Literal[0], E333AppTypeResDsc) == 0 ) && ( StringUtil.StrCmp(BC000T14_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
            {
               X444LiteralLocalized = BC000T14_A444LiteralLocalized[0];
               break;
            }
            pr_default.readNext(12);
         }
         pr_default.close(12);
         return X444LiteralLocalized ;
      }

      /// <summary>
      /// Flushes output and closes cursors 1 and 11, and closes the connections only when this
      /// instance created its own context.
      /// </summary>
      public override void cleanup( )
      {
         this.flushBuffer();
         CloseOpenCursors();
        if (IsMain)
         {
            context.CloseConnections() ;
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(11);
      }

      /// <summary>
      /// Resets every working and snapshot field, then creates one-element fetch buffers that the
      /// data store provider fills when cursors are read. The position of each buffer group in the
      /// array given to DataStoreProvider matches the cursor number passed to execute: group 0
      /// holds BC000T2 buffers, group 1 BC000T3, and so on up to group 12 for BC000T14.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z472AppTypeResUpdUser = "";
         A472AppTypeResUpdUser = "";
         Z471AppTypeResUpdDate = (DateTime)(DateTime.MinValue);
         A471AppTypeResUpdDate = (DateTime)(DateTime.MinValue);
         Z320AppTypeResGUID = "";
         A320AppTypeResGUID = "";
         Z321AppTypeResName = "";
         A321AppTypeResName = "";
         Z333AppTypeResDsc = "";
         A333AppTypeResDsc = "";
         Z469AppTypeResCreDate = (DateTime)(DateTime.MinValue);
         A469AppTypeResCreDate = (DateTime)(DateTime.MinValue);
         Z470AppTypeResCreUser = "";
         A470AppTypeResCreUser = "";
         Z455AppTypeResDscLocalized = "";
         A455AppTypeResDscLocalized = "";
         BC000T5_A319AppTypeResId = new long[1] ;
         BC000T5_A472AppTypeResUpdUser = new string[] {""} ;
         BC000T5_n472AppTypeResUpdUser = new bool[] {false} ;
         BC000T5_A471AppTypeResUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000T5_n471AppTypeResUpdDate = new bool[] {false} ;
         BC000T5_A320AppTypeResGUID = new string[] {""} ;
         BC000T5_A321AppTypeResName = new string[] {""} ;
         BC000T5_A333AppTypeResDsc = new string[] {""} ;
         BC000T5_n333AppTypeResDsc = new bool[] {false} ;
         BC000T5_A469AppTypeResCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000T5_n469AppTypeResCreDate = new bool[] {false} ;
         BC000T5_A470AppTypeResCreUser = new string[] {""} ;
         BC000T5_n470AppTypeResCreUser = new bool[] {false} ;
         BC000T5_A1RepId = new int[1] ;
         BC000T5_A328AppTypeId = new long[1] ;
         BC000T4_A1RepId = new int[1] ;
         BC000T6_A1RepId = new int[1] ;
         BC000T7_A1RepId = new int[1] ;
         BC000T7_A328AppTypeId = new long[1] ;
         BC000T7_A319AppTypeResId = new long[1] ;
         BC000T3_A319AppTypeResId = new long[1] ;
         BC000T3_A472AppTypeResUpdUser = new string[] {""} ;
         BC000T3_n472AppTypeResUpdUser = new bool[] {false} ;
         BC000T3_A471AppTypeResUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000T3_n471AppTypeResUpdDate = new bool[] {false} ;
         BC000T3_A320AppTypeResGUID = new string[] {""} ;
         BC000T3_A321AppTypeResName = new string[] {""} ;
         BC000T3_A333AppTypeResDsc = new string[] {""} ;
         BC000T3_n333AppTypeResDsc = new bool[] {false} ;
         BC000T3_A469AppTypeResCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000T3_n469AppTypeResCreDate = new bool[] {false} ;
         BC000T3_A470AppTypeResCreUser = new string[] {""} ;
         BC000T3_n470AppTypeResCreUser = new bool[] {false} ;
         BC000T3_A1RepId = new int[1] ;
         BC000T3_A328AppTypeId = new long[1] ;
         sMode60 = "";
         BC000T2_A319AppTypeResId = new long[1] ;
         BC000T2_A472AppTypeResUpdUser = new string[] {""} ;
         BC000T2_n472AppTypeResUpdUser = new bool[] {false} ;
         BC000T2_A471AppTypeResUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000T2_n471AppTypeResUpdDate = new bool[] {false} ;
         BC000T2_A320AppTypeResGUID = new string[] {""} ;
         BC000T2_A321AppTypeResName = new string[] {""} ;
         BC000T2_A333AppTypeResDsc = new string[] {""} ;
         BC000T2_n333AppTypeResDsc = new bool[] {false} ;
         BC000T2_A469AppTypeResCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000T2_n469AppTypeResCreDate = new bool[] {false} ;
         BC000T2_A470AppTypeResCreUser = new string[] {""} ;
         BC000T2_n470AppTypeResCreUser = new bool[] {false} ;
         BC000T2_A1RepId = new int[1] ;
         BC000T2_A328AppTypeId = new long[1] ;
         BC000T11_A1RepId = new int[1] ;
         BC000T11_A328AppTypeId = new long[1] ;
         BC000T11_A169AppTypePrmId = new long[1] ;
         BC000T12_A319AppTypeResId = new long[1] ;
         BC000T12_A472AppTypeResUpdUser = new string[] {""} ;
         BC000T12_n472AppTypeResUpdUser = new bool[] {false} ;
         BC000T12_A471AppTypeResUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000T12_n471AppTypeResUpdDate = new bool[] {false} ;
         BC000T12_A320AppTypeResGUID = new string[] {""} ;
         BC000T12_A321AppTypeResName = new string[] {""} ;
         BC000T12_A333AppTypeResDsc = new string[] {""} ;
         BC000T12_n333AppTypeResDsc = new bool[] {false} ;
         BC000T12_A469AppTypeResCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000T12_n469AppTypeResCreDate = new bool[] {false} ;
         BC000T12_A470AppTypeResCreUser = new string[] {""} ;
         BC000T12_n470AppTypeResCreUser = new bool[] {false} ;
         BC000T12_A1RepId = new int[1] ;
         BC000T12_A328AppTypeId = new long[1] ;
         GXt_char1 = "";
         i470AppTypeResCreUser = "";
         i469AppTypeResCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000T13_A1RepId = new int[1] ;
         X444LiteralLocalized = "";
         E333AppTypeResDsc = "";
         BC000T14_A443Literal = new string[] {""} ;
         BC000T14_A97LanguageId = new string[] {""} ;
         BC000T14_A444LiteralLocalized = new string[] {""} ;
         // Groups 6, 7 and 8 are empty because cursors 6, 7 and 8 are the insert, update and
         // delete statements and return no columns.
         pr_default = new DataStoreProvider(context, new apptyperesource_bc__default(),
            new Object[][] {
                new Object[] {
               BC000T2_A319AppTypeResId, BC000T2_A472AppTypeResUpdUser, BC000T2_n472AppTypeResUpdUser, BC000T2_A471AppTypeResUpdDate, BC000T2_n471AppTypeResUpdDate, BC000T2_A320AppTypeResGUID, BC000T2_A321AppTypeResName, BC000T2_A333AppTypeResDsc, BC000T2_n333AppTypeResDsc, BC000T2_A469AppTypeResCreDate,
               BC000T2_n469AppTypeResCreDate, BC000T2_A470AppTypeResCreUser, BC000T2_n470AppTypeResCreUser, BC000T2_A1RepId, BC000T2_A328AppTypeId
               }
               , new Object[] {
               BC000T3_A319AppTypeResId, BC000T3_A472AppTypeResUpdUser, BC000T3_n472AppTypeResUpdUser, BC000T3_A471AppTypeResUpdDate, BC000T3_n471AppTypeResUpdDate, BC000T3_A320AppTypeResGUID, BC000T3_A321AppTypeResName, BC000T3_A333AppTypeResDsc, BC000T3_n333AppTypeResDsc, BC000T3_A469AppTypeResCreDate,
               BC000T3_n469AppTypeResCreDate, BC000T3_A470AppTypeResCreUser, BC000T3_n470AppTypeResCreUser, BC000T3_A1RepId, BC000T3_A328AppTypeId
               }
               , new Object[] {
               BC000T4_A1RepId
               }
               , new Object[] {
               BC000T5_A319AppTypeResId, BC000T5_A472AppTypeResUpdUser, BC000T5_n472AppTypeResUpdUser, BC000T5_A471AppTypeResUpdDate, BC000T5_n471AppTypeResUpdDate, BC000T5_A320AppTypeResGUID, BC000T5_A321AppTypeResName, BC000T5_A333AppTypeResDsc, BC000T5_n333AppTypeResDsc, BC000T5_A469AppTypeResCreDate,
               BC000T5_n469AppTypeResCreDate, BC000T5_A470AppTypeResCreUser, BC000T5_n470AppTypeResCreUser, BC000T5_A1RepId, BC000T5_A328AppTypeId
               }
               , new Object[] {
               BC000T6_A1RepId
               }
               , new Object[] {
               BC000T7_A1RepId, BC000T7_A328AppTypeId, BC000T7_A319AppTypeResId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000T11_A1RepId, BC000T11_A328AppTypeId, BC000T11_A169AppTypePrmId
               }
               , new Object[] {
               BC000T12_A319AppTypeResId, BC000T12_A472AppTypeResUpdUser, BC000T12_n472AppTypeResUpdUser, BC000T12_A471AppTypeResUpdDate, BC000T12_n471AppTypeResUpdDate, BC000T12_A320AppTypeResGUID, BC000T12_A321AppTypeResName, BC000T12_A333AppTypeResDsc, BC000T12_n333AppTypeResDsc, BC000T12_A469AppTypeResCreDate,
               BC000T12_n469AppTypeResCreDate, BC000T12_A470AppTypeResCreUser, BC000T12_n470AppTypeResCreUser, BC000T12_A1RepId, BC000T12_A328AppTypeId
               }
               , new Object[] {
               BC000T13_A1RepId
               }
               , new Object[] {
               BC000T14_A443Literal, BC000T14_A97LanguageId, BC000T14_A444LiteralLocalized
               }
            }
         );
         // The creation date and user defaults are set in the Z, A and i fields alike; the i
         // values are the ones StandaloneModalInsert restores later.
         Z469AppTypeResCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n469AppTypeResCreDate = false;
         A469AppTypeResCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n469AppTypeResCreDate = false;
         i469AppTypeResCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n469AppTypeResCreDate = false;
         Z470AppTypeResCreUser = new usergetlogin(context).executeUdp( );
         n470AppTypeResCreUser = false;
         A470AppTypeResCreUser = new usergetlogin(context).executeUdp( );
         n470AppTypeResCreUser = false;
         i470AppTypeResCreUser = new usergetlogin(context).executeUdp( );
         n470AppTypeResCreUser = false;
         // The start routines run only after pr_default and the buffers exist, so they may use the
         // database.
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event Start */
         E120T2 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by CONFIRM_0T0 or Save once validation passed; insert_Check and Check reset it to
      /// 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// 0 or 1; every failure sets it to 1, and the entry points reset it to 0 before starting.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last key lookup or scan found a row, 0 otherwise; Save and Check branch on it.
      /// </summary>
      private short RcdFound60 ;
      /// <summary>
      /// Set to 1 by EndLevel0T60 on success and consumed and reset by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// The key snapshot fields: Save and Check compare the A key against these to tell an edited
      /// key from the row originally loaded.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private long Z328AppTypeId ;
      private long A328AppTypeId ;
      private long Z319AppTypeResId ;
      private long A319AppTypeResId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Holds INS, UPD, DLT or DSP, or is empty before a mode is set; the write and check paths
      /// branch on it.
      /// </summary>
      private string Gx_mode ;
      private string Z320AppTypeResGUID ;
      private string A320AppTypeResGUID ;
      private string Z321AppTypeResName ;
      private string A321AppTypeResName ;
      private string Z333AppTypeResDsc ;
      private string A333AppTypeResDsc ;
      /// <summary>
      /// Holds Gx_mode while a method temporarily switches to DSP or DLT.
      /// </summary>
      private string sMode60 ;
      /// <summary>
      /// Temporary for the out parameter of usergetlogin before the value is copied into the target
      /// field.
      /// </summary>
      private string GXt_char1 ;
      private string E333AppTypeResDsc ;
      private DateTime Z471AppTypeResUpdDate ;
      private DateTime A471AppTypeResUpdDate ;
      private DateTime Z469AppTypeResCreDate ;
      private DateTime A469AppTypeResCreDate ;
      private DateTime i469AppTypeResCreDate ;
      private bool n470AppTypeResCreUser ;
      private bool n469AppTypeResCreDate ;
      private bool n472AppTypeResUpdUser ;
      private bool n471AppTypeResUpdDate ;
      private bool n333AppTypeResDsc ;
      private bool Gx_longc ;
      private bool Gx_first ;
      private bool nA333AppTypeResDsc ;
      private string Z472AppTypeResUpdUser ;
      private string A472AppTypeResUpdUser ;
      private string Z470AppTypeResCreUser ;
      private string A470AppTypeResCreUser ;
      private string Z455AppTypeResDscLocalized ;
      private string A455AppTypeResDscLocalized ;
      private string i470AppTypeResCreUser ;
      private string X444LiteralLocalized ;
      /// <summary>
      /// The bound data object; set by SetSDT and read or written by every entry point.
      /// </summary>
      private SdtAppTypeResource bcAppTypeResource ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the numbered cursors 0 to 12 and fills the matching BC000T buffer arrays.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers filled by cursor reads; index 0 always holds the current fetched row.
      /// </summary>
      private long[] BC000T5_A319AppTypeResId ;
      private string[] BC000T5_A472AppTypeResUpdUser ;
      private bool[] BC000T5_n472AppTypeResUpdUser ;
      private DateTime[] BC000T5_A471AppTypeResUpdDate ;
      private bool[] BC000T5_n471AppTypeResUpdDate ;
      private string[] BC000T5_A320AppTypeResGUID ;
      private string[] BC000T5_A321AppTypeResName ;
      private string[] BC000T5_A333AppTypeResDsc ;
      private bool[] BC000T5_n333AppTypeResDsc ;
      private DateTime[] BC000T5_A469AppTypeResCreDate ;
      private bool[] BC000T5_n469AppTypeResCreDate ;
      private string[] BC000T5_A470AppTypeResCreUser ;
      private bool[] BC000T5_n470AppTypeResCreUser ;
      private int[] BC000T5_A1RepId ;
      private long[] BC000T5_A328AppTypeId ;
      private int[] BC000T4_A1RepId ;
      private int[] BC000T6_A1RepId ;
      private int[] BC000T7_A1RepId ;
      private long[] BC000T7_A328AppTypeId ;
      private long[] BC000T7_A319AppTypeResId ;
      private long[] BC000T3_A319AppTypeResId ;
      private string[] BC000T3_A472AppTypeResUpdUser ;
      private bool[] BC000T3_n472AppTypeResUpdUser ;
      private DateTime[] BC000T3_A471AppTypeResUpdDate ;
      private bool[] BC000T3_n471AppTypeResUpdDate ;
      private string[] BC000T3_A320AppTypeResGUID ;
      private string[] BC000T3_A321AppTypeResName ;
      private string[] BC000T3_A333AppTypeResDsc ;
      private bool[] BC000T3_n333AppTypeResDsc ;
      private DateTime[] BC000T3_A469AppTypeResCreDate ;
      private bool[] BC000T3_n469AppTypeResCreDate ;
      private string[] BC000T3_A470AppTypeResCreUser ;
      private bool[] BC000T3_n470AppTypeResCreUser ;
      private int[] BC000T3_A1RepId ;
      private long[] BC000T3_A328AppTypeId ;
      private long[] BC000T2_A319AppTypeResId ;
      private string[] BC000T2_A472AppTypeResUpdUser ;
      private bool[] BC000T2_n472AppTypeResUpdUser ;
      private DateTime[] BC000T2_A471AppTypeResUpdDate ;
      private bool[] BC000T2_n471AppTypeResUpdDate ;
      private string[] BC000T2_A320AppTypeResGUID ;
      private string[] BC000T2_A321AppTypeResName ;
      private string[] BC000T2_A333AppTypeResDsc ;
      private bool[] BC000T2_n333AppTypeResDsc ;
      private DateTime[] BC000T2_A469AppTypeResCreDate ;
      private bool[] BC000T2_n469AppTypeResCreDate ;
      private string[] BC000T2_A470AppTypeResCreUser ;
      private bool[] BC000T2_n470AppTypeResCreUser ;
      private int[] BC000T2_A1RepId ;
      private long[] BC000T2_A328AppTypeId ;
      private int[] BC000T11_A1RepId ;
      private long[] BC000T11_A328AppTypeId ;
      private long[] BC000T11_A169AppTypePrmId ;
      private long[] BC000T12_A319AppTypeResId ;
      private string[] BC000T12_A472AppTypeResUpdUser ;
      private bool[] BC000T12_n472AppTypeResUpdUser ;
      private DateTime[] BC000T12_A471AppTypeResUpdDate ;
      private bool[] BC000T12_n471AppTypeResUpdDate ;
      private string[] BC000T12_A320AppTypeResGUID ;
      private string[] BC000T12_A321AppTypeResName ;
      private string[] BC000T12_A333AppTypeResDsc ;
      private bool[] BC000T12_n333AppTypeResDsc ;
      private DateTime[] BC000T12_A469AppTypeResCreDate ;
      private bool[] BC000T12_n469AppTypeResCreDate ;
      private string[] BC000T12_A470AppTypeResCreUser ;
      private bool[] BC000T12_n470AppTypeResCreUser ;
      private int[] BC000T12_A1RepId ;
      private long[] BC000T12_A328AppTypeId ;
      /// <summary>
      /// BackMsgLst keeps the caller's message list while LclMsgLst is installed in the context
      /// during an entry point.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private int[] BC000T13_A1RepId ;
      private string[] BC000T14_A443Literal ;
      private string[] BC000T14_A97LanguageId ;
      private string[] BC000T14_A444LiteralLocalized ;
   }

}
