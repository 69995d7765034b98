/*
 * Loads, validates, inserts, updates and deletes Application rows keyed by A1RepId and A131AppId,
 * with nested property rows keyed further by A345AppPropId, without a user interface. A caller
 * binds an SdtApplication through SetSDT, then calls LoadKey or Load, Save or Check. RowToVars48
 * copies the bound row into A-prefixed fields, the insert, update and delete paths validate them
 * and run numbered pr_default cursor slots, and VarsToRow48 writes the result back. Z-prefixed
 * fields keep the values as last read, for the concurrency check before any write. Gx_mode ("INS",
 * "UPD", "DLT", "DSP") picks each branch and is saved and restored around nested work.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Data.NTier;
using GeneXus.Security;
using System;
using System.Security.Cryptography;
namespace GAM.API {
   /// <summary>
   /// Derives from GXHttpHandler but is driven through its IGxSilentTrn members (LoadKey, Load,
   /// Save, Check, Errors, GetMessages, GetMode, SetMode, SetSDT). All record state lives in the
   /// private fields declared at the end of the class, and bcApplication holds a single bound row,
   /// so one instance works on one SdtApplication at a time.
   /// </summary>
   public class application_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone use: builds its own context and loads its data stores. IsMain is set true so
      /// that cleanup also closes the context's connections, since nobody else owns them. Within
      /// this class pr_default and the message lists are only assigned in initialize, so that must
      /// run before any data method is called.
      /// </summary>
      public application_bc( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shared-context use: the caller's context and its data stores are reused. IsMain stays
      /// false, so cleanup leaves the connections open for the caller, who owns the context and any
      /// transaction on it.
      /// </summary>
      public application_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Produces insert defaults for the bound row. It reads the SDT into the fields, resets
      /// Gx_BScreen, replaces every non-key field with its default (new GUID, version "1.0.0",
      /// server time, current login), applies the INS-only blank-field defaults and writes the
      /// fields back. Gx_mode becomes "INS" only after AddRow0Q48 has copied the old mode into the
      /// SDT, so the row keeps its previous mode while the component is left in insert mode.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0Q48( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0Q48( ) ;
         standaloneModal( ) ;
         AddRow0Q48( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Post-transaction step, which does something only when EndLevel0Q48 set trnEnded to 1 after
      /// an error-free write. The flag is cleared first, so a second call is a no-op; Save can call
      /// this twice after a delete. After an insert the new keys become the Z keys and SetMode
      /// switches both the field and the SDT to "UPD", so saving the same SDT again updates the
      /// stored row instead of inserting another one.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110Q2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z131AppId = A131AppId;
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
         return(null) ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validation-only pass used by Check through insert_Check. In "DLT" mode it runs the
      /// referencing-row controls; in any other mode it runs the foreign-key, uniqueness and name
      /// checks, then snapshots the property fields into Z with ZM0Q48(12). The property rows are
      /// confirmed only when the parent passed.
      /// </summary>
      protected void CONFIRM_0Q0( )
      {
         BeforeValidate0Q48( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0Q48( ) ;
            }
            else
            {
               CheckExtendedTable0Q48( ) ;
               if ( AnyError == 0 )
               {
                  ZM0Q48( 12) ;
               }
               CloseExtendedTableCursors0Q48( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // CONFIRM_0Q70 overwrites Gx_mode once per property row, so the parent mode is parked
            // in sMode48 and restored on both the success and the failure path.
            sMode48 = Gx_mode ;
            /* Confirm record Property */
            CONFIRM_0Q70( ) ;
            if ( AnyError == 0 )
            {
               Gx_mode = sMode48 ;
               IsConfirmed = 1 ;
            }
            Gx_mode = sMode48 ;
         }
      }

      /// <summary>
      /// Walks the bound property collection without writing. ReadRow0Q70 increments the index
      /// before reading, so starting from 0 visits items 1 to Count. For Count = 2 the index goes
      /// 0→1 (item 1), then 1→2 (item 2), and the loop stops at 2. A row whose mode is blank is
      /// classed as "INS" or "UPD" from RcdFound70. A row still in "INS" with Modified = 0 is
      /// skipped entirely and gets nothing written back.
      /// </summary>
      protected void CONFIRM_0Q70( )
      {
         nGXsfl_70_idx = 0;
         while ( nGXsfl_70_idx < bcApplication.gxTpr_Property.Count )
         {
            ReadRow0Q70( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound70 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_70 != 0 )
            {
               // Sets RcdFound70 from an existence lookup on the full three-part key (A1RepId,
               // A131AppId, A345AppPropId) of the current row. Each branch below depends on this
               // result.
               GetKey0Q70( ) ;
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
               {
                  if ( RcdFound70 == 0 )
                  {
                     Gx_mode = "INS";
                     BeforeValidate0Q70( ) ;
                     if ( AnyError == 0 )
                     {
                        CheckExtendedTable0Q70( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        CloseExtendedTableCursors0Q70( ) ;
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
                  // The row exists. A "DLT" row is loaded from the database and passed through the
                  // delete controls. Any other existing row is validated only when its Modified
                  // flag is set, so unchanged rows cost no checks.
                  if ( RcdFound70 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0Q70( ) ;
                        Load0Q70( ) ;
                        BeforeValidate0Q70( ) ;
                        if ( AnyError == 0 )
                        {
                           OnDeleteControls0Q70( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_70 != 0 )
                        {
                           Gx_mode = "UPD";
                           BeforeValidate0Q70( ) ;
                           if ( AnyError == 0 )
                           {
                              CheckExtendedTable0Q70( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              CloseExtendedTableCursors0Q70( ) ;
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
                     // The row was expected to exist but is gone. A pending update reports it as
                     // deleted, while a delete of a row that is already missing passes silently.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the mode, values, Z values and Modified flag back into the same collection
               // item, so the caller sees how each row was classified by the check.
               VarsToRow70( ((SdtApplication_Property)bcApplication.gxTpr_Property.Item(nGXsfl_70_idx))) ;
            }
         }
      }

      protected void E120Q2( )
      {
      }

      /// <summary>
      /// E120Q2 runs at the end of initialize and E110Q2 from AfterTrn after a successful write.
      /// Both are empty, so those points currently do nothing beyond being called.
      /// </summary>
      protected void E110Q2( )
      {
      }

      /// <summary>
      /// Copies current A values into Z snapshots in groups. GX_JID 10 or 0 copies all non-key
      /// Application columns plus the property fields; 12 copies only the property fields; -10
      /// copies both keys and the table columns but not the property fields. Load0Q48 and LoadKey
      /// use -10, which is how Z1RepId and Z131AppId come to match the loaded row. Save later
      /// compares the A keys against those Z keys to detect a key that was changed in the SDT.
      /// </summary>
      protected void ZM0Q48( short GX_JID )
      {
         if ( ( GX_JID == 10 ) || ( GX_JID == 0 ) )
         {
            Z403AppUpdUser = A403AppUpdUser;
            Z402AppUpdDate = A402AppUpdDate;
            Z311AppGUID = A311AppGUID;
            Z310AppName = A310AppName;
            Z325AppVer = A325AppVer;
            Z445AppDsc = A445AppDsc;
            Z326AppCmpName = A326AppCmpName;
            Z436AppParAppId = A436AppParAppId;
            Z400AppCreDate = A400AppCreDate;
            Z401AppCreUser = A401AppCreUser;
            Z328AppTypeId = A328AppTypeId;
            Z345AppPropId = A345AppPropId;
            Z347AppPropValue = A347AppPropValue;
            Z454AppDscLocalized = A454AppDscLocalized;
         }
         if ( ( GX_JID == 12 ) || ( GX_JID == 0 ) )
         {
            Z345AppPropId = A345AppPropId;
            Z347AppPropValue = A347AppPropValue;
            Z454AppDscLocalized = A454AppDscLocalized;
         }
         if ( GX_JID == -10 )
         {
            Z131AppId = A131AppId;
            Z403AppUpdUser = A403AppUpdUser;
            Z402AppUpdDate = A402AppUpdDate;
            Z311AppGUID = A311AppGUID;
            Z310AppName = A310AppName;
            Z325AppVer = A325AppVer;
            Z445AppDsc = A445AppDsc;
            Z326AppCmpName = A326AppCmpName;
            Z436AppParAppId = A436AppParAppId;
            Z400AppCreDate = A400AppCreDate;
            Z401AppCreUser = A401AppCreUser;
            Z1RepId = A1RepId;
            Z328AppTypeId = A328AppTypeId;
         }
      }

      /// <summary>
      /// Gx_BScreen must be 0 for standaloneModal to apply its defaults. CheckExtendedTable0Q70
      /// raises it to 1 around its own rules and then puts it back to 0.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Insert-only defaults, applied only in "INS" mode with Gx_BScreen 0, and only to fields
      /// that are blank after RTrim (or DateTime.MinValue for the date). For example, an insert
      /// with A325AppVer = "   " gets "1.0.0", while a stored value such as "2.1.0" is kept.
      /// Callers switch to "DSP" before calling this when they only read, so loaded rows are never
      /// overwritten. The GUID and version have no companion n-flag to clear.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && String.IsNullOrEmpty(StringUtil.RTrim( A401AppCreUser)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A401AppCreUser;
            // GXt_char1 is a scratch out-parameter shared by every usergetlogin and
            // gamgenerateguid call; its value is copied into the target field right away.
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A401AppCreUser = GXt_char1;
            n401AppCreUser = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && (DateTime.MinValue==A400AppCreDate) && ( Gx_BScreen == 0 ) )
         {
            A400AppCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n400AppCreDate = false;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && String.IsNullOrEmpty(StringUtil.RTrim( A311AppGUID)) && ( Gx_BScreen == 0 ) )
         {
            GXt_char1 = A311AppGUID;
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            A311AppGUID = GXt_char1;
         }
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 && String.IsNullOrEmpty(StringUtil.RTrim( A325AppVer)) && ( Gx_BScreen == 0 ) )
         {
            A325AppVer = "1.0.0";
         }
      }

      /// <summary>
      /// Reads the full Application row for (A1RepId, A131AppId) through cursor slot 5. Status 101
      /// is treated as no row. On a hit, RcdFound48 becomes 1 and the Z snapshot is refreshed with
      /// ZM0Q48(-10). On a miss, neither RcdFound48 nor the fields change. The localized
      /// description is recomputed in both cases.
      /// </summary>
      protected void Load0Q48( )
      {
         /* Using cursor BC000Q7 */
         pr_default.execute(5, new Object[] {A1RepId, A131AppId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound48 = 1;
            A403AppUpdUser = BC000Q7_A403AppUpdUser[0];
            n403AppUpdUser = BC000Q7_n403AppUpdUser[0];
            A402AppUpdDate = BC000Q7_A402AppUpdDate[0];
            n402AppUpdDate = BC000Q7_n402AppUpdDate[0];
            A311AppGUID = BC000Q7_A311AppGUID[0];
            A310AppName = BC000Q7_A310AppName[0];
            A325AppVer = BC000Q7_A325AppVer[0];
            A445AppDsc = BC000Q7_A445AppDsc[0];
            n445AppDsc = BC000Q7_n445AppDsc[0];
            A326AppCmpName = BC000Q7_A326AppCmpName[0];
            n326AppCmpName = BC000Q7_n326AppCmpName[0];
            A436AppParAppId = BC000Q7_A436AppParAppId[0];
            n436AppParAppId = BC000Q7_n436AppParAppId[0];
            A400AppCreDate = BC000Q7_A400AppCreDate[0];
            n400AppCreDate = BC000Q7_n400AppCreDate[0];
            A401AppCreUser = BC000Q7_A401AppCreUser[0];
            n401AppCreUser = BC000Q7_n401AppCreUser[0];
            A328AppTypeId = BC000Q7_A328AppTypeId[0];
            ZM0Q48( -10) ;
         }
         pr_default.close(5);
         OnLoadActions0Q48( ) ;
      }

      /// <summary>
      /// A454AppDscLocalized is never read from the table; it is always derived from A445AppDsc
      /// through GetAppDscLocalized0, so it follows any change to the description.
      /// </summary>
      protected void OnLoadActions0Q48( )
      {
         A454AppDscLocalized = GetAppDscLocalized0( A445AppDsc);
      }

      /// <summary>
      /// Runs the insert defaults first, so that GUID and version are filled before the uniqueness
      /// lookup uses them. Slot 4 needs an application type matching (A1RepId, A328AppTypeId), and
      /// any row found through slot 6 for the repository, GUID, version and A131AppId is reported
      /// as a duplicate of that combination. The checks do not stop at the first failure, so
      /// several messages can be queued, and AnyError is 1 if any of them failed. The localized
      /// description is refreshed at the end.
      /// </summary>
      protected void CheckExtendedTable0Q48( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000Q6 */
         pr_default.execute(4, new Object[] {A1RepId, A328AppTypeId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMApp Type'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(4);
         /* Using cursor BC000Q8 */
         pr_default.execute(6, new Object[] {A1RepId, A311AppGUID, A325AppVer, A131AppId});
         if ( (pr_default.getStatus(6) != 101) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_1004", new   object[]  {"Repository,GUID,Version"}), 1, "");
            AnyError = 1;
         }
         pr_default.close(6);
         // The name is required: empty or only blanks is rejected.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( A310AppName)) )
         {
            GX_msglist.addItem("Name cannot be null", 1, "");
            AnyError = 1;
         }
         A454AppDscLocalized = GetAppDscLocalized0( A445AppDsc);
      }

      protected void CloseExtendedTableCursors0Q48( )
      {
         pr_default.close(4);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test only. It sets RcdFound48 to 1 or 0 and loads no columns. Save and Check use
      /// it to choose between insert, update and delete.
      /// </summary>
      protected void GetKey0Q48( )
      {
         /* Using cursor BC000Q9 */
         pr_default.execute(7, new Object[] {A1RepId, A131AppId});
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound48 = 1;
         }
         else
         {
            RcdFound48 = 0;
         }
         pr_default.close(7);
      }

      /// <summary>
      /// Reads the row by key through slot 3. On a hit, ZM0Q48(10) runs before the A fields are
      /// overwritten, so Z briefly holds the previous values. The mode is then switched to "DSP",
      /// so standaloneModal applies no insert defaults, and Load0Q48 reads the row again and resets
      /// Z to the stored values with ZM0Q48(-10). If that load raised an error, the record is
      /// treated as not found and the non-key fields are reset. On a miss the non-key fields get
      /// their defaults. The caller's mode is restored in both cases.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000Q5 */
         pr_default.execute(3, new Object[] {A1RepId, A131AppId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0Q48( 10) ;
            RcdFound48 = 1;
            A131AppId = BC000Q5_A131AppId[0];
            A403AppUpdUser = BC000Q5_A403AppUpdUser[0];
            n403AppUpdUser = BC000Q5_n403AppUpdUser[0];
            A402AppUpdDate = BC000Q5_A402AppUpdDate[0];
            n402AppUpdDate = BC000Q5_n402AppUpdDate[0];
            A311AppGUID = BC000Q5_A311AppGUID[0];
            A310AppName = BC000Q5_A310AppName[0];
            A325AppVer = BC000Q5_A325AppVer[0];
            A445AppDsc = BC000Q5_A445AppDsc[0];
            n445AppDsc = BC000Q5_n445AppDsc[0];
            A326AppCmpName = BC000Q5_A326AppCmpName[0];
            n326AppCmpName = BC000Q5_n326AppCmpName[0];
            A436AppParAppId = BC000Q5_A436AppParAppId[0];
            n436AppParAppId = BC000Q5_n436AppParAppId[0];
            A400AppCreDate = BC000Q5_A400AppCreDate[0];
            n400AppCreDate = BC000Q5_n400AppCreDate[0];
            A401AppCreUser = BC000Q5_A401AppCreUser[0];
            n401AppCreUser = BC000Q5_n401AppCreUser[0];
            A1RepId = BC000Q5_A1RepId[0];
            A328AppTypeId = BC000Q5_A328AppTypeId[0];
            Z1RepId = A1RepId;
            Z131AppId = A131AppId;
            sMode48 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0Q48( ) ;
            if ( AnyError == 1 )
            {
               RcdFound48 = 0;
               InitializeNonKey0Q48( ) ;
            }
            Gx_mode = sMode48;
         }
         else
         {
            RcdFound48 = 0;
            InitializeNonKey0Q48( ) ;
            sMode48 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode48;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Sets the mode from existence ("INS" when missing, "UPD" when found) and then loads the
      /// row, so the mode matches what a later save would do.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0Q48( ) ;
         if ( RcdFound48 == 0 )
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
      /// Runs the full confirmation but always leaves IsConfirmed at 0, so a Check never leaves the
      /// component marked confirmed. update_Check and delete_Check delegate here, because
      /// CONFIRM_0Q0 itself branches on Gx_mode.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0Q0( ) ;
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
      /// Skipped in "INS" mode, so it never affects a plain insert. Slot 2 re-reads the stored row:
      /// status 103 is reported as locked. Otherwise a missing row (101), or any column that
      /// differs from its Z snapshot, is reported as changed. Gx_longc carries the result across
      /// the three conditions. For example, Z310AppName "Portal" against a stored "Portal2" fails
      /// StrCmp, sets Gx_longc and raises "RecordWasChanged". When status is 101 the ||
      /// short-circuits before the result buffers are compared. Slot 2 is left open and
      /// EndLevel0Q48 closes it.
      /// </summary>
      protected void CheckOptimisticConcurrency0Q48( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000Q4 */
            pr_default.execute(2, new Object[] {A1RepId, A131AppId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Application"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z403AppUpdUser, BC000Q4_A403AppUpdUser[0]) != 0 ) || ( Z402AppUpdDate != BC000Q4_A402AppUpdDate[0] ) || ( StringUtil.StrCmp(Z311AppGUID, BC000Q4_A311AppGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z310AppName, BC000Q4_A310AppName[0]) != 0 ) || ( StringUtil.StrCmp(Z325AppVer, BC000Q4_A325AppVer[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z445AppDsc, BC000Q4_A445AppDsc[0]) != 0 ) || ( StringUtil.StrCmp(Z326AppCmpName, BC000Q4_A326AppCmpName[0]) != 0 ) || ( Z436AppParAppId != BC000Q4_A436AppParAppId[0] ) || ( Z400AppCreDate != BC000Q4_A400AppCreDate[0] ) || ( StringUtil.StrCmp(Z401AppCreUser, BC000Q4_A401AppCreUser[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z328AppTypeId != BC000Q4_A328AppTypeId[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Application"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Insert pipeline; each step runs only while AnyError is 0. ZM0Q48(0) snapshots everything
      /// into Z. AfterConfirm0Q48 stamps the update user and date and replaces A131AppId, after the
      /// uniqueness check has already run with the earlier id. Statement slot 8 then writes the
      /// row, and status 1 is reported as a duplicate key.
      /// </summary>
      protected void Insert0Q48( )
      {
         BeforeValidate0Q48( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Q48( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0Q48( 0) ;
            CheckOptimisticConcurrency0Q48( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Q48( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0Q48( ) ;
                  if ( AnyError == 0 )
                  {
                     // The argument order must match what statement slot 8 expects: each nullable
                     // column is preceded by its n-flag, the application id comes first and
                     // A1RepId and A328AppTypeId come last.
                     pr_default.execute(8, new Object[] {A131AppId, n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A311AppGUID, A310AppName, A325AppVer, n445AppDsc, A445AppDsc, n326AppCmpName, A326AppCmpName, n436AppParAppId, A436AppParAppId, n400AppCreDate, A400AppCreDate, n401AppCreUser, A401AppCreUser, A1RepId, A328AppTypeId});
                     pr_default.close(8);
                     // The smart cache entry for "Application" is marked updated before the status
                     // is checked, so even a rejected insert invalidates cached reads of that
                     // table.
                     dsDefault.SmartCacheProvider.SetUpdated("Application");
                     if ( (pr_default.getStatus(8) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Property rows are written only after the parent insert succeeded, so
                           // every child row is stored under an Application row that already
                           // exists.
                           ProcessLevel0Q48( ) ;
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
               // Only reached when the concurrency check failed; the fields are reloaded from the
               // database so that the row written back reflects what is stored.
               Load0Q48( ) ;
            }
            EndLevel0Q48( ) ;
         }
         CloseExtendedTableCursors0Q48( ) ;
      }

      /// <summary>
      /// Update pipeline. It matches Insert0Q48 except that no ZM0Q48(0) snapshot is taken, so Z
      /// still holds the values last read and the concurrency check compares against them.
      /// Statement slot 9 takes the key columns last. Status 103 is reported as locked. After the
      /// property rows are processed, getByPrimaryKey refreshes A and Z from the database, so Save
      /// writes the stored values back into the SDT.
      /// </summary>
      protected void Update0Q48( )
      {
         BeforeValidate0Q48( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Q48( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Q48( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Q48( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0Q48( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(9, new Object[] {n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A311AppGUID, A310AppName, A325AppVer, n445AppDsc, A445AppDsc, n326AppCmpName, A326AppCmpName, n436AppParAppId, A436AppParAppId, n400AppCreDate, A400AppCreDate, n401AppCreUser, A401AppCreUser, A328AppTypeId, A1RepId, A131AppId});
                     pr_default.close(9);
                     dsDefault.SmartCacheProvider.SetUpdated("Application");
                     if ( (pr_default.getStatus(9) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Application"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0Q48( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           ProcessLevel0Q48( ) ;
                           if ( AnyError == 0 )
                           {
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
            EndLevel0Q48( ) ;
         }
         CloseExtendedTableCursors0Q48( ) ;
      }

      protected void DeferredUpdate0Q48( )
      {
      }

      /// <summary>
      /// Deletes in a fixed order: concurrency check, referencing-row controls, then
      /// AfterConfirm0Q48. Every property row found by the slot 19 scan is deleted before statement
      /// slot 10 removes the Application row itself, so no child row outlives its parent. An error
      /// from any child delete sets AnyError and skips the parent delete.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0Q48( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Q48( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0Q48( ) ;
            AfterConfirm0Q48( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0Q48( ) ;
               if ( AnyError == 0 )
               {
                  ScanKeyStart0Q70( ) ;
                  while ( RcdFound70 != 0 )
                  {
                     getByPrimaryKey0Q70( ) ;
                     Delete0Q70( ) ;
                     ScanKeyNext0Q70( ) ;
                  }
                  ScanKeyEnd0Q70( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(10, new Object[] {A1RepId, A131AppId});
                     pr_default.close(10);
                     dsDefault.SmartCacheProvider.SetUpdated("Application");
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
         // EndLevel0Q48 is run in "DLT" mode so that it closes slot 2 opened by the concurrency
         // check, whatever mode the child deletes left behind; the previous mode is restored
         // afterwards.
         sMode48 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0Q48( ) ;
         Gx_mode = sMode48;
      }

      /// <summary>
      /// Blocks deleting an application that other rows still refer to. Slot 11 looks for
      /// application-role rows and slot 12 for role-permission rows for (A1RepId, A131AppId). Both
      /// are checked, so a caller can receive two CannotDeleteReferencedRecord messages. The
      /// localized description is refreshed first.
      /// </summary>
      protected void OnDeleteControls0Q48( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            A454AppDscLocalized = GetAppDscLocalized0( A445AppDsc);
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000Q13 */
            pr_default.execute(11, new Object[] {A1RepId, A131AppId});
            if ( (pr_default.getStatus(11) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application Role"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC000Q14 */
            pr_default.execute(12, new Object[] {A1RepId, A131AppId});
            if ( (pr_default.getStatus(12) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Role permission"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
         }
      }

      /// <summary>
      /// Writes the property collection in two passes. Pass one inserts, updates or deletes each
      /// row by its mode, skipping "INS" rows with Modified = 0, and writes the key back. Pass two
      /// runs only when there is no error: "DLT" items are removed and the index is stepped back,
      /// so the next ReadRow0Q70 reads the item that moved into the freed position; all other rows
      /// are reloaded and marked "UPD". With items A (UPD), B (DLT), C (UPD): index 1 reloads A;
      /// index 2 removes B and drops back to 1; the next read at index 2 is C; the loop ends when
      /// the index reaches the new Count of 2.
      /// </summary>
      protected void ProcessNestedLevel0Q70( )
      {
         nGXsfl_70_idx = 0;
         while ( nGXsfl_70_idx < bcApplication.gxTpr_Property.Count )
         {
            ReadRow0Q70( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound70 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 || nIsMod_70 != 0 )
            {
               standaloneNotModal0Q70( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  Insert0Q70( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     Delete0Q70( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     Update0Q70( ) ;
                  }
               }
            }
            KeyVarsToRow70( ((SdtApplication_Property)bcApplication.gxTpr_Property.Item(nGXsfl_70_idx))) ;
         }
         if ( AnyError == 0 )
         {
            nGXsfl_70_idx = 0;
            while ( nGXsfl_70_idx < bcApplication.gxTpr_Property.Count )
            {
               ReadRow0Q70( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound70 == 0 )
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
                  /* Delete Subordinate Level */
                  bcApplication.gxTpr_Property.RemoveElement(nGXsfl_70_idx);
                  nGXsfl_70_idx = (short)(nGXsfl_70_idx-1);
               }
               else
               {
                  Gx_mode = "UPD";
                  getByPrimaryKey0Q70( ) ;
                  VarsToRow70( ((SdtApplication_Property)bcApplication.gxTpr_Property.Item(nGXsfl_70_idx))) ;
               }
            }
         }
         // The property work fields and flags are cleared after both passes, so nothing from the
         // last row leaks into later parent-level code.
         InitAll0Q70( ) ;
         nRcdExists_70 = 0;
         nIsMod_70 = 0;
         Gxremove70 = 0;
      }

      /// <summary>
      /// Child processing sets Gx_mode once per property row, so the parent mode is kept in sMode48
      /// and put back; without this, EndLevel0Q48 and AfterTrn would act on the last row's mode.
      /// </summary>
      protected void ProcessLevel0Q48( )
      {
         /* Save parent mode. */
         sMode48 = Gx_mode;
         ProcessNestedLevel0Q70( ) ;
         /* Restore parent mode. */
         Gx_mode = sMode48;
      }

      /// <summary>
      /// Closes slot 2 for any mode other than "INS", because only non-insert paths opened it in
      /// the concurrency check. trnEnded is set only when no error occurred, and AfterTrn waits for
      /// that flag. On error the context's wjLoc and nUserReturn are cleared.
      /// </summary>
      protected void EndLevel0Q48( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0Q48( ) ;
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
      /// Opens slot 13 for (A1RepId, A131AppId) and loads the first row into the fields. RcdFound48
      /// is reset first, so a miss reliably reads as 0. The cursor stays open until ScanKeyEnd0Q48;
      /// LoadKey and Load rely on RcdFound48 from here to choose "INS" or "UPD".
      /// </summary>
      public void ScanKeyStart0Q48( )
      {
         /* Scan By routine */
         /* Using cursor BC000Q15 */
         pr_default.execute(13, new Object[] {A1RepId, A131AppId});
         RcdFound48 = 0;
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound48 = 1;
            A131AppId = BC000Q15_A131AppId[0];
            A403AppUpdUser = BC000Q15_A403AppUpdUser[0];
            n403AppUpdUser = BC000Q15_n403AppUpdUser[0];
            A402AppUpdDate = BC000Q15_A402AppUpdDate[0];
            n402AppUpdDate = BC000Q15_n402AppUpdDate[0];
            A311AppGUID = BC000Q15_A311AppGUID[0];
            A310AppName = BC000Q15_A310AppName[0];
            A325AppVer = BC000Q15_A325AppVer[0];
            A445AppDsc = BC000Q15_A445AppDsc[0];
            n445AppDsc = BC000Q15_n445AppDsc[0];
            A326AppCmpName = BC000Q15_A326AppCmpName[0];
            n326AppCmpName = BC000Q15_n326AppCmpName[0];
            A436AppParAppId = BC000Q15_A436AppParAppId[0];
            n436AppParAppId = BC000Q15_n436AppParAppId[0];
            A400AppCreDate = BC000Q15_A400AppCreDate[0];
            n400AppCreDate = BC000Q15_n400AppCreDate[0];
            A401AppCreUser = BC000Q15_A401AppCreUser[0];
            n401AppCreUser = BC000Q15_n401AppCreUser[0];
            A1RepId = BC000Q15_A1RepId[0];
            A328AppTypeId = BC000Q15_A328AppTypeId[0];
         }
      }

      /// <summary>
      /// Advances slot 13 and reloads the fields through ScanKeyLoad0Q48. RcdFound48 is cleared
      /// first, so reaching the end of the rows leaves it at 0.
      /// </summary>
      protected void ScanKeyNext0Q48( )
      {
         /* Scan next routine */
         pr_default.readNext(13);
         RcdFound48 = 0;
         ScanKeyLoad0Q48( ) ;
      }

      /// <summary>
      /// Copies the current row of slot 13 under "DSP" mode and then restores the caller's mode, so
      /// the read itself never switches the component into insert or update.
      /// </summary>
      protected void ScanKeyLoad0Q48( )
      {
         sMode48 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound48 = 1;
            A131AppId = BC000Q15_A131AppId[0];
            A403AppUpdUser = BC000Q15_A403AppUpdUser[0];
            n403AppUpdUser = BC000Q15_n403AppUpdUser[0];
            A402AppUpdDate = BC000Q15_A402AppUpdDate[0];
            n402AppUpdDate = BC000Q15_n402AppUpdDate[0];
            A311AppGUID = BC000Q15_A311AppGUID[0];
            A310AppName = BC000Q15_A310AppName[0];
            A325AppVer = BC000Q15_A325AppVer[0];
            A445AppDsc = BC000Q15_A445AppDsc[0];
            n445AppDsc = BC000Q15_n445AppDsc[0];
            A326AppCmpName = BC000Q15_A326AppCmpName[0];
            n326AppCmpName = BC000Q15_n326AppCmpName[0];
            A436AppParAppId = BC000Q15_A436AppParAppId[0];
            n436AppParAppId = BC000Q15_n436AppParAppId[0];
            A400AppCreDate = BC000Q15_A400AppCreDate[0];
            n400AppCreDate = BC000Q15_n400AppCreDate[0];
            A401AppCreUser = BC000Q15_A401AppCreUser[0];
            n401AppCreUser = BC000Q15_n401AppCreUser[0];
            A1RepId = BC000Q15_A1RepId[0];
            A328AppTypeId = BC000Q15_A328AppTypeId[0];
         }
         Gx_mode = sMode48;
      }

      protected void ScanKeyEnd0Q48( )
      {
         pr_default.close(13);
      }

      /// <summary>
      /// Runs for insert, update and delete. It stamps A403AppUpdUser with the current login and
      /// A402AppUpdDate with the server time, clearing their n-flags. In "INS" mode A131AppId is
      /// replaced by the value gamreturnidentificator returns for A1RepId and "Application", so any
      /// id the caller put in the SDT for an insert is discarded.
      /// </summary>
      protected void AfterConfirm0Q48( )
      {
         /* After Confirm Rules */
         GXt_char1 = A403AppUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A403AppUpdUser = GXt_char1;
         n403AppUpdUser = false;
         A402AppUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n402AppUpdDate = false;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int2 = A131AppId ;
            new gamreturnidentificator(context ).execute( A1RepId,  "Application", out  GXt_int2) ;
            A131AppId = GXt_int2;
         }
      }

      /// <summary>
      /// The Before* and BeforeValidate hooks are empty, but every caller checks AnyError right
      /// after them, so a rule added here that sets AnyError stops the write with no other change.
      /// </summary>
      protected void BeforeInsert0Q48( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0Q48( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0Q48( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0Q48( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0Q48( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0Q48( )
      {
      }

      /// <summary>
      /// Property-level snapshot. GX_JID 13 or 0 copies the property value together with every
      /// Application column; -13 copies the three key parts and the value, and is used after a
      /// property row has been read.
      /// </summary>
      protected void ZM0Q70( short GX_JID )
      {
         if ( ( GX_JID == 13 ) || ( GX_JID == 0 ) )
         {
            Z347AppPropValue = A347AppPropValue;
            Z311AppGUID = A311AppGUID;
            Z328AppTypeId = A328AppTypeId;
            Z310AppName = A310AppName;
            Z325AppVer = A325AppVer;
            Z445AppDsc = A445AppDsc;
            Z326AppCmpName = A326AppCmpName;
            Z436AppParAppId = A436AppParAppId;
            Z400AppCreDate = A400AppCreDate;
            Z401AppCreUser = A401AppCreUser;
            Z402AppUpdDate = A402AppUpdDate;
            Z403AppUpdUser = A403AppUpdUser;
            Z454AppDscLocalized = A454AppDscLocalized;
         }
         if ( GX_JID == -13 )
         {
            Z131AppId = A131AppId;
            Z345AppPropId = A345AppPropId;
            Z347AppPropValue = A347AppPropValue;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0Q70( )
      {
      }

      protected void standaloneModal0Q70( )
      {
      }

      /// <summary>
      /// Reads one property row through slot 14 using all three key parts. On a hit, RcdFound70
      /// becomes 1 and ZM0Q70(-13) records the stored value; on a miss both are left unchanged.
      /// </summary>
      protected void Load0Q70( )
      {
         /* Using cursor BC000Q16 */
         pr_default.execute(14, new Object[] {A1RepId, A131AppId, A345AppPropId});
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound70 = 1;
            A347AppPropValue = BC000Q16_A347AppPropValue[0];
            ZM0Q70( -13) ;
         }
         pr_default.close(14);
         OnLoadActions0Q70( ) ;
      }

      protected void OnLoadActions0Q70( )
      {
      }

      /// <summary>
      /// Property rows have no foreign-key or uniqueness checks here. Gx_BScreen is raised to 1
      /// only around the standalone rules and then set back to 0, so the parent-level insert
      /// defaults stay enabled afterwards.
      /// </summary>
      protected void CheckExtendedTable0Q70( )
      {
         Gx_BScreen = 1;
         standaloneModal0Q70( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0Q70( )
      {
      }

      protected void enableDisable0Q70( )
      {
      }

      /// <summary>
      /// Existence test on the full property key through slot 15; it sets RcdFound70 to 1 or 0 and
      /// loads nothing else.
      /// </summary>
      protected void GetKey0Q70( )
      {
         /* Using cursor BC000Q17 */
         pr_default.execute(15, new Object[] {A1RepId, A131AppId, A345AppPropId});
         if ( (pr_default.getStatus(15) != 101) )
         {
            RcdFound70 = 1;
         }
         else
         {
            RcdFound70 = 0;
         }
         pr_default.close(15);
      }

      /// <summary>
      /// Reads the property row through slot 1. On a hit, ZM0Q70(13) runs before the fields are
      /// replaced, the key parts are copied into Z, and Load0Q70 runs under "DSP" so that the Z
      /// value ends up as the stored one. On a miss, the value is reset to empty. The caller's mode
      /// is restored in both branches.
      /// </summary>
      protected void getByPrimaryKey0Q70( )
      {
         /* Using cursor BC000Q3 */
         pr_default.execute(1, new Object[] {A1RepId, A131AppId, A345AppPropId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0Q70( 13) ;
            RcdFound70 = 1;
            InitializeNonKey0Q70( ) ;
            A345AppPropId = BC000Q3_A345AppPropId[0];
            A347AppPropValue = BC000Q3_A347AppPropValue[0];
            Z1RepId = A1RepId;
            Z131AppId = A131AppId;
            Z345AppPropId = A345AppPropId;
            sMode70 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0Q70( ) ;
            Load0Q70( ) ;
            Gx_mode = sMode70;
         }
         else
         {
            RcdFound70 = 0;
            InitializeNonKey0Q70( ) ;
            sMode70 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0Q70( ) ;
            Gx_mode = sMode70;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0Q70( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Skipped in "INS" mode. Only A347AppPropValue is compared: status 103 is reported as
      /// locked, and a missing row or a value different from Z347AppPropValue as changed. For
      /// example, Z347AppPropValue "x" against a stored "y" rejects the update. Slot 0 is closed
      /// later by EndLevel0Q70.
      /// </summary>
      protected void CheckOptimisticConcurrency0Q70( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000Q2 */
            pr_default.execute(0, new Object[] {A1RepId, A131AppId, A345AppPropId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ApplicationProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z347AppPropValue, BC000Q2_A347AppPropValue[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"ApplicationProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Inserts one property row through statement slot 8's counterpart, slot 16, with the
      /// arguments (A131AppId, A345AppPropId, A347AppPropValue, A1RepId); status 1 is reported as a
      /// duplicate key. Unlike the parent, no success message is added for each row.
      /// </summary>
      protected void Insert0Q70( )
      {
         BeforeValidate0Q70( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Q70( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0Q70( 0) ;
            CheckOptimisticConcurrency0Q70( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Q70( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0Q70( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(16, new Object[] {A131AppId, A345AppPropId, A347AppPropValue, A1RepId});
                     pr_default.close(16);
                     dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp");
                     if ( (pr_default.getStatus(16) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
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
               Load0Q70( ) ;
            }
            EndLevel0Q70( ) ;
         }
         CloseExtendedTableCursors0Q70( ) ;
      }

      /// <summary>
      /// Updates the value of one property row through slot 17, with the three key parts last.
      /// Status 103 is reported as locked. On success the row is re-read, so Z347AppPropValue
      /// matches the stored value when ProcessNestedLevel0Q70 writes it back.
      /// </summary>
      protected void Update0Q70( )
      {
         BeforeValidate0Q70( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Q70( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Q70( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Q70( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0Q70( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(17, new Object[] {A347AppPropValue, A1RepId, A131AppId, A345AppPropId});
                     pr_default.close(17);
                     dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp");
                     if ( (pr_default.getStatus(17) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"ApplicationProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0Q70( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0Q70( ) ;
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
            EndLevel0Q70( ) ;
         }
         CloseExtendedTableCursors0Q70( ) ;
      }

      protected void DeferredUpdate0Q70( )
      {
      }

      /// <summary>
      /// Deletes one property row by its full key through slot 18 after the concurrency check. Both
      /// delete() and ProcessNestedLevel0Q70 call this, and the row must already be loaded so that
      /// Z347AppPropValue holds the value to compare.
      /// </summary>
      protected void Delete0Q70( )
      {
         Gx_mode = "DLT";
         BeforeValidate0Q70( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Q70( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0Q70( ) ;
            AfterConfirm0Q70( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0Q70( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(18, new Object[] {A1RepId, A131AppId, A345AppPropId});
                  pr_default.close(18);
                  dsDefault.SmartCacheProvider.SetUpdated("ApplicationProp");
                  if ( AnyError != 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode70 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0Q70( ) ;
         Gx_mode = sMode70;
      }

      protected void OnDeleteControls0Q70( )
      {
         standaloneModal0Q70( ) ;
      }

      /// <summary>
      /// Closes slot 0 for any non-insert mode. It does not set trnEnded; only the parent-level
      /// EndLevel0Q48 marks the transaction as ended.
      /// </summary>
      protected void EndLevel0Q70( )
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
      /// Opens slot 19 for every property row of (A1RepId, A131AppId) and loads the first one.
      /// RcdFound70 is reset first, and the loops in delete(), LoadKey and Load run while it stays
      /// non-zero. The cursor stays open until ScanKeyEnd0Q70.
      /// </summary>
      public void ScanKeyStart0Q70( )
      {
         /* Scan By routine */
         /* Using cursor BC000Q21 */
         pr_default.execute(19, new Object[] {A1RepId, A131AppId});
         RcdFound70 = 0;
         if ( (pr_default.getStatus(19) != 101) )
         {
            RcdFound70 = 1;
            A345AppPropId = BC000Q21_A345AppPropId[0];
            A347AppPropValue = BC000Q21_A347AppPropValue[0];
         }
      }

      protected void ScanKeyNext0Q70( )
      {
         /* Scan next routine */
         pr_default.readNext(19);
         RcdFound70 = 0;
         ScanKeyLoad0Q70( ) ;
      }

      /// <summary>
      /// Copies the current row of slot 19 under "DSP" mode and restores the caller's mode
      /// afterwards.
      /// </summary>
      protected void ScanKeyLoad0Q70( )
      {
         sMode70 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(19) != 101) )
         {
            RcdFound70 = 1;
            A345AppPropId = BC000Q21_A345AppPropId[0];
            A347AppPropValue = BC000Q21_A347AppPropValue[0];
         }
         Gx_mode = sMode70;
      }

      protected void ScanKeyEnd0Q70( )
      {
         pr_default.close(19);
      }

      protected void AfterConfirm0Q70( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0Q70( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0Q70( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0Q70( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0Q70( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0Q70( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0Q70( )
      {
      }

      /// <summary>
      /// AddRow0Q48 and ReadRow0Q48 move data between the fields and the bound SDT; the read uses
      /// forceLoad 1, so the audit columns and A131AppId are taken from the SDT too.
      /// </summary>
      protected void AddRow0Q48( )
      {
         VarsToRow48( bcApplication) ;
      }

      protected void ReadRow0Q48( )
      {
         RowToVars48( bcApplication, 1) ;
      }

      /// <summary>
      /// Appends a new collection item built from the current property fields. Mode is then forced
      /// to "UPD" and Modified to 0, overriding what VarsToRow70 wrote, so rows loaded from the
      /// database count as existing, unchanged rows on a later Save.
      /// </summary>
      protected void AddRow0Q70( )
      {
         SdtApplication_Property obj70 ;
         obj70 = new SdtApplication_Property(context);
         VarsToRow70( obj70) ;
         bcApplication.gxTpr_Property.Add(obj70, 0);
         obj70.gxTpr_Mode = "UPD";
         obj70.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Pre-increments the index, so a pass must reset nGXsfl_70_idx to 0 beforehand; collection
      /// items are read by 1-based position.
      /// </summary>
      protected void ReadRow0Q70( )
      {
         nGXsfl_70_idx = (short)(nGXsfl_70_idx+1);
         RowToVars70( ((SdtApplication_Property)bcApplication.gxTpr_Property.Item(nGXsfl_70_idx)), 1) ;
      }

      /// <summary>
      /// Resets every non-key field to its insert default and empties every Z snapshot. Each call
      /// generates a new GUID and reads the server time and current login again, so the defaults
      /// reflect the moment of the call.
      /// </summary>
      protected void InitializeNonKey0Q48( )
      {
         A403AppUpdUser = "";
         n403AppUpdUser = false;
         A402AppUpdDate = (DateTime)(DateTime.MinValue);
         n402AppUpdDate = false;
         A454AppDscLocalized = "";
         A310AppName = "";
         A445AppDsc = "";
         n445AppDsc = false;
         A326AppCmpName = "";
         n326AppCmpName = false;
         A436AppParAppId = 0;
         n436AppParAppId = false;
         A311AppGUID = new gamgenerateguid(context).executeUdp( );
         A325AppVer = "1.0.0";
         A400AppCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n400AppCreDate = false;
         A401AppCreUser = new usergetlogin(context).executeUdp( );
         n401AppCreUser = false;
         A328AppTypeId = 0;
         Z403AppUpdUser = "";
         Z402AppUpdDate = (DateTime)(DateTime.MinValue);
         Z311AppGUID = "";
         Z310AppName = "";
         Z325AppVer = "";
         Z445AppDsc = "";
         Z326AppCmpName = "";
         Z436AppParAppId = 0;
         Z400AppCreDate = (DateTime)(DateTime.MinValue);
         Z401AppCreUser = "";
         Z328AppTypeId = 0;
      }

      protected void InitAll0Q48( )
      {
         A1RepId = 0;
         A131AppId = 0;
         InitializeNonKey0Q48( ) ;
      }

      /// <summary>
      /// Restores the i-prefixed defaults captured in initialize (creating user, creation date,
      /// GUID, version) into the working fields.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A401AppCreUser = i401AppCreUser;
         n401AppCreUser = false;
         A400AppCreDate = i400AppCreDate;
         n400AppCreDate = false;
         A311AppGUID = i311AppGUID;
         A325AppVer = i325AppVer;
      }

      protected void InitializeNonKey0Q70( )
      {
         A347AppPropValue = "";
         Z347AppPropValue = "";
      }

      protected void InitAll0Q70( )
      {
         A345AppPropId = "";
         InitializeNonKey0Q70( ) ;
      }

      protected void StandaloneModalInsert0Q70( )
      {
      }

      /// <summary>
      /// Copies the whole field state into the SDT: current values, Z snapshots, and each n-flag as
      /// a short through Convert.ToInt16 (false→0, true→1). Mode is written both first and last, so
      /// the SDT ends with the current Gx_mode.
      /// </summary>
      public void VarsToRow48( SdtApplication obj48 )
      {
         obj48.gxTpr_Mode = Gx_mode;
         obj48.gxTpr_Appupduser = A403AppUpdUser;
         obj48.gxTpr_Appupddate = A402AppUpdDate;
         obj48.gxTpr_Appdsclocalized = A454AppDscLocalized;
         obj48.gxTpr_Apptypeid = A328AppTypeId;
         obj48.gxTpr_Appname = A310AppName;
         obj48.gxTpr_Appdsc = A445AppDsc;
         obj48.gxTpr_Appcmpname = A326AppCmpName;
         obj48.gxTpr_Appparappid = A436AppParAppId;
         obj48.gxTpr_Appguid = A311AppGUID;
         obj48.gxTpr_Appver = A325AppVer;
         obj48.gxTpr_Appcredate = A400AppCreDate;
         obj48.gxTpr_Appcreuser = A401AppCreUser;
         obj48.gxTpr_Repid = A1RepId;
         obj48.gxTpr_Appid = A131AppId;
         obj48.gxTpr_Repid_Z = Z1RepId;
         obj48.gxTpr_Appid_Z = Z131AppId;
         obj48.gxTpr_Appguid_Z = Z311AppGUID;
         obj48.gxTpr_Apptypeid_Z = Z328AppTypeId;
         obj48.gxTpr_Appname_Z = Z310AppName;
         obj48.gxTpr_Appver_Z = Z325AppVer;
         obj48.gxTpr_Appdsc_Z = Z445AppDsc;
         obj48.gxTpr_Appcmpname_Z = Z326AppCmpName;
         obj48.gxTpr_Appparappid_Z = Z436AppParAppId;
         obj48.gxTpr_Appcredate_Z = Z400AppCreDate;
         obj48.gxTpr_Appcreuser_Z = Z401AppCreUser;
         obj48.gxTpr_Appupddate_Z = Z402AppUpdDate;
         obj48.gxTpr_Appupduser_Z = Z403AppUpdUser;
         obj48.gxTpr_Appdsclocalized_Z = Z454AppDscLocalized;
         obj48.gxTpr_Appdsc_N = (short)(Convert.ToInt16(n445AppDsc));
         obj48.gxTpr_Appcmpname_N = (short)(Convert.ToInt16(n326AppCmpName));
         obj48.gxTpr_Appparappid_N = (short)(Convert.ToInt16(n436AppParAppId));
         obj48.gxTpr_Appcredate_N = (short)(Convert.ToInt16(n400AppCreDate));
         obj48.gxTpr_Appcreuser_N = (short)(Convert.ToInt16(n401AppCreUser));
         obj48.gxTpr_Appupddate_N = (short)(Convert.ToInt16(n402AppUpdDate));
         obj48.gxTpr_Appupduser_N = (short)(Convert.ToInt16(n403AppUpdUser));
         obj48.gxTpr_Mode = Gx_mode;
      }

      public void KeyVarsToRow48( SdtApplication obj48 )
      {
         obj48.gxTpr_Repid = A1RepId;
         obj48.gxTpr_Appid = A131AppId;
      }

      /// <summary>
      /// With forceLoad 1, every value is taken from the SDT. With 0, as used by Load, Save and
      /// Check, A131AppId and the four audit columns (update user and date, creation date and user)
      /// keep their current field values, and only A1RepId of the key comes from the SDT. The
      /// n-flags cleared inside the forced blocks are overwritten anyway by the _N members further
      /// down.
      /// </summary>
      public void RowToVars48( SdtApplication obj48 ,
                               int forceLoad )
      {
         Gx_mode = obj48.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A403AppUpdUser = obj48.gxTpr_Appupduser;
            n403AppUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A402AppUpdDate = obj48.gxTpr_Appupddate;
            n402AppUpdDate = false;
         }
         A454AppDscLocalized = obj48.gxTpr_Appdsclocalized;
         A328AppTypeId = obj48.gxTpr_Apptypeid;
         A310AppName = obj48.gxTpr_Appname;
         A445AppDsc = obj48.gxTpr_Appdsc;
         n445AppDsc = false;
         A326AppCmpName = obj48.gxTpr_Appcmpname;
         n326AppCmpName = false;
         A436AppParAppId = obj48.gxTpr_Appparappid;
         n436AppParAppId = false;
         A311AppGUID = obj48.gxTpr_Appguid;
         A325AppVer = obj48.gxTpr_Appver;
         if ( ( forceLoad == 1 ) )
         {
            A400AppCreDate = obj48.gxTpr_Appcredate;
            n400AppCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A401AppCreUser = obj48.gxTpr_Appcreuser;
            n401AppCreUser = false;
         }
         A1RepId = obj48.gxTpr_Repid;
         if ( ( forceLoad == 1 ) )
         {
            A131AppId = obj48.gxTpr_Appid;
         }
         Z1RepId = obj48.gxTpr_Repid_Z;
         Z131AppId = obj48.gxTpr_Appid_Z;
         Z311AppGUID = obj48.gxTpr_Appguid_Z;
         Z328AppTypeId = obj48.gxTpr_Apptypeid_Z;
         Z310AppName = obj48.gxTpr_Appname_Z;
         Z325AppVer = obj48.gxTpr_Appver_Z;
         Z445AppDsc = obj48.gxTpr_Appdsc_Z;
         Z326AppCmpName = obj48.gxTpr_Appcmpname_Z;
         Z436AppParAppId = obj48.gxTpr_Appparappid_Z;
         Z400AppCreDate = obj48.gxTpr_Appcredate_Z;
         Z401AppCreUser = obj48.gxTpr_Appcreuser_Z;
         Z402AppUpdDate = obj48.gxTpr_Appupddate_Z;
         Z403AppUpdUser = obj48.gxTpr_Appupduser_Z;
         Z454AppDscLocalized = obj48.gxTpr_Appdsclocalized_Z;
         n445AppDsc = (bool)(Convert.ToBoolean(obj48.gxTpr_Appdsc_N));
         n326AppCmpName = (bool)(Convert.ToBoolean(obj48.gxTpr_Appcmpname_N));
         n436AppParAppId = (bool)(Convert.ToBoolean(obj48.gxTpr_Appparappid_N));
         n400AppCreDate = (bool)(Convert.ToBoolean(obj48.gxTpr_Appcredate_N));
         n401AppCreUser = (bool)(Convert.ToBoolean(obj48.gxTpr_Appcreuser_N));
         n402AppUpdDate = (bool)(Convert.ToBoolean(obj48.gxTpr_Appupddate_N));
         n403AppUpdUser = (bool)(Convert.ToBoolean(obj48.gxTpr_Appupduser_N));
         Gx_mode = obj48.gxTpr_Mode;
      }

      /// <summary>
      /// Writes one property row's state into a collection item, including the Modified flag from
      /// nIsMod_70, which decides whether the next pass processes an "INS" row at all.
      /// </summary>
      public void VarsToRow70( SdtApplication_Property obj70 )
      {
         obj70.gxTpr_Mode = Gx_mode;
         obj70.gxTpr_Apppropvalue = A347AppPropValue;
         obj70.gxTpr_Apppropid = A345AppPropId;
         obj70.gxTpr_Apppropid_Z = Z345AppPropId;
         obj70.gxTpr_Apppropvalue_Z = Z347AppPropValue;
         obj70.gxTpr_Modified = nIsMod_70;
      }

      public void KeyVarsToRow70( SdtApplication_Property obj70 )
      {
         obj70.gxTpr_Apppropid = A345AppPropId;
      }

      /// <summary>
      /// Reads one collection item into the property fields. Gx_mode takes the row's mode here,
      /// which is why the loops restore the parent mode afterwards.
      /// </summary>
      public void RowToVars70( SdtApplication_Property obj70 ,
                               int forceLoad )
      {
         Gx_mode = obj70.gxTpr_Mode;
         A347AppPropValue = obj70.gxTpr_Apppropvalue;
         A345AppPropId = obj70.gxTpr_Apppropid;
         Z345AppPropId = obj70.gxTpr_Apppropid_Z;
         Z347AppPropValue = obj70.gxTpr_Apppropvalue_Z;
         nIsMod_70 = obj70.gxTpr_Modified;
      }

      /// <summary>
      /// Loads the record whose key is in obj (obj[0] is A1RepId, obj[1] is A131AppId). The
      /// caller's message list is swapped for the local one and restored at the end. Non-key fields
      /// get their defaults before the scan, so a missing key leaves the SDT filled with defaults
      /// in "INS" mode and a PrimaryKeyNotFound error. The property collection is cleared and
      /// refilled only when the parent row exists.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A131AppId = (long)getParm(obj,1);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0Q48( ) ;
         ScanKeyStart0Q48( ) ;
         if ( RcdFound48 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z131AppId = A131AppId;
         }
         // Runs even when no row was found, in which case the Z snapshot records the defaults that
         // were just set.
         ZM0Q48( -10) ;
         OnLoadActions0Q48( ) ;
         AddRow0Q48( ) ;
         bcApplication.gxTpr_Property.ClearCollection();
         if ( RcdFound48 == 1 )
         {
            ScanKeyStart0Q70( ) ;
            // The index starts at 1 while rows are loaded; AddRow0Q70 appends and does not use it,
            // and later passes reset it to 0 before reading.
            nGXsfl_70_idx = 1;
            while ( RcdFound70 != 0 )
            {
               Z1RepId = A1RepId;
               Z131AppId = A131AppId;
               Z345AppPropId = A345AppPropId;
               ZM0Q70( -13) ;
               OnLoadActions0Q70( ) ;
               nRcdExists_70 = 1;
               nIsMod_70 = 0;
               AddRow0Q70( ) ;
               nGXsfl_70_idx = (short)(nGXsfl_70_idx+1);
               ScanKeyNext0Q70( ) ;
            }
            ScanKeyEnd0Q70( ) ;
         }
         ScanKeyEnd0Q48( ) ;
         if ( RcdFound48 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Load is like LoadKey but takes the key from the bound row.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         // forceLoad 0 leaves A131AppId as it stands in the fields, so the lookup uses the row's
         // A1RepId with the last loaded or bound A131AppId. No non-key reset is done here, so on a
         // miss the SDT's own values are written back in "INS" mode along with the
         // PrimaryKeyNotFound error.
         RowToVars48( bcApplication, 0) ;
         ScanKeyStart0Q48( ) ;
         if ( RcdFound48 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z131AppId = A131AppId;
         }
         ZM0Q48( -10) ;
         OnLoadActions0Q48( ) ;
         AddRow0Q48( ) ;
         bcApplication.gxTpr_Property.ClearCollection();
         if ( RcdFound48 == 1 )
         {
            ScanKeyStart0Q70( ) ;
            nGXsfl_70_idx = 1;
            while ( RcdFound70 != 0 )
            {
               Z1RepId = A1RepId;
               Z131AppId = A131AppId;
               Z345AppPropId = A345AppPropId;
               ZM0Q70( -13) ;
               OnLoadActions0Q70( ) ;
               nRcdExists_70 = 1;
               nIsMod_70 = 0;
               AddRow0Q70( ) ;
               nGXsfl_70_idx = (short)(nGXsfl_70_idx+1);
               ScanKeyNext0Q70( ) ;
            }
            ScanKeyEnd0Q70( ) ;
         }
         ScanKeyEnd0Q48( ) ;
         if ( RcdFound48 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the SDT mode and existence. "INS" always inserts. When the row
      /// exists: a key differing from the Z keys is restored and rejected, "DLT" deletes, and
      /// anything else updates. When the row is missing: "DLT" is rejected, "UPD" is rejected, and
      /// other modes insert. For example, mode "UPD" with keys 1/5, Z keys 1/5 and no stored row
      /// ends in GXM_recdeleted. Nothing here commits; the transaction is left to whoever owns the
      /// context.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars48( bcApplication, 0) ;
         nKeyPressed = 1;
         GetKey0Q48( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0Q48( ) ;
         }
         else
         {
            if ( RcdFound48 == 1 )
            {
               // The key in the SDT was changed after loading. Rather than moving the row, the
               // fields go back to the Z keys and the save fails with GXM_getbeforeupd.
               if ( ( A1RepId != Z1RepId ) || ( A131AppId != Z131AppId ) )
               {
                  A1RepId = Z1RepId;
                  A131AppId = Z131AppId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0Q48( ) ;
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
                  if ( ( A1RepId != Z1RepId ) || ( A131AppId != Z131AppId ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0Q48( ) ;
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
                        Insert0Q48( ) ;
                     }
                  }
               }
            }
         }
         // On success, AfterTrn turns a completed insert into "UPD" before VarsToRow48 runs, so
         // the SDT comes back with mode "UPD" and Z keys equal to the stored keys, including the
         // A131AppId assigned during the insert.
         AfterTrn( ) ;
         VarsToRow48( bcApplication) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs the same decisions as Save but only validates through the *_Check methods. It differs
      /// in two cases: an existing row in "INS" mode is reported as a duplicate, and a missing row
      /// whose key differs from the Z keys is checked as an insert even in "UPD" mode. Afterwards
      /// slots 3 and 1 are closed and the "Application_BC" data stores are rolled back, so a check
      /// leaves no pending database work. The SDT receives the classified mode and any Z snapshots
      /// taken.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars48( bcApplication, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0Q48( ) ;
         if ( RcdFound48 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A1RepId != Z1RepId ) || ( A131AppId != Z131AppId ) )
            {
               A1RepId = Z1RepId;
               A131AppId = Z131AppId;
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
            if ( ( A1RepId != Z1RepId ) || ( A131AppId != Z131AppId ) )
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
         context.RollbackDataStores("Application_BC");
         VarsToRow48( bcApplication) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Reduces AnyError to 0 or 1 for the caller; the details are in GetMessages.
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
      /// Returns the local list that each public entry point clears and fills; it holds only the
      /// messages of the most recent call.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// The SDT's mode wins: it overwrites Gx_mode before returning, so a mode set directly on the
      /// SDT is what the next call uses.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcApplication.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcApplication.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds sdt as the working row when it is a different object; a blank mode on it becomes
      /// "INS". With sdtToBc equal to 1 the component's current fields are written into the SDT;
      /// any other value loads the SDT into the fields with forceLoad 1. Rebinding the same object
      /// only fills a blank mode and moves no data.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcApplication )
         {
            bcApplication = (SdtApplication)(sdt);
            if ( StringUtil.StrCmp(bcApplication.gxTpr_Mode, "") == 0 )
            {
               bcApplication.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow48( bcApplication) ;
            }
            else
            {
               RowToVars48( bcApplication, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcApplication.gxTpr_Mode, "") == 0 )
            {
               bcApplication.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Forced reload of every field, including A131AppId and the audit columns, from the bound
      /// SDT; useful after the caller edits the SDT outside Load and Save.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars48( bcApplication, 1) ;
      }

      public SdtApplication Application_BC
      {
         get {
            return bcApplication ;
         }

      }

      /// <summary>
      /// The only shown caller of initialize. createObjects is empty, so this just prepares the
      /// fields and cursors.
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
      /// Returns the localized text for a description, or "" when nothing matches. Slot 20 is
      /// opened with nA445AppDsc and the description, and the rows are scanned until one has
      /// Literal equal to the description and LanguageId equal to the current language. For
      /// example, with description "Portal" and rows (Portal, es, Portal ES), (Portal, en, Portal
      /// EN) and current language "en", the result is "Portal EN". getcurrentlanguage is called
      /// again for each row examined.
      /// </summary>
      protected string GetAppDscLocalized0( string E445AppDsc )
      {
         X444LiteralLocalized = "";
         Gx_first = true;
         /* Using cursor BC000Q22 */
         pr_default.execute(20, new Object[] {nA445AppDsc, E445AppDsc});
         while ( (pr_default.getStatus(20) != 101) )
         {
            if ( ( StringUtil.StrCmp(BC000Q22_A443Literal[0], E445AppDsc) == 0 ) && ( StringUtil.StrCmp(BC000Q22_A97LanguageId[0], new getcurrentlanguage(context).executeUdp( )) == 0 ) )
            {
               X444LiteralLocalized = BC000Q22_A444LiteralLocalized[0];
               break;
            }
            pr_default.readNext(20);
         }
         pr_default.close(20);
         return X444LiteralLocalized ;
      }

      /// <summary>
      /// Flushes output and closes slots 1 and 3. Connections are closed only when this instance
      /// built its own context (IsMain), so a shared context stays usable for its owner.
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

      /// <summary>
      /// Closes the by-key read slots for property rows (1) and Application rows (3), which Check
      /// also closes explicitly.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(3);
      }

      /// <summary>
      /// Puts the component into its initial state: clears every field, allocates one-element
      /// buffers for each cursor's result columns, builds pr_default, and sets the insert defaults
      /// before running the start and user events. Every cursor read in this class takes element
      /// [0] of these buffers after execute.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         sMode48 = "";
         Z403AppUpdUser = "";
         A403AppUpdUser = "";
         Z402AppUpdDate = (DateTime)(DateTime.MinValue);
         A402AppUpdDate = (DateTime)(DateTime.MinValue);
         Z311AppGUID = "";
         A311AppGUID = "";
         Z310AppName = "";
         A310AppName = "";
         Z325AppVer = "";
         A325AppVer = "";
         Z445AppDsc = "";
         A445AppDsc = "";
         Z326AppCmpName = "";
         A326AppCmpName = "";
         Z400AppCreDate = (DateTime)(DateTime.MinValue);
         A400AppCreDate = (DateTime)(DateTime.MinValue);
         Z401AppCreUser = "";
         A401AppCreUser = "";
         Z345AppPropId = "";
         A345AppPropId = "";
         Z347AppPropValue = "";
         A347AppPropValue = "";
         Z454AppDscLocalized = "";
         A454AppDscLocalized = "";
         BC000Q7_A131AppId = new long[1] ;
         BC000Q7_A403AppUpdUser = new string[] {""} ;
         BC000Q7_n403AppUpdUser = new bool[] {false} ;
         BC000Q7_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q7_n402AppUpdDate = new bool[] {false} ;
         BC000Q7_A311AppGUID = new string[] {""} ;
         BC000Q7_A310AppName = new string[] {""} ;
         BC000Q7_A325AppVer = new string[] {""} ;
         BC000Q7_A445AppDsc = new string[] {""} ;
         BC000Q7_n445AppDsc = new bool[] {false} ;
         BC000Q7_A326AppCmpName = new string[] {""} ;
         BC000Q7_n326AppCmpName = new bool[] {false} ;
         BC000Q7_A436AppParAppId = new long[1] ;
         BC000Q7_n436AppParAppId = new bool[] {false} ;
         BC000Q7_A400AppCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q7_n400AppCreDate = new bool[] {false} ;
         BC000Q7_A401AppCreUser = new string[] {""} ;
         BC000Q7_n401AppCreUser = new bool[] {false} ;
         BC000Q7_A1RepId = new int[1] ;
         BC000Q7_A328AppTypeId = new long[1] ;
         BC000Q6_A1RepId = new int[1] ;
         BC000Q5_n310AppName = new bool[] {false} ;
         BC000Q8_A1RepId = new int[1] ;
         BC000Q5_A131AppId = new long[1] ;
         BC000Q5_A403AppUpdUser = new string[] {""} ;
         BC000Q5_n403AppUpdUser = new bool[] {false} ;
         BC000Q5_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q5_n402AppUpdDate = new bool[] {false} ;
         BC000Q5_A311AppGUID = new string[] {""} ;
         BC000Q5_A310AppName = new string[] {""} ;
         BC000Q5_A325AppVer = new string[] {""} ;
         BC000Q5_A445AppDsc = new string[] {""} ;
         BC000Q5_n445AppDsc = new bool[] {false} ;
         BC000Q5_A326AppCmpName = new string[] {""} ;
         BC000Q5_n326AppCmpName = new bool[] {false} ;
         BC000Q5_A436AppParAppId = new long[1] ;
         BC000Q5_n436AppParAppId = new bool[] {false} ;
         BC000Q5_A400AppCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q5_n400AppCreDate = new bool[] {false} ;
         BC000Q5_A401AppCreUser = new string[] {""} ;
         BC000Q5_n401AppCreUser = new bool[] {false} ;
         BC000Q5_A1RepId = new int[1] ;
         BC000Q5_A328AppTypeId = new long[1] ;
         BC000Q9_A1RepId = new int[1] ;
         BC000Q9_A131AppId = new long[1] ;
         BC000Q4_A131AppId = new long[1] ;
         BC000Q4_A403AppUpdUser = new string[] {""} ;
         BC000Q4_n403AppUpdUser = new bool[] {false} ;
         BC000Q4_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q4_n402AppUpdDate = new bool[] {false} ;
         BC000Q4_A311AppGUID = new string[] {""} ;
         BC000Q4_A310AppName = new string[] {""} ;
         BC000Q4_A325AppVer = new string[] {""} ;
         BC000Q4_A445AppDsc = new string[] {""} ;
         BC000Q4_n445AppDsc = new bool[] {false} ;
         BC000Q4_A326AppCmpName = new string[] {""} ;
         BC000Q4_n326AppCmpName = new bool[] {false} ;
         BC000Q4_A436AppParAppId = new long[1] ;
         BC000Q4_n436AppParAppId = new bool[] {false} ;
         BC000Q4_A400AppCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q4_n400AppCreDate = new bool[] {false} ;
         BC000Q4_A401AppCreUser = new string[] {""} ;
         BC000Q4_n401AppCreUser = new bool[] {false} ;
         BC000Q4_A1RepId = new int[1] ;
         BC000Q4_A328AppTypeId = new long[1] ;
         BC000Q13_A1RepId = new int[1] ;
         BC000Q13_A487AppRoleAppId = new long[1] ;
         BC000Q13_A488AppRoleRoleId = new long[1] ;
         BC000Q14_A1RepId = new int[1] ;
         BC000Q14_A2RoleId = new long[1] ;
         BC000Q14_A131AppId = new long[1] ;
         BC000Q14_A169AppTypePrmId = new long[1] ;
         BC000Q15_A131AppId = new long[1] ;
         BC000Q15_A403AppUpdUser = new string[] {""} ;
         BC000Q15_n403AppUpdUser = new bool[] {false} ;
         BC000Q15_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q15_n402AppUpdDate = new bool[] {false} ;
         BC000Q15_A311AppGUID = new string[] {""} ;
         BC000Q15_A310AppName = new string[] {""} ;
         BC000Q15_A325AppVer = new string[] {""} ;
         BC000Q15_A445AppDsc = new string[] {""} ;
         BC000Q15_n445AppDsc = new bool[] {false} ;
         BC000Q15_A326AppCmpName = new string[] {""} ;
         BC000Q15_n326AppCmpName = new bool[] {false} ;
         BC000Q15_A436AppParAppId = new long[1] ;
         BC000Q15_n436AppParAppId = new bool[] {false} ;
         BC000Q15_A400AppCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Q15_n400AppCreDate = new bool[] {false} ;
         BC000Q15_A401AppCreUser = new string[] {""} ;
         BC000Q15_n401AppCreUser = new bool[] {false} ;
         BC000Q15_A1RepId = new int[1] ;
         BC000Q15_A328AppTypeId = new long[1] ;
         GXt_char1 = "";
         BC000Q16_A131AppId = new long[1] ;
         BC000Q16_A345AppPropId = new string[] {""} ;
         BC000Q16_A347AppPropValue = new string[] {""} ;
         BC000Q16_A1RepId = new int[1] ;
         BC000Q17_A1RepId = new int[1] ;
         BC000Q17_A131AppId = new long[1] ;
         BC000Q17_A345AppPropId = new string[] {""} ;
         BC000Q3_A131AppId = new long[1] ;
         BC000Q3_A345AppPropId = new string[] {""} ;
         BC000Q3_A347AppPropValue = new string[] {""} ;
         BC000Q3_A1RepId = new int[1] ;
         sMode70 = "";
         BC000Q2_A131AppId = new long[1] ;
         BC000Q2_A345AppPropId = new string[] {""} ;
         BC000Q2_A347AppPropValue = new string[] {""} ;
         BC000Q2_A1RepId = new int[1] ;
         BC000Q21_A131AppId = new long[1] ;
         BC000Q21_A345AppPropId = new string[] {""} ;
         BC000Q21_A347AppPropValue = new string[] {""} ;
         BC000Q21_A1RepId = new int[1] ;
         i401AppCreUser = "";
         i400AppCreDate = (DateTime)(DateTime.MinValue);
         i311AppGUID = "";
         i325AppVer = "";
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         X444LiteralLocalized = "";
         E445AppDsc = "";
         BC000Q22_A443Literal = new string[] {""} ;
         BC000Q22_A97LanguageId = new string[] {""} ;
         BC000Q22_A444LiteralLocalized = new string[] {""} ;
         // The position in this outer array is the slot number used by execute and close: 0 is
         // BC000Q2, 1 BC000Q3, 2 BC000Q4, up to 19 BC000Q21 and 20 BC000Q22. Slots 8–10 and 16–18
         // are the write statements and have no result buffers. Adding or removing an entry shifts
         // every later slot, so the numbers used in the methods must change with it.
         pr_default = new DataStoreProvider(context, new application_bc__default(),
            new Object[][] {
                new Object[] {
               BC000Q2_A131AppId, BC000Q2_A345AppPropId, BC000Q2_A347AppPropValue, BC000Q2_A1RepId
               }
               , new Object[] {
               BC000Q3_A131AppId, BC000Q3_A345AppPropId, BC000Q3_A347AppPropValue, BC000Q3_A1RepId
               }
               , new Object[] {
               BC000Q4_A131AppId, BC000Q4_A403AppUpdUser, BC000Q4_n403AppUpdUser, BC000Q4_A402AppUpdDate, BC000Q4_n402AppUpdDate, BC000Q4_A311AppGUID, BC000Q4_A310AppName, BC000Q4_A325AppVer, BC000Q4_A445AppDsc, BC000Q4_n445AppDsc,
               BC000Q4_A326AppCmpName, BC000Q4_n326AppCmpName, BC000Q4_A436AppParAppId, BC000Q4_n436AppParAppId, BC000Q4_A400AppCreDate, BC000Q4_n400AppCreDate, BC000Q4_A401AppCreUser, BC000Q4_n401AppCreUser, BC000Q4_A1RepId, BC000Q4_A328AppTypeId
               }
               , new Object[] {
               BC000Q5_A131AppId, BC000Q5_A403AppUpdUser, BC000Q5_n403AppUpdUser, BC000Q5_A402AppUpdDate, BC000Q5_n402AppUpdDate, BC000Q5_A311AppGUID, BC000Q5_A310AppName, BC000Q5_A325AppVer, BC000Q5_A445AppDsc, BC000Q5_n445AppDsc,
               BC000Q5_A326AppCmpName, BC000Q5_n326AppCmpName, BC000Q5_A436AppParAppId, BC000Q5_n436AppParAppId, BC000Q5_A400AppCreDate, BC000Q5_n400AppCreDate, BC000Q5_A401AppCreUser, BC000Q5_n401AppCreUser, BC000Q5_A1RepId, BC000Q5_A328AppTypeId
               }
               , new Object[] {
               BC000Q6_A1RepId
               }
               , new Object[] {
               BC000Q7_A131AppId, BC000Q7_A403AppUpdUser, BC000Q7_n403AppUpdUser, BC000Q7_A402AppUpdDate, BC000Q7_n402AppUpdDate, BC000Q7_A311AppGUID, BC000Q7_A310AppName, BC000Q7_A325AppVer, BC000Q7_A445AppDsc, BC000Q7_n445AppDsc,
               BC000Q7_A326AppCmpName, BC000Q7_n326AppCmpName, BC000Q7_A436AppParAppId, BC000Q7_n436AppParAppId, BC000Q7_A400AppCreDate, BC000Q7_n400AppCreDate, BC000Q7_A401AppCreUser, BC000Q7_n401AppCreUser, BC000Q7_A1RepId, BC000Q7_A328AppTypeId
               }
               , new Object[] {
               BC000Q8_A1RepId
               }
               , new Object[] {
               BC000Q9_A1RepId, BC000Q9_A131AppId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000Q13_A1RepId, BC000Q13_A487AppRoleAppId, BC000Q13_A488AppRoleRoleId
               }
               , new Object[] {
               BC000Q14_A1RepId, BC000Q14_A2RoleId, BC000Q14_A131AppId, BC000Q14_A169AppTypePrmId
               }
               , new Object[] {
               BC000Q15_A131AppId, BC000Q15_A403AppUpdUser, BC000Q15_n403AppUpdUser, BC000Q15_A402AppUpdDate, BC000Q15_n402AppUpdDate, BC000Q15_A311AppGUID, BC000Q15_A310AppName, BC000Q15_A325AppVer, BC000Q15_A445AppDsc, BC000Q15_n445AppDsc,
               BC000Q15_A326AppCmpName, BC000Q15_n326AppCmpName, BC000Q15_A436AppParAppId, BC000Q15_n436AppParAppId, BC000Q15_A400AppCreDate, BC000Q15_n400AppCreDate, BC000Q15_A401AppCreUser, BC000Q15_n401AppCreUser, BC000Q15_A1RepId, BC000Q15_A328AppTypeId
               }
               , new Object[] {
               BC000Q16_A131AppId, BC000Q16_A345AppPropId, BC000Q16_A347AppPropValue, BC000Q16_A1RepId
               }
               , new Object[] {
               BC000Q17_A1RepId, BC000Q17_A131AppId, BC000Q17_A345AppPropId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000Q21_A131AppId, BC000Q21_A345AppPropId, BC000Q21_A347AppPropValue, BC000Q21_A1RepId
               }
               , new Object[] {
               BC000Q22_A443Literal, BC000Q22_A97LanguageId, BC000Q22_A444LiteralLocalized
               }
            }
         );
         // Each default is set three times: Z and A for the current state, and i for
         // StandaloneModalInsert to restore later. The n-flag for each value is cleared after each
         // assignment.
         Z325AppVer = "1.0.0";
         A325AppVer = "1.0.0";
         i325AppVer = "1.0.0";
         Z311AppGUID = new gamgenerateguid(context).executeUdp( );
         A311AppGUID = new gamgenerateguid(context).executeUdp( );
         i311AppGUID = new gamgenerateguid(context).executeUdp( );
         Z400AppCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n400AppCreDate = false;
         A400AppCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n400AppCreDate = false;
         i400AppCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n400AppCreDate = false;
         Z401AppCreUser = new usergetlogin(context).executeUdp( );
         n401AppCreUser = false;
         A401AppCreUser = new usergetlogin(context).executeUdp( );
         n401AppCreUser = false;
         i401AppCreUser = new usergetlogin(context).executeUdp( );
         n401AppCreUser = false;
         /* Execute Start event if defined. */
         INITTRN();
         /* Execute user event: e120Q2 */
         E120Q2 ();
         /* Reset mode. */
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 only when a confirmation pass succeeds; Save sets it before writing, and
      /// insert_Check always clears it again.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag for the whole call, either 0 or 1. Every step tests it before running the next
      /// one, so the first failure skips the remaining writes while checks already in progress can
      /// still add messages.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short nIsMod_70 ;
      /// <summary>
      /// 1 when the last property lookup or scan found a row, 0 otherwise. RcdFound48 plays the
      /// same role for Application rows.
      /// </summary>
      private short RcdFound70 ;
      private short GX_JID ;
      /// <summary>
      /// 0 allows the insert defaults in standaloneModal; 1 suppresses them.
      /// </summary>
      private short Gx_BScreen ;
      private short RcdFound48 ;
      private short nRcdExists_70 ;
      private short Gxremove70 ;
      /// <summary>
      /// 1-based position in the property collection. It starts at 1, but every pass sets it to 0
      /// because ReadRow0Q70 increments it before reading.
      /// </summary>
      private short nGXsfl_70_idx=1 ;
      /// <summary>
      /// Set to 1 by EndLevel0Q48 after an error-free write and reset by AfterTrn, which acts only
      /// while it is 1.
      /// </summary>
      private int trnEnded ;
      private int Z1RepId ;
      private int A1RepId ;
      private long Z131AppId ;
      private long A131AppId ;
      private long Z436AppParAppId ;
      private long A436AppParAppId ;
      private long Z328AppTypeId ;
      private long A328AppTypeId ;
      private long GXt_int2 ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current mode: "INS", "UPD", "DLT", "DSP" or blank. sMode48 and sMode70 hold the saved
      /// parent and property modes while a nested step temporarily changes it.
      /// </summary>
      private string Gx_mode ;
      private string sMode48 ;
      private string Z311AppGUID ;
      private string A311AppGUID ;
      private string Z310AppName ;
      private string A310AppName ;
      private string Z325AppVer ;
      private string A325AppVer ;
      private string Z445AppDsc ;
      private string A445AppDsc ;
      private string Z326AppCmpName ;
      private string A326AppCmpName ;
      private string Z345AppPropId ;
      private string A345AppPropId ;
      private string GXt_char1 ;
      private string sMode70 ;
      /// <summary>
      /// The i-prefixed fields keep the defaults computed in initialize, for StandaloneModalInsert
      /// to copy back into the working fields.
      /// </summary>
      private string i311AppGUID ;
      private string i325AppVer ;
      private string E445AppDsc ;
      private DateTime Z402AppUpdDate ;
      private DateTime A402AppUpdDate ;
      private DateTime Z400AppCreDate ;
      private DateTime A400AppCreDate ;
      private DateTime i400AppCreDate ;
      private bool n401AppCreUser ;
      private bool n400AppCreDate ;
      private bool n403AppUpdUser ;
      private bool n402AppUpdDate ;
      private bool n445AppDsc ;
      private bool n326AppCmpName ;
      private bool n436AppParAppId ;
      private bool Gx_longc ;
      private bool Gx_first ;
      private bool nA445AppDsc ;
      private string Z403AppUpdUser ;
      private string A403AppUpdUser ;
      private string Z401AppCreUser ;
      private string A401AppCreUser ;
      private string Z347AppPropValue ;
      private string A347AppPropValue ;
      private string Z454AppDscLocalized ;
      private string A454AppDscLocalized ;
      private string i401AppCreUser ;
      private string X444LiteralLocalized ;
      /// <summary>
      /// The bound row. It is read and written by every public method, and the property collection
      /// inside it is the list that the property passes walk.
      /// </summary>
      private SdtApplication bcApplication ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs every numbered cursor and statement slot; results land in the BC000Q* buffers
      /// registered with it in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element result buffers; after an execute or readNext on their slot, element [0] holds
      /// the current row's column.
      /// </summary>
      private long[] BC000Q7_A131AppId ;
      private string[] BC000Q7_A403AppUpdUser ;
      private bool[] BC000Q7_n403AppUpdUser ;
      private DateTime[] BC000Q7_A402AppUpdDate ;
      private bool[] BC000Q7_n402AppUpdDate ;
      private string[] BC000Q7_A311AppGUID ;
      private string[] BC000Q7_A310AppName ;
      private string[] BC000Q7_A325AppVer ;
      private string[] BC000Q7_A445AppDsc ;
      private bool[] BC000Q7_n445AppDsc ;
      private string[] BC000Q7_A326AppCmpName ;
      private bool[] BC000Q7_n326AppCmpName ;
      private long[] BC000Q7_A436AppParAppId ;
      private bool[] BC000Q7_n436AppParAppId ;
      private DateTime[] BC000Q7_A400AppCreDate ;
      private bool[] BC000Q7_n400AppCreDate ;
      private string[] BC000Q7_A401AppCreUser ;
      private bool[] BC000Q7_n401AppCreUser ;
      private int[] BC000Q7_A1RepId ;
      private long[] BC000Q7_A328AppTypeId ;
      private int[] BC000Q6_A1RepId ;
      private bool[] BC000Q5_n310AppName ;
      private int[] BC000Q8_A1RepId ;
      private int[] BC000Q9_A1RepId ;
      private long[] BC000Q9_A131AppId ;
      private long[] BC000Q5_A131AppId ;
      private string[] BC000Q5_A403AppUpdUser ;
      private bool[] BC000Q5_n403AppUpdUser ;
      private DateTime[] BC000Q5_A402AppUpdDate ;
      private bool[] BC000Q5_n402AppUpdDate ;
      private string[] BC000Q5_A311AppGUID ;
      private string[] BC000Q5_A310AppName ;
      private string[] BC000Q5_A325AppVer ;
      private string[] BC000Q5_A445AppDsc ;
      private bool[] BC000Q5_n445AppDsc ;
      private string[] BC000Q5_A326AppCmpName ;
      private bool[] BC000Q5_n326AppCmpName ;
      private long[] BC000Q5_A436AppParAppId ;
      private bool[] BC000Q5_n436AppParAppId ;
      private DateTime[] BC000Q5_A400AppCreDate ;
      private bool[] BC000Q5_n400AppCreDate ;
      private string[] BC000Q5_A401AppCreUser ;
      private bool[] BC000Q5_n401AppCreUser ;
      private int[] BC000Q5_A1RepId ;
      private long[] BC000Q5_A328AppTypeId ;
      private long[] BC000Q4_A131AppId ;
      private string[] BC000Q4_A403AppUpdUser ;
      private bool[] BC000Q4_n403AppUpdUser ;
      private DateTime[] BC000Q4_A402AppUpdDate ;
      private bool[] BC000Q4_n402AppUpdDate ;
      private string[] BC000Q4_A311AppGUID ;
      private string[] BC000Q4_A310AppName ;
      private string[] BC000Q4_A325AppVer ;
      private string[] BC000Q4_A445AppDsc ;
      private bool[] BC000Q4_n445AppDsc ;
      private string[] BC000Q4_A326AppCmpName ;
      private bool[] BC000Q4_n326AppCmpName ;
      private long[] BC000Q4_A436AppParAppId ;
      private bool[] BC000Q4_n436AppParAppId ;
      private DateTime[] BC000Q4_A400AppCreDate ;
      private bool[] BC000Q4_n400AppCreDate ;
      private string[] BC000Q4_A401AppCreUser ;
      private bool[] BC000Q4_n401AppCreUser ;
      private int[] BC000Q4_A1RepId ;
      private long[] BC000Q4_A328AppTypeId ;
      private int[] BC000Q13_A1RepId ;
      private long[] BC000Q13_A487AppRoleAppId ;
      private long[] BC000Q13_A488AppRoleRoleId ;
      private int[] BC000Q14_A1RepId ;
      private long[] BC000Q14_A2RoleId ;
      private long[] BC000Q14_A131AppId ;
      private long[] BC000Q14_A169AppTypePrmId ;
      private long[] BC000Q15_A131AppId ;
      private string[] BC000Q15_A403AppUpdUser ;
      private bool[] BC000Q15_n403AppUpdUser ;
      private DateTime[] BC000Q15_A402AppUpdDate ;
      private bool[] BC000Q15_n402AppUpdDate ;
      private string[] BC000Q15_A311AppGUID ;
      private string[] BC000Q15_A310AppName ;
      private string[] BC000Q15_A325AppVer ;
      private string[] BC000Q15_A445AppDsc ;
      private bool[] BC000Q15_n445AppDsc ;
      private string[] BC000Q15_A326AppCmpName ;
      private bool[] BC000Q15_n326AppCmpName ;
      private long[] BC000Q15_A436AppParAppId ;
      private bool[] BC000Q15_n436AppParAppId ;
      private DateTime[] BC000Q15_A400AppCreDate ;
      private bool[] BC000Q15_n400AppCreDate ;
      private string[] BC000Q15_A401AppCreUser ;
      private bool[] BC000Q15_n401AppCreUser ;
      private int[] BC000Q15_A1RepId ;
      private long[] BC000Q15_A328AppTypeId ;
      private long[] BC000Q16_A131AppId ;
      private string[] BC000Q16_A345AppPropId ;
      private string[] BC000Q16_A347AppPropValue ;
      private int[] BC000Q16_A1RepId ;
      private int[] BC000Q17_A1RepId ;
      private long[] BC000Q17_A131AppId ;
      private string[] BC000Q17_A345AppPropId ;
      private long[] BC000Q3_A131AppId ;
      private string[] BC000Q3_A345AppPropId ;
      private string[] BC000Q3_A347AppPropValue ;
      private int[] BC000Q3_A1RepId ;
      private long[] BC000Q2_A131AppId ;
      private string[] BC000Q2_A345AppPropId ;
      private string[] BC000Q2_A347AppPropValue ;
      private int[] BC000Q2_A1RepId ;
      private long[] BC000Q21_A131AppId ;
      private string[] BC000Q21_A345AppPropId ;
      private string[] BC000Q21_A347AppPropValue ;
      private int[] BC000Q21_A1RepId ;
      /// <summary>
      /// BackMsgLst holds the caller's message list while LclMsgLst is installed on the context;
      /// every public entry point restores the caller's list before returning.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private string[] BC000Q22_A443Literal ;
      private string[] BC000Q22_A97LanguageId ;
      private string[] BC000Q22_A444LiteralLocalized ;
   }

}
