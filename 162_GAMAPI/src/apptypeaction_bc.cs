/*
 * Reads, validates and writes single AppTypeAction rows keyed by RepId, AppTypeId and
 * AppTypeActId, with an SdtAppTypeAction object carrying the values in and out. Each public call
 * swaps in a local message list, copies the object into the A fields (current values), Z fields
 * (values as last loaded) and n fields (null flags), then runs one flow through the numbered
 * cursor slots of pr_default. Load and LoadKey read the row through the scan cursor and publish it
 * back to the object. Save chooses insert, update or delete from Gx_mode, whether the key exists
 * and whether it changed, then writes. Check runs the same checks without writing and then rolls
 * back. AnyError is checked after every step and stops later ones, and initialize must run before
 * any of this because it creates pr_default and its result buffers.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System;
using System.Web.UI;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Common;
namespace GAM.API
{
   /// <summary>
   /// Silent transaction object: it is driven through method calls and reports problems through
   /// GetMessages and Errors rather than a screen.
   /// </summary>
   public class apptypeaction_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone instance: builds its own context and loads the data stores, and IsMain = true
      /// makes cleanup close the context's connections.
      /// </summary>
      public apptypeaction_bc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, so the "Default" data store must already be loaded there;
      /// IsMain = false leaves connection closing to the owner in cleanup.
      /// </summary>
      public apptypeaction_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Fills the object with insert defaults. The key is read from the object first, then
      /// InitializeNonKey0U62 replaces every non-key value with blanks plus the current server time
      /// and login as creation stamps, and AddRow0U62 writes the result back before Gx_mode becomes
      /// INS.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0U62( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0U62( ) ;
         standaloneModal( ) ;
         AddRow0U62( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Acts only when EndLevel0U62 flagged a successful end. trnEnded is cleared at once, so a
      /// second call in the same flow does nothing.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110U2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After a successful insert the key becomes the Z snapshot and the mode becomes UPD in
            // both the field and the object, so saving the same object again updates the new row
            // instead of inserting a duplicate.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z328AppTypeId = A328AppTypeId;
               Z322AppTypeActId = A322AppTypeActId;
               SetMode( "UPD") ;
            }
         }
      }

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
      /// Shared validation pass for the Check flows. A delete only looks for referencing rows;
      /// inserts and updates run the parent and GUID checks and refresh the Z copy of the localized
      /// description. IsConfirmed is set only when nothing failed.
      /// </summary>
      protected void CONFIRM_0U0( )
      {
         BeforeValidate0U62( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0U62( ) ;
            }
            else
            {
               CheckExtendedTable0U62( ) ;
               if ( AnyError == 0 )
               {
                  ZM0U62( 8) ;
               }
               CloseExtendedTableCursors0U62( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      protected void E120U2( )
      {
      }

      protected void E110U2( )
      {
      }

      /// <summary>
      /// Copies current A values into the Z snapshot, choosing fields by GX_JID. 6 and 0 copy the
      /// stored non-key columns plus the localized description, 8 copies only the localized
      /// description, and -6 copies the key and stored non-key columns. For example, Load0U62 uses
      /// -6 right after reading a row, so the Z values match the database for the later concurrency
      /// comparison.
      /// </summary>
      protected void ZM0U62( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z468AppTypeActUpdUser = A468AppTypeActUpdUser;
            Z467AppTypeActUpdDate = A467AppTypeActUpdDate;
            Z334AppTypeActGUID = A334AppTypeActGUID;
            Z335AppTypeActName = A335AppTypeActName;
            Z323AppTypeActDsc = A323AppTypeActDsc;
            Z465AppTypeActCreDate = A465AppTypeActCreDate;
            Z466AppTypeActCreUser = A466AppTypeActCreUser;
            Z451AppTypeActDscLocalized = A451AppTypeActDscLocalized;
         }
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z451AppTypeActDscLocalized = A451AppTypeActDscLocalized;
         }
         if ( GX_JID == -6 )
         {
            Z322AppTypeActId = A322AppTypeActId;
            Z468AppTypeActUpdUser = A468AppTypeActUpdUser;
            Z467AppTypeActUpdDate = A467AppTypeActUpdDate;
            Z334AppTypeActGUID = A334AppTypeActGUID;
            Z335AppTypeActName = A335AppTypeActName;
            Z323AppTypeActDsc = A323AppTypeActDsc;
            Z465AppTypeActCreDate = A465AppTypeActCreDate;
            Z466AppTypeActCreUser = A466AppTypeActCreUser;
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
         }
      }

      /// <summary>
      /// Gx_BScreen must be 0 for standaloneModal to apply its insert defaults.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Applies creation defaults in INS mode only. A creation user that is empty after a right
      /// trim gets the current login, and a creation date still at DateTime.MinValue gets the
      /// server's current time. Values that are already set are kept, and other modes are left
      /// alone, which is why callers switch to DSP around it.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A466AppTypeActCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A466AppTypeActCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A466AppTypeActCreUser = GXt_char1;
            n466AppTypeActCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (DateTime.MinValue==A465AppTypeActCreDate) && ( Gx_BScreen == 0 ) )
         {
            A465AppTypeActCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n465AppTypeActCreDate = false;
         }
      }

      /// <summary>
      /// Slot 3 writes into the BC000U5_* buffers. When a row comes back, its columns become the A
      /// values and ZM0U62(-6) snapshots them into Z. When no row comes back, the A values stay as
      /// they were. Either way the localized description is recomputed afterwards.
      /// </summary>
      protected void Load0U62( )
      {
         /* Using cursor BC000U5 */
         pr_default.execute(3, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound62 = 1;
            A468AppTypeActUpdUser = BC000U5_A468AppTypeActUpdUser[0];
            n468AppTypeActUpdUser = BC000U5_n468AppTypeActUpdUser[0];
            A467AppTypeActUpdDate = BC000U5_A467AppTypeActUpdDate[0];
            n467AppTypeActUpdDate = BC000U5_n467AppTypeActUpdDate[0];
            A334AppTypeActGUID = BC000U5_A334AppTypeActGUID[0];
            A335AppTypeActName = BC000U5_A335AppTypeActName[0];
            A323AppTypeActDsc = BC000U5_A323AppTypeActDsc[0];
            n323AppTypeActDsc = BC000U5_n323AppTypeActDsc[0];
            A465AppTypeActCreDate = BC000U5_A465AppTypeActCreDate[0];
            n465AppTypeActCreDate = BC000U5_n465AppTypeActCreDate[0];
            A466AppTypeActCreUser = BC000U5_A466AppTypeActCreUser[0];
            n466AppTypeActCreUser = BC000U5_n466AppTypeActCreUser[0];
            ZM0U62( -6) ;
         }
         pr_default.close(3);
         OnLoadActions0U62( ) ;
      }

      /// <summary>
      /// The localized description is derived, not stored: it is looked up from the raw description
      /// each time a row is loaded.
      /// </summary>
      protected void OnLoadActions0U62( )
      {
         A451AppTypeActDscLocalized = GetAppTypeActDscLocalized0( A323AppTypeActDsc) ;
      }

      /// <summary>
      /// Runs standaloneModal first so insert defaults are in place before validation. Slot 2 fails
      /// the check when no parent row exists for RepId and AppTypeId. Slot 4 is queried with RepId,
      /// the GUID and this row's own key, and any row it returns fails the check with the
      /// Repository and Action GUID message.
      /// </summary>
      protected void CheckExtendedTable0U62( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000U4 */
         pr_default.execute(2, new Object[] {A1RepId, A328AppTypeId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMApp Type'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(2);
         /* Using cursor BC000U6 */
         pr_default.execute(4, new Object[] {A1RepId, A334AppTypeActGUID, A328AppTypeId, A322AppTypeActId});
         if ( (pr_default.getStatus(4) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"Repository,Action GUID"}), 1, "");
            AnyError = 1;
         }
         pr_default.close(4);
         A451AppTypeActDscLocalized = GetAppTypeActDscLocalized0( A323AppTypeActDsc) ;
      }

      /// <summary>
      /// Only slot 2 is closed here; slot 4 is already closed inside CheckExtendedTable0U62.
      /// </summary>
      protected void CloseExtendedTableCursors0U62( )
      {
         pr_default.close(2);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Presence test only: slot 5 sets RcdFound62 to 1 or 0 and copies no columns. Save and Check
      /// branch on this flag.
      /// </summary>
      protected void GetKey0U62( )
      {
         /* Using cursor BC000U7 */
         pr_default.execute(5, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound62 = 1;
         }
         else
         {
            RcdFound62 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Reads the row by key through slot 1 (BC000U3_* buffers). ZM0U62(6) runs before the copy,
      /// but Load0U62 then rereads through slot 3 and its ZM0U62(-6) overwrites the snapshot, so Z
      /// ends up matching the stored row. The mode is set to DSP around standaloneModal so no
      /// insert defaults touch loaded data, then restored. On a miss the non-key fields are
      /// reinitialized.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000U3 */
         pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0U62( 6) ;
            RcdFound62 = 1;
            A322AppTypeActId = BC000U3_A322AppTypeActId[0];
            A468AppTypeActUpdUser = BC000U3_A468AppTypeActUpdUser[0];
            n468AppTypeActUpdUser = BC000U3_n468AppTypeActUpdUser[0];
            A467AppTypeActUpdDate = BC000U3_A467AppTypeActUpdDate[0];
            n467AppTypeActUpdDate = BC000U3_n467AppTypeActUpdDate[0];
            A334AppTypeActGUID = BC000U3_A334AppTypeActGUID[0];
            A335AppTypeActName = BC000U3_A335AppTypeActName[0];
            A323AppTypeActDsc = BC000U3_A323AppTypeActDsc[0];
            n323AppTypeActDsc = BC000U3_n323AppTypeActDsc[0];
            A465AppTypeActCreDate = BC000U3_A465AppTypeActCreDate[0];
            n465AppTypeActCreDate = BC000U3_n465AppTypeActCreDate[0];
            A466AppTypeActCreUser = BC000U3_A466AppTypeActCreUser[0];
            n466AppTypeActCreUser = BC000U3_n466AppTypeActCreUser[0];
            A1RepId = BC000U3_A1RepId[0];
            A328AppTypeId = BC000U3_A328AppTypeId[0];
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
            Z322AppTypeActId = A322AppTypeActId;
            sMode62 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0U62( ) ;
            // A failure during the reread counts as not found, and the non-key fields are reset so
            // no partly loaded values remain.
            if ( AnyError == 1 )
            {
               RcdFound62 = 0;
               InitializeNonKey0U62( ) ;
            }
            Gx_mode = sMode62;
         }
         else
         {
            RcdFound62 = 0;
            InitializeNonKey0U62( ) ;
            sMode62 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode62;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses INS or UPD from the presence test, then loads whatever exists for the key.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0U62( ) ;
         if ( RcdFound62 == 0 )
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
      /// IsConfirmed is cleared after validating, because a Check must not leave the object marked
      /// as confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0U0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Updates and deletes share the same validation; CONFIRM_0U0 branches on Gx_mode to handle
      /// DLT.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Nothing is compared on insert. Otherwise slot 0 (BC000U2_* buffers) rereads the row, and
      /// status 103 is reported as a locked record. If the row is missing (status 101) or any
      /// stored column differs from its Z snapshot, the record is reported as changed and nothing
      /// is written. For example, if another session renames the action after this object was
      /// loaded, Z335AppTypeActName no longer matches and the update stops.
      /// </summary>
      protected void CheckOptimisticConcurrency0U62( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000U2 */
            pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypeAction"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               // Status 101 is tested first, so when the row is missing the single-element buffers
               // are never compared. Gx_longc carries the result of this first group into the next
               // test, which adds the two creation columns.
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z468AppTypeActUpdUser, BC000U2_A468AppTypeActUpdUser[0]) != 0 ) || ( Z467AppTypeActUpdDate != BC000U2_A467AppTypeActUpdDate[0] ) || ( StringUtil.StrCmp(Z334AppTypeActGUID, BC000U2_A334AppTypeActGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z335AppTypeActName, BC000U2_A335AppTypeActName[0]) != 0 ) || ( StringUtil.StrCmp(Z323AppTypeActDsc, BC000U2_A323AppTypeActDsc[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z465AppTypeActCreDate != BC000U2_A465AppTypeActCreDate[0] ) || ( StringUtil.StrCmp(Z466AppTypeActCreUser, BC000U2_A466AppTypeActCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"AppTypeAction"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
               else
               {
               }
            }
         }
      }

      /// <summary>
      /// Insert sequence: validation, then parent and GUID checks, then ZM0U62(0) to snapshot the
      /// values, then the concurrency step (a no-op in INS), then the update stamps, then the
      /// insert through slot 6. Each step runs only if AnyError is still 0, and EndLevel0U62 then
      /// sets the success flag.
      /// </summary>
      protected void Insert0U62( )
      {
         BeforeValidate0U62( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0U62( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0U62( 0) ;
            CheckOptimisticConcurrency0U62( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0U62( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0U62( ) ;
                  if ( AnyError == 0 )
                  {
                     // Each nullable column is passed as a null flag followed by its value, so the
                     // n fields decide whether NULL or the value is stored.
                     pr_default.execute(6, new Object[] {A322AppTypeActId, n468AppTypeActUpdUser, A468AppTypeActUpdUser, n467AppTypeActUpdDate, A467AppTypeActUpdDate, A334AppTypeActGUID, A335AppTypeActName, n323AppTypeActDsc, A323AppTypeActDsc, n465AppTypeActCreDate, A465AppTypeActCreDate, n466AppTypeActCreUser, A466AppTypeActCreUser, A1RepId, A328AppTypeId});
                     pr_default.close(6);
                     // The cache entry for AppTypeAction is marked as changed before the status is
                     // checked, so it is marked even when the insert is rejected.
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypeAction");
                     // Status 1 from the insert is reported as a duplicate primary key.
                     if ( (pr_default.getStatus(6) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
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
               Load0U62( ) ;
            }
            EndLevel0U62( ) ;
         }
         CloseExtendedTableCursors0U62( ) ;
      }

      /// <summary>
      /// Unlike Insert0U62 there is no ZM0U62(0) before the concurrency check, because Z must still
      /// hold the values from the last load for the comparison to mean anything.
      /// </summary>
      protected void Update0U62( )
      {
         BeforeValidate0U62( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0U62( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0U62( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0U62( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0U62( ) ;
                  if ( AnyError == 0 )
                  {
                     // Slot 7 takes the non-key values first and the three key parts last; it
                     // returns status 103 when the row is locked.
                     pr_default.execute(7, new Object[] {n468AppTypeActUpdUser, A468AppTypeActUpdUser, n467AppTypeActUpdDate, A467AppTypeActUpdDate, A334AppTypeActGUID, A335AppTypeActName, n323AppTypeActDsc, A323AppTypeActDsc, n465AppTypeActCreDate, A465AppTypeActCreDate, n466AppTypeActCreUser, A466AppTypeActCreUser, A1RepId, A328AppTypeId, A322AppTypeActId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("AppTypeAction");
                     if ( (pr_default.getStatus(7) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"AppTypeAction"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0U62( ) ;
                     if ( AnyError == 0 )
                     {
                        /* Execute 'update redundancy' */
                        new apptypeactionupdateredundancy(context ).execute( ref  A1RepId, ref  A328AppTypeId, ref  A322AppTypeActId) ;
                        if ( AnyError == 0 )
                        {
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
            EndLevel0U62( ) ;
         }
         CloseExtendedTableCursors0U62( ) ;
      }

      protected void DeferredUpdate0U62( )
      {
      }

      /// <summary>
      /// The mode is forced to DLT before anything else, so CheckOptimisticConcurrency0U62 rereads
      /// and compares the row and OnDeleteControls0U62 looks for referencing permissions.
      /// AfterConfirm0U62 stamps update fields, but slot 8 deletes by key alone.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0U62( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0U62( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0U62( ) ;
            AfterConfirm0U62( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0U62( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(8, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("AppTypeAction");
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
         // EndLevel0U62 runs in DLT mode so it closes the slot 0 cursor opened by the concurrency
         // check; the previous mode is restored afterwards.
         sMode62 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0U62( ) ;
         Gx_mode = sMode62;
      }

      /// <summary>
      /// Recomputes defaults and the localized description, then checks slot 9 (BC000U11_* buffers,
      /// which include AppTypePrmId). Any row found there blocks the delete with a
      /// CannotDeleteReferencedRecord message naming Permission.
      /// </summary>
      protected void OnDeleteControls0U62( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            A451AppTypeActDscLocalized = GetAppTypeActDscLocalized0( A323AppTypeActDsc) ;
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000U11 */
            pr_default.execute(9, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Permission"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
         }
      }

      /// <summary>
      /// Slot 0 is open only after a concurrency check, and that check runs only outside INS mode,
      /// so it is closed only then. On success trnEnded = 1 is what lets AfterTrn act. On failure
      /// the context's redirect location and return flag are cleared.
      /// </summary>
      protected void EndLevel0U62( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0U62( ) ;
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
      /// Opens slot 10 (BC000U12_* buffers) for the given key and leaves it open until
      /// ScanKeyEnd0U62. RcdFound62 is reset first, so a miss reports 0 instead of an earlier
      /// result.
      /// </summary>
      public void ScanKeyStart0U62( )
      {
         /* Using cursor BC000U12 */
         pr_default.execute(10, new Object[] {A1RepId, A328AppTypeId, A322AppTypeActId});
         RcdFound62 = 0;
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound62 = 1;
            A322AppTypeActId = BC000U12_A322AppTypeActId[0];
            A468AppTypeActUpdUser = BC000U12_A468AppTypeActUpdUser[0];
            n468AppTypeActUpdUser = BC000U12_n468AppTypeActUpdUser[0];
            A467AppTypeActUpdDate = BC000U12_A467AppTypeActUpdDate[0];
            n467AppTypeActUpdDate = BC000U12_n467AppTypeActUpdDate[0];
            A334AppTypeActGUID = BC000U12_A334AppTypeActGUID[0];
            A335AppTypeActName = BC000U12_A335AppTypeActName[0];
            A323AppTypeActDsc = BC000U12_A323AppTypeActDsc[0];
            n323AppTypeActDsc = BC000U12_n323AppTypeActDsc[0];
            A465AppTypeActCreDate = BC000U12_A465AppTypeActCreDate[0];
            n465AppTypeActCreDate = BC000U12_n465AppTypeActCreDate[0];
            A466AppTypeActCreUser = BC000U12_A466AppTypeActCreUser[0];
            n466AppTypeActCreUser = BC000U12_n466AppTypeActCreUser[0];
            A1RepId = BC000U12_A1RepId[0];
            A328AppTypeId = BC000U12_A328AppTypeId[0];
         }
      }

      /// <summary>
      /// Advances the open slot 10 cursor and copies the next row, if any, through ScanKeyLoad0U62.
      /// </summary>
      protected void ScanKeyNext0U62( )
      {
         pr_default.readNext(10);
         RcdFound62 = 0;
         ScanKeyLoad0U62( ) ;
      }

      /// <summary>
      /// Copies the current slot 10 row into the A fields. The mode is set to DSP for the duration
      /// and then restored.
      /// </summary>
      protected void ScanKeyLoad0U62( )
      {
         sMode62 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(10) != 101) )
         {
            RcdFound62 = 1;
            A322AppTypeActId = BC000U12_A322AppTypeActId[0];
            A468AppTypeActUpdUser = BC000U12_A468AppTypeActUpdUser[0];
            n468AppTypeActUpdUser = BC000U12_n468AppTypeActUpdUser[0];
            A467AppTypeActUpdDate = BC000U12_A467AppTypeActUpdDate[0];
            n467AppTypeActUpdDate = BC000U12_n467AppTypeActUpdDate[0];
            A334AppTypeActGUID = BC000U12_A334AppTypeActGUID[0];
            A335AppTypeActName = BC000U12_A335AppTypeActName[0];
            A323AppTypeActDsc = BC000U12_A323AppTypeActDsc[0];
            n323AppTypeActDsc = BC000U12_n323AppTypeActDsc[0];
            A465AppTypeActCreDate = BC000U12_A465AppTypeActCreDate[0];
            n465AppTypeActCreDate = BC000U12_n465AppTypeActCreDate[0];
            A466AppTypeActCreUser = BC000U12_A466AppTypeActCreUser[0];
            n466AppTypeActCreUser = BC000U12_n466AppTypeActCreUser[0];
            A1RepId = BC000U12_A1RepId[0];
            A328AppTypeId = BC000U12_A328AppTypeId[0];
         }
         Gx_mode = sMode62;
      }

      /// <summary>
      /// Closes the scan cursor opened by ScanKeyStart0U62; Load and LoadKey call it after the row
      /// has been written back to the object.
      /// </summary>
      protected void ScanKeyEnd0U62( )
      {
         pr_default.close(10);
      }

      /// <summary>
      /// Stamps the update user from usergetlogin and the update date from the server clock, and
      /// clears their null flags so they are stored as values. Inserts, updates and deletes call it
      /// once their checks pass, so new rows carry update stamps too.
      /// </summary>
      protected void AfterConfirm0U62( )
      {
         GXt_char1 = A468AppTypeActUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A468AppTypeActUpdUser = GXt_char1;
         n468AppTypeActUpdUser = false;
         A467AppTypeActUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n467AppTypeActUpdDate = false;
      }

      protected void BeforeInsert0U62( )
      {
      }

      protected void BeforeUpdate0U62( )
      {
      }

      protected void BeforeDelete0U62( )
      {
      }

      protected void BeforeComplete0U62( )
      {
      }

      protected void BeforeValidate0U62( )
      {
      }

      protected void DisableAttributes0U62( )
      {
      }

      /// <summary>
      /// Publishes the current fields, snapshot and null flags into the bound object.
      /// </summary>
      protected void AddRow0U62( )
      {
         VarsToRow62( bcAppTypeAction) ;
      }

      /// <summary>
      /// Reads the bound object with forceLoad 1, which also takes its audit stamps.
      /// </summary>
      protected void ReadRow0U62( )
      {
         RowToVars62( bcAppTypeAction, 1) ;
      }

      /// <summary>
      /// Resets non-key values and their Z copies but leaves the key alone. The creation date and
      /// user are filled with the current server time and login rather than blanked, so
      /// standaloneModal, which fills only blank values, leaves them unchanged.
      /// </summary>
      protected void InitializeNonKey0U62( )
      {
         A468AppTypeActUpdUser = "";
         n468AppTypeActUpdUser = false;
         A467AppTypeActUpdDate = (DateTime)(DateTime.MinValue);
         n467AppTypeActUpdDate = false;
         A451AppTypeActDscLocalized = "";
         A334AppTypeActGUID = "";
         A335AppTypeActName = "";
         A323AppTypeActDsc = "";
         n323AppTypeActDsc = false;
         A465AppTypeActCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n465AppTypeActCreDate = false;
         A466AppTypeActCreUser = new usergetlogin(context).executeUdp( );
         n466AppTypeActCreUser = false;
         Z468AppTypeActUpdUser = "";
         Z467AppTypeActUpdDate = (DateTime)(DateTime.MinValue);
         Z334AppTypeActGUID = "";
         Z335AppTypeActName = "";
         Z323AppTypeActDsc = "";
         Z465AppTypeActCreDate = (DateTime)(DateTime.MinValue);
         Z466AppTypeActCreUser = "";
      }

      /// <summary>
      /// Full reset: the key parts go to 0 before the non-key reset.
      /// </summary>
      protected void InitAll0U62( )
      {
         A1RepId = 0;
         A328AppTypeId = 0;
         A322AppTypeActId = 0;
         InitializeNonKey0U62( ) ;
      }

      /// <summary>
      /// Restores the creation stamps captured in initialize (i fields) into the current values.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A466AppTypeActCreUser = i466AppTypeActCreUser;
         n466AppTypeActCreUser = false;
         A465AppTypeActCreDate = i465AppTypeActCreDate;
         n465AppTypeActCreDate = false;
      }

      /// <summary>
      /// Writes current values, Z snapshot and null flags into obj62. Each bool flag becomes a
      /// short through Convert.ToInt16, so true becomes 1 and false becomes 0.
      /// </summary>
      public void VarsToRow62( SdtAppTypeAction obj62 )
      {
         obj62.gxTpr_Mode = Gx_mode;
         obj62.gxTpr_Apptypeactupduser = A468AppTypeActUpdUser;
         obj62.gxTpr_Apptypeactupddate = A467AppTypeActUpdDate;
         obj62.gxTpr_Apptypeactdsclocalized = A451AppTypeActDscLocalized;
         obj62.gxTpr_Apptypeactguid = A334AppTypeActGUID;
         obj62.gxTpr_Apptypeactname = A335AppTypeActName;
         obj62.gxTpr_Apptypeactdsc = A323AppTypeActDsc;
         obj62.gxTpr_Apptypeactcredate = A465AppTypeActCreDate;
         obj62.gxTpr_Apptypeactcreuser = A466AppTypeActCreUser;
         obj62.gxTpr_Repid = A1RepId;
         obj62.gxTpr_Apptypeid = A328AppTypeId;
         obj62.gxTpr_Apptypeactid = A322AppTypeActId;
         obj62.gxTpr_Repid_Z = Z1RepId;
         obj62.gxTpr_Apptypeid_Z = Z328AppTypeId;
         obj62.gxTpr_Apptypeactid_Z = Z322AppTypeActId;
         obj62.gxTpr_Apptypeactguid_Z = Z334AppTypeActGUID;
         obj62.gxTpr_Apptypeactname_Z = Z335AppTypeActName;
         obj62.gxTpr_Apptypeactdsc_Z = Z323AppTypeActDsc;
         obj62.gxTpr_Apptypeactdsclocalized_Z = Z451AppTypeActDscLocalized;
         obj62.gxTpr_Apptypeactcredate_Z = Z465AppTypeActCreDate;
         obj62.gxTpr_Apptypeactcreuser_Z = Z466AppTypeActCreUser;
         obj62.gxTpr_Apptypeactupddate_Z = Z467AppTypeActUpdDate;
         obj62.gxTpr_Apptypeactupduser_Z = Z468AppTypeActUpdUser;
         obj62.gxTpr_Apptypeactdsc_N = (short)(Convert.ToInt16(n323AppTypeActDsc));
         obj62.gxTpr_Apptypeactcredate_N = (short)(Convert.ToInt16(n465AppTypeActCreDate));
         obj62.gxTpr_Apptypeactcreuser_N = (short)(Convert.ToInt16(n466AppTypeActCreUser));
         obj62.gxTpr_Apptypeactupddate_N = (short)(Convert.ToInt16(n467AppTypeActUpdDate));
         obj62.gxTpr_Apptypeactupduser_N = (short)(Convert.ToInt16(n468AppTypeActUpdUser));
         obj62.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Copies only the three key parts; nothing else in obj62 changes.
      /// </summary>
      public void KeyVarsToRow62( SdtAppTypeAction obj62 )
      {
         obj62.gxTpr_Repid = A1RepId;
         obj62.gxTpr_Apptypeid = A328AppTypeId;
         obj62.gxTpr_Apptypeactid = A322AppTypeActId;
      }

      /// <summary>
      /// Reads obj62 into the fields. With forceLoad 1 the creation and update user and date are
      /// taken from the object. With 0 (Save, Check, Load) they keep their current values, but
      /// their null flags are still read from the object at the end. The Z snapshot always comes
      /// from the object, and it is what the concurrency check compares against.
      /// </summary>
      public void RowToVars62( SdtAppTypeAction obj62 ,
                               int forceLoad )
      {
         Gx_mode = obj62.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A468AppTypeActUpdUser = obj62.gxTpr_Apptypeactupduser;
            n468AppTypeActUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A467AppTypeActUpdDate = obj62.gxTpr_Apptypeactupddate;
            n467AppTypeActUpdDate = false;
         }
         A451AppTypeActDscLocalized = obj62.gxTpr_Apptypeactdsclocalized;
         A334AppTypeActGUID = obj62.gxTpr_Apptypeactguid;
         A335AppTypeActName = obj62.gxTpr_Apptypeactname;
         A323AppTypeActDsc = obj62.gxTpr_Apptypeactdsc;
         // This flag is overwritten from the object's Apptypeactdsc_N value further down.
         n323AppTypeActDsc = false;
         if ( ( forceLoad == 1 ) )
         {
            A465AppTypeActCreDate = obj62.gxTpr_Apptypeactcredate;
            n465AppTypeActCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A466AppTypeActCreUser = obj62.gxTpr_Apptypeactcreuser;
            n466AppTypeActCreUser = false;
         }
         A1RepId = obj62.gxTpr_Repid;
         A328AppTypeId = obj62.gxTpr_Apptypeid;
         A322AppTypeActId = obj62.gxTpr_Apptypeactid;
         Z1RepId = obj62.gxTpr_Repid_Z;
         Z328AppTypeId = obj62.gxTpr_Apptypeid_Z;
         Z322AppTypeActId = obj62.gxTpr_Apptypeactid_Z;
         Z334AppTypeActGUID = obj62.gxTpr_Apptypeactguid_Z;
         Z335AppTypeActName = obj62.gxTpr_Apptypeactname_Z;
         Z323AppTypeActDsc = obj62.gxTpr_Apptypeactdsc_Z;
         Z451AppTypeActDscLocalized = obj62.gxTpr_Apptypeactdsclocalized_Z;
         Z465AppTypeActCreDate = obj62.gxTpr_Apptypeactcredate_Z;
         Z466AppTypeActCreUser = obj62.gxTpr_Apptypeactcreuser_Z;
         Z467AppTypeActUpdDate = obj62.gxTpr_Apptypeactupddate_Z;
         Z468AppTypeActUpdUser = obj62.gxTpr_Apptypeactupduser_Z;
         n323AppTypeActDsc = Convert.ToBoolean(obj62.gxTpr_Apptypeactdsc_N);
         n465AppTypeActCreDate = Convert.ToBoolean(obj62.gxTpr_Apptypeactcredate_N);
         n466AppTypeActCreUser = Convert.ToBoolean(obj62.gxTpr_Apptypeactcreuser_N);
         n467AppTypeActUpdDate = Convert.ToBoolean(obj62.gxTpr_Apptypeactupddate_N);
         n468AppTypeActUpdUser = Convert.ToBoolean(obj62.gxTpr_Apptypeactupduser_N);
         Gx_mode = obj62.gxTpr_Mode;
      }

      /// <summary>
      /// obj must hold RepId boxed as int at index 0, and AppTypeId and AppTypeActId boxed as long
      /// at indexes 1 and 2. Unboxing a different numeric type throws InvalidCastException.
      /// Messages go to LclMsgLst during the call and the caller's list is restored at the end.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A328AppTypeId = (long)getParm(obj,1);
         A322AppTypeActId = (long)getParm(obj,2);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // Non-key values are reset before the scan, so a missing key leaves defaults rather than
         // stale values.
         InitializeNonKey0U62( ) ;
         ScanKeyStart0U62( ) ;
         // A missing key switches to INS and checks through slot 11 that the parent app type
         // exists, yet the call still ends with PrimaryKeyNotFound. A found key becomes the Z key
         // snapshot under UPD.
         if ( RcdFound62 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000U13 */
            pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId});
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
            Z322AppTypeActId = A322AppTypeActId;
         }
         // Runs whether or not a row was found, so after a miss the Z snapshot holds the default
         // values.
         ZM0U62( -6) ;
         OnLoadActions0U62( ) ;
         AddRow0U62( ) ;
         ScanKeyEnd0U62( ) ;
         if ( RcdFound62 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey except the key and non-key values come from the bound object. Non-key
      /// values are not reset, so on a miss the object's own values are what is written back.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars62( bcAppTypeAction, 0) ;
         ScanKeyStart0U62( ) ;
         if ( RcdFound62 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000U13 */
            pr_default.execute(11, new Object[] {A1RepId, A328AppTypeId});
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
            Z322AppTypeActId = A322AppTypeActId;
         }
         ZM0U62( -6) ;
         OnLoadActions0U62( ) ;
         AddRow0U62( ) ;
         ScanKeyEnd0U62( ) ;
         if ( RcdFound62 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Persists the bound object. RowToVars62 with forceLoad 0 keeps the audit stamps held in the
      /// fields, and GetKey0U62 records whether the key exists. The branches below compare the
      /// current key with the Z key to tell a changed key from an unchanged one. For example, an
      /// object loaded in UPD whose row was deleted by another session has a matching key but no
      /// row, and fails with GXM_recdeleted.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars62( bcAppTypeAction, 0) ;
         nKeyPressed = 1;
         GetKey0U62( ) ;
         // INS always attempts an insert; a key that already exists is caught by the insert's own
         // status check.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0U62( ) ;
         }
         else
         {
            if ( RcdFound62 == 1 )
            {
               // A key that differs from the loaded one is refused, and the key is put back to the
               // loaded values before the error is reported.
               if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A322AppTypeActId != Z322AppTypeActId ) )
               {
                  A1RepId = Z1RepId;
                  A328AppTypeId = Z328AppTypeId;
                  A322AppTypeActId = Z322AppTypeActId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // delete does not call AfterTrn itself. The AfterTrn at the end of Save then
                  // does nothing because trnEnded has already been cleared.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0U62( ) ;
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
                  // With no stored row, a changed key in any mode other than UPD becomes a fresh
                  // insert; in UPD it is an error.
                  if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A322AppTypeActId != Z322AppTypeActId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0U62( ) ;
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
                        Insert0U62( ) ;
                     }
                  }
               }
            }
         }
         // After a successful insert this switches the mode to UPD before VarsToRow62 publishes
         // it, along with any values reloaded by the write path.
         AfterTrn( ) ;
         VarsToRow62( bcAppTypeAction) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Dry run of Save's decision table: it calls the *_Check validations instead of writing.
      /// Found with INS is a duplicate key, a changed key is refused, DLT validates the delete, and
      /// a missing row becomes an insert check unless the mode is UPD.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars62( bcAppTypeAction, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0U62( ) ;
         if ( RcdFound62 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A322AppTypeActId != Z322AppTypeActId ) )
            {
               A1RepId = Z1RepId;
               A328AppTypeId = Z328AppTypeId;
               A322AppTypeActId = Z322AppTypeActId;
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
            if ( ( A1RepId != Z1RepId ) || ( A328AppTypeId != Z328AppTypeId ) || ( A322AppTypeActId != Z322AppTypeActId ) )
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
         // Closes the by-key and parent cursors, then rolls back the AppTypeAction_BC data stores
         // so nothing done during the check remains.
         pr_default.close(1);
         pr_default.close(11);
         context.RollbackDataStores("AppTypeAction_BC");
         VarsToRow62( bcAppTypeAction) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reports the outcome of the last public call as 0 for success or 1 for failure.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return (int)(0) ;
         }
         return (int)(1) ;
      }

      /// <summary>
      /// Returns the local list filled by the last Load, LoadKey, Save or Check; the context's own
      /// list is restored when each of those returns.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The object's mode wins: Gx_mode is overwritten from it before being returned.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcAppTypeAction.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the field and the bound object's mode in step.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcAppTypeAction.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds a new object when it differs from the current one. An empty mode becomes INS.
      /// sdtToBc 1 writes the current fields into the new object, and any other value reads the
      /// object's values, audit stamps included, into the fields. Passing the already bound object
      /// only defaults its mode.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcAppTypeAction )
         {
            bcAppTypeAction = (SdtAppTypeAction)(sdt);
            if ( StringUtil.StrCmp(bcAppTypeAction.gxTpr_Mode, "") == 0 )
            {
               bcAppTypeAction.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow62( bcAppTypeAction) ;
            }
            else
            {
               RowToVars62( bcAppTypeAction, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcAppTypeAction.gxTpr_Mode, "") == 0 )
            {
               bcAppTypeAction.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Rereads every value from the bound object, including the audit stamps that Save, Check and
      /// Load skip.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars62( bcAppTypeAction, 1) ;
      }

      public SdtAppTypeAction AppTypeAction_BC
      {
         get {
            return bcAppTypeAction ;
         }

      }

      /// <summary>
      /// objects must exist before initialize builds the cursors.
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
      /// Slot 12 (BC000U14_* buffers) is queried with the description and its null flag. The loop
      /// returns the first row whose Literal equals the description exactly and whose LanguageId
      /// equals the current language, or "" if none does. For example, with rows for two languages
      /// and the second one current, the first row is skipped and the second row's LiteralLocalized
      /// is returned.
      /// </summary>
      protected string GetAppTypeActDscLocalized0( string E323AppTypeActDsc )
      {
         X444LiteralLocalized = "";
         Gx_first = true;
         /* Using cursor BC000U14 */
         pr_default.execute(12, new Object[] {nA323AppTypeActDsc, E323AppTypeActDsc});
         while ( (pr_default.getStatus(12) != 101) )
         {
            if ( ( StringUtil.StrCmp(BC000U14_A443Literal[0], E323AppTypeActDsc) == 0 ) && ( StringUtil.StrCmp(BC000U14_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
            {
               X444LiteralLocalized = BC000U14_A444LiteralLocalized[0];
               break;
            }
            pr_default.readNext(12);
         }
         pr_default.close(12);
         return X444LiteralLocalized ;
      }

      /// <summary>
      /// Flushes output and closes the by-key and parent cursors; connections are closed only when
      /// this instance built its own context.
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
         pr_default.close(11);
      }

      /// <summary>
      /// Resets every field and allocates one-element result buffers for each cursor column; cursor
      /// slots write their current row into element 0.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z468AppTypeActUpdUser = "";
         A468AppTypeActUpdUser = "";
         Z467AppTypeActUpdDate = DateTime.MinValue;
         A467AppTypeActUpdDate = DateTime.MinValue;
         Z334AppTypeActGUID = "";
         A334AppTypeActGUID = "";
         Z335AppTypeActName = "";
         A335AppTypeActName = "";
         Z323AppTypeActDsc = "";
         A323AppTypeActDsc = "";
         Z465AppTypeActCreDate = DateTime.MinValue;
         A465AppTypeActCreDate = (DateTime)(DateTime.MinValue);
         Z466AppTypeActCreUser = "";
         A466AppTypeActCreUser = "";
         Z451AppTypeActDscLocalized = "";
         A451AppTypeActDscLocalized = "";
         BC000U5_A322AppTypeActId = new long[1] ;
         BC000U5_A468AppTypeActUpdUser = new string[] {""} ;
         BC000U5_n468AppTypeActUpdUser = new bool[] {false} ;
         BC000U5_A467AppTypeActUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000U5_n467AppTypeActUpdDate = new bool[] {false} ;
         BC000U5_A334AppTypeActGUID = new string[] {""} ;
         BC000U5_A335AppTypeActName = new string[] {""} ;
         BC000U5_A323AppTypeActDsc = new string[] {""} ;
         BC000U5_n323AppTypeActDsc = new bool[] {false} ;
         BC000U5_A465AppTypeActCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000U5_n465AppTypeActCreDate = new bool[] {false} ;
         BC000U5_A466AppTypeActCreUser = new string[] {""} ;
         BC000U5_n466AppTypeActCreUser = new bool[] {false} ;
         BC000U5_A1RepId = new int[1] ;
         BC000U5_A328AppTypeId = new long[1] ;
         BC000U4_A1RepId = new int[1] ;
         BC000U6_A1RepId = new int[1] ;
         BC000U7_A1RepId = new int[1] ;
         BC000U7_A328AppTypeId = new long[1] ;
         BC000U7_A322AppTypeActId = new long[1] ;
         BC000U3_A322AppTypeActId = new long[1] ;
         BC000U3_A468AppTypeActUpdUser = new string[] {""} ;
         BC000U3_n468AppTypeActUpdUser = new bool[] {false} ;
         BC000U3_A467AppTypeActUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000U3_n467AppTypeActUpdDate = new bool[] {false} ;
         BC000U3_A334AppTypeActGUID = new string[] {""} ;
         BC000U3_A335AppTypeActName = new string[] {""} ;
         BC000U3_A323AppTypeActDsc = new string[] {""} ;
         BC000U3_n323AppTypeActDsc = new bool[] {false} ;
         BC000U3_A465AppTypeActCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000U3_n465AppTypeActCreDate = new bool[] {false} ;
         BC000U3_A466AppTypeActCreUser = new string[] {""} ;
         BC000U3_n466AppTypeActCreUser = new bool[] {false} ;
         BC000U3_A1RepId = new int[1] ;
         BC000U3_A328AppTypeId = new long[1] ;
         sMode62 = "";
         BC000U2_A322AppTypeActId = new long[1] ;
         BC000U2_A468AppTypeActUpdUser = new string[] {""} ;
         BC000U2_n468AppTypeActUpdUser = new bool[] {false} ;
         BC000U2_A467AppTypeActUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000U2_n467AppTypeActUpdDate = new bool[] {false} ;
         BC000U2_A334AppTypeActGUID = new string[] {""} ;
         BC000U2_A335AppTypeActName = new string[] {""} ;
         BC000U2_A323AppTypeActDsc = new string[] {""} ;
         BC000U2_n323AppTypeActDsc = new bool[] {false} ;
         BC000U2_A465AppTypeActCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000U2_n465AppTypeActCreDate = new bool[] {false} ;
         BC000U2_A466AppTypeActCreUser = new string[] {""} ;
         BC000U2_n466AppTypeActCreUser = new bool[] {false} ;
         BC000U2_A1RepId = new int[1] ;
         BC000U2_A328AppTypeId = new long[1] ;
         BC000U11_A1RepId = new int[1] ;
         BC000U11_A328AppTypeId = new long[1] ;
         BC000U11_A169AppTypePrmId = new long[1] ;
         BC000U12_A322AppTypeActId = new long[1] ;
         BC000U12_A468AppTypeActUpdUser = new string[] {""} ;
         BC000U12_n468AppTypeActUpdUser = new bool[] {false} ;
         BC000U12_A467AppTypeActUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000U12_n467AppTypeActUpdDate = new bool[] {false} ;
         BC000U12_A334AppTypeActGUID = new string[] {""} ;
         BC000U12_A335AppTypeActName = new string[] {""} ;
         BC000U12_A323AppTypeActDsc = new string[] {""} ;
         BC000U12_n323AppTypeActDsc = new bool[] {false} ;
         BC000U12_A465AppTypeActCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000U12_n465AppTypeActCreDate = new bool[] {false} ;
         BC000U12_A466AppTypeActCreUser = new string[] {""} ;
         BC000U12_n466AppTypeActCreUser = new bool[] {false} ;
         BC000U12_A1RepId = new int[1] ;
         BC000U12_A328AppTypeId = new long[1] ;
         GXt_char1 = "";
         i466AppTypeActCreUser = "";
         i465AppTypeActCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         BC000U13_A1RepId = new int[1] ;
         X444LiteralLocalized = "";
         E323AppTypeActDsc = "";
         BC000U14_A443Literal = new string[] {""} ;
         BC000U14_A97LanguageId = new string[] {""} ;
         BC000U14_A444LiteralLocalized = new string[] {""} ;
         // The position of each inner array is the slot number used with execute: slot 0 fills
         // BC000U2_*, 1 BC000U3_*, 2 BC000U4_*, 3 BC000U5_*, 4 BC000U6_*, 5 BC000U7_*, 9
         // BC000U11_*, 10 BC000U12_*, 11 BC000U13_* and 12 BC000U14_*. Slots 6 to 8 are the
         // insert, update and delete statements and return no columns.
         pr_default = new DataStoreProvider(context, new apptypeaction_bc__default(),
            new Object[][] {
                new Object[] {
               BC000U2_A322AppTypeActId, BC000U2_A468AppTypeActUpdUser, BC000U2_n468AppTypeActUpdUser, BC000U2_A467AppTypeActUpdDate, BC000U2_n467AppTypeActUpdDate, BC000U2_A334AppTypeActGUID, BC000U2_A335AppTypeActName, BC000U2_A323AppTypeActDsc, BC000U2_n323AppTypeActDsc, BC000U2_A465AppTypeActCreDate,
               BC000U2_n465AppTypeActCreDate, BC000U2_A466AppTypeActCreUser, BC000U2_n466AppTypeActCreUser, BC000U2_A1RepId, BC000U2_A328AppTypeId
               }
               , new Object[] {
               BC000U3_A322AppTypeActId, BC000U3_A468AppTypeActUpdUser, BC000U3_n468AppTypeActUpdUser, BC000U3_A467AppTypeActUpdDate, BC000U3_n467AppTypeActUpdDate, BC000U3_A334AppTypeActGUID, BC000U3_A335AppTypeActName, BC000U3_A323AppTypeActDsc, BC000U3_n323AppTypeActDsc, BC000U3_A465AppTypeActCreDate,
               BC000U3_n465AppTypeActCreDate, BC000U3_A466AppTypeActCreUser, BC000U3_n466AppTypeActCreUser, BC000U3_A1RepId, BC000U3_A328AppTypeId
               }
               , new Object[] {
               BC000U4_A1RepId
               }
               , new Object[] {
               BC000U5_A322AppTypeActId, BC000U5_A468AppTypeActUpdUser, BC000U5_n468AppTypeActUpdUser, BC000U5_A467AppTypeActUpdDate, BC000U5_n467AppTypeActUpdDate, BC000U5_A334AppTypeActGUID, BC000U5_A335AppTypeActName, BC000U5_A323AppTypeActDsc, BC000U5_n323AppTypeActDsc, BC000U5_A465AppTypeActCreDate,
               BC000U5_n465AppTypeActCreDate, BC000U5_A466AppTypeActCreUser, BC000U5_n466AppTypeActCreUser, BC000U5_A1RepId, BC000U5_A328AppTypeId
               }
               , new Object[] {
               BC000U6_A1RepId
               }
               , new Object[] {
               BC000U7_A1RepId, BC000U7_A328AppTypeId, BC000U7_A322AppTypeActId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000U11_A1RepId, BC000U11_A328AppTypeId, BC000U11_A169AppTypePrmId
               }
               , new Object[] {
               BC000U12_A322AppTypeActId, BC000U12_A468AppTypeActUpdUser, BC000U12_n468AppTypeActUpdUser, BC000U12_A467AppTypeActUpdDate, BC000U12_n467AppTypeActUpdDate, BC000U12_A334AppTypeActGUID, BC000U12_A335AppTypeActName, BC000U12_A323AppTypeActDsc, BC000U12_n323AppTypeActDsc, BC000U12_A465AppTypeActCreDate,
               BC000U12_n465AppTypeActCreDate, BC000U12_A466AppTypeActCreUser, BC000U12_n466AppTypeActCreUser, BC000U12_A1RepId, BC000U12_A328AppTypeId
               }
               , new Object[] {
               BC000U13_A1RepId
               }
               , new Object[] {
               BC000U14_A443Literal, BC000U14_A97LanguageId, BC000U14_A444LiteralLocalized
               }
            }
         );
         // The creation stamps start as the current server time and login in the snapshot, current
         // and initial copies; StandaloneModalInsert later copies back from the initial i copies.
         Z465AppTypeActCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n465AppTypeActCreDate = false;
         A465AppTypeActCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n465AppTypeActCreDate = false;
         i465AppTypeActCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n465AppTypeActCreDate = false;
         Z466AppTypeActCreUser = new usergetlogin(context).executeUdp( );
         n466AppTypeActCreUser = false;
         A466AppTypeActCreUser = new usergetlogin(context).executeUdp( );
         n466AppTypeActCreUser = false;
         i466AppTypeActCreUser = new usergetlogin(context).executeUdp( );
         n466AppTypeActCreUser = false;
         INITTRN();
         E120U2 ();
         // Leaves Gx_BScreen at 0 so the first insert flow can apply defaults.
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by Save and by a clean CONFIRM_0U0 pass; insert_Check clears it again.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag: 1 once any step fails, and every later step tests it before acting.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last key lookup or scan found a row, 0 otherwise; Save, Check and the load
      /// flows branch on it.
      /// </summary>
      private short RcdFound62 ;
      /// <summary>
      /// Set to 1 by EndLevel0U62 on success and consumed once by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Each Z key field holds the key as last loaded, and each A key field holds the key
      /// currently requested; a difference between them means the key was changed.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private long Z328AppTypeId ;
      private long A328AppTypeId ;
      private long Z322AppTypeActId ;
      private long A322AppTypeActId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current operation: INS, UPD, DLT, or DSP while loading, mirrored in the bound object's
      /// Mode.
      /// </summary>
      private string Gx_mode ;
      private string Z334AppTypeActGUID ;
      private string A334AppTypeActGUID ;
      private string Z335AppTypeActName ;
      private string A335AppTypeActName ;
      private string Z323AppTypeActDsc ;
      private string A323AppTypeActDsc ;
      /// <summary>
      /// Holds Gx_mode while a flow switches temporarily to DSP or DLT.
      /// </summary>
      private string sMode62 ;
      /// <summary>
      /// Receives the login string from usergetlogin's out parameter before it is copied into a
      /// field.
      /// </summary>
      private string GXt_char1 ;
      private string E323AppTypeActDsc ;
      private DateTime Z467AppTypeActUpdDate ;
      private DateTime A467AppTypeActUpdDate ;
      private DateTime Z465AppTypeActCreDate ;
      private DateTime A465AppTypeActCreDate ;
      /// <summary>
      /// Initial creation stamps from initialize, restored by StandaloneModalInsert.
      /// </summary>
      private DateTime i465AppTypeActCreDate ;
      /// <summary>
      /// Null flags passed beside each nullable column to the write slots and published as the
      /// object's _N values.
      /// </summary>
      private bool n466AppTypeActCreUser ;
      private bool n465AppTypeActCreDate ;
      private bool n468AppTypeActUpdUser ;
      private bool n467AppTypeActUpdDate ;
      private bool n323AppTypeActDsc ;
      /// <summary>
      /// Carries the result of the first group of column comparisons into the second test of the
      /// concurrency check.
      /// </summary>
      private bool Gx_longc ;
      private bool Gx_first ;
      /// <summary>
      /// Null flag passed with the description to the slot 12 lookup.
      /// </summary>
      private bool nA323AppTypeActDsc ;
      private string Z468AppTypeActUpdUser ;
      private string A468AppTypeActUpdUser ;
      private string Z466AppTypeActCreUser ;
      private string A466AppTypeActCreUser ;
      private string Z451AppTypeActDscLocalized ;
      private string A451AppTypeActDscLocalized ;
      private string i466AppTypeActCreUser ;
      private string X444LiteralLocalized ;
      /// <summary>
      /// The context's message list, parked while a public call reports into LclMsgLst and restored
      /// at the end of that call.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      /// <summary>
      /// Object whose values Load, Save and Check read and write; SetSDT replaces it.
      /// </summary>
      private SdtAppTypeAction bcAppTypeAction ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider created in initialize; every database step goes through its numbered
      /// slots.
      /// </summary>
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-element result buffers: each BC000Un_* group receives one cursor's current row, as
      /// arranged in initialize.
      /// </summary>
      private long[] BC000U5_A322AppTypeActId ;
      private string[] BC000U5_A468AppTypeActUpdUser ;
      private bool[] BC000U5_n468AppTypeActUpdUser ;
      private DateTime[] BC000U5_A467AppTypeActUpdDate ;
      private bool[] BC000U5_n467AppTypeActUpdDate ;
      private string[] BC000U5_A334AppTypeActGUID ;
      private string[] BC000U5_A335AppTypeActName ;
      private string[] BC000U5_A323AppTypeActDsc ;
      private bool[] BC000U5_n323AppTypeActDsc ;
      private DateTime[] BC000U5_A465AppTypeActCreDate ;
      private bool[] BC000U5_n465AppTypeActCreDate ;
      private string[] BC000U5_A466AppTypeActCreUser ;
      private bool[] BC000U5_n466AppTypeActCreUser ;
      private int[] BC000U5_A1RepId ;
      private long[] BC000U5_A328AppTypeId ;
      private int[] BC000U4_A1RepId ;
      private int[] BC000U6_A1RepId ;
      private int[] BC000U7_A1RepId ;
      private long[] BC000U7_A328AppTypeId ;
      private long[] BC000U7_A322AppTypeActId ;
      private long[] BC000U3_A322AppTypeActId ;
      private string[] BC000U3_A468AppTypeActUpdUser ;
      private bool[] BC000U3_n468AppTypeActUpdUser ;
      private DateTime[] BC000U3_A467AppTypeActUpdDate ;
      private bool[] BC000U3_n467AppTypeActUpdDate ;
      private string[] BC000U3_A334AppTypeActGUID ;
      private string[] BC000U3_A335AppTypeActName ;
      private string[] BC000U3_A323AppTypeActDsc ;
      private bool[] BC000U3_n323AppTypeActDsc ;
      private DateTime[] BC000U3_A465AppTypeActCreDate ;
      private bool[] BC000U3_n465AppTypeActCreDate ;
      private string[] BC000U3_A466AppTypeActCreUser ;
      private bool[] BC000U3_n466AppTypeActCreUser ;
      private int[] BC000U3_A1RepId ;
      private long[] BC000U3_A328AppTypeId ;
      private long[] BC000U2_A322AppTypeActId ;
      private string[] BC000U2_A468AppTypeActUpdUser ;
      private bool[] BC000U2_n468AppTypeActUpdUser ;
      private DateTime[] BC000U2_A467AppTypeActUpdDate ;
      private bool[] BC000U2_n467AppTypeActUpdDate ;
      private string[] BC000U2_A334AppTypeActGUID ;
      private string[] BC000U2_A335AppTypeActName ;
      private string[] BC000U2_A323AppTypeActDsc ;
      private bool[] BC000U2_n323AppTypeActDsc ;
      private DateTime[] BC000U2_A465AppTypeActCreDate ;
      private bool[] BC000U2_n465AppTypeActCreDate ;
      private string[] BC000U2_A466AppTypeActCreUser ;
      private bool[] BC000U2_n466AppTypeActCreUser ;
      private int[] BC000U2_A1RepId ;
      private long[] BC000U2_A328AppTypeId ;
      private int[] BC000U11_A1RepId ;
      private long[] BC000U11_A328AppTypeId ;
      private long[] BC000U11_A169AppTypePrmId ;
      private long[] BC000U12_A322AppTypeActId ;
      private string[] BC000U12_A468AppTypeActUpdUser ;
      private bool[] BC000U12_n468AppTypeActUpdUser ;
      private DateTime[] BC000U12_A467AppTypeActUpdDate ;
      private bool[] BC000U12_n467AppTypeActUpdDate ;
      private string[] BC000U12_A334AppTypeActGUID ;
      private string[] BC000U12_A335AppTypeActName ;
      private string[] BC000U12_A323AppTypeActDsc ;
      private bool[] BC000U12_n323AppTypeActDsc ;
      private DateTime[] BC000U12_A465AppTypeActCreDate ;
      private bool[] BC000U12_n465AppTypeActCreDate ;
      private string[] BC000U12_A466AppTypeActCreUser ;
      private bool[] BC000U12_n466AppTypeActCreUser ;
      private int[] BC000U12_A1RepId ;
      private long[] BC000U12_A328AppTypeId ;
      private int[] BC000U13_A1RepId ;
      private string[] BC000U14_A443Literal ;
      private string[] BC000U14_A97LanguageId ;
      private string[] BC000U14_A444LiteralLocalized ;
   }

}
