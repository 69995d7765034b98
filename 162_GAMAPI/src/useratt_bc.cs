/*
 * Loads, validates and saves a user attribute record, keyed by user id and attribute id, with its
 * multi-value child rows, exchanging data through the SdtUserAtt in bcUserAtt. Load and LoadKey
 * read parent and children into the A fields and copy them into that object; Save copies it back,
 * picks insert, update or delete from Gx_mode and a key lookup, and writes the parent, then each
 * child; Check makes the same choices but only validates and rolls back. A fields hold current
 * values, Z fields the values last read for concurrency checks, and AnyError gates each later
 * step. SetSDT and initialize must run first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Cleanup;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
   /// <summary>
   /// Callers drive the component through its public methods: SetSDT to attach the data object,
   /// then Load, LoadKey, Save or Check, and afterwards Errors and GetMessages to read the outcome.
   /// Cursor indexes 0 to 17 used by the methods below correspond to the buffer groups registered
   /// in initialize.
   /// </summary>
   public class useratt_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone use: the component builds its own context and data stores, so IsMain is true
      /// and cleanup later closes the connections it opened.
      /// </summary>
      public useratt_bc( )
      {
         context = ((IGxContext)(new GxContext( )));
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Embedded use: the context belongs to the caller, so IsMain stays false and cleanup leaves
      /// the connections open for that caller.
      /// </summary>
      public useratt_bc( IGxContext context )
      {
         this.context = context;
          IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Empty hook; initialize calls it near its end.
      /// </summary>
      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Prepares the attached object as a new record. ReadRow0678 pulls every SDT field in,
      /// including the audit fields; standaloneNotModal clears Gx_BScreen so default rules may
      /// fire; InitializeNonKey0678 then replaces the non-key fields with fresh defaults (creation
      /// time now, creator from usergetlogin). AddRow0678 writes the result back with the mode that
      /// was read from the SDT, and INS is set on Gx_mode only after that.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0678( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0678( ) ;
         standaloneModal( ) ;
         AddRow0678( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Does work only when EndLevel0678 has set trnEnded after a write with no errors. Resetting
      /// trnEnded makes a second call in the same Save a no-op. After a successful insert the
      /// current key becomes the Z key and both Gx_mode and the SDT mode become UPD, so a later
      /// Save on the same object updates the row instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E11062 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z38UserId = A38UserId;
               Z68UserAttId = A68UserAttId;
               SetMode( "UPD") ;
            }
         }
      }

      /// <summary>
      /// Returns an empty string for every instance; neither this nor the two members below depend
      /// on component state.
      /// </summary>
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
      /// Validation-only pass over parent and children, used by Check through insert_Check. In
      /// delete mode only the delete controls run; otherwise the referenced User row must exist,
      /// and on success ZM0678(11) snapshots the child-level fields into Z. Nothing is written to
      /// the database here.
      /// </summary>
      protected void CONFIRM_060( )
      {
         BeforeValidate0678( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0678( ) ;
            }
            else
            {
               CheckExtendedTable0678( ) ;
               if ( AnyError == 0 )
               {
                  ZM0678( 11) ;
               }
               // Closes cursor 4 whatever CheckExtendedTable0678 reported, so a failed foreign-key
               // check leaves no cursor open.
               CloseExtendedTableCursors0678( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // CONFIRM_0679 overwrites Gx_mode with each child row's mode, so the parent mode is
            // saved here and put back afterwards on both the success and the error path.
            sMode78 = Gx_mode;
            CONFIRM_0679( ) ;
            if ( AnyError == 0 )
            {
               /* Restore parent mode. */
               Gx_mode = sMode78;
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode78;
         }
      }

      /// <summary>
      /// Validates each child row in the collection without writing. ReadRow0679 increments the
      /// index before reading, so starting at 0 the loop reads items 1 to Count; with Count 2 it
      /// reads items 1 and 2 and stops when the index equals 2. Each checked row is written back to
      /// its item with any defaults applied.
      /// </summary>
      protected void CONFIRM_0679( )
      {
         nGXsfl_79_idx = 0;
         while ( nGXsfl_79_idx < bcUserAtt.gxTpr_Multivalue.Count )
         {
            ReadRow0679( ) ;
            // A row whose mode is blank takes INS when RcdFound79 is 0 and UPD otherwise.
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( RcdFound79 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // Unmodified rows in INS mode are skipped entirely; rows in any other mode, or flagged
            // as modified, go on to the key lookup.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_79 != 0 ) )
            {
               // Sets RcdFound79 from whether the three-part key (user id, attribute id,
               // multi-value id) exists in the database.
               GetKey0679( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
               {
                  // An insert needs the key to be absent; an existing key yields the
                  // DuplicatePrimaryKey message instead of validation.
                  if ( RcdFound79 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0679( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0679( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors0679( ) ;
                        if ( AnyError == 0 )
                        {
                           IsConfirmed = 1;
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
               }
               else
               {
                  // For update or delete the row must exist. A missing row reports the
                  // deleted-record message unless the mode is DLT, in which case it passes without
                  // error.
                  if ( RcdFound79 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        // For a delete, the stored values are read into the fields so the delete
                        // controls see the database state.
                        Gx_mode = "DLT";
                        getByPrimaryKey0679( ) ;
                        Load0679( ) ;
                        BeforeValidate0679( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0679( ) ;
                        }
                     }
                     else
                     {
                        // An existing row in UPD mode is validated only when its modified flag is
                        // set.
                        if ( nIsMod_79 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0679( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0679( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors0679( ) ;
                              if ( AnyError == 0 )
                              {
                                 IsConfirmed = 1;
                              }
                           }
                        }
                     }
                  }
                  else
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Copies the validated fields, mode and modified flag back into the same collection
               // item.
               VarsToRow79( ((SdtUserAtt_MultiValue)bcUserAtt.gxTpr_Multivalue.Item(nGXsfl_79_idx))) ;
            }
         }
      }

      /// <summary>
      /// Empty event hooks: E12062 runs at the end of initialize and E11062 at the start of
      /// AfterTrn.
      /// </summary>
      protected void E12062( )
      {
      }

      protected void E11062( )
      {
      }

      /// <summary>
      /// Copies current A values into the Z snapshot in groups chosen by GX_JID. 10 takes parent
      /// non-key and child fields, 11 only the child fields, 0 both groups, and -10 the parent keys
      /// and non-key columns after a database read. The Z values are what
      /// CheckOptimisticConcurrency0678 compares against the stored row, so the snapshot must be
      /// taken before A values are changed.
      /// </summary>
      protected void ZM0678( short GX_JID )
      {
         if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
         {
            Z387UserAttUpdUser = A387UserAttUpdUser;
            Z386UserAttUpdDate = A386UserAttUpdDate;
            Z511UserAttIsEnc = A511UserAttIsEnc;
            Z70UserAttIsMV = A70UserAttIsMV;
            Z71UserAttVal = A71UserAttVal;
            Z384UserAttCreDate = A384UserAttCreDate;
            Z385UserAttCreUser = A385UserAttCreUser;
            Z72UserAttMVId = A72UserAttMVId;
            Z73UserAttMVVal = A73UserAttMVVal;
            Z512UserAttMVCreDate = A512UserAttMVCreDate;
            Z513UserAttMVCreUser = A513UserAttMVCreUser;
            Z514UserAttMVUpdDate = A514UserAttMVUpdDate;
            Z515UserAttMVUpdUser = A515UserAttMVUpdUser;
         }
         if ( ( GX_JID == 11 ) || ( GX_JID == 0 ) )
         {
            Z72UserAttMVId = A72UserAttMVId;
            Z73UserAttMVVal = A73UserAttMVVal;
            Z512UserAttMVCreDate = A512UserAttMVCreDate;
            Z513UserAttMVCreUser = A513UserAttMVCreUser;
            Z514UserAttMVUpdDate = A514UserAttMVUpdDate;
            Z515UserAttMVUpdUser = A515UserAttMVUpdUser;
         }
         if ( GX_JID == -10 )
         {
            Z68UserAttId = A68UserAttId;
            Z387UserAttUpdUser = A387UserAttUpdUser;
            Z386UserAttUpdDate = A386UserAttUpdDate;
            Z511UserAttIsEnc = A511UserAttIsEnc;
            Z70UserAttIsMV = A70UserAttIsMV;
            Z71UserAttVal = A71UserAttVal;
            Z384UserAttCreDate = A384UserAttCreDate;
            Z385UserAttCreUser = A385UserAttCreUser;
            Z38UserId = A38UserId;
         }
      }

      /// <summary>
      /// Gx_BScreen 0 lets the default rules in standaloneModal apply.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Default rules that act only in INS mode with Gx_BScreen 0. A blank creator receives the
      /// login returned by usergetlogin through GXt_char1, and a creation date equal to
      /// DateTime.MinValue receives the server time; each clears its null flag. In DSP, UPD or DLT
      /// mode nothing changes, which is why the readers switch to DSP before calling it.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (0==A38UserId) && ( Gx_BScreen == 0 ) )
         {
            A38UserId = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A385UserAttCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A385UserAttCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A385UserAttCreUser = GXt_char1;
            n385UserAttCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A384UserAttCreDate) && ( Gx_BScreen == 0 ) )
         {
            A384UserAttCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n384UserAttCreDate = false;
         }
      }

      /// <summary>
      /// Reads the parent row by full key through cursor 5 into the A fields and snapshots them
      /// with ZM0678(-10). Status 101 from the provider means no row was returned, the convention
      /// used by every lookup here. On a miss the fields and RcdFound78 are left as they were, and
      /// the cursor is closed in both cases.
      /// </summary>
      protected void Load0678( )
      {
         /* Using cursor BC00067 */
         pr_default.execute(5, new Object[] {A38UserId, A68UserAttId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound78 = 1;
            A387UserAttUpdUser = BC00067_A387UserAttUpdUser[0];
            n387UserAttUpdUser = BC00067_n387UserAttUpdUser[0];
            A386UserAttUpdDate = BC00067_A386UserAttUpdDate[0];
            n386UserAttUpdDate = BC00067_n386UserAttUpdDate[0];
            A511UserAttIsEnc = BC00067_A511UserAttIsEnc[0];
            A70UserAttIsMV = BC00067_A70UserAttIsMV[0];
            A71UserAttVal = BC00067_A71UserAttVal[0];
            A384UserAttCreDate = BC00067_A384UserAttCreDate[0];
            n384UserAttCreDate = BC00067_n384UserAttCreDate[0];
            A385UserAttCreUser = BC00067_A385UserAttCreUser[0];
            n385UserAttCreUser = BC00067_n385UserAttCreUser[0];
            ZM0678( -10) ;
         }
         pr_default.close(5);
         OnLoadActions0678( ) ;
      }

      protected void OnLoadActions0678( )
      {
      }

      /// <summary>
      /// Applies the default rules, then requires a User row with id A38UserId to exist via cursor
      /// 4; a miss adds a ForeignKeyNotFound message tied to the USERID field and sets AnyError.
      /// </summary>
      protected void CheckExtendedTable0678( )
      {
         standaloneModal( ) ;
         /* Using cursor BC00066 */
         pr_default.execute(4, new Object[] {A38UserId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERID");
            AnyError = 1;
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Closes cursor 4 again; CheckExtendedTable0678 has already closed it, and closing here
      /// covers paths that skip that method.
      /// </summary>
      protected void CloseExtendedTableCursors0678( )
      {
         pr_default.close(4);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test only: sets RcdFound78 to 1 or 0 for the current key through cursor 6
      /// without loading any column.
      /// </summary>
      protected void GetKey0678( )
      {
         /* Using cursor BC00068 */
         pr_default.execute(6, new Object[] {A38UserId, A68UserAttId});
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound78 = 1;
         }
         else
         {
            RcdFound78 = 0;
         }
         pr_default.close(6);
      }

      /// <summary>
      /// Loads the parent row for the current key through cursor 3. On a hit the old A values go to
      /// Z first, the row's columns replace the A fields, and Load0678 then rereads the row in DSP
      /// mode so that Z ends up equal to the stored values. If AnyError is already 1 the row is
      /// treated as not found and the non-key fields are reset. On a miss the non-key fields are
      /// reset. Gx_mode is restored on both paths.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00065 */
         pr_default.execute(3, new Object[] {A38UserId, A68UserAttId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0678( 10) ;
            RcdFound78 = 1;
            A68UserAttId = BC00065_A68UserAttId[0];
            A387UserAttUpdUser = BC00065_A387UserAttUpdUser[0];
            n387UserAttUpdUser = BC00065_n387UserAttUpdUser[0];
            A386UserAttUpdDate = BC00065_A386UserAttUpdDate[0];
            n386UserAttUpdDate = BC00065_n386UserAttUpdDate[0];
            A511UserAttIsEnc = BC00065_A511UserAttIsEnc[0];
            A70UserAttIsMV = BC00065_A70UserAttIsMV[0];
            A71UserAttVal = BC00065_A71UserAttVal[0];
            A384UserAttCreDate = BC00065_A384UserAttCreDate[0];
            n384UserAttCreDate = BC00065_n384UserAttCreDate[0];
            A385UserAttCreUser = BC00065_A385UserAttCreUser[0];
            n385UserAttCreUser = BC00065_n385UserAttCreUser[0];
            A38UserId = BC00065_A38UserId[0];
            Z38UserId = A38UserId;
            Z68UserAttId = A68UserAttId;
            sMode78 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0678( ) ;
            if ( AnyError == 1 )
            {
               RcdFound78 = 0;
               InitializeNonKey0678( ) ;
            }
            Gx_mode = sMode78;
         }
         else
         {
            RcdFound78 = 0;
            InitializeNonKey0678( ) ;
            sMode78 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode78;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Sets INS or UPD from whether the key exists and then loads the row by key.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0678( ) ;
         if ( RcdFound78 == 0 )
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
      /// Runs the full validation pass and then resets IsConfirmed to 0, so a check leaves nothing
      /// marked as confirmed. update_Check and delete_Check call this same method because
      /// CONFIRM_060 itself branches on Gx_mode.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_060( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Outside INS mode, rereads the parent row through cursor 2 and compares it with the Z
      /// snapshot. Status 103 is treated as the row being locked. A missing row (101) or any
      /// difference in updater, update date, encryption flag, multi-value flag, value, creation
      /// date or creator reports that the record was changed. Gx_longc only splits this long
      /// condition in two. Cursor 2 stays open here and EndLevel0678 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency0678( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC00064 */
            pr_default.execute(2, new Object[] {A38UserId, A68UserAttId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAtt"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z387UserAttUpdUser, BC00064_A387UserAttUpdUser[0]) != 0 ) || ( Z386UserAttUpdDate != BC00064_A386UserAttUpdDate[0] ) || ( Z511UserAttIsEnc != BC00064_A511UserAttIsEnc[0] ) || ( Z70UserAttIsMV != BC00064_A70UserAttIsMV[0] ) || ( StringUtil.StrCmp(Z71UserAttVal, BC00064_A71UserAttVal[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z384UserAttCreDate != BC00064_A384UserAttCreDate[0] ) || ( StringUtil.StrCmp(Z385UserAttCreUser, BC00064_A385UserAttCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserAtt"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Inserts the parent and then its children. ZM0678(0) snapshots every field first; the
      /// concurrency check does nothing in INS mode. AfterConfirm0678 stamps updater and update
      /// date just before the insert on cursor 7, where status 1 is treated as a duplicate key. The
      /// children are written by ProcessLevel0678 only when the parent insert reported no error. If
      /// the concurrency check fails, Load0678 reloads the stored values instead.
      /// </summary>
      protected void Insert0678( )
      {
         BeforeValidate0678( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0678( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0678( 0) ;
            CheckOptimisticConcurrency0678( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0678( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0678( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00069 */
                     pr_default.execute(7, new Object[] {A68UserAttId, n387UserAttUpdUser, A387UserAttUpdUser, n386UserAttUpdDate, A386UserAttUpdDate, A511UserAttIsEnc, A70UserAttIsMV, A71UserAttVal, n384UserAttCreDate, A384UserAttCreDate, n385UserAttCreUser, A385UserAttCreUser, A38UserId});
                     pr_default.close(7);
                     // The smart cache entry for UserAtt is flagged right after the statement,
                     // before its status is examined.
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
                     if ( (pr_default.getStatus(7) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Child rows are written only after the parent insert has reported no
                           // error.
                           ProcessLevel0678( ) ;
                           if ( AnyError == 0 )
                           {
                              GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
                           }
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
               // On a concurrency failure the stored row is reloaded into the fields so the caller
               // receives current database values.
               Load0678( ) ;
            }
            EndLevel0678( ) ;
         }
         CloseExtendedTableCursors0678( ) ;
      }

      /// <summary>
      /// Updates the parent and then its children. Unlike Insert0678 there is no fresh Z snapshot:
      /// Z still holds the values the caller received in the SDT, so the concurrency check detects
      /// changes made by others since that load. The update on cursor 8 passes nullable pairs first
      /// and the key columns last; status 103 means the row is locked.
      /// </summary>
      protected void Update0678( )
      {
         BeforeValidate0678( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0678( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0678( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0678( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0678( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000610 */
                     pr_default.execute(8, new Object[] {n387UserAttUpdUser, A387UserAttUpdUser, n386UserAttUpdDate, A386UserAttUpdDate, A511UserAttIsEnc, A70UserAttIsMV, A71UserAttVal, n384UserAttCreDate, A384UserAttCreDate, n385UserAttCreUser, A385UserAttCreUser, A38UserId, A68UserAttId});
                     pr_default.close(8);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
                     if ( (pr_default.getStatus(8) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAtt"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // DeferredUpdate0678 is an empty hook. When the lock status above has set
                     // AnyError, the else branch below adds the unexpected-error message as well.
                     DeferredUpdate0678( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0678( ) ;
                           if ( AnyError == 0 )
                           {
                              // Rereads the row so the fields, and then the SDT, carry the stored
                              // values including the new updater and update date.
                              getByPrimaryKey( ) ;
                              GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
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
            }
            EndLevel0678( ) ;
         }
         CloseExtendedTableCursors0678( ) ;
      }

      protected void DeferredUpdate0678( )
      {
      }

      /// <summary>
      /// Deletes the parent after checking it against the Z snapshot. Every child row stored under
      /// the parent key is located through cursor 16 and deleted one by one before the parent
      /// delete on cursor 9, so the parent delete runs only once no child row remains.
      /// AfterConfirm0678 still stamps the update fields here, but only the key columns are sent to
      /// cursor 9.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0678( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0678( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0678( ) ;
            AfterConfirm0678( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0678( ) ;
               if ( AnyError == 0 )
               {
                  ScanKeyStart0679( ) ;
                  while ( RcdFound79 != 0 )
                  {
                     getByPrimaryKey0679( ) ;
                     Delete0679( ) ;
                     ScanKeyNext0679( ) ;
                  }
                  ScanKeyEnd0679( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000611 */
                     pr_default.execute(9, new Object[] {A38UserId, A68UserAttId});
                     pr_default.close(9);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAtt");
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
         }
         // EndLevel0678 must see DLT so that it closes cursor 2, which the concurrency check
         // opened; the previous mode is put back afterwards.
         sMode78 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0678( ) ;
         Gx_mode = sMode78;
      }

      /// <summary>
      /// Only applies the default rules, which change nothing outside INS mode.
      /// </summary>
      protected void OnDeleteControls0678( )
      {
         standaloneModal( ) ;
      }

      /// <summary>
      /// Writes the child collection in two passes. The first pass inserts, deletes or updates each
      /// row according to its mode, skipping unmodified INS rows, and writes the multi-value id
      /// back to every item. The second pass runs only if nothing failed: items in DLT mode are
      /// removed from the collection and every other item is reloaded from the database and marked
      /// UPD.
      /// </summary>
      protected void ProcessNestedLevel0679( )
      {
         nGXsfl_79_idx = 0;
         while ( nGXsfl_79_idx < bcUserAtt.gxTpr_Multivalue.Count )
         {
            ReadRow0679( ) ;
            if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
            {
               if ( RcdFound79 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_79 != 0 ) )
            {
               standaloneNotModal0679( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert0679( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete0679( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0679( ) ;
                  }
               }
            }
            // The multi-value id is written back to the item even when the row was skipped above.
            KeyVarsToRow79( ((SdtUserAtt_MultiValue)bcUserAtt.gxTpr_Multivalue.Item(nGXsfl_79_idx))) ;
         }
         if ( AnyError == 0 )
         {
            nGXsfl_79_idx = 0;
            while ( nGXsfl_79_idx < bcUserAtt.gxTpr_Multivalue.Count )
            {
               ReadRow0679( ) ;
               if ( StringUtil.StrCmp(StringUtil.RTrim( Gx_mode), "") == 0 )
               {
                  if ( RcdFound79 == 0 )
                  {
                     Gx_mode = "INS";
                  }
                  else
                  {
                     Gx_mode = "UPD";
                  }
               }
               if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  // After RemoveElement the following items shift down by one, so the index is
                  // stepped back and the next ReadRow0679 reads the item that moved into this
                  // slot. With items A (UPD), B (DLT) and C: index 1 reads A, index 2 reads B and
                  // removes it, the index drops to 1, and the next read at 2 gets C; with Count
                  // now 2 the loop ends.
                  bcUserAtt.gxTpr_Multivalue.RemoveElement(nGXsfl_79_idx);
                  nGXsfl_79_idx = (short)(nGXsfl_79_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  // Reloads the stored row so the item receives database values such as the
                  // stamped update fields, and marks it UPD so a later Save treats it as existing.
                  getByPrimaryKey0679( ) ;
                  VarsToRow79( ((SdtUserAtt_MultiValue)bcUserAtt.gxTpr_Multivalue.Item(nGXsfl_79_idx))) ;
               }
            }
         }
         // Clears child fields and per-row flags so the next call starts without values left over
         // from the last row.
         InitAll0679( ) ;
         if ( AnyError != 0 )
         {
         }
         nRcdExists_79 = 0;
         nIsMod_79 = 0;
         Gxremove79 = 0;
      }

      /// <summary>
      /// The child loop overwrites Gx_mode row by row, so the parent mode is saved before it and
      /// restored after, even on error.
      /// </summary>
      protected void ProcessLevel0678( )
      {
         /* Save parent mode. */
         sMode78 = Gx_mode;
         ProcessNestedLevel0679( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode78;
      }

      /// <summary>
      /// Finishes a parent operation. Cursor 2 is closed whenever the mode is not INS, matching the
      /// concurrency check that opened it. With no error trnEnded becomes 1 so AfterTrn acts; with
      /// an error the context redirect location and user return flag are cleared.
      /// </summary>
      protected void EndLevel0678( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0678( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         else
         {
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 10 for the current full key and loads its first row into the A fields. The
      /// cursor stays open for ScanKeyNext0678 until ScanKeyEnd0678 closes it.
      /// </summary>
      public void ScanKeyStart0678( )
      {
         /* Using cursor BC000612 */
         pr_default.execute(10, new Object[] {A38UserId, A68UserAttId});
         RcdFound78 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound78 = 1;
            A68UserAttId = BC000612_A68UserAttId[0];
            A387UserAttUpdUser = BC000612_A387UserAttUpdUser[0];
            n387UserAttUpdUser = BC000612_n387UserAttUpdUser[0];
            A386UserAttUpdDate = BC000612_A386UserAttUpdDate[0];
            n386UserAttUpdDate = BC000612_n386UserAttUpdDate[0];
            A511UserAttIsEnc = BC000612_A511UserAttIsEnc[0];
            A70UserAttIsMV = BC000612_A70UserAttIsMV[0];
            A71UserAttVal = BC000612_A71UserAttVal[0];
            A384UserAttCreDate = BC000612_A384UserAttCreDate[0];
            n384UserAttCreDate = BC000612_n384UserAttCreDate[0];
            A385UserAttCreUser = BC000612_A385UserAttCreUser[0];
            n385UserAttCreUser = BC000612_n385UserAttCreUser[0];
            A38UserId = BC000612_A38UserId[0];
         }
      }

      /// <summary>
      /// Advances cursor 10 and reloads the fields from the new position; RcdFound78 is cleared
      /// first so a finished cursor leaves it at 0.
      /// </summary>
      protected void ScanKeyNext0678( )
      {
         pr_default.readNext(10);
         RcdFound78 = 0;
         ScanKeyLoad0678( ) ;
      }

      /// <summary>
      /// Copies the cursor's current row into the fields if there is one; DSP mode is set only
      /// while copying and the previous mode is restored.
      /// </summary>
      protected void ScanKeyLoad0678( )
      {
         sMode78 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound78 = 1;
            A68UserAttId = BC000612_A68UserAttId[0];
            A387UserAttUpdUser = BC000612_A387UserAttUpdUser[0];
            n387UserAttUpdUser = BC000612_n387UserAttUpdUser[0];
            A386UserAttUpdDate = BC000612_A386UserAttUpdDate[0];
            n386UserAttUpdDate = BC000612_n386UserAttUpdDate[0];
            A511UserAttIsEnc = BC000612_A511UserAttIsEnc[0];
            A70UserAttIsMV = BC000612_A70UserAttIsMV[0];
            A71UserAttVal = BC000612_A71UserAttVal[0];
            A384UserAttCreDate = BC000612_A384UserAttCreDate[0];
            n384UserAttCreDate = BC000612_n384UserAttCreDate[0];
            A385UserAttCreUser = BC000612_A385UserAttCreUser[0];
            n385UserAttCreUser = BC000612_n385UserAttCreUser[0];
            A38UserId = BC000612_A38UserId[0];
         }
         Gx_mode = sMode78;
      }

      protected void ScanKeyEnd0678( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Stamps the updater with the login from usergetlogin and the update date with the server
      /// time, clearing both null flags. It runs after all validation and just before each parent
      /// write.
      /// </summary>
      protected void AfterConfirm0678( )
      {
         /* After Confirm Rules */
         GXt_char1 = A387UserAttUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A387UserAttUpdUser = GXt_char1;
         n387UserAttUpdUser = false;
         A386UserAttUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n386UserAttUpdDate = false;
      }

      /// <summary>
      /// Empty hooks called at fixed points of the write and validation sequence; they add no
      /// checks.
      /// </summary>
      protected void BeforeInsert0678( )
      {
      }

      protected void BeforeUpdate0678( )
      {
      }

      protected void BeforeDelete0678( )
      {
      }

      protected void BeforeComplete0678( )
      {
      }

      protected void BeforeValidate0678( )
      {
      }

      protected void DisableAttributes0678( )
      {
      }

      /// <summary>
      /// Child-level snapshot into Z. 12 or 0 copies the child non-key columns together with the
      /// parent non-key fields; -12, used after a database read, copies the three key parts and the
      /// child columns.
      /// </summary>
      protected void ZM0679( short GX_JID )
      {
         if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
         {
            Z513UserAttMVCreUser = A513UserAttMVCreUser;
            Z512UserAttMVCreDate = A512UserAttMVCreDate;
            Z515UserAttMVUpdUser = A515UserAttMVUpdUser;
            Z514UserAttMVUpdDate = A514UserAttMVUpdDate;
            Z73UserAttMVVal = A73UserAttMVVal;
            Z511UserAttIsEnc = A511UserAttIsEnc;
            Z70UserAttIsMV = A70UserAttIsMV;
            Z71UserAttVal = A71UserAttVal;
            Z384UserAttCreDate = A384UserAttCreDate;
            Z385UserAttCreUser = A385UserAttCreUser;
            Z386UserAttUpdDate = A386UserAttUpdDate;
            Z387UserAttUpdUser = A387UserAttUpdUser;
         }
         if ( GX_JID == -12 )
         {
            Z38UserId = A38UserId;
            Z68UserAttId = A68UserAttId;
            Z72UserAttMVId = A72UserAttMVId;
            Z513UserAttMVCreUser = A513UserAttMVCreUser;
            Z512UserAttMVCreDate = A512UserAttMVCreDate;
            Z515UserAttMVUpdUser = A515UserAttMVUpdUser;
            Z514UserAttMVUpdDate = A514UserAttMVUpdDate;
            Z73UserAttMVVal = A73UserAttMVVal;
         }
      }

      /// <summary>
      /// Empty hook for the child level; ProcessNestedLevel0679 calls it before each row write.
      /// </summary>
      protected void standaloneNotModal0679( )
      {
      }

      /// <summary>
      /// Child default rules, active only in INS mode with Gx_BScreen 0: a blank creator receives
      /// the login and a creation date of DateTime.MinValue receives the server time.
      /// </summary>
      protected void standaloneModal0679( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A513UserAttMVCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A513UserAttMVCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A513UserAttMVCreUser = GXt_char1;
            n513UserAttMVCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A512UserAttMVCreDate) && ( Gx_BScreen == 0 ) )
         {
            A512UserAttMVCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n512UserAttMVCreDate = false;
         }
      }

      /// <summary>
      /// Reads one child row by three-part key through cursor 11 and snapshots it with ZM0679(-12);
      /// a miss leaves the fields as they were. The cursor is closed either way.
      /// </summary>
      protected void Load0679( )
      {
         /* Using cursor BC000613 */
         pr_default.execute(11, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound79 = 1;
            A513UserAttMVCreUser = BC000613_A513UserAttMVCreUser[0];
            n513UserAttMVCreUser = BC000613_n513UserAttMVCreUser[0];
            A512UserAttMVCreDate = BC000613_A512UserAttMVCreDate[0];
            n512UserAttMVCreDate = BC000613_n512UserAttMVCreDate[0];
            A515UserAttMVUpdUser = BC000613_A515UserAttMVUpdUser[0];
            n515UserAttMVUpdUser = BC000613_n515UserAttMVUpdUser[0];
            A514UserAttMVUpdDate = BC000613_A514UserAttMVUpdDate[0];
            n514UserAttMVUpdDate = BC000613_n514UserAttMVUpdDate[0];
            A73UserAttMVVal = BC000613_A73UserAttMVVal[0];
            ZM0679( -12) ;
         }
         pr_default.close(11);
         OnLoadActions0679( ) ;
      }

      protected void OnLoadActions0679( )
      {
      }

      /// <summary>
      /// Every rule in standaloneModal0679 requires Gx_BScreen 0, so with it set to 1 the call
      /// changes nothing, and no referenced-table check is made for child rows. Gx_BScreen returns
      /// to 0 afterwards.
      /// </summary>
      protected void CheckExtendedTable0679( )
      {
         Gx_BScreen = 1;
         standaloneModal0679( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0679( )
      {
      }

      protected void enableDisable0679( )
      {
      }

      /// <summary>
      /// Existence test only: sets RcdFound79 for the three-part key through cursor 12 without
      /// loading columns.
      /// </summary>
      protected void GetKey0679( )
      {
         /* Using cursor BC000614 */
         pr_default.execute(12, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(12) != 101) )
         {
            RcdFound79 = 1;
         }
         else
         {
            RcdFound79 = 0;
         }
         pr_default.close(12);
      }

      /// <summary>
      /// Loads one child row through cursor 1. On a hit InitializeNonKey0679 clears the non-key
      /// fields and their Z values, the columns are copied in, and Load0679 rereads the row in DSP
      /// mode so Z ends equal to the stored values. On a miss the non-key fields get new-row
      /// defaults. The mode is restored in both cases.
      /// </summary>
      protected void getByPrimaryKey0679( )
      {
         /* Using cursor BC00063 */
         pr_default.execute(1, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0679( 12) ;
            RcdFound79 = 1;
            InitializeNonKey0679( ) ;
            A72UserAttMVId = BC00063_A72UserAttMVId[0];
            A513UserAttMVCreUser = BC00063_A513UserAttMVCreUser[0];
            n513UserAttMVCreUser = BC00063_n513UserAttMVCreUser[0];
            A512UserAttMVCreDate = BC00063_A512UserAttMVCreDate[0];
            n512UserAttMVCreDate = BC00063_n512UserAttMVCreDate[0];
            A515UserAttMVUpdUser = BC00063_A515UserAttMVUpdUser[0];
            n515UserAttMVUpdUser = BC00063_n515UserAttMVUpdUser[0];
            A514UserAttMVUpdDate = BC00063_A514UserAttMVUpdDate[0];
            n514UserAttMVUpdDate = BC00063_n514UserAttMVUpdDate[0];
            A73UserAttMVVal = BC00063_A73UserAttMVVal[0];
            Z38UserId = A38UserId;
            Z68UserAttId = A68UserAttId;
            Z72UserAttMVId = A72UserAttMVId;
            sMode79 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0679( ) ;
            Load0679( ) ;
            Gx_mode = sMode79;
         }
         else
         {
            RcdFound79 = 0;
            InitializeNonKey0679( ) ;
            sMode79 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0679( ) ;
            Gx_mode = sMode79;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 )
         {
            DisableAttributes0679( ) ;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            DisableAttributes0679( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Outside INS mode, rereads the child row through cursor 0 and compares creator, creation
      /// date, updater, update date and value with Z. Status 103 reports a lock; a missing row or
      /// any difference reports that the row was changed. EndLevel0679 closes cursor 0.
      /// </summary>
      protected void CheckOptimisticConcurrency0679( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC00062 */
            pr_default.execute(0, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAttMV"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z513UserAttMVCreUser, BC00062_A513UserAttMVCreUser[0]) != 0 ) || ( Z512UserAttMVCreDate != BC00062_A512UserAttMVCreDate[0] ) || ( StringUtil.StrCmp(Z515UserAttMVUpdUser, BC00062_A515UserAttMVUpdUser[0]) != 0 ) || ( Z514UserAttMVUpdDate != BC00062_A514UserAttMVUpdDate[0] ) || ( StringUtil.StrCmp(Z73UserAttMVVal, BC00062_A73UserAttMVVal[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"UserAttMV"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Inserts one child row after the same sequence as the parent: snapshot, stamp update
      /// fields, then the insert on cursor 13 with the key parts first and nullable columns as flag
      /// and value pairs. Status 1 is treated as a duplicate key.
      /// </summary>
      protected void Insert0679( )
      {
         BeforeValidate0679( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0679( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0679( 0) ;
            CheckOptimisticConcurrency0679( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0679( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0679( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000615 */
                     pr_default.execute(13, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId, n513UserAttMVCreUser, A513UserAttMVCreUser, n512UserAttMVCreDate, A512UserAttMVCreDate, n515UserAttMVUpdUser, A515UserAttMVUpdUser, n514UserAttMVUpdDate, A514UserAttMVUpdDate, A73UserAttMVVal});
                     pr_default.close(13);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAttMV");
                     if ( (pr_default.getStatus(13) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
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
               Load0679( ) ;
            }
            EndLevel0679( ) ;
         }
         CloseExtendedTableCursors0679( ) ;
      }

      /// <summary>
      /// Updates one child row against the Z values carried in its collection item. Cursor 14 takes
      /// nullable pairs first and the three key parts last; status 103 means locked. On success the
      /// row is reread so the fields carry the stored values.
      /// </summary>
      protected void Update0679( )
      {
         BeforeValidate0679( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0679( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0679( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0679( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0679( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000616 */
                     pr_default.execute(14, new Object[] {n513UserAttMVCreUser, A513UserAttMVCreUser, n512UserAttMVCreDate, A512UserAttMVCreDate, n515UserAttMVUpdUser, A515UserAttMVUpdUser, n514UserAttMVUpdDate, A514UserAttMVUpdDate, A73UserAttMVVal, A38UserId, A68UserAttId, A72UserAttMVId});
                     pr_default.close(14);
                     dsDefault.SmartCacheProvider.SetUpdated("UserAttMV");
                     if ( (pr_default.getStatus(14) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"UserAttMV"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0679( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0679( ) ;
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
            EndLevel0679( ) ;
         }
         CloseExtendedTableCursors0679( ) ;
      }

      protected void DeferredUpdate0679( )
      {
      }

      /// <summary>
      /// Deletes one child row through cursor 15 after the concurrency check. DLT is set before
      /// EndLevel0679 so it closes cursor 0, and the previous mode is restored.
      /// </summary>
      protected void Delete0679( )
      {
         Gx_mode = "DLT";
         BeforeValidate0679( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0679( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0679( ) ;
            AfterConfirm0679( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0679( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000617 */
                  pr_default.execute(15, new Object[] {A38UserId, A68UserAttId, A72UserAttMVId});
                  pr_default.close(15);
                  dsDefault.SmartCacheProvider.SetUpdated("UserAttMV");
                  if ( AnyError == 0 )
                  {
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode79 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0679( ) ;
         Gx_mode = sMode79;
      }

      /// <summary>
      /// Only applies the child default rules, which change nothing outside INS mode.
      /// </summary>
      protected void OnDeleteControls0679( )
      {
         standaloneModal0679( ) ;
      }

      /// <summary>
      /// Closes cursor 0 unless the mode is INS and clears the redirect state on error; unlike
      /// EndLevel0678 it never sets trnEnded.
      /// </summary>
      protected void EndLevel0679( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 16 for every child row of the current parent key and loads the first into the
      /// fields, setting RcdFound79. The cursor stays open for ScanKeyNext0679 until
      /// ScanKeyEnd0679.
      /// </summary>
      public void ScanKeyStart0679( )
      {
         /* Using cursor BC000618 */
         pr_default.execute(16, new Object[] {A38UserId, A68UserAttId});
         RcdFound79 = 0;
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound79 = 1;
            A72UserAttMVId = BC000618_A72UserAttMVId[0];
            A513UserAttMVCreUser = BC000618_A513UserAttMVCreUser[0];
            n513UserAttMVCreUser = BC000618_n513UserAttMVCreUser[0];
            A512UserAttMVCreDate = BC000618_A512UserAttMVCreDate[0];
            n512UserAttMVCreDate = BC000618_n512UserAttMVCreDate[0];
            A515UserAttMVUpdUser = BC000618_A515UserAttMVUpdUser[0];
            n515UserAttMVUpdUser = BC000618_n515UserAttMVUpdUser[0];
            A514UserAttMVUpdDate = BC000618_A514UserAttMVUpdDate[0];
            n514UserAttMVUpdDate = BC000618_n514UserAttMVUpdDate[0];
            A73UserAttMVVal = BC000618_A73UserAttMVVal[0];
         }
      }

      /// <summary>
      /// Advances cursor 16; RcdFound79 is cleared first so it stays 0 once the rows run out, which
      /// ends the callers' while loops.
      /// </summary>
      protected void ScanKeyNext0679( )
      {
         pr_default.readNext(16);
         RcdFound79 = 0;
         ScanKeyLoad0679( ) ;
      }

      protected void ScanKeyLoad0679( )
      {
         sMode79 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound79 = 1;
            A72UserAttMVId = BC000618_A72UserAttMVId[0];
            A513UserAttMVCreUser = BC000618_A513UserAttMVCreUser[0];
            n513UserAttMVCreUser = BC000618_n513UserAttMVCreUser[0];
            A512UserAttMVCreDate = BC000618_A512UserAttMVCreDate[0];
            n512UserAttMVCreDate = BC000618_n512UserAttMVCreDate[0];
            A515UserAttMVUpdUser = BC000618_A515UserAttMVUpdUser[0];
            n515UserAttMVUpdUser = BC000618_n515UserAttMVUpdUser[0];
            A514UserAttMVUpdDate = BC000618_A514UserAttMVUpdDate[0];
            n514UserAttMVUpdDate = BC000618_n514UserAttMVUpdDate[0];
            A73UserAttMVVal = BC000618_A73UserAttMVVal[0];
         }
         Gx_mode = sMode79;
      }

      protected void ScanKeyEnd0679( )
      {
         pr_default.close(16);
      }

      /// <summary>
      /// Stamps the child's updater and update date just before each child write.
      /// </summary>
      protected void AfterConfirm0679( )
      {
         /* After Confirm Rules */
         GXt_char1 = A515UserAttMVUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A515UserAttMVUpdUser = GXt_char1;
         n515UserAttMVUpdUser = false;
         A514UserAttMVUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n514UserAttMVUpdDate = false;
      }

      protected void BeforeInsert0679( )
      {
      }

      protected void BeforeUpdate0679( )
      {
      }

      protected void BeforeDelete0679( )
      {
      }

      protected void BeforeComplete0679( )
      {
      }

      protected void BeforeValidate0679( )
      {
      }

      protected void DisableAttributes0679( )
      {
      }

      /// <summary>
      /// Copies the parent fields into the attached SDT.
      /// </summary>
      protected void AddRow0678( )
      {
         VarsToRow78( bcUserAtt) ;
      }

      /// <summary>
      /// Reads the attached SDT into the fields, audit fields included.
      /// </summary>
      protected void ReadRow0678( )
      {
         RowToVars78( bcUserAtt, 1) ;
      }

      /// <summary>
      /// Appends a new collection item built from the current child fields, then forces its mode to
      /// UPD and its modified flag to 0 whatever the fields held, so rows loaded from the database
      /// are treated as existing and unchanged.
      /// </summary>
      protected void AddRow0679( )
      {
         SdtUserAtt_MultiValue obj79;
         obj79 = new SdtUserAtt_MultiValue(context);
         VarsToRow79( obj79) ;
         bcUserAtt.gxTpr_Multivalue.Add(obj79, 0);
         obj79.gxTpr_Mode = "UPD";
         obj79.gxTpr_Modified = 0;
      }

      /// <summary>
      /// The index is incremented before the read, so the code addresses items 1 to Count.
      /// </summary>
      protected void ReadRow0679( )
      {
         nGXsfl_79_idx = (short)(nGXsfl_79_idx+1);
         RowToVars79( ((SdtUserAtt_MultiValue)bcUserAtt.gxTpr_Multivalue.Item(nGXsfl_79_idx)), 1) ;
      }

      /// <summary>
      /// Resets the parent non-key fields to new-record values: creation time is the server time,
      /// the creator comes from usergetlogin, the rest are empty or false, and their Z values are
      /// cleared so no old snapshot remains.
      /// </summary>
      protected void InitializeNonKey0678( )
      {
         A387UserAttUpdUser = "";
         n387UserAttUpdUser = false;
         A386UserAttUpdDate = (DateTime)(DateTime.MinValue);
         n386UserAttUpdDate = false;
         A511UserAttIsEnc = false;
         A70UserAttIsMV = false;
         A71UserAttVal = "";
         A384UserAttCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n384UserAttCreDate = false;
         A385UserAttCreUser = new usergetlogin(context).executeUdp( );
         n385UserAttCreUser = false;
         Z387UserAttUpdUser = "";
         Z386UserAttUpdDate = (DateTime)(DateTime.MinValue);
         Z511UserAttIsEnc = false;
         Z70UserAttIsMV = false;
         Z71UserAttVal = "";
         Z384UserAttCreDate = (DateTime)(DateTime.MinValue);
         Z385UserAttCreUser = "";
      }

      /// <summary>
      /// Clears the two key fields as well as the non-key fields.
      /// </summary>
      protected void InitAll0678( )
      {
         A38UserId = 0;
         A68UserAttId = "";
         InitializeNonKey0678( ) ;
      }

      /// <summary>
      /// Restores the creator and creation date to the initial values captured in initialize.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A385UserAttCreUser = i385UserAttCreUser;
         n385UserAttCreUser = false;
         A384UserAttCreDate = i384UserAttCreDate;
         n384UserAttCreDate = false;
      }

      /// <summary>
      /// Child counterpart of InitializeNonKey0678: creation time and creator get fresh values, the
      /// rest and all child Z values are cleared.
      /// </summary>
      protected void InitializeNonKey0679( )
      {
         A515UserAttMVUpdUser = "";
         n515UserAttMVUpdUser = false;
         A514UserAttMVUpdDate = (DateTime)(DateTime.MinValue);
         n514UserAttMVUpdDate = false;
         A73UserAttMVVal = "";
         A513UserAttMVCreUser = new usergetlogin(context).executeUdp( );
         n513UserAttMVCreUser = false;
         A512UserAttMVCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n512UserAttMVCreDate = false;
         Z513UserAttMVCreUser = "";
         Z512UserAttMVCreDate = (DateTime)(DateTime.MinValue);
         Z515UserAttMVUpdUser = "";
         Z514UserAttMVUpdDate = (DateTime)(DateTime.MinValue);
         Z73UserAttMVVal = "";
      }

      /// <summary>
      /// Clears the multi-value id as well as the child non-key fields.
      /// </summary>
      protected void InitAll0679( )
      {
         A72UserAttMVId = "";
         InitializeNonKey0679( ) ;
      }

      /// <summary>
      /// Restores the child creator and creation date to the initial values captured in initialize.
      /// </summary>
      protected void StandaloneModalInsert0679( )
      {
         A513UserAttMVCreUser = i513UserAttMVCreUser;
         n513UserAttMVCreUser = false;
         A512UserAttMVCreDate = i512UserAttMVCreDate;
         n512UserAttMVCreDate = false;
      }

      /// <summary>
      /// Copies current values, Z snapshot and null flags into the SDT; each bool flag becomes 0 or
      /// 1. Carrying the Z values in the SDT lets a later Save compare the database against exactly
      /// what the caller loaded.
      /// </summary>
      public void VarsToRow78( SdtUserAtt obj78 )
      {
         obj78.gxTpr_Mode = Gx_mode;
         obj78.gxTpr_Userattupduser = A387UserAttUpdUser;
         obj78.gxTpr_Userattupddate = A386UserAttUpdDate;
         obj78.gxTpr_Userattisenc = A511UserAttIsEnc;
         obj78.gxTpr_Userattismv = A70UserAttIsMV;
         obj78.gxTpr_Userattval = A71UserAttVal;
         obj78.gxTpr_Userattcredate = A384UserAttCreDate;
         obj78.gxTpr_Userattcreuser = A385UserAttCreUser;
         obj78.gxTpr_Userid = A38UserId;
         obj78.gxTpr_Userattid = A68UserAttId;
         obj78.gxTpr_Userid_Z = Z38UserId;
         obj78.gxTpr_Userattid_Z = Z68UserAttId;
         obj78.gxTpr_Userattisenc_Z = Z511UserAttIsEnc;
         obj78.gxTpr_Userattismv_Z = Z70UserAttIsMV;
         obj78.gxTpr_Userattval_Z = Z71UserAttVal;
         obj78.gxTpr_Userattcredate_Z = Z384UserAttCreDate;
         obj78.gxTpr_Userattcreuser_Z = Z385UserAttCreUser;
         obj78.gxTpr_Userattupddate_Z = Z386UserAttUpdDate;
         obj78.gxTpr_Userattupduser_Z = Z387UserAttUpdUser;
         obj78.gxTpr_Userattcredate_N = (short)(Convert.ToInt16(n384UserAttCreDate));
         obj78.gxTpr_Userattcreuser_N = (short)(Convert.ToInt16(n385UserAttCreUser));
         obj78.gxTpr_Userattupddate_N = (short)(Convert.ToInt16(n386UserAttUpdDate));
         obj78.gxTpr_Userattupduser_N = (short)(Convert.ToInt16(n387UserAttUpdUser));
         obj78.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Writes only the two key parts into the SDT.
      /// </summary>
      public void KeyVarsToRow78( SdtUserAtt obj78 )
      {
         obj78.gxTpr_Userid = A38UserId;
         obj78.gxTpr_Userattid = A68UserAttId;
      }

      /// <summary>
      /// Reads the SDT into the fields. With forceLoad 1 the four audit fields are taken from the
      /// SDT as well; with 0, as in Load, Save and Check, they keep their current field values.
      /// Null flags are always taken from the _N properties at the end, a nonzero value meaning
      /// null, so they override the false assigned inside the forceLoad branches.
      /// </summary>
      public void RowToVars78( SdtUserAtt obj78 ,
                               int forceLoad )
      {
         Gx_mode = obj78.gxTpr_Mode;
         if ( forceLoad == 1 )
         {
            A387UserAttUpdUser = obj78.gxTpr_Userattupduser;
            n387UserAttUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A386UserAttUpdDate = obj78.gxTpr_Userattupddate;
            n386UserAttUpdDate = false;
         }
         A511UserAttIsEnc = obj78.gxTpr_Userattisenc;
         A70UserAttIsMV = obj78.gxTpr_Userattismv;
         A71UserAttVal = obj78.gxTpr_Userattval;
         if ( forceLoad == 1 )
         {
            A384UserAttCreDate = obj78.gxTpr_Userattcredate;
            n384UserAttCreDate = false;
         }
         if ( forceLoad == 1 )
         {
            A385UserAttCreUser = obj78.gxTpr_Userattcreuser;
            n385UserAttCreUser = false;
         }
         A38UserId = obj78.gxTpr_Userid;
         A68UserAttId = obj78.gxTpr_Userattid;
         Z38UserId = obj78.gxTpr_Userid_Z;
         Z68UserAttId = obj78.gxTpr_Userattid_Z;
         Z511UserAttIsEnc = obj78.gxTpr_Userattisenc_Z;
         Z70UserAttIsMV = obj78.gxTpr_Userattismv_Z;
         Z71UserAttVal = obj78.gxTpr_Userattval_Z;
         Z384UserAttCreDate = obj78.gxTpr_Userattcredate_Z;
         Z385UserAttCreUser = obj78.gxTpr_Userattcreuser_Z;
         Z386UserAttUpdDate = obj78.gxTpr_Userattupddate_Z;
         Z387UserAttUpdUser = obj78.gxTpr_Userattupduser_Z;
         n384UserAttCreDate = (bool)(Convert.ToBoolean(obj78.gxTpr_Userattcredate_N));
         n385UserAttCreUser = (bool)(Convert.ToBoolean(obj78.gxTpr_Userattcreuser_N));
         n386UserAttUpdDate = (bool)(Convert.ToBoolean(obj78.gxTpr_Userattupddate_N));
         n387UserAttUpdUser = (bool)(Convert.ToBoolean(obj78.gxTpr_Userattupduser_N));
         Gx_mode = obj78.gxTpr_Mode;
      }

      /// <summary>
      /// Child counterpart of VarsToRow78; it also stores nIsMod_79 as the item's modified flag.
      /// </summary>
      public void VarsToRow79( SdtUserAtt_MultiValue obj79 )
      {
         obj79.gxTpr_Mode = Gx_mode;
         obj79.gxTpr_Userattmvupduser = A515UserAttMVUpdUser;
         obj79.gxTpr_Userattmvupddate = A514UserAttMVUpdDate;
         obj79.gxTpr_Userattmvval = A73UserAttMVVal;
         obj79.gxTpr_Userattmvcreuser = A513UserAttMVCreUser;
         obj79.gxTpr_Userattmvcredate = A512UserAttMVCreDate;
         obj79.gxTpr_Userattmvid = A72UserAttMVId;
         obj79.gxTpr_Userattmvid_Z = Z72UserAttMVId;
         obj79.gxTpr_Userattmvval_Z = Z73UserAttMVVal;
         obj79.gxTpr_Userattmvcredate_Z = Z512UserAttMVCreDate;
         obj79.gxTpr_Userattmvcreuser_Z = Z513UserAttMVCreUser;
         obj79.gxTpr_Userattmvupddate_Z = Z514UserAttMVUpdDate;
         obj79.gxTpr_Userattmvupduser_Z = Z515UserAttMVUpdUser;
         obj79.gxTpr_Userattmvcredate_N = (short)(Convert.ToInt16(n512UserAttMVCreDate));
         obj79.gxTpr_Userattmvcreuser_N = (short)(Convert.ToInt16(n513UserAttMVCreUser));
         obj79.gxTpr_Userattmvupddate_N = (short)(Convert.ToInt16(n514UserAttMVUpdDate));
         obj79.gxTpr_Userattmvupduser_N = (short)(Convert.ToInt16(n515UserAttMVUpdUser));
         obj79.gxTpr_Modified = nIsMod_79;
      }

      /// <summary>
      /// Writes only the multi-value id into the item.
      /// </summary>
      public void KeyVarsToRow79( SdtUserAtt_MultiValue obj79 )
      {
         obj79.gxTpr_Userattmvid = A72UserAttMVId;
      }

      /// <summary>
      /// Child counterpart of RowToVars78, also reading the item's modified flag into nIsMod_79.
      /// </summary>
      public void RowToVars79( SdtUserAtt_MultiValue obj79 ,
                               int forceLoad )
      {
         Gx_mode = obj79.gxTpr_Mode;
         if ( forceLoad == 1 )
         {
            A515UserAttMVUpdUser = obj79.gxTpr_Userattmvupduser;
            n515UserAttMVUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A514UserAttMVUpdDate = obj79.gxTpr_Userattmvupddate;
            n514UserAttMVUpdDate = false;
         }
         A73UserAttMVVal = obj79.gxTpr_Userattmvval;
         if ( forceLoad == 1 )
         {
            A513UserAttMVCreUser = obj79.gxTpr_Userattmvcreuser;
            n513UserAttMVCreUser = false;
         }
         if ( forceLoad == 1 )
         {
            A512UserAttMVCreDate = obj79.gxTpr_Userattmvcredate;
            n512UserAttMVCreDate = false;
         }
         A72UserAttMVId = obj79.gxTpr_Userattmvid;
         Z72UserAttMVId = obj79.gxTpr_Userattmvid_Z;
         Z73UserAttMVVal = obj79.gxTpr_Userattmvval_Z;
         Z512UserAttMVCreDate = obj79.gxTpr_Userattmvcredate_Z;
         Z513UserAttMVCreUser = obj79.gxTpr_Userattmvcreuser_Z;
         Z514UserAttMVUpdDate = obj79.gxTpr_Userattmvupddate_Z;
         Z515UserAttMVUpdUser = obj79.gxTpr_Userattmvupduser_Z;
         n512UserAttMVCreDate = (bool)(Convert.ToBoolean(obj79.gxTpr_Userattmvcredate_N));
         n513UserAttMVCreUser = (bool)(Convert.ToBoolean(obj79.gxTpr_Userattmvcreuser_N));
         n514UserAttMVUpdDate = (bool)(Convert.ToBoolean(obj79.gxTpr_Userattmvupddate_N));
         n515UserAttMVUpdUser = (bool)(Convert.ToBoolean(obj79.gxTpr_Userattmvupduser_N));
         nIsMod_79 = obj79.gxTpr_Modified;
      }

      /// <summary>
      /// Loads the record whose key is passed in obj: position 0 is the user id and position 1 the
      /// attribute id. Messages go to LclMsgLst while the call runs. If the parent is missing the
      /// mode becomes INS and the User row is checked through cursor 17; otherwise UPD. Either way
      /// the SDT receives the fields and its child collection is emptied and refilled only when the
      /// parent was found. A missing parent also ends with the PrimaryKeyNotFound error.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A38UserId = (long)getParm(obj,0);
         A68UserAttId = (string)getParm(obj,1);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // Non-key fields are reset before the read so a missing key leaves new-record defaults
         // rather than values from an earlier record.
         InitializeNonKey0678( ) ;
         ScanKeyStart0678( ) ;
         if ( RcdFound78 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000619 */
            pr_default.execute(17, new Object[] {A38UserId});
            if ( (pr_default.getStatus(17) == 101) )
            {
               GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERID");
               AnyError = 1;
            }
            pr_default.close(17);
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            Z68UserAttId = A68UserAttId;
         }
         // Snapshots the key and non-key fields into Z, whether they came from the database or
         // from the defaults.
         ZM0678( -10) ;
         OnLoadActions0678( ) ;
         AddRow0678( ) ;
         // The collection is emptied even when the parent is missing, so the SDT never keeps child
         // rows of another record.
         bcUserAtt.gxTpr_Multivalue.ClearCollection();
         if ( RcdFound78 == 1 )
         {
            ScanKeyStart0679( ) ;
            nGXsfl_79_idx = 1;
            while ( RcdFound79 != 0 )
            {
               // Each child's Z key parts and columns are set from the values just read so that a
               // later update or delete can detect concurrent changes.
               Z38UserId = A38UserId;
               Z68UserAttId = A68UserAttId;
               Z72UserAttMVId = A72UserAttMVId;
               ZM0679( -12) ;
               OnLoadActions0679( ) ;
               nRcdExists_79 = 1;
               nIsMod_79 = 0;
               AddRow0679( ) ;
               nGXsfl_79_idx = (short)(nGXsfl_79_idx+1);
               ScanKeyNext0679( ) ;
            }
            ScanKeyEnd0679( ) ;
         }
         // Closes cursor 10, opened by ScanKeyStart0678 and left open until now.
         ScanKeyEnd0678( ) ;
         if ( RcdFound78 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey, but the key comes from the attached SDT, read with forceLoad 0, and
      /// the non-key fields are not reset first. For example, an SDT holding user id 5 and
      /// attribute id x loads the stored row with that key; if none exists the SDT keeps its own
      /// non-key values, mode INS and a PrimaryKeyNotFound error.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars78( bcUserAtt, 0) ;
         ScanKeyStart0678( ) ;
         if ( RcdFound78 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000619 */
            pr_default.execute(17, new Object[] {A38UserId});
            if ( (pr_default.getStatus(17) == 101) )
            {
               GX_msglist.addItem("No matching 'User'.", "ForeignKeyNotFound", 1, "USERID");
               AnyError = 1;
            }
            pr_default.close(17);
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            Z68UserAttId = A68UserAttId;
         }
         ZM0678( -10) ;
         OnLoadActions0678( ) ;
         AddRow0678( ) ;
         bcUserAtt.gxTpr_Multivalue.ClearCollection();
         if ( RcdFound78 == 1 )
         {
            ScanKeyStart0679( ) ;
            nGXsfl_79_idx = 1;
            while ( RcdFound79 != 0 )
            {
               Z38UserId = A38UserId;
               Z68UserAttId = A68UserAttId;
               Z72UserAttMVId = A72UserAttMVId;
               ZM0679( -12) ;
               OnLoadActions0679( ) ;
               nRcdExists_79 = 1;
               nIsMod_79 = 0;
               AddRow0679( ) ;
               nGXsfl_79_idx = (short)(nGXsfl_79_idx+1);
               ScanKeyNext0679( ) ;
            }
            ScanKeyEnd0679( ) ;
         }
         ScanKeyEnd0678( ) ;
         if ( RcdFound78 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Writes the attached SDT to the database. Mode INS always goes straight to Insert0678,
      /// where an existing key fails on the insert status. Otherwise the key lookup decides. An
      /// existing row whose key differs from the loaded Z key is refused and the key restored; DLT
      /// deletes; anything else updates. A missing row is refused for DLT, and for UPD it reports a
      /// duplicate key if the key changed or a deleted record if not; other modes insert. For
      /// example, mode UPD with attribute id changed from a to an unused b is refused.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars78( bcUserAtt, 0) ;
         nKeyPressed = 1;
         GetKey0678( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            /* Insert record */
            Insert0678( ) ;
         }
         else
         {
            if ( RcdFound78 == 1 )
            {
               if ( ( A38UserId != Z38UserId ) || ( StringUtil.StrCmp(A68UserAttId, Z68UserAttId) != 0 ) )
               {
                  A38UserId = Z38UserId;
                  A68UserAttId = Z68UserAttId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // This call performs the post-delete step; the AfterTrn call further down then
                  // finds trnEnded already reset and does nothing.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  /* Update record */
                  Update0678( ) ;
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
                  if ( ( A38UserId != Z38UserId ) || ( StringUtil.StrCmp(A68UserAttId, Z68UserAttId) != 0 ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0678( ) ;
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
                        Insert0678( ) ;
                     }
                  }
               }
            }
         }
         // After a successful insert this switches the mode to UPD, and VarsToRow78 then copies
         // the final fields, Z values and mode into the SDT.
         AfterTrn( ) ;
         VarsToRow78( bcUserAtt) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Validates the attached SDT without saving, making the same choices as Save with some
      /// differences: INS on an existing key fails here before any write, a changed key on an
      /// existing row uses the DuplicatePrimaryKey message, and a missing row whose key changed is
      /// checked as an insert in every mode. Afterwards the read cursors are closed and the data
      /// store is rolled back, and the SDT receives the validated fields.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars78( bcUserAtt, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0678( ) ;
         if ( RcdFound78 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A38UserId != Z38UserId ) || ( StringUtil.StrCmp(A68UserAttId, Z68UserAttId) != 0 ) )
            {
               A38UserId = Z38UserId;
               A68UserAttId = Z68UserAttId;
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
            if ( ( A38UserId != Z38UserId ) || ( StringUtil.StrCmp(A68UserAttId, Z68UserAttId) != 0 ) )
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
         pr_default.close(3);
         pr_default.close(1);
         pr_default.close(17);
         context.RollbackDataStores("UserAtt_BC");
         VarsToRow78( bcUserAtt) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Returns 1 when the last operation set AnyError and 0 otherwise.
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
      /// Returns the local list that Load, LoadKey, Save and Check fill; it keeps those messages
      /// after the context's own list has been restored.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Takes the mode from the SDT, so direct changes to the SDT's mode are seen here.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUserAtt.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and the SDT's mode equal.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUserAtt.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Attaches a data object. For a different object a blank mode becomes INS; with sdtToBc
      /// equal to 1 the component's current fields are written into the object, otherwise the
      /// object is read into the fields with forceLoad 1. For the object already attached only the
      /// blank-mode default is applied.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUserAtt )
         {
            bcUserAtt = (SdtUserAtt)(sdt);
            if ( StringUtil.StrCmp(bcUserAtt.gxTpr_Mode, "") == 0 )
            {
               bcUserAtt.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow78( bcUserAtt) ;
            }
            else
            {
               RowToVars78( bcUserAtt, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcUserAtt.gxTpr_Mode, "") == 0 )
            {
               bcUserAtt.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Rereads every SDT field, audit fields included, into the component.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars78( bcUserAtt, 1) ;
      }

      public SdtUserAtt UserAtt_BC
      {
         get {
            return bcUserAtt ;
         }

      }

      /// <summary>
      /// Only creates objects and runs initialize; Process, below, is empty, so no request data is
      /// handled.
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
      /// Flushes output and closes the read cursors; the connections are closed only when this
      /// instance created its own context.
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

      /// <summary>
      /// Closes cursors 1, 3 and 17, the same three that Check closes before rolling back.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
         pr_default.close(17);
      }

      /// <summary>
      /// Must run before any database call: it resets the fields, allocates the one-element buffers
      /// that the cursors fill at index 0, and builds pr_default. The parent and child creation
      /// defaults are seeded into the A, Z and i fields, and the start hooks run last.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z68UserAttId = "";
         A68UserAttId = "";
         sMode78 = "";
         Z387UserAttUpdUser = "";
         A387UserAttUpdUser = "";
         Z386UserAttUpdDate = (DateTime)(DateTime.MinValue);
         A386UserAttUpdDate = (DateTime)(DateTime.MinValue);
         Z71UserAttVal = "";
         A71UserAttVal = "";
         Z384UserAttCreDate = (DateTime)(DateTime.MinValue);
         A384UserAttCreDate = (DateTime)(DateTime.MinValue);
         Z385UserAttCreUser = "";
         A385UserAttCreUser = "";
         Z72UserAttMVId = "";
         A72UserAttMVId = "";
         Z73UserAttMVVal = "";
         A73UserAttMVVal = "";
         Z512UserAttMVCreDate = (DateTime)(DateTime.MinValue);
         A512UserAttMVCreDate = (DateTime)(DateTime.MinValue);
         Z513UserAttMVCreUser = "";
         A513UserAttMVCreUser = "";
         Z514UserAttMVUpdDate = (DateTime)(DateTime.MinValue);
         A514UserAttMVUpdDate = (DateTime)(DateTime.MinValue);
         Z515UserAttMVUpdUser = "";
         A515UserAttMVUpdUser = "";
         // Each buffer array holds one column of the current row for one cursor; the methods read
         // element 0 after execute or readNext.
         BC00067_A68UserAttId = new String[] {""} ;
         BC00067_A387UserAttUpdUser = new String[] {""} ;
         BC00067_n387UserAttUpdUser = new bool[] {false} ;
         BC00067_A386UserAttUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00067_n386UserAttUpdDate = new bool[] {false} ;
         BC00067_A511UserAttIsEnc = new bool[] {false} ;
         BC00067_A70UserAttIsMV = new bool[] {false} ;
         BC00067_A71UserAttVal = new String[] {""} ;
         BC00067_A384UserAttCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00067_n384UserAttCreDate = new bool[] {false} ;
         BC00067_A385UserAttCreUser = new String[] {""} ;
         BC00067_n385UserAttCreUser = new bool[] {false} ;
         BC00067_A38UserId = new long[1] ;
         BC00066_A38UserId = new long[1] ;
         BC00068_A38UserId = new long[1] ;
         BC00068_A68UserAttId = new String[] {""} ;
         BC00065_A68UserAttId = new String[] {""} ;
         BC00065_A387UserAttUpdUser = new String[] {""} ;
         BC00065_n387UserAttUpdUser = new bool[] {false} ;
         BC00065_A386UserAttUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00065_n386UserAttUpdDate = new bool[] {false} ;
         BC00065_A511UserAttIsEnc = new bool[] {false} ;
         BC00065_A70UserAttIsMV = new bool[] {false} ;
         BC00065_A71UserAttVal = new String[] {""} ;
         BC00065_A384UserAttCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00065_n384UserAttCreDate = new bool[] {false} ;
         BC00065_A385UserAttCreUser = new String[] {""} ;
         BC00065_n385UserAttCreUser = new bool[] {false} ;
         BC00065_A38UserId = new long[1] ;
         BC00064_A68UserAttId = new String[] {""} ;
         BC00064_A387UserAttUpdUser = new String[] {""} ;
         BC00064_n387UserAttUpdUser = new bool[] {false} ;
         BC00064_A386UserAttUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00064_n386UserAttUpdDate = new bool[] {false} ;
         BC00064_A511UserAttIsEnc = new bool[] {false} ;
         BC00064_A70UserAttIsMV = new bool[] {false} ;
         BC00064_A71UserAttVal = new String[] {""} ;
         BC00064_A384UserAttCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00064_n384UserAttCreDate = new bool[] {false} ;
         BC00064_A385UserAttCreUser = new String[] {""} ;
         BC00064_n385UserAttCreUser = new bool[] {false} ;
         BC00064_A38UserId = new long[1] ;
         BC000612_A68UserAttId = new String[] {""} ;
         BC000612_A387UserAttUpdUser = new String[] {""} ;
         BC000612_n387UserAttUpdUser = new bool[] {false} ;
         BC000612_A386UserAttUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000612_n386UserAttUpdDate = new bool[] {false} ;
         BC000612_A511UserAttIsEnc = new bool[] {false} ;
         BC000612_A70UserAttIsMV = new bool[] {false} ;
         BC000612_A71UserAttVal = new String[] {""} ;
         BC000612_A384UserAttCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000612_n384UserAttCreDate = new bool[] {false} ;
         BC000612_A385UserAttCreUser = new String[] {""} ;
         BC000612_n385UserAttCreUser = new bool[] {false} ;
         BC000612_A38UserId = new long[1] ;
         BC000613_A38UserId = new long[1] ;
         BC000613_A68UserAttId = new String[] {""} ;
         BC000613_A72UserAttMVId = new String[] {""} ;
         BC000613_A513UserAttMVCreUser = new String[] {""} ;
         BC000613_n513UserAttMVCreUser = new bool[] {false} ;
         BC000613_A512UserAttMVCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000613_n512UserAttMVCreDate = new bool[] {false} ;
         BC000613_A515UserAttMVUpdUser = new String[] {""} ;
         BC000613_n515UserAttMVUpdUser = new bool[] {false} ;
         BC000613_A514UserAttMVUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000613_n514UserAttMVUpdDate = new bool[] {false} ;
         BC000613_A73UserAttMVVal = new String[] {""} ;
         BC000614_A38UserId = new long[1] ;
         BC000614_A68UserAttId = new String[] {""} ;
         BC000614_A72UserAttMVId = new String[] {""} ;
         BC00063_A38UserId = new long[1] ;
         BC00063_A68UserAttId = new String[] {""} ;
         BC00063_A72UserAttMVId = new String[] {""} ;
         BC00063_A513UserAttMVCreUser = new String[] {""} ;
         BC00063_n513UserAttMVCreUser = new bool[] {false} ;
         BC00063_A512UserAttMVCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00063_n512UserAttMVCreDate = new bool[] {false} ;
         BC00063_A515UserAttMVUpdUser = new String[] {""} ;
         BC00063_n515UserAttMVUpdUser = new bool[] {false} ;
         BC00063_A514UserAttMVUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00063_n514UserAttMVUpdDate = new bool[] {false} ;
         BC00063_A73UserAttMVVal = new String[] {""} ;
         sMode79 = "";
         BC00062_A38UserId = new long[1] ;
         BC00062_A68UserAttId = new String[] {""} ;
         BC00062_A72UserAttMVId = new String[] {""} ;
         BC00062_A513UserAttMVCreUser = new String[] {""} ;
         BC00062_n513UserAttMVCreUser = new bool[] {false} ;
         BC00062_A512UserAttMVCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00062_n512UserAttMVCreDate = new bool[] {false} ;
         BC00062_A515UserAttMVUpdUser = new String[] {""} ;
         BC00062_n515UserAttMVUpdUser = new bool[] {false} ;
         BC00062_A514UserAttMVUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00062_n514UserAttMVUpdDate = new bool[] {false} ;
         BC00062_A73UserAttMVVal = new String[] {""} ;
         BC000618_A38UserId = new long[1] ;
         BC000618_A68UserAttId = new String[] {""} ;
         BC000618_A72UserAttMVId = new String[] {""} ;
         BC000618_A513UserAttMVCreUser = new String[] {""} ;
         BC000618_n513UserAttMVCreUser = new bool[] {false} ;
         BC000618_A512UserAttMVCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000618_n512UserAttMVCreDate = new bool[] {false} ;
         BC000618_A515UserAttMVUpdUser = new String[] {""} ;
         BC000618_n515UserAttMVUpdUser = new bool[] {false} ;
         BC000618_A514UserAttMVUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000618_n514UserAttMVUpdDate = new bool[] {false} ;
         BC000618_A73UserAttMVVal = new String[] {""} ;
         GXt_char1 = "";
         i385UserAttCreUser = "";
         i384UserAttCreDate = (DateTime)(DateTime.MinValue);
         i513UserAttMVCreUser = "";
         i512UserAttMVCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000619_A38UserId = new long[1] ;
         // The Object arrays are registered in cursor index order, 0 to 17, and within each the
         // buffers follow the column order of that cursor's statement. The groups for cursors 7,
         // 8, 9, 13, 14 and 15 are empty because those are the insert, update and delete
         // statements, which return no columns.
         pr_default = new DataStoreProvider(context, new useratt_bc__default(),
            new Object[][] {
                new Object[] {
               BC00062_A38UserId, BC00062_A68UserAttId, BC00062_A72UserAttMVId, BC00062_A513UserAttMVCreUser, BC00062_n513UserAttMVCreUser, BC00062_A512UserAttMVCreDate, BC00062_n512UserAttMVCreDate, BC00062_A515UserAttMVUpdUser, BC00062_n515UserAttMVUpdUser, BC00062_A514UserAttMVUpdDate,
               BC00062_n514UserAttMVUpdDate, BC00062_A73UserAttMVVal
               }
               , new Object[] {
               BC00063_A38UserId, BC00063_A68UserAttId, BC00063_A72UserAttMVId, BC00063_A513UserAttMVCreUser, BC00063_n513UserAttMVCreUser, BC00063_A512UserAttMVCreDate, BC00063_n512UserAttMVCreDate, BC00063_A515UserAttMVUpdUser, BC00063_n515UserAttMVUpdUser, BC00063_A514UserAttMVUpdDate,
               BC00063_n514UserAttMVUpdDate, BC00063_A73UserAttMVVal
               }
               , new Object[] {
               BC00064_A68UserAttId, BC00064_A387UserAttUpdUser, BC00064_n387UserAttUpdUser, BC00064_A386UserAttUpdDate, BC00064_n386UserAttUpdDate, BC00064_A511UserAttIsEnc, BC00064_A70UserAttIsMV, BC00064_A71UserAttVal, BC00064_A384UserAttCreDate, BC00064_n384UserAttCreDate,
               BC00064_A385UserAttCreUser, BC00064_n385UserAttCreUser, BC00064_A38UserId
               }
               , new Object[] {
               BC00065_A68UserAttId, BC00065_A387UserAttUpdUser, BC00065_n387UserAttUpdUser, BC00065_A386UserAttUpdDate, BC00065_n386UserAttUpdDate, BC00065_A511UserAttIsEnc, BC00065_A70UserAttIsMV, BC00065_A71UserAttVal, BC00065_A384UserAttCreDate, BC00065_n384UserAttCreDate,
               BC00065_A385UserAttCreUser, BC00065_n385UserAttCreUser, BC00065_A38UserId
               }
               , new Object[] {
               BC00066_A38UserId
               }
               , new Object[] {
               BC00067_A68UserAttId, BC00067_A387UserAttUpdUser, BC00067_n387UserAttUpdUser, BC00067_A386UserAttUpdDate, BC00067_n386UserAttUpdDate, BC00067_A511UserAttIsEnc, BC00067_A70UserAttIsMV, BC00067_A71UserAttVal, BC00067_A384UserAttCreDate, BC00067_n384UserAttCreDate,
               BC00067_A385UserAttCreUser, BC00067_n385UserAttCreUser, BC00067_A38UserId
               }
               , new Object[] {
               BC00068_A38UserId, BC00068_A68UserAttId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000612_A68UserAttId, BC000612_A387UserAttUpdUser, BC000612_n387UserAttUpdUser, BC000612_A386UserAttUpdDate, BC000612_n386UserAttUpdDate, BC000612_A511UserAttIsEnc, BC000612_A70UserAttIsMV, BC000612_A71UserAttVal, BC000612_A384UserAttCreDate, BC000612_n384UserAttCreDate,
               BC000612_A385UserAttCreUser, BC000612_n385UserAttCreUser, BC000612_A38UserId
               }
               , new Object[] {
               BC000613_A38UserId, BC000613_A68UserAttId, BC000613_A72UserAttMVId, BC000613_A513UserAttMVCreUser, BC000613_n513UserAttMVCreUser, BC000613_A512UserAttMVCreDate, BC000613_n512UserAttMVCreDate, BC000613_A515UserAttMVUpdUser, BC000613_n515UserAttMVUpdUser, BC000613_A514UserAttMVUpdDate,
               BC000613_n514UserAttMVUpdDate, BC000613_A73UserAttMVVal
               }
               , new Object[] {
               BC000614_A38UserId, BC000614_A68UserAttId, BC000614_A72UserAttMVId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000618_A38UserId, BC000618_A68UserAttId, BC000618_A72UserAttMVId, BC000618_A513UserAttMVCreUser, BC000618_n513UserAttMVCreUser, BC000618_A512UserAttMVCreDate, BC000618_n512UserAttMVCreDate, BC000618_A515UserAttMVUpdUser, BC000618_n515UserAttMVUpdUser, BC000618_A514UserAttMVUpdDate,
               BC000618_n514UserAttMVUpdDate, BC000618_A73UserAttMVVal
               }
               , new Object[] {
               BC000619_A38UserId
               }
            }
         );
         // Every default below calls ServerNow or usergetlogin separately, so the A, Z and i
         // values come from separate calls rather than a single shared one.
         Z38UserId = 0;
         A38UserId = 0;
         Z512UserAttMVCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n512UserAttMVCreDate = false;
         A512UserAttMVCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n512UserAttMVCreDate = false;
         i512UserAttMVCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n512UserAttMVCreDate = false;
         Z513UserAttMVCreUser = new usergetlogin(context).executeUdp( );
         n513UserAttMVCreUser = false;
         A513UserAttMVCreUser = new usergetlogin(context).executeUdp( );
         n513UserAttMVCreUser = false;
         i513UserAttMVCreUser = new usergetlogin(context).executeUdp( );
         n513UserAttMVCreUser = false;
         Z384UserAttCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n384UserAttCreDate = false;
         A384UserAttCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n384UserAttCreDate = false;
         i384UserAttCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n384UserAttCreDate = false;
         Z385UserAttCreUser = new usergetlogin(context).executeUdp( );
         n385UserAttCreUser = false;
         A385UserAttCreUser = new usergetlogin(context).executeUdp( );
         n385UserAttCreUser = false;
         i385UserAttCreUser = new usergetlogin(context).executeUdp( );
         n385UserAttCreUser = false;
         // The start hooks run last, and standaloneNotModal leaves Gx_BScreen at 0 so default
         // rules are active for the first operation.
         INITTRN();
         E12062 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by Save and reset to 0 by each validation-only pass.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// 0 or 1. Each step checks it before going on, and Load, LoadKey, Save and Check reset it at
      /// their start.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Modified flag of the child row currently in the fields, taken from and written back to the
      /// collection item.
      /// </summary>
      private short nIsMod_79 ;
      /// <summary>
      /// 1 when the last child lookup or scan found a row, 0 otherwise.
      /// </summary>
      private short RcdFound79 ;
      private short GX_JID ;
      /// <summary>
      /// When 0 the INS default rules may fire; CheckExtendedTable0679 sets it to 1 to suppress
      /// them.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last parent lookup or scan found a row, 0 otherwise.
      /// </summary>
      private short RcdFound78 ;
      private short nRcdExists_79 ;
      private short Gxremove79 ;
      /// <summary>
      /// Set by EndLevel0678 after a write with no errors and consumed by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// A-prefixed fields hold current values, Z-prefixed ones the values last read or loaded,
      /// n-prefixed flags mark nulls, and i-prefixed ones hold initial defaults.
      /// </summary>
      private long Z38UserId ;
      private long A38UserId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Operation mode compared throughout: INS, UPD, DLT or DSP.
      /// </summary>
      private string Gx_mode ;
      private string Z68UserAttId ;
      private string A68UserAttId ;
      /// <summary>
      /// Saved parent mode, restored after steps that change Gx_mode.
      /// </summary>
      private string sMode78 ;
      private string Z72UserAttMVId ;
      private string A72UserAttMVId ;
      /// <summary>
      /// Saved child mode, restored after child steps that change Gx_mode.
      /// </summary>
      private string sMode79 ;
      /// <summary>
      /// Receives the login from usergetlogin before it is copied into a creator or updater field.
      /// </summary>
      private string GXt_char1 ;
      private DateTime Z386UserAttUpdDate ;
      private DateTime A386UserAttUpdDate ;
      private DateTime Z384UserAttCreDate ;
      private DateTime A384UserAttCreDate ;
      private DateTime Z512UserAttMVCreDate ;
      private DateTime A512UserAttMVCreDate ;
      private DateTime Z514UserAttMVUpdDate ;
      private DateTime A514UserAttMVUpdDate ;
      private DateTime i384UserAttCreDate ;
      private DateTime i512UserAttMVCreDate ;
      private bool Z511UserAttIsEnc ;
      private bool A511UserAttIsEnc ;
      private bool Z70UserAttIsMV ;
      private bool A70UserAttIsMV ;
      private bool n385UserAttCreUser ;
      private bool n384UserAttCreDate ;
      private bool n387UserAttUpdUser ;
      private bool n386UserAttUpdDate ;
      /// <summary>
      /// Holds the first half of the parent concurrency comparison.
      /// </summary>
      private bool Gx_longc ;
      private bool n513UserAttMVCreUser ;
      private bool n512UserAttMVCreDate ;
      private bool n515UserAttMVUpdUser ;
      private bool n514UserAttMVUpdDate ;
      private string Z387UserAttUpdUser ;
      private string A387UserAttUpdUser ;
      private string Z71UserAttVal ;
      private string A71UserAttVal ;
      private string Z385UserAttCreUser ;
      private string A385UserAttCreUser ;
      private string Z73UserAttMVVal ;
      private string A73UserAttMVVal ;
      private string Z513UserAttMVCreUser ;
      private string A513UserAttMVCreUser ;
      private string Z515UserAttMVUpdUser ;
      private string A515UserAttMVUpdUser ;
      private string i385UserAttCreUser ;
      private string i513UserAttMVCreUser ;
      /// <summary>
      /// The attached data object; set through SetSDT, and read and written by every public
      /// operation.
      /// </summary>
      private SdtUserAtt bcUserAtt ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Built in initialize; every cursor index used above refers to one of its registered
      /// statements.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private String[] BC00067_A68UserAttId ;
      private string[] BC00067_A387UserAttUpdUser ;
      private bool[] BC00067_n387UserAttUpdUser ;
      private DateTime[] BC00067_A386UserAttUpdDate ;
      private bool[] BC00067_n386UserAttUpdDate ;
      private bool[] BC00067_A511UserAttIsEnc ;
      private bool[] BC00067_A70UserAttIsMV ;
      private string[] BC00067_A71UserAttVal ;
      private DateTime[] BC00067_A384UserAttCreDate ;
      private bool[] BC00067_n384UserAttCreDate ;
      private string[] BC00067_A385UserAttCreUser ;
      private bool[] BC00067_n385UserAttCreUser ;
      private long[] BC00067_A38UserId ;
      private long[] BC00066_A38UserId ;
      private long[] BC00068_A38UserId ;
      private string[] BC00068_A68UserAttId ;
      private string[] BC00065_A68UserAttId ;
      private string[] BC00065_A387UserAttUpdUser ;
      private bool[] BC00065_n387UserAttUpdUser ;
      private DateTime[] BC00065_A386UserAttUpdDate ;
      private bool[] BC00065_n386UserAttUpdDate ;
      private bool[] BC00065_A511UserAttIsEnc ;
      private bool[] BC00065_A70UserAttIsMV ;
      private string[] BC00065_A71UserAttVal ;
      private DateTime[] BC00065_A384UserAttCreDate ;
      private bool[] BC00065_n384UserAttCreDate ;
      private string[] BC00065_A385UserAttCreUser ;
      private bool[] BC00065_n385UserAttCreUser ;
      private long[] BC00065_A38UserId ;
      private string[] BC00064_A68UserAttId ;
      private string[] BC00064_A387UserAttUpdUser ;
      private bool[] BC00064_n387UserAttUpdUser ;
      private DateTime[] BC00064_A386UserAttUpdDate ;
      private bool[] BC00064_n386UserAttUpdDate ;
      private bool[] BC00064_A511UserAttIsEnc ;
      private bool[] BC00064_A70UserAttIsMV ;
      private string[] BC00064_A71UserAttVal ;
      private DateTime[] BC00064_A384UserAttCreDate ;
      private bool[] BC00064_n384UserAttCreDate ;
      private string[] BC00064_A385UserAttCreUser ;
      private bool[] BC00064_n385UserAttCreUser ;
      private long[] BC00064_A38UserId ;
      private string[] BC000612_A68UserAttId ;
      private string[] BC000612_A387UserAttUpdUser ;
      private bool[] BC000612_n387UserAttUpdUser ;
      private DateTime[] BC000612_A386UserAttUpdDate ;
      private bool[] BC000612_n386UserAttUpdDate ;
      private bool[] BC000612_A511UserAttIsEnc ;
      private bool[] BC000612_A70UserAttIsMV ;
      private string[] BC000612_A71UserAttVal ;
      private DateTime[] BC000612_A384UserAttCreDate ;
      private bool[] BC000612_n384UserAttCreDate ;
      private string[] BC000612_A385UserAttCreUser ;
      private bool[] BC000612_n385UserAttCreUser ;
      private long[] BC000612_A38UserId ;
      private long[] BC000613_A38UserId ;
      private string[] BC000613_A68UserAttId ;
      private string[] BC000613_A72UserAttMVId ;
      private string[] BC000613_A513UserAttMVCreUser ;
      private bool[] BC000613_n513UserAttMVCreUser ;
      private DateTime[] BC000613_A512UserAttMVCreDate ;
      private bool[] BC000613_n512UserAttMVCreDate ;
      private string[] BC000613_A515UserAttMVUpdUser ;
      private bool[] BC000613_n515UserAttMVUpdUser ;
      private DateTime[] BC000613_A514UserAttMVUpdDate ;
      private bool[] BC000613_n514UserAttMVUpdDate ;
      private string[] BC000613_A73UserAttMVVal ;
      private long[] BC000614_A38UserId ;
      private string[] BC000614_A68UserAttId ;
      private string[] BC000614_A72UserAttMVId ;
      private long[] BC00063_A38UserId ;
      private string[] BC00063_A68UserAttId ;
      private string[] BC00063_A72UserAttMVId ;
      private string[] BC00063_A513UserAttMVCreUser ;
      private bool[] BC00063_n513UserAttMVCreUser ;
      private DateTime[] BC00063_A512UserAttMVCreDate ;
      private bool[] BC00063_n512UserAttMVCreDate ;
      private string[] BC00063_A515UserAttMVUpdUser ;
      private bool[] BC00063_n515UserAttMVUpdUser ;
      private DateTime[] BC00063_A514UserAttMVUpdDate ;
      private bool[] BC00063_n514UserAttMVUpdDate ;
      private string[] BC00063_A73UserAttMVVal ;
      private long[] BC00062_A38UserId ;
      private string[] BC00062_A68UserAttId ;
      private string[] BC00062_A72UserAttMVId ;
      private string[] BC00062_A513UserAttMVCreUser ;
      private bool[] BC00062_n513UserAttMVCreUser ;
      private DateTime[] BC00062_A512UserAttMVCreDate ;
      private bool[] BC00062_n512UserAttMVCreDate ;
      private string[] BC00062_A515UserAttMVUpdUser ;
      private bool[] BC00062_n515UserAttMVUpdUser ;
      private DateTime[] BC00062_A514UserAttMVUpdDate ;
      private bool[] BC00062_n514UserAttMVUpdDate ;
      private string[] BC00062_A73UserAttMVVal ;
      private long[] BC000618_A38UserId ;
      private string[] BC000618_A68UserAttId ;
      private string[] BC000618_A72UserAttMVId ;
      private string[] BC000618_A513UserAttMVCreUser ;
      private bool[] BC000618_n513UserAttMVCreUser ;
      private DateTime[] BC000618_A512UserAttMVCreDate ;
      private bool[] BC000618_n512UserAttMVCreDate ;
      private string[] BC000618_A515UserAttMVUpdUser ;
      private bool[] BC000618_n515UserAttMVUpdUser ;
      private DateTime[] BC000618_A514UserAttMVUpdDate ;
      private bool[] BC000618_n514UserAttMVUpdDate ;
      private string[] BC000618_A73UserAttMVVal ;
      /// <summary>
      /// BackMsgLst keeps the context's own message list while LclMsgLst is swapped in, and it is
      /// put back before each public call returns.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private long[] BC000619_A38UserId ;
      /// <summary>
      /// Position in the child collection; ReadRow0679 increments it before each read.
      /// </summary>
      private short nGXsfl_79_idx=1 ;
   }

}
