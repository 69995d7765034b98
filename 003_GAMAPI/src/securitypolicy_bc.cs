/*
 * Reads, checks and writes one security policy row, keyed by a repository id (RepId) and a policy
 * id (SecPolId), for an SdtSecurityPolicy object held in bcSecurityPolicy. The public calls
 * SetSDT, Load, LoadKey, Save and Check copy that object into the A* working fields through
 * RowToVars86, act on the database through numbered cursors of pr_default, and copy the result
 * back with VarsToRow86. Gx_mode ("INS", "UPD", "DLT" or the temporary "DSP") chooses the path. Z*
 * fields hold the values last read, so CheckOptimisticConcurrency0386 can detect edits made by
 * others, and n* flags mark nullable columns. Errors raise AnyError and go to a local message list
 * that each public call swaps into the context and restores on exit.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Xml;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GAM.API {
   /// <summary>
   /// Works as a silent transaction: callers drive it through SetSDT, Load, Save and Check, then
   /// read Errors and GetMessages instead of showing a form.
   /// </summary>
   public class securitypolicy_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Builds its own context and loads the data stores. IsMain is true, so cleanup closes the
      /// connections this instance opened.
      /// </summary>
      public securitypolicy_bc( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public securitypolicy_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
      }

      /// <summary>
      /// Reads every field of the object (forceLoad 1), resets non-key fields to defaults and
      /// applies the insert defaults. It then writes them back to the object. The object gets the
      /// mode Gx_mode held when AddRow0386 ran; the "INS" set afterwards changes only this
      /// instance.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0386( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0386( ) ;
         standaloneModal( ) ;
         AddRow0386( ) ;
         Gx_mode = "INS";
         return  ;
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Runs its body only when EndLevel0386 has set trnEnded to 1, which happens only when the
      /// step had no errors. It clears the flag first, so a second call in the same Save does
      /// nothing.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( ( trnEnded == 1 ) )
         {
            E11032 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            // After a successful insert the new keys become the Z snapshot and the mode turns to
            // "UPD" on the object as well. A further Save on the same object therefore updates the
            // row it just inserted instead of inserting it again.
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z16SecPolId = A16SecPolId;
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
      /// Validates without writing. In "DLT" mode it looks only for rows that still reference the
      /// policy. In other modes it checks the repository reference and the description, then
      /// snapshots the localized description. IsConfirmed becomes 1 only when no error was found.
      /// </summary>
      protected void CONFIRM_030( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0386( ) ;
            }
            else
            {
               CheckExtendedTable0386( ) ;
               if ( AnyError == 0 )
               {
                  // JID 15 copies only the localized description into its Z field.
                  ZM0386( 15) ;
               }
               // Called even when CheckExtendedTable0386 raised an error, so cursor 2 is released
               // on every path.
               CloseExtendedTableCursors0386( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      protected void E12032( )
      {
         /* Start Routine */
      }

      protected void E11032( )
      {
         /* After Trn Routine */
      }

      /// <summary>
      /// Copies current A values into the Z snapshot. The JID picks the set. 14 copies all non-key
      /// columns plus the localized description. 15 copies only the localized description. 0 runs
      /// both of those blocks. -14 copies the policy id, the non-key columns and RepId, but not the
      /// localized description.
      /// </summary>
      protected void ZM0386( short GX_JID )
      {
         if ( ( GX_JID == 14 ) || ( GX_JID == 0 ) )
         {
            Z395SecPolUpdUser = A395SecPolUpdUser;
            Z394SecPolUpdDate = A394SecPolUpdDate;
            Z283SecPolGUID = A283SecPolGUID;
            Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
            Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
            Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
            Z25SecPolAmoCharNumPwd = A25SecPolAmoCharNumPwd;
            Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
            Z35SecPolDsc = A35SecPolDsc;
            Z392SecPolCreDate = A392SecPolCreDate;
            Z393SecPolCreUser = A393SecPolCreUser;
            Z449SecPolDscLocalized = A449SecPolDscLocalized;
         }
         if ( ( GX_JID == 15 ) || ( GX_JID == 0 ) )
         {
            Z449SecPolDscLocalized = A449SecPolDscLocalized;
         }
         // -14 follows a fresh read of a row, so the snapshot also takes the keys from that read.
         if ( GX_JID == -14 )
         {
            Z16SecPolId = A16SecPolId;
            Z395SecPolUpdUser = A395SecPolUpdUser;
            Z394SecPolUpdDate = A394SecPolUpdDate;
            Z283SecPolGUID = A283SecPolGUID;
            Z23SecPolSesTimeOut = A23SecPolSesTimeOut;
            Z20SecPolPerChgPwd = A20SecPolPerChgPwd;
            Z24SecPolMinLenPwd = A24SecPolMinLenPwd;
            Z25SecPolAmoCharNumPwd = A25SecPolAmoCharNumPwd;
            Z26SecPolAmoHisPwd = A26SecPolAmoHisPwd;
            Z35SecPolDsc = A35SecPolDsc;
            Z392SecPolCreDate = A392SecPolCreDate;
            Z393SecPolCreUser = A393SecPolCreUser;
            Z1RepId = A1RepId;
         }
      }

      /// <summary>
      /// Gx_BScreen must be 0 for standaloneModal to apply any insert default, so this reset comes
      /// before each call to it.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Acts only in "INS" mode with Gx_BScreen 0. There it fills fields the caller left empty or
      /// zero: the creator login, the creation time, a new GUID, a minimum password length of 3 and
      /// a change period of 90. For the character count, history count and session timeout the
      /// default is 0, so a zero value stays 0. Values the caller already set are kept.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (String.IsNullOrEmpty(StringUtil.RTrim( A393SecPolCreUser))) && Gx_BScreen == 0 )
         {
            // GXt_char1 is a shared scratch holder for out parameters. It is reused by the GUID
            // call below and by AfterConfirm0386.
            GXt_char1 = A393SecPolCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A393SecPolCreUser = GXt_char1;
            n393SecPolCreUser = false;
         }
         // DateTime.MinValue stands for "not set" here. A creation date the caller supplied is
         // never replaced.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (DateTime.MinValue==A392SecPolCreDate) && Gx_BScreen == 0 )
         {
            A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n392SecPolCreDate = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (String.IsNullOrEmpty(StringUtil.RTrim( A283SecPolGUID))) && Gx_BScreen == 0 )
         {
            GXt_char1 = A283SecPolGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A283SecPolGUID = GXt_char1;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A25SecPolAmoCharNumPwd) && Gx_BScreen == 0 )
         {
            A25SecPolAmoCharNumPwd = 0;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A26SecPolAmoHisPwd) && Gx_BScreen == 0 )
         {
            A26SecPolAmoHisPwd = 0;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A24SecPolMinLenPwd) && Gx_BScreen == 0 )
         {
            A24SecPolMinLenPwd = 3;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A20SecPolPerChgPwd) && Gx_BScreen == 0 )
         {
            A20SecPolPerChgPwd = 90;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (0==A23SecPolSesTimeOut) && Gx_BScreen == 0 )
         {
            A23SecPolSesTimeOut = 0;
         }
      }

      /// <summary>
      /// Re-reads the row by both keys through cursor 3. On a hit it loads every column and null
      /// flag and snapshots them with JID -14. The localized description is always derived
      /// afterwards, even on a miss, from whatever description the instance holds.
      /// </summary>
      protected void Load0386( )
      {
         /* Using cursor BC00035 */
         pr_default.execute(3, new Object[] {A1RepId, A16SecPolId});
         // Status 101 is what every cursor in this class reports when no row came back; any other
         // status counts as a hit.
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound86 = 1;
            A395SecPolUpdUser = BC00035_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC00035_n395SecPolUpdUser[0];
            A394SecPolUpdDate = BC00035_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC00035_n394SecPolUpdDate[0];
            A283SecPolGUID = BC00035_A283SecPolGUID[0];
            A23SecPolSesTimeOut = BC00035_A23SecPolSesTimeOut[0];
            A20SecPolPerChgPwd = BC00035_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC00035_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumPwd = BC00035_A25SecPolAmoCharNumPwd[0];
            A26SecPolAmoHisPwd = BC00035_A26SecPolAmoHisPwd[0];
            A35SecPolDsc = BC00035_A35SecPolDsc[0];
            A392SecPolCreDate = BC00035_A392SecPolCreDate[0];
            n392SecPolCreDate = BC00035_n392SecPolCreDate[0];
            A393SecPolCreUser = BC00035_A393SecPolCreUser[0];
            n393SecPolCreUser = BC00035_n393SecPolCreUser[0];
            ZM0386( -14) ;
         }
         pr_default.close(3);
         OnLoadActions0386( ) ;
      }

      /// <summary>
      /// Keeps the localized description in step with the description. Every load path ends here.
      /// </summary>
      protected void OnLoadActions0386( )
      {
         A449SecPolDscLocalized = GetSecPolDscLocalized0( A35SecPolDsc) ;
      }

      /// <summary>
      /// Reapplies insert defaults, then confirms that RepId exists through cursor 2. It also
      /// rejects a description that is empty or only blanks, since RTrim runs before the emptiness
      /// test. Both checks run, so one call can report two errors.
      /// </summary>
      protected void CheckExtendedTable0386( )
      {
         standaloneModal( ) ;
         /* Using cursor BC00034 */
         pr_default.execute(2, new Object[] {A1RepId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(2);
         A449SecPolDscLocalized = GetSecPolDscLocalized0( A35SecPolDsc) ;
         if ( (String.IsNullOrEmpty(StringUtil.RTrim( A35SecPolDsc))) )
         {
            GX_msglist.addItem("Description cannot be null", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Releases cursor 2 from CheckExtendedTable0386. Callers run this even when the check itself
      /// was skipped.
      /// </summary>
      protected void CloseExtendedTableCursors0386( )
      {
         pr_default.close(2);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Only probes for the key through cursor 4 and sets RcdFound86; no column is loaded. Save
      /// and Check use the flag to choose between insert, update and delete.
      /// </summary>
      protected void GetKey0386( )
      {
         /* Using cursor BC00036 */
         pr_default.execute(4, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound86 = 1;
         }
         else
         {
            RcdFound86 = 0;
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Loads the full row through cursor 1. ZM0386(14) runs before the new values are copied, so
      /// at first it snapshots the values held before the read. The Z fields end up matching the
      /// database only because Load0386 then calls ZM0386(-14) after its own read.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC00033 */
         pr_default.execute(1, new Object[] {A1RepId, A16SecPolId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0386( 14) ;
            RcdFound86 = 1;
            A16SecPolId = BC00033_A16SecPolId[0];
            A395SecPolUpdUser = BC00033_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC00033_n395SecPolUpdUser[0];
            A394SecPolUpdDate = BC00033_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC00033_n394SecPolUpdDate[0];
            A283SecPolGUID = BC00033_A283SecPolGUID[0];
            A23SecPolSesTimeOut = BC00033_A23SecPolSesTimeOut[0];
            A20SecPolPerChgPwd = BC00033_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC00033_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumPwd = BC00033_A25SecPolAmoCharNumPwd[0];
            A26SecPolAmoHisPwd = BC00033_A26SecPolAmoHisPwd[0];
            A35SecPolDsc = BC00033_A35SecPolDsc[0];
            A392SecPolCreDate = BC00033_A392SecPolCreDate[0];
            n392SecPolCreDate = BC00033_n392SecPolCreDate[0];
            A393SecPolCreUser = BC00033_A393SecPolCreUser[0];
            n393SecPolCreUser = BC00033_n393SecPolCreUser[0];
            A1RepId = BC00033_A1RepId[0];
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
            // The mode is "DSP" while standaloneModal and Load0386 run, so no insert default
            // overwrites the loaded values. The caller's mode is restored after.
            sMode86 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0386( ) ;
            // An error present at this point, including one raised before this call, discards the
            // found row: RcdFound86 drops to 0 and the non-key fields go back to defaults.
            if ( AnyError == 1 )
            {
               RcdFound86 = 0;
               InitializeNonKey0386( ) ;
            }
            Gx_mode = sMode86;
         }
         else
         {
            // On a miss the non-key fields get their defaults. The brief "DSP" mode keeps
            // standaloneModal from acting on them.
            RcdFound86 = 0;
            InitializeNonKey0386( ) ;
            sMode86 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode86;
         }
         // Cursor 1 is closed on both branches.
         pr_default.close(1);
      }

      /// <summary>
      /// Probes the key, sets the mode to "INS" on a miss and "UPD" on a hit, then loads the full
      /// row.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0386( ) ;
         if ( RcdFound86 == 0 )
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
      /// Runs the confirm path only as a check. It resets IsConfirmed afterwards, so a check never
      /// leaves the instance confirmed.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_030( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update checks use the same path; CONFIRM_030 reads Gx_mode itself to tell the cases apart.
      /// </summary>
      protected void update_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Delete checks use the same path; with Gx_mode "DLT" CONFIRM_030 runs only the reference
      /// checks.
      /// </summary>
      protected void delete_Check( )
      {
         insert_Check();
      }

      /// <summary>
      /// Skipped for inserts. Otherwise cursor 0 re-reads the row and stays open; EndLevel0386
      /// closes it for non-insert modes. Status 103 reports a lock. A missing row, or any Z value
      /// differing from the stored column, reports that the record was changed. Example: this
      /// instance read MinLenPwd 3, another session then stored 8, so Z24 (3) differs from 8 and
      /// the write stops.
      /// </summary>
      protected void CheckOptimisticConcurrency0386( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC00032 */
            pr_default.execute(0, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"SecurityPolicy"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc gathers the result over three conditions. The keys and the localized
               // description are not compared.
               Gx_longc = false;
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z395SecPolUpdUser, BC00032_A395SecPolUpdUser[0]) != 0 ) || ( Z394SecPolUpdDate != BC00032_A394SecPolUpdDate[0] ) || ( StringUtil.StrCmp(Z283SecPolGUID, BC00032_A283SecPolGUID[0]) != 0 ) || ( Z23SecPolSesTimeOut != BC00032_A23SecPolSesTimeOut[0] ) || ( Z20SecPolPerChgPwd != BC00032_A20SecPolPerChgPwd[0] ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || !( ( Z24SecPolMinLenPwd == BC00032_A24SecPolMinLenPwd[0] ) ) || !( ( Z25SecPolAmoCharNumPwd == BC00032_A25SecPolAmoCharNumPwd[0] ) ) || !( ( Z26SecPolAmoHisPwd == BC00032_A26SecPolAmoHisPwd[0] ) ) || ( StringUtil.StrCmp(Z35SecPolDsc, BC00032_A35SecPolDsc[0]) != 0 ) || !( ( Z392SecPolCreDate == BC00032_A392SecPolCreDate[0] ) ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z393SecPolCreUser, BC00032_A393SecPolCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"SecurityPolicy"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
                  return  ;
               }
            }
         }
      }

      /// <summary>
      /// Inserts in this order: validate, run extended checks, snapshot all fields (JID 0), check
      /// concurrency (a no-op in "INS"), stamp audit fields and take a new id in AfterConfirm0386,
      /// run BeforeInsert0386, then insert through cursor 5. Each step runs only when AnyError is
      /// still 0.
      /// </summary>
      protected void Insert0386( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0386( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0386( 0) ;
            CheckOptimisticConcurrency0386( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0386( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0386( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00037 */
                     pr_default.execute(5, new Object[] {A16SecPolId, n395SecPolUpdUser, A395SecPolUpdUser, n394SecPolUpdDate, A394SecPolUpdDate, A283SecPolGUID, A23SecPolSesTimeOut, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumPwd, A26SecPolAmoHisPwd, A35SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, A1RepId});
                     // The status is read after the cursor closes and after the SecurityPolicy
                     // cache is marked updated, so the cache is flagged even when the insert
                     // fails. Status 1 is reported as a duplicate primary key.
                     pr_default.close(5);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                     if ( (pr_default.getStatus(5) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        if ( AnyError == 0 )
                        {
                           /* Save values for previous() function. */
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
               // When the concurrency step reports an error, the row is re-read so the fields show
               // what the database holds.
               Load0386( ) ;
            }
            // Runs whenever validation passed, and sets trnEnded when no later step failed.
            EndLevel0386( ) ;
         }
         CloseExtendedTableCursors0386( ) ;
      }

      /// <summary>
      /// Follows the same order as the insert but writes through cursor 6 with the keys last. After
      /// a clean update, getByPrimaryKey reloads the row, so the A and Z fields match the stored
      /// values and another Save on the same object passes the concurrency check.
      /// </summary>
      protected void Update0386( )
      {
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0386( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0386( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0386( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0386( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC00038 */
                     pr_default.execute(6, new Object[] {n395SecPolUpdUser, A395SecPolUpdUser, n394SecPolUpdDate, A394SecPolUpdDate, A283SecPolGUID, A23SecPolSesTimeOut, A20SecPolPerChgPwd, A24SecPolMinLenPwd, A25SecPolAmoCharNumPwd, A26SecPolAmoHisPwd, A35SecPolDsc, n392SecPolCreDate, A392SecPolCreDate, n393SecPolCreUser, A393SecPolCreUser, A1RepId, A16SecPolId});
                     pr_default.close(6);
                     dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
                     // Status 103 from the update is reported as a lock.
                     if ( (pr_default.getStatus(6) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"SecurityPolicy"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // DeferredUpdate0386 is empty, so the AnyError test below sees only errors
                     // raised above.
                     DeferredUpdate0386( ) ;
                     if ( AnyError == 0 )
                     {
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
            EndLevel0386( ) ;
         }
         CloseExtendedTableCursors0386( ) ;
      }

      protected void DeferredUpdate0386( )
      {
      }

      /// <summary>
      /// Forces "DLT" mode. It checks concurrency and the rows that reference this policy, stamps
      /// the audit fields, and deletes through cursor 7. Only AnyError decides success, since no
      /// cursor status is read after the delete.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0386( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0386( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0386( ) ;
            AfterConfirm0386( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0386( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC00039 */
                  pr_default.execute(7, new Object[] {A1RepId, A16SecPolId});
                  pr_default.close(7);
                  dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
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
         // EndLevel0386 runs in "DLT" mode, so its non-insert branch closes cursor 0 opened by the
         // concurrency check.
         sMode86 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0386( ) ;
         Gx_mode = sMode86;
      }

      /// <summary>
      /// Blocks a delete while other rows still point at this policy. Cursors 8, 9 and 10 are each
      /// probed with both keys, and the messages name "GAMRep", "User Security Policy" and
      /// "GAMRol". All three run, so several messages can appear at once.
      /// </summary>
      protected void OnDeleteControls0386( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            A449SecPolDscLocalized = GetSecPolDscLocalized0( A35SecPolDsc) ;
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000310 */
            pr_default.execute(8, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(8) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(8);
            /* Using cursor BC000311 */
            pr_default.execute(9, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
            /* Using cursor BC000312 */
            pr_default.execute(10, new Object[] {A1RepId, A16SecPolId});
            if ( (pr_default.getStatus(10) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRol"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(10);
         }
      }

      /// <summary>
      /// Closes the concurrency cursor except on insert, where it was never opened. It sets
      /// trnEnded for AfterTrn only when no error occurred. On error it clears context.wjLoc and
      /// nUserReturn.
      /// </summary>
      protected void EndLevel0386( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0386( ) ;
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
      /// Opens cursor 11 with both keys and loads the first row. RcdFound86 is cleared first, so it
      /// is 1 only on a hit. The cursor stays open for ScanKeyNext0386 or ScanKeyEnd0386.
      /// </summary>
      public void ScanKeyStart0386( )
      {
         /* Using cursor BC000313 */
         pr_default.execute(11, new Object[] {A1RepId, A16SecPolId});
         RcdFound86 = 0;
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound86 = 1;
            A16SecPolId = BC000313_A16SecPolId[0];
            A395SecPolUpdUser = BC000313_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC000313_n395SecPolUpdUser[0];
            A394SecPolUpdDate = BC000313_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC000313_n394SecPolUpdDate[0];
            A283SecPolGUID = BC000313_A283SecPolGUID[0];
            A23SecPolSesTimeOut = BC000313_A23SecPolSesTimeOut[0];
            A20SecPolPerChgPwd = BC000313_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC000313_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumPwd = BC000313_A25SecPolAmoCharNumPwd[0];
            A26SecPolAmoHisPwd = BC000313_A26SecPolAmoHisPwd[0];
            A35SecPolDsc = BC000313_A35SecPolDsc[0];
            A392SecPolCreDate = BC000313_A392SecPolCreDate[0];
            n392SecPolCreDate = BC000313_n392SecPolCreDate[0];
            A393SecPolCreUser = BC000313_A393SecPolCreUser[0];
            n393SecPolCreUser = BC000313_n393SecPolCreUser[0];
            A1RepId = BC000313_A1RepId[0];
         }
      }

      /// <summary>
      /// Advances cursor 11 and reloads. RcdFound86 stays 0 unless another row comes back.
      /// </summary>
      protected void ScanKeyNext0386( )
      {
         pr_default.readNext(11);
         RcdFound86 = 0;
         ScanKeyLoad0386( ) ;
      }

      /// <summary>
      /// Copies the current row of cursor 11 into the fields if one exists. The mode goes to "DSP"
      /// and is restored, leaving the caller's mode unchanged.
      /// </summary>
      protected void ScanKeyLoad0386( )
      {
         sMode86 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound86 = 1;
            A16SecPolId = BC000313_A16SecPolId[0];
            A395SecPolUpdUser = BC000313_A395SecPolUpdUser[0];
            n395SecPolUpdUser = BC000313_n395SecPolUpdUser[0];
            A394SecPolUpdDate = BC000313_A394SecPolUpdDate[0];
            n394SecPolUpdDate = BC000313_n394SecPolUpdDate[0];
            A283SecPolGUID = BC000313_A283SecPolGUID[0];
            A23SecPolSesTimeOut = BC000313_A23SecPolSesTimeOut[0];
            A20SecPolPerChgPwd = BC000313_A20SecPolPerChgPwd[0];
            A24SecPolMinLenPwd = BC000313_A24SecPolMinLenPwd[0];
            A25SecPolAmoCharNumPwd = BC000313_A25SecPolAmoCharNumPwd[0];
            A26SecPolAmoHisPwd = BC000313_A26SecPolAmoHisPwd[0];
            A35SecPolDsc = BC000313_A35SecPolDsc[0];
            A392SecPolCreDate = BC000313_A392SecPolCreDate[0];
            n392SecPolCreDate = BC000313_n392SecPolCreDate[0];
            A393SecPolCreUser = BC000313_A393SecPolCreUser[0];
            n393SecPolCreUser = BC000313_n393SecPolCreUser[0];
            A1RepId = BC000313_A1RepId[0];
         }
         Gx_mode = sMode86;
      }

      /// <summary>
      /// Load and LoadKey close the scan here after the result has been written to the object.
      /// </summary>
      protected void ScanKeyEnd0386( )
      {
         pr_default.close(11);
      }

      /// <summary>
      /// Stamps the updater login and the server time on every path, delete included. In "INS" mode
      /// it also replaces any caller-supplied SecPolId with the value gamreturnidentificator
      /// returns for "SecurityPolicy" within RepId. Example: if that call yields 7, the insert uses
      /// 7.
      /// </summary>
      protected void AfterConfirm0386( )
      {
         /* After Confirm Rules */
         GXt_char1 = A395SecPolUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A395SecPolUpdUser = GXt_char1;
         n395SecPolUpdUser = false;
         A394SecPolUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n394SecPolUpdDate = false;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int2 = A16SecPolId;
            new gamreturnidentificator(context ).execute(  A1RepId,  "SecurityPolicy", out  GXt_int2) ;
            A16SecPolId = (int)(GXt_int2);
         }
      }

      /// <summary>
      /// An empty hook; Insert0386 still tests AnyError after it, so it sets nothing and the insert
      /// goes on.
      /// </summary>
      protected void BeforeInsert0386( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0386( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0386( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0386( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0386( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0386( )
      {
      }

      /// <summary>
      /// Publishes the working fields, snapshot and mode to bcSecurityPolicy.
      /// </summary>
      protected void AddRow0386( )
      {
         VarsToRow86( bcSecurityPolicy) ;
      }

      /// <summary>
      /// Reads the object with forceLoad 1, so audit fields and SecPolId are taken from it as well.
      /// </summary>
      protected void ReadRow0386( )
      {
         RowToVars86( bcSecurityPolicy, 1) ;
      }

      /// <summary>
      /// Resets non-key fields to insert defaults: a fresh GUID, the current server time and login,
      /// a change period of 90 and a minimum length of 3. The Z values are blanked, so they
      /// describe no stored row until a load snapshots them again.
      /// </summary>
      protected void InitializeNonKey0386( )
      {
         A395SecPolUpdUser = "";
         n395SecPolUpdUser = false;
         A394SecPolUpdDate = DateTime.MinValue;
         n394SecPolUpdDate = false;
         A449SecPolDscLocalized = "";
         A35SecPolDsc = "";
         A283SecPolGUID = new gamgenerateguid(context).executeUdp(  );
         A23SecPolSesTimeOut = 0;
         A20SecPolPerChgPwd = 90;
         A24SecPolMinLenPwd = 3;
         A25SecPolAmoCharNumPwd = 0;
         A26SecPolAmoHisPwd = 0;
         A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n392SecPolCreDate = false;
         A393SecPolCreUser = new usergetlogin(context).executeUdp(  );
         n393SecPolCreUser = false;
         Z395SecPolUpdUser = "";
         Z394SecPolUpdDate = DateTime.MinValue;
         Z283SecPolGUID = "";
         Z23SecPolSesTimeOut = 0;
         Z20SecPolPerChgPwd = 0;
         Z24SecPolMinLenPwd = 0;
         Z25SecPolAmoCharNumPwd = 0;
         Z26SecPolAmoHisPwd = 0;
         Z35SecPolDsc = "";
         Z392SecPolCreDate = DateTime.MinValue;
         Z393SecPolCreUser = "";
      }

      /// <summary>
      /// Also zeroes both keys, then applies the non-key defaults.
      /// </summary>
      protected void InitAll0386( )
      {
         A1RepId = 0;
         A16SecPolId = 0;
         InitializeNonKey0386( ) ;
      }

      /// <summary>
      /// Restores the i* values captured once in initialize. The creation time and GUID are
      /// therefore those from when the instance was set up, not from when this runs.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A393SecPolCreUser = i393SecPolCreUser;
         n393SecPolCreUser = false;
         A392SecPolCreDate = i392SecPolCreDate;
         n392SecPolCreDate = false;
         A283SecPolGUID = i283SecPolGUID;
         A25SecPolAmoCharNumPwd = i25SecPolAmoCharNumPwd;
         A26SecPolAmoHisPwd = i26SecPolAmoHisPwd;
         A24SecPolMinLenPwd = i24SecPolMinLenPwd;
         A20SecPolPerChgPwd = i20SecPolPerChgPwd;
         A23SecPolSesTimeOut = i23SecPolSesTimeOut;
      }

      /// <summary>
      /// Copies current values, Z snapshot and null flags into the object. Each null flag becomes a
      /// short, 1 for true and 0 for false. The mode is written both first and last.
      /// </summary>
      public void VarsToRow86( SdtSecurityPolicy obj86 )
      {
         obj86.gxTpr_Mode = Gx_mode;
         obj86.gxTpr_Secpolupduser = A395SecPolUpdUser;
         obj86.gxTpr_Secpolupddate = A394SecPolUpdDate;
         obj86.gxTpr_Secpoldsclocalized = A449SecPolDscLocalized;
         obj86.gxTpr_Secpoldsc = A35SecPolDsc;
         obj86.gxTpr_Secpolguid = A283SecPolGUID;
         obj86.gxTpr_Secpolsestimeout = A23SecPolSesTimeOut;
         obj86.gxTpr_Secpolperchgpwd = A20SecPolPerChgPwd;
         obj86.gxTpr_Secpolminlenpwd = A24SecPolMinLenPwd;
         obj86.gxTpr_Secpolamocharnumpwd = A25SecPolAmoCharNumPwd;
         obj86.gxTpr_Secpolamohispwd = A26SecPolAmoHisPwd;
         obj86.gxTpr_Secpolcredate = A392SecPolCreDate;
         obj86.gxTpr_Secpolcreuser = A393SecPolCreUser;
         obj86.gxTpr_Repid = A1RepId;
         obj86.gxTpr_Secpolid = A16SecPolId;
         obj86.gxTpr_Repid_Z = Z1RepId;
         obj86.gxTpr_Secpolid_Z = Z16SecPolId;
         obj86.gxTpr_Secpolguid_Z = Z283SecPolGUID;
         obj86.gxTpr_Secpolsestimeout_Z = Z23SecPolSesTimeOut;
         obj86.gxTpr_Secpolperchgpwd_Z = Z20SecPolPerChgPwd;
         obj86.gxTpr_Secpolminlenpwd_Z = Z24SecPolMinLenPwd;
         obj86.gxTpr_Secpolamocharnumpwd_Z = Z25SecPolAmoCharNumPwd;
         obj86.gxTpr_Secpolamohispwd_Z = Z26SecPolAmoHisPwd;
         obj86.gxTpr_Secpoldsc_Z = Z35SecPolDsc;
         obj86.gxTpr_Secpolcredate_Z = Z392SecPolCreDate;
         obj86.gxTpr_Secpolcreuser_Z = Z393SecPolCreUser;
         obj86.gxTpr_Secpolupddate_Z = Z394SecPolUpdDate;
         obj86.gxTpr_Secpolupduser_Z = Z395SecPolUpdUser;
         obj86.gxTpr_Secpoldsclocalized_Z = Z449SecPolDscLocalized;
         obj86.gxTpr_Secpolcredate_N = (short)(Convert.ToInt16(n392SecPolCreDate));
         obj86.gxTpr_Secpolcreuser_N = (short)(Convert.ToInt16(n393SecPolCreUser));
         obj86.gxTpr_Secpolupddate_N = (short)(Convert.ToInt16(n394SecPolUpdDate));
         obj86.gxTpr_Secpolupduser_N = (short)(Convert.ToInt16(n395SecPolUpdUser));
         obj86.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Writes only the two key fields to the object.
      /// </summary>
      public void KeyVarsToRow86( SdtSecurityPolicy obj86 )
      {
         obj86.gxTpr_Repid = A1RepId;
         obj86.gxTpr_Secpolid = A16SecPolId;
         return  ;
      }

      /// <summary>
      /// With forceLoad 1 it also takes the audit fields (update and creation user and date) and
      /// SecPolId from the object. With 0 those keep the instance's values, so Save, Check and Load
      /// cannot change them from the object. RepId, the policy settings and the description are
      /// always read.
      /// </summary>
      public void RowToVars86( SdtSecurityPolicy obj86 ,
                               int forceLoad )
      {
         Gx_mode = obj86.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A395SecPolUpdUser = obj86.gxTpr_Secpolupduser;
            n395SecPolUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A394SecPolUpdDate = obj86.gxTpr_Secpolupddate;
            n394SecPolUpdDate = false;
         }
         A449SecPolDscLocalized = obj86.gxTpr_Secpoldsclocalized;
         A35SecPolDsc = obj86.gxTpr_Secpoldsc;
         A283SecPolGUID = obj86.gxTpr_Secpolguid;
         A23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout;
         A20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd;
         A24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd;
         A25SecPolAmoCharNumPwd = obj86.gxTpr_Secpolamocharnumpwd;
         A26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd;
         if ( ( forceLoad == 1 ) )
         {
            A392SecPolCreDate = obj86.gxTpr_Secpolcredate;
            n392SecPolCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A393SecPolCreUser = obj86.gxTpr_Secpolcreuser;
            n393SecPolCreUser = false;
         }
         A1RepId = obj86.gxTpr_Repid;
         if ( ( forceLoad == 1 ) )
         {
            A16SecPolId = obj86.gxTpr_Secpolid;
         }
         // The Z snapshot always comes from the object. The concurrency check therefore compares
         // the database with whatever old values the object carries.
         Z1RepId = obj86.gxTpr_Repid_Z;
         Z16SecPolId = obj86.gxTpr_Secpolid_Z;
         Z283SecPolGUID = obj86.gxTpr_Secpolguid_Z;
         Z23SecPolSesTimeOut = obj86.gxTpr_Secpolsestimeout_Z;
         Z20SecPolPerChgPwd = obj86.gxTpr_Secpolperchgpwd_Z;
         Z24SecPolMinLenPwd = obj86.gxTpr_Secpolminlenpwd_Z;
         Z25SecPolAmoCharNumPwd = obj86.gxTpr_Secpolamocharnumpwd_Z;
         Z26SecPolAmoHisPwd = obj86.gxTpr_Secpolamohispwd_Z;
         Z35SecPolDsc = obj86.gxTpr_Secpoldsc_Z;
         Z392SecPolCreDate = obj86.gxTpr_Secpolcredate_Z;
         Z393SecPolCreUser = obj86.gxTpr_Secpolcreuser_Z;
         Z394SecPolUpdDate = obj86.gxTpr_Secpolupddate_Z;
         Z395SecPolUpdUser = obj86.gxTpr_Secpolupduser_Z;
         Z449SecPolDscLocalized = obj86.gxTpr_Secpoldsclocalized_Z;
         // Null flags always come from the object, replacing the false set above: 0 gives false,
         // any other value true.
         n392SecPolCreDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcredate_N));
         n393SecPolCreUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolcreuser_N));
         n394SecPolUpdDate = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupddate_N));
         n395SecPolUpdUser = (bool)(Convert.ToBoolean(obj86.gxTpr_Secpolupduser_N));
         Gx_mode = obj86.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Loads by the keys in obj[0] (RepId) and obj[1] (SecPolId) into a cleared message list. On
      /// a miss the mode becomes "INS", the non-key defaults stay, and the repository is checked
      /// through cursor 12. On a hit the mode becomes "UPD" and the keys are snapshotted. Either
      /// way the result goes to the object. A miss also adds a key-not-found error, so AnyError is
      /// 1 even though the mode is "INS".
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A16SecPolId = (int)getParm(obj,1);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0386( ) ;
         ScanKeyStart0386( ) ;
         if ( RcdFound86 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000314 */
            pr_default.execute(12, new Object[] {A1RepId});
            if ( (pr_default.getStatus(12) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(12);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
         }
         ZM0386( -14) ;
         OnLoadActions0386( ) ;
         AddRow0386( ) ;
         ScanKeyEnd0386( ) ;
         if ( RcdFound86 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         // Puts the caller's message list back; what this call reported stays in LclMsgLst.
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Works like LoadKey, but the keys come from bcSecurityPolicy with forceLoad 0. That read
      /// takes RepId but not SecPolId, so the lookup uses the SecPolId this instance already holds.
      /// Non-key fields are not reset first, so on a miss they keep what the object supplied.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars86( bcSecurityPolicy, 0) ;
         ScanKeyStart0386( ) ;
         if ( RcdFound86 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000314 */
            pr_default.execute(12, new Object[] {A1RepId});
            if ( (pr_default.getStatus(12) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(12);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z16SecPolId = A16SecPolId;
         }
         ZM0386( -14) ;
         OnLoadActions0386( ) ;
         AddRow0386( ) ;
         ScanKeyEnd0386( ) ;
         if ( RcdFound86 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Persists the object. "INS" always goes to Insert0386 without consulting GetKey0386. On a
      /// hit, keys that differ from the Z snapshot are rolled back with an error; "DLT" deletes;
      /// anything else updates. On a miss, "DLT" and "UPD" are errors and other modes insert.
      /// Example: mode "UPD", keys 1/5 found and Z 1/5 lead to Update0386.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars86( bcSecurityPolicy, 0) ;
         nKeyPressed = 1;
         GetKey0386( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0386( ) ;
         }
         else
         {
            if ( RcdFound86 == 1 )
            {
               // Keys that differ from their snapshot are put back, so the object keeps the keys
               // it was loaded with.
               if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
               {
                  A1RepId = Z1RepId;
                  A16SecPolId = Z16SecPolId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // AfterTrn runs here right after the delete. The call at the end of Save then
                  // finds trnEnded already 0 and does nothing.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0386( ) ;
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
                  /* Update record */
                  if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0386( ) ;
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
                        Insert0386( ) ;
                     }
                  }
               }
            }
         }
         // After a successful insert this switches the mode to "UPD" and snapshots the keys, and
         // VarsToRow86 then hands the updated state back to the object.
         AfterTrn( ) ;
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
         return  ;
      }

      /// <summary>
      /// Follows Save's decision table but only validates. Unlike Save, "INS" on an existing key is
      /// reported as a duplicate here. Cursors 1 and 12 are closed and the "SecurityPolicy_BC" data
      /// stores rolled back, so nothing from the check persists.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars86( bcSecurityPolicy, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0386( ) ;
         if ( RcdFound86 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
               {
                  A1RepId = Z1RepId;
                  A16SecPolId = Z16SecPolId;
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
         }
         else
         {
            if ( ( A1RepId != Z1RepId ) || ( A16SecPolId != Z16SecPolId ) )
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
         // The rollback undoes any database work done during the check while the object still
         // receives the results.
         context.RollbackDataStores("SecurityPolicy_BC");
         VarsToRow86( bcSecurityPolicy) ;
         context.GX_msglist = BackMsgLst;
         return  ;
      }

      /// <summary>
      /// Returns 1 when the last operation raised any error and 0 otherwise; the messages
      /// themselves come from GetMessages.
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
      /// Returns the local list that Load, LoadKey, Save and Check clear at their start, so it
      /// holds only the last call's messages.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      public string GetMode( )
      {
         // The object's mode overrides the instance's, keeping both the same.
         Gx_mode = bcSecurityPolicy.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcSecurityPolicy.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// When given a different object it adopts it, and a blank mode becomes "INS". With sdtToBc 1
      /// the instance's fields are written into the object. Otherwise the object is read in full,
      /// with forceLoad 1, into the instance. For the same object only the blank-mode default
      /// applies.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( ( (Object)(sdt) != (Object)(bcSecurityPolicy) ) )
         {
            bcSecurityPolicy = (SdtSecurityPolicy)(sdt);
            if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
            {
               bcSecurityPolicy.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow86( bcSecurityPolicy) ;
            }
            else
            {
               RowToVars86( bcSecurityPolicy, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcSecurityPolicy.gxTpr_Mode, "") == 0 )
            {
               bcSecurityPolicy.gxTpr_Mode = "INS";
            }
         }
         return  ;
      }

      /// <summary>
      /// Reads the held object in full, audit fields and SecPolId included.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars86( bcSecurityPolicy, 1) ;
         return  ;
      }

      public SdtSecurityPolicy SecurityPolicy_BC
      {
         get {
            return bcSecurityPolicy ;
         }

      }

      /// <summary>
      /// Only creates objects and runs initialize; no request content is handled.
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
      /// Returns the localized text for a description. Cursor 13 is opened with the description,
      /// and each row is tested for an exact literal match and for a language id equal to the
      /// current language. The first row passing both wins. With no such row the result is "".
      /// Example: rows for two languages with the current one second give the second row's text.
      /// </summary>
      protected string GetSecPolDscLocalized0( string E35SecPolDsc )
      {
         X444LiteralLocalized = "";
         Gx_first = true;
         /* Using cursor BC000315 */
         pr_default.execute(13, new Object[] {E35SecPolDsc});
         while ( (pr_default.getStatus(13) != 101) )
         {
            // The current language is fetched again for each row tested.
            if ( ( StringUtil.StrCmp(BC000315_A443Literal[0], E35SecPolDsc) == 0 ) && ( StringUtil.StrCmp(BC000315_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
            {
               X444LiteralLocalized = BC000315_A444LiteralLocalized[0];
               break;
            }
            pr_default.readNext(13);
         }
         pr_default.close(13);
         return X444LiteralLocalized ;
      }

      /// <summary>
      /// Flushes output and closes cursors 1 and 12. Connections are closed only by an instance
      /// that built its own context.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections( );
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(12);
      }

      /// <summary>
      /// Prepares the instance. It blanks fields, allocates a one-element buffer for each column
      /// each cursor returns, and registers the buffers with pr_default. It then sets defaults,
      /// runs the start hooks and resets Gx_BScreen.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z395SecPolUpdUser = "";
         A395SecPolUpdUser = "";
         Z394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         A394SecPolUpdDate = (DateTime)(DateTime.MinValue);
         Z283SecPolGUID = "";
         A283SecPolGUID = "";
         Z35SecPolDsc = "";
         A35SecPolDsc = "";
         Z392SecPolCreDate = (DateTime)(DateTime.MinValue);
         A392SecPolCreDate = (DateTime)(DateTime.MinValue);
         Z393SecPolCreUser = "";
         A393SecPolCreUser = "";
         Z449SecPolDscLocalized = "";
         A449SecPolDscLocalized = "";
         BC00035_A16SecPolId = new int[1] ;
         BC00035_A395SecPolUpdUser = new string[] {""} ;
         BC00035_n395SecPolUpdUser = new bool[] {false} ;
         BC00035_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00035_n394SecPolUpdDate = new bool[] {false} ;
         BC00035_A283SecPolGUID = new string[] {""} ;
         BC00035_A23SecPolSesTimeOut = new short[1] ;
         BC00035_A20SecPolPerChgPwd = new short[1] ;
         BC00035_A24SecPolMinLenPwd = new short[1] ;
         BC00035_A25SecPolAmoCharNumPwd = new short[1] ;
         BC00035_A26SecPolAmoHisPwd = new short[1] ;
         BC00035_A35SecPolDsc = new string[] {""} ;
         BC00035_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00035_n392SecPolCreDate = new bool[] {false} ;
         BC00035_A393SecPolCreUser = new string[] {""} ;
         BC00035_n393SecPolCreUser = new bool[] {false} ;
         BC00035_A1RepId = new int[1] ;
         BC00034_A1RepId = new int[1] ;
         BC00033_n35SecPolDsc = new bool[] {false} ;
         BC00036_A1RepId = new int[1] ;
         BC00036_A16SecPolId = new int[1] ;
         BC00033_A16SecPolId = new int[1] ;
         BC00033_A395SecPolUpdUser = new string[] {""} ;
         BC00033_n395SecPolUpdUser = new bool[] {false} ;
         BC00033_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00033_n394SecPolUpdDate = new bool[] {false} ;
         BC00033_A283SecPolGUID = new string[] {""} ;
         BC00033_A23SecPolSesTimeOut = new short[1] ;
         BC00033_A20SecPolPerChgPwd = new short[1] ;
         BC00033_A24SecPolMinLenPwd = new short[1] ;
         BC00033_A25SecPolAmoCharNumPwd = new short[1] ;
         BC00033_A26SecPolAmoHisPwd = new short[1] ;
         BC00033_A35SecPolDsc = new string[] {""} ;
         BC00033_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00033_n392SecPolCreDate = new bool[] {false} ;
         BC00033_A393SecPolCreUser = new string[] {""} ;
         BC00033_n393SecPolCreUser = new bool[] {false} ;
         BC00033_A1RepId = new int[1] ;
         sMode86 = "";
         BC00032_A16SecPolId = new int[1] ;
         BC00032_A395SecPolUpdUser = new string[] {""} ;
         BC00032_n395SecPolUpdUser = new bool[] {false} ;
         BC00032_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC00032_n394SecPolUpdDate = new bool[] {false} ;
         BC00032_A283SecPolGUID = new string[] {""} ;
         BC00032_A23SecPolSesTimeOut = new short[1] ;
         BC00032_A20SecPolPerChgPwd = new short[1] ;
         BC00032_A24SecPolMinLenPwd = new short[1] ;
         BC00032_A25SecPolAmoCharNumPwd = new short[1] ;
         BC00032_A26SecPolAmoHisPwd = new short[1] ;
         BC00032_A35SecPolDsc = new string[] {""} ;
         BC00032_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC00032_n392SecPolCreDate = new bool[] {false} ;
         BC00032_A393SecPolCreUser = new string[] {""} ;
         BC00032_n393SecPolCreUser = new bool[] {false} ;
         BC00032_A1RepId = new int[1] ;
         BC000310_A1RepId = new int[1] ;
         BC000311_A38UserId = new long[1] ;
         BC000311_A1RepId = new int[1] ;
         BC000312_A1RepId = new int[1] ;
         BC000312_A2RoleId = new long[1] ;
         BC000313_A16SecPolId = new int[1] ;
         BC000313_A395SecPolUpdUser = new string[] {""} ;
         BC000313_n395SecPolUpdUser = new bool[] {false} ;
         BC000313_A394SecPolUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000313_n394SecPolUpdDate = new bool[] {false} ;
         BC000313_A283SecPolGUID = new string[] {""} ;
         BC000313_A23SecPolSesTimeOut = new short[1] ;
         BC000313_A20SecPolPerChgPwd = new short[1] ;
         BC000313_A24SecPolMinLenPwd = new short[1] ;
         BC000313_A25SecPolAmoCharNumPwd = new short[1] ;
         BC000313_A26SecPolAmoHisPwd = new short[1] ;
         BC000313_A35SecPolDsc = new string[] {""} ;
         BC000313_A392SecPolCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000313_n392SecPolCreDate = new bool[] {false} ;
         BC000313_A393SecPolCreUser = new string[] {""} ;
         BC000313_n393SecPolCreUser = new bool[] {false} ;
         BC000313_A1RepId = new int[1] ;
         GXt_char1 = "";
         i393SecPolCreUser = "";
         i392SecPolCreDate = (DateTime)(DateTime.MinValue);
         i283SecPolGUID = "";
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         BC000314_A1RepId = new int[1] ;
         X444LiteralLocalized = "";
         E35SecPolDsc = "";
         BC000315_A443Literal = new string[] {""} ;
         BC000315_A97LanguageId = new string[] {""} ;
         BC000315_A444LiteralLocalized = new string[] {""} ;
         // The position of each buffer group in this array is the cursor number passed to execute:
         // 0 is BC00032 through 13 is BC000315. Groups 5, 6 and 7 are empty because those cursors
         // insert, update and delete and return no columns.
         pr_default = new DataStoreProvider(context, new securitypolicy_bc__default(),
            new Object[][] {
                new Object[] {
               BC00032_A16SecPolId, BC00032_A395SecPolUpdUser, BC00032_n395SecPolUpdUser, BC00032_A394SecPolUpdDate, BC00032_n394SecPolUpdDate, BC00032_A283SecPolGUID, BC00032_A23SecPolSesTimeOut, BC00032_A20SecPolPerChgPwd, BC00032_A24SecPolMinLenPwd, BC00032_A25SecPolAmoCharNumPwd,
               BC00032_A26SecPolAmoHisPwd, BC00032_A35SecPolDsc, BC00032_A392SecPolCreDate, BC00032_n392SecPolCreDate, BC00032_A393SecPolCreUser, BC00032_n393SecPolCreUser, BC00032_A1RepId
               }
               , new Object[] {
               BC00033_A16SecPolId, BC00033_A395SecPolUpdUser, BC00033_n395SecPolUpdUser, BC00033_A394SecPolUpdDate, BC00033_n394SecPolUpdDate, BC00033_A283SecPolGUID, BC00033_A23SecPolSesTimeOut, BC00033_A20SecPolPerChgPwd, BC00033_A24SecPolMinLenPwd, BC00033_A25SecPolAmoCharNumPwd,
               BC00033_A26SecPolAmoHisPwd, BC00033_A35SecPolDsc, BC00033_A392SecPolCreDate, BC00033_n392SecPolCreDate, BC00033_A393SecPolCreUser, BC00033_n393SecPolCreUser, BC00033_A1RepId
               }
               , new Object[] {
               BC00034_A1RepId
               }
               , new Object[] {
               BC00035_A16SecPolId, BC00035_A395SecPolUpdUser, BC00035_n395SecPolUpdUser, BC00035_A394SecPolUpdDate, BC00035_n394SecPolUpdDate, BC00035_A283SecPolGUID, BC00035_A23SecPolSesTimeOut, BC00035_A20SecPolPerChgPwd, BC00035_A24SecPolMinLenPwd, BC00035_A25SecPolAmoCharNumPwd,
               BC00035_A26SecPolAmoHisPwd, BC00035_A35SecPolDsc, BC00035_A392SecPolCreDate, BC00035_n392SecPolCreDate, BC00035_A393SecPolCreUser, BC00035_n393SecPolCreUser, BC00035_A1RepId
               }
               , new Object[] {
               BC00036_A1RepId, BC00036_A16SecPolId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000310_A1RepId
               }
               , new Object[] {
               BC000311_A38UserId, BC000311_A1RepId
               }
               , new Object[] {
               BC000312_A1RepId, BC000312_A2RoleId
               }
               , new Object[] {
               BC000313_A16SecPolId, BC000313_A395SecPolUpdUser, BC000313_n395SecPolUpdUser, BC000313_A394SecPolUpdDate, BC000313_n394SecPolUpdDate, BC000313_A283SecPolGUID, BC000313_A23SecPolSesTimeOut, BC000313_A20SecPolPerChgPwd, BC000313_A24SecPolMinLenPwd, BC000313_A25SecPolAmoCharNumPwd,
               BC000313_A26SecPolAmoHisPwd, BC000313_A35SecPolDsc, BC000313_A392SecPolCreDate, BC000313_n392SecPolCreDate, BC000313_A393SecPolCreUser, BC000313_n393SecPolCreUser, BC000313_A1RepId
               }
               , new Object[] {
               BC000314_A1RepId
               }
               , new Object[] {
               BC000315_A443Literal, BC000315_A97LanguageId, BC000315_A444LiteralLocalized
               }
            }
         );
         // The Z, A and i copies start from the same defaults: timeout 0, change period 90,
         // minimum length 3, history 0 and character count 0.
         Z23SecPolSesTimeOut = 0;
         A23SecPolSesTimeOut = 0;
         i23SecPolSesTimeOut = 0;
         Z20SecPolPerChgPwd = 90;
         A20SecPolPerChgPwd = 90;
         i20SecPolPerChgPwd = 90;
         Z24SecPolMinLenPwd = 3;
         A24SecPolMinLenPwd = 3;
         i24SecPolMinLenPwd = 3;
         Z26SecPolAmoHisPwd = 0;
         A26SecPolAmoHisPwd = 0;
         i26SecPolAmoHisPwd = 0;
         Z25SecPolAmoCharNumPwd = 0;
         A25SecPolAmoCharNumPwd = 0;
         i25SecPolAmoCharNumPwd = 0;
         // Each copy calls gamgenerateguid separately, so the Z, A and i GUIDs can differ from one
         // another.
         Z283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         A283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         i283SecPolGUID = new gamgenerateguid(context).executeUdp( );
         // ServerNow is called once per copy, so the three creation times can differ slightly.
         Z392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n392SecPolCreDate = false;
         A392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n392SecPolCreDate = false;
         i392SecPolCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n392SecPolCreDate = false;
         Z393SecPolCreUser = new usergetlogin(context).executeUdp( );
         n393SecPolCreUser = false;
         A393SecPolCreUser = new usergetlogin(context).executeUdp( );
         n393SecPolCreUser = false;
         i393SecPolCreUser = new usergetlogin(context).executeUdp( );
         n393SecPolCreUser = false;
         // Both hooks are empty.
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event: Start */
         E12032 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by EndLevel0386 after an error-free step and cleared by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// A-prefixed fields hold current values, and Z-prefixed ones hold the snapshot that the
      /// concurrency check compares with the database.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private int Z16SecPolId ;
      private int A16SecPolId ;
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Any nonzero value stops every later step of the current operation; each public entry point
      /// resets it.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Z23SecPolSesTimeOut ;
      private short A23SecPolSesTimeOut ;
      private short Z20SecPolPerChgPwd ;
      private short A20SecPolPerChgPwd ;
      private short Z24SecPolMinLenPwd ;
      private short A24SecPolMinLenPwd ;
      private short Z25SecPolAmoCharNumPwd ;
      private short A25SecPolAmoCharNumPwd ;
      private short Z26SecPolAmoHisPwd ;
      private short A26SecPolAmoHisPwd ;
      /// <summary>
      /// Must be 0 for standaloneModal to apply insert defaults; standaloneNotModal resets it.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last key probe, load or scan found a row, else 0.
      /// </summary>
      private short RcdFound86 ;
      /// <summary>
      /// The i-prefixed fields keep the defaults from initialize for StandaloneModalInsert.
      /// </summary>
      private short i25SecPolAmoCharNumPwd ;
      private short i26SecPolAmoHisPwd ;
      private short i24SecPolMinLenPwd ;
      private short i20SecPolPerChgPwd ;
      private short i23SecPolSesTimeOut ;
      private long GXt_int2 ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// One of "INS", "UPD", "DLT", or "DSP" while a load runs; sMode86 saves it around those
      /// loads.
      /// </summary>
      private string Gx_mode ;
      private string Z283SecPolGUID ;
      private string A283SecPolGUID ;
      private string Z35SecPolDsc ;
      private string A35SecPolDsc ;
      private string sMode86 ;
      private string GXt_char1 ;
      private string i283SecPolGUID ;
      private string E35SecPolDsc ;
      private DateTime Z394SecPolUpdDate ;
      private DateTime A394SecPolUpdDate ;
      private DateTime Z392SecPolCreDate ;
      private DateTime A392SecPolCreDate ;
      private DateTime i392SecPolCreDate ;
      /// <summary>
      /// An n-prefixed flag is true when its nullable column is stored as null.
      /// </summary>
      private bool n393SecPolCreUser ;
      private bool n392SecPolCreDate ;
      private bool n395SecPolUpdUser ;
      private bool n394SecPolUpdDate ;
      private bool Gx_longc ;
      private bool Gx_first ;
      private string Z395SecPolUpdUser ;
      private string A395SecPolUpdUser ;
      private string Z393SecPolCreUser ;
      private string A393SecPolCreUser ;
      private string Z449SecPolDscLocalized ;
      private string A449SecPolDscLocalized ;
      private string i393SecPolCreUser ;
      private string X444LiteralLocalized ;
      /// <summary>
      /// The business object this instance reads from and writes to; SetSDT replaces it.
      /// </summary>
      private SdtSecurityPolicy bcSecurityPolicy ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs the numbered cursors and fills the BC buffer arrays registered in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers per cursor column: after execute or readNext, element 0 holds the
      /// current row's value.
      /// </summary>
      private int[] BC00035_A16SecPolId ;
      private string[] BC00035_A395SecPolUpdUser ;
      private bool[] BC00035_n395SecPolUpdUser ;
      private DateTime[] BC00035_A394SecPolUpdDate ;
      private bool[] BC00035_n394SecPolUpdDate ;
      private string[] BC00035_A283SecPolGUID ;
      private short[] BC00035_A23SecPolSesTimeOut ;
      private short[] BC00035_A20SecPolPerChgPwd ;
      private short[] BC00035_A24SecPolMinLenPwd ;
      private short[] BC00035_A25SecPolAmoCharNumPwd ;
      private short[] BC00035_A26SecPolAmoHisPwd ;
      private string[] BC00035_A35SecPolDsc ;
      private DateTime[] BC00035_A392SecPolCreDate ;
      private bool[] BC00035_n392SecPolCreDate ;
      private string[] BC00035_A393SecPolCreUser ;
      private bool[] BC00035_n393SecPolCreUser ;
      private int[] BC00035_A1RepId ;
      private int[] BC00034_A1RepId ;
      private bool[] BC00033_n35SecPolDsc ;
      private int[] BC00036_A1RepId ;
      private int[] BC00036_A16SecPolId ;
      private int[] BC00033_A16SecPolId ;
      private string[] BC00033_A395SecPolUpdUser ;
      private bool[] BC00033_n395SecPolUpdUser ;
      private DateTime[] BC00033_A394SecPolUpdDate ;
      private bool[] BC00033_n394SecPolUpdDate ;
      private string[] BC00033_A283SecPolGUID ;
      private short[] BC00033_A23SecPolSesTimeOut ;
      private short[] BC00033_A20SecPolPerChgPwd ;
      private short[] BC00033_A24SecPolMinLenPwd ;
      private short[] BC00033_A25SecPolAmoCharNumPwd ;
      private short[] BC00033_A26SecPolAmoHisPwd ;
      private string[] BC00033_A35SecPolDsc ;
      private DateTime[] BC00033_A392SecPolCreDate ;
      private bool[] BC00033_n392SecPolCreDate ;
      private string[] BC00033_A393SecPolCreUser ;
      private bool[] BC00033_n393SecPolCreUser ;
      private int[] BC00033_A1RepId ;
      private int[] BC00032_A16SecPolId ;
      private string[] BC00032_A395SecPolUpdUser ;
      private bool[] BC00032_n395SecPolUpdUser ;
      private DateTime[] BC00032_A394SecPolUpdDate ;
      private bool[] BC00032_n394SecPolUpdDate ;
      private string[] BC00032_A283SecPolGUID ;
      private short[] BC00032_A23SecPolSesTimeOut ;
      private short[] BC00032_A20SecPolPerChgPwd ;
      private short[] BC00032_A24SecPolMinLenPwd ;
      private short[] BC00032_A25SecPolAmoCharNumPwd ;
      private short[] BC00032_A26SecPolAmoHisPwd ;
      private string[] BC00032_A35SecPolDsc ;
      private DateTime[] BC00032_A392SecPolCreDate ;
      private bool[] BC00032_n392SecPolCreDate ;
      private string[] BC00032_A393SecPolCreUser ;
      private bool[] BC00032_n393SecPolCreUser ;
      private int[] BC00032_A1RepId ;
      private int[] BC000310_A1RepId ;
      private long[] BC000311_A38UserId ;
      private int[] BC000311_A1RepId ;
      private int[] BC000312_A1RepId ;
      private long[] BC000312_A2RoleId ;
      private int[] BC000313_A16SecPolId ;
      private string[] BC000313_A395SecPolUpdUser ;
      private bool[] BC000313_n395SecPolUpdUser ;
      private DateTime[] BC000313_A394SecPolUpdDate ;
      private bool[] BC000313_n394SecPolUpdDate ;
      private string[] BC000313_A283SecPolGUID ;
      private short[] BC000313_A23SecPolSesTimeOut ;
      private short[] BC000313_A20SecPolPerChgPwd ;
      private short[] BC000313_A24SecPolMinLenPwd ;
      private short[] BC000313_A25SecPolAmoCharNumPwd ;
      private short[] BC000313_A26SecPolAmoHisPwd ;
      private string[] BC000313_A35SecPolDsc ;
      private DateTime[] BC000313_A392SecPolCreDate ;
      private bool[] BC000313_n392SecPolCreDate ;
      private string[] BC000313_A393SecPolCreUser ;
      private bool[] BC000313_n393SecPolCreUser ;
      private int[] BC000313_A1RepId ;
      /// <summary>
      /// BackMsgLst saves the caller's message list while LclMsgLst takes its place during a public
      /// call.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private int[] BC000314_A1RepId ;
      private string[] BC000315_A443Literal ;
      private string[] BC000315_A97LanguageId ;
      private string[] BC000315_A444LiteralLocalized ;
   }

}
