/*
 * Implements a non-interactive create, read, update and delete component for one RepLogin record,
 * keyed by RepId and LogUser, together with its nested address rows, which add LogSrvCon as a
 * third key part. Data moves between an SdtRepLogin object (bcRepLogin) and private fields:
 * RowToVars46/RowToVars47 copy SDT values into the fields, and VarsToRow46/VarsToRow47 copy them
 * back. LoadKey and Load fill the SDT from the database through scan cursors. Save sends the
 * record to Insert0N46, Update0N46 or delete according to the mode and whether the record exists,
 * and Check runs the same validation and then rolls back. Every write validates first, compares a
 * snapshot against the stored row, stamps the update user and date, runs a write cursor and then
 * processes the nested rows. initialize must run before any data call, because it builds
 * pr_default and the buffers the cursors fill, and SetSDT must supply bcRepLogin.
 */
using System;
using System.Collections;

using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
namespace GAM.API
{
	/// <summary>
	/// Field naming: A-prefixed fields hold current values, Z-prefixed fields hold the snapshot
	/// used to detect concurrent changes and key edits, n-prefixed booleans are null flags sent
	/// alongside nullable columns, i-prefixed fields hold insert defaults, and BC000N*-prefixed
	/// arrays are one-element buffers that the data store fills when a cursor is read.
	/// </summary>
	public class replogin_bc : GXHttpHandler, IGxSilentTrn
	{
      /// <summary>
      /// Standalone construction: creates its own context and loads the data stores. Setting IsMain
      /// to true makes cleanup close the context's connections. The default theme is set only on
      /// this path.
      /// </summary>
      public replogin_bc( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Embedded construction: reuses the caller's context and its Default data store. IsMain is
      /// false, so cleanup leaves the shared connections open for the caller.
      /// </summary>
      public replogin_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Fills the SDT with insert defaults. The SDT is read into fields, the non-key fields are
      /// reset (creation date becomes server now and creator becomes the current login), the
      /// defaults are reapplied, and the result is written back. The SDT keeps the mode it was read
      /// with, because Gx_mode becomes INS only after AddRow0N46 has copied it.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0N46( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0N46( ) ;
         standaloneModal( ) ;
         AddRow0N46( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs only after EndLevel0N46 has set trnEnded because no error occurred, and clears the
      /// flag so a second call does nothing. After a successful insert it copies the keys into the
      /// Z snapshot and calls SetMode("UPD"), which also writes the mode to the SDT, so a later
      /// Save updates the same record instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110N2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               Z1RepId = A1RepId;
               Z307LogUser = A307LogUser;
               SetMode( "UPD") ;
            }
         }
      }

      public override String ToString( )
      {
         return "" ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Start event run at the end of initialize; it resets AV21flag to 0.
      /// </summary>
      private void E120N2()
      {
           this.AV21flag = 0;
      }

      /// <summary>
      /// Validates without writing, as used by Check. For a delete it runs the delete controls.
      /// Otherwise it checks the referenced GAMRep row and the date range, then snapshots RepGUID
      /// and LogSrvCon with ZM0N46(7). The nested rows are then confirmed, and IsConfirmed becomes
      /// 1 only if every step left AnyError at 0.
      /// </summary>
      void CONFIRM_0N0( )
      {
         this.BeforeValidate0N46( ) ;
         if ( AnyError == 0 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
            {
               OnDeleteControls0N46( ) ;
            }
            else
            {
               this.CheckExtendedTable0N46( ) ;
               if ( AnyError == 0 )
               {
                  ZM0N46( 7) ;
               }
               this.CloseExtendedTableCursors0N46( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            /* Save parent mode. */
            sMode46 = Gx_mode;
            CONFIRM_0N47( ) ;
            if ( AnyError == 0 )
            {
               /* Restore parent mode. */
               Gx_mode = sMode46;
               IsConfirmed = 1;
            }
            /* Restore parent mode. */
            Gx_mode = sMode46;
         }
      }

      /// <summary>
      /// Walks the address collection and validates each row according to its own mode, without
      /// writing anything. ReadRow0N47 increments nGXsfl_47_idx before reading, so the index starts
      /// at 0 here and the first row read is Item(1).
      /// </summary>
      void CONFIRM_0N47( )
      {
         this.nGXsfl_47_idx = 0;
         while ( nGXsfl_47_idx < ((System.Collections.ArrayList)bcRepLogin.gxTpr_Addresslist).Count )
         {
            this.ReadRow0N47( ) ;
            // A row with an empty mode takes INS or UPD from RcdFound47 as the last lookup left
            // it.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound47 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            // Rows in INS mode whose modified flag is 0 are skipped entirely. Their mode and
            // values are not written back either.
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_47 != 0 ) )
            {
               this.GetKey0N47( ) ;
               // Insert path: the key (RepId, LogUser, LogSrvCon) must not exist yet. If
               // GetKey0N47 found it, the row is rejected as a duplicate primary key.
               if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 ) )
               {
                  if ( RcdFound47 == 0 )
                  {
                     Gx_mode = "INS";
                     this.BeforeValidate0N47( ) ;
                     if ( AnyError == 0 )
                     {
                        this.CheckExtendedTable0N47( ) ;
                        if ( AnyError == 0 )
                        {
                        }
                        this.CloseExtendedTableCursors0N47( ) ;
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
                  // Existing row: a DLT row is reloaded and put through the delete controls, and a
                  // modified row is validated as an update. An unmodified existing row needs no
                  // further check.
                  if ( RcdFound47 != 0 )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                     {
                        Gx_mode = "DLT";
                        getByPrimaryKey0N47( ) ;
                        Load0N47( ) ;
                        this.BeforeValidate0N47( ) ;
                        if ( AnyError == 0 )
                        {
                           this.OnDeleteControls0N47( ) ;
                        }
                     }
                     else
                     {
                        if ( nIsMod_47 != 0 )
                        {
                           Gx_mode = "UPD";
                           this.BeforeValidate0N47( ) ;
                           if ( AnyError == 0 )
                           {
                              this.CheckExtendedTable0N47( ) ;
                              if ( AnyError == 0 )
                              {
                              }
                              this.CloseExtendedTableCursors0N47( ) ;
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
                     // The row was expected to exist but is gone. This is an error unless the row
                     // was being deleted anyway.
                     if ( StringUtil.StrCmp(Gx_mode, "DLT") != 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
               // Writes the row's mode, LogSrvCon, its snapshot and the modified flag back into
               // the same collection item.
               VarsToRow47( ((SdtRepLogin_Address)((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).Item(nGXsfl_47_idx))) ;
            }
         }
      }

      /// <summary>
      /// After-transaction event, run by AfterTrn only when a transaction ended without errors.
      /// </summary>
      private void E110N2()
      {
           /* After Trn Routine */
      }

      /// <summary>
      /// Stores the key returned by GeneXus.Encryption.Crypto.GetEncryptionKey in AV17LogKey.
      /// </summary>
      private void E130N2()
      {
          this.AV17LogKey = GeneXus.Encryption.Crypto.GetEncryptionKey( );
      }

      private void E140N2()
      {
      }

      /// <summary>
      /// Copies current values into the Z snapshot in groups chosen by GX_JID. 6 copies the non-key
      /// columns plus LogSrvCon, 7 copies RepGUID and LogSrvCon, 0 copies both groups, and -6
      /// copies every column including the keys but not LogSrvCon. For example, Insert0N46 passes
      /// 0, while Load0N46 passes -6 right after reading a row, so Z then mirrors the stored
      /// record.
      /// </summary>
      void ZM0N46( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z435LogUpdUser = A435LogUpdUser;
            Z434LogUpdDate = A434LogUpdDate;
            Z290LogPwd = A290LogPwd;
            Z264LogKey = A264LogKey;
            Z295LogSrvSpecify = A295LogSrvSpecify;
            Z261LogName = A261LogName;
            Z306LogChaExpire = A306LogChaExpire;
            Z305LogChaSrv = A305LogChaSrv;
            Z278LogChaDate = A278LogChaDate;
            Z265LogCha = A265LogCha;
            Z432LogCreDate = A432LogCreDate;
            Z433LogCreUser = A433LogCreUser;
            Z296LogSrvCon = A296LogSrvCon;
         }
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
            Z285RepGUID = A285RepGUID;
            Z296LogSrvCon = A296LogSrvCon;
         }
         if ( GX_JID == -6 )
         {
            Z307LogUser = A307LogUser;
            Z435LogUpdUser = A435LogUpdUser;
            Z434LogUpdDate = A434LogUpdDate;
            Z290LogPwd = A290LogPwd;
            Z264LogKey = A264LogKey;
            Z295LogSrvSpecify = A295LogSrvSpecify;
            Z261LogName = A261LogName;
            Z306LogChaExpire = A306LogChaExpire;
            Z305LogChaSrv = A305LogChaSrv;
            Z278LogChaDate = A278LogChaDate;
            Z265LogCha = A265LogCha;
            Z432LogCreDate = A432LogCreDate;
            Z433LogCreUser = A433LogCreUser;
            Z1RepId = A1RepId;
            Z285RepGUID = A285RepGUID;
         }
      }

      /// <summary>
      /// Resets Gx_BScreen to 0, which standaloneModal requires before it applies insert defaults.
      /// </summary>
      void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Applies insert-only defaults. In INS mode, with Gx_BScreen at 0, an empty creator is
      /// filled from usergetlogin and an unset creation date (DateTime.MinValue) becomes server
      /// now. Values the caller already supplied are kept, and other modes are untouched.
      /// </summary>
      void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A433LogCreUser)) && ( Gx_BScreen == 0 ) )
         {
            // usergetlogin returns its result through an out parameter, so the value is staged in
            // GXt_char1 and then copied into the field.
            GXt_char1 = A433LogCreUser;
            new usergetlogin(context ).execute( out  GXt_char1) ;
            A433LogCreUser = GXt_char1;
            n433LogCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A432LogCreDate ) && ( Gx_BScreen == 0 ) )
         {
            A432LogCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n432LogCreDate = false;
         }
      }

      /// <summary>
      /// Reads the whole RepLogin row for (RepId, LogUser) through cursor 5 into the A fields and
      /// null flags, then snapshots them with ZM0N46(-6). RcdFound46 is set only when a row comes
      /// back; a miss leaves it unchanged.
      /// </summary>
      void Load0N46( )
      {
         /* Using cursor BC000N7 */
         pr_default.execute(5, new Object[] {A1RepId, A307LogUser});
         // A status of 101 is treated as no row returned. The same test is used by every cursor
         // read in this class.
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound46 = 1;
            A435LogUpdUser = BC000N7_A435LogUpdUser[0];
            n435LogUpdUser = BC000N7_n435LogUpdUser[0];
            A434LogUpdDate = BC000N7_A434LogUpdDate[0];
            n434LogUpdDate = BC000N7_n434LogUpdDate[0];
            A285RepGUID = BC000N7_A285RepGUID[0];
            A290LogPwd = BC000N7_A290LogPwd[0];
            A264LogKey = BC000N7_A264LogKey[0];
            A295LogSrvSpecify = BC000N7_A295LogSrvSpecify[0];
            A261LogName = BC000N7_A261LogName[0];
            A306LogChaExpire = BC000N7_A306LogChaExpire[0];
            A305LogChaSrv = BC000N7_A305LogChaSrv[0];
            n305LogChaSrv = BC000N7_n305LogChaSrv[0];
            A278LogChaDate = BC000N7_A278LogChaDate[0];
            n278LogChaDate = BC000N7_n278LogChaDate[0];
            A265LogCha = BC000N7_A265LogCha[0];
            n265LogCha = BC000N7_n265LogCha[0];
            A432LogCreDate = BC000N7_A432LogCreDate[0];
            n432LogCreDate = BC000N7_n432LogCreDate[0];
            A433LogCreUser = BC000N7_A433LogCreUser[0];
            n433LogCreUser = BC000N7_n433LogCreUser[0];
            ZM0N46( -6) ;
         }
         pr_default.close(5);
         OnLoadActions0N46( ) ;
      }

      void OnLoadActions0N46( )
      {
      }

      /// <summary>
      /// Extended validation before a write. The RepId must match a GAMRep row, read through cursor
      /// 4, and that row's GUID is copied into A285RepGUID. A challenge date, when it is set, must
      /// not be earlier than 1753-01-01. For example, a challenge date of 1700-05-01 adds an
      /// OutOfRange error, while DateTime.MinValue counts as unset and is skipped.
      /// </summary>
      void CheckExtendedTable0N46( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000N6 */
         pr_default.execute(4, new Object[] {A1RepId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         A285RepGUID = BC000N6_A285RepGUID[0];
         pr_default.close(4);
         if ( ! (DateTime.MinValue==A278LogChaDate) && ( A278LogChaDate < context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) )
         {
            GX_msglist.addItem("Field Challenge Date is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Closes cursor 4, the GAMRep lookup opened by CheckExtendedTable0N46.
      /// </summary>
      void CloseExtendedTableCursors0N46( )
      {
         pr_default.close(4);
      }

      void enableDisable( )
      {
      }

      /// <summary>
      /// Existence test only: sets RcdFound46 to 1 or 0 for (RepId, LogUser) without loading any
      /// columns. Save and Check use this to choose their branch.
      /// </summary>
      void GetKey0N46( )
      {
         /* Using cursor BC000N8 */
         pr_default.execute(6, new Object[] {A1RepId, A307LogUser});
         RcdFound46 = 0;
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound46 = 1;
         }
         pr_default.close(6);
      }

      /// <summary>
      /// Loads the record for the current key through cursor 3. On a hit, the old A values are
      /// snapshotted first, then overwritten from the buffer, and then Load0N46 reads the row again
      /// and snapshots it with -6. On a miss, or if loading raised an error, the non-key fields are
      /// reset and RcdFound46 ends at 0.
      /// </summary>
      void getByPrimaryKey( )
      {
         /* Using cursor BC000N5 */
         pr_default.execute(3, new Object[] {A1RepId, A307LogUser});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0N46( 6) ;
            RcdFound46 = 1;
            A307LogUser = BC000N5_A307LogUser[0];
            A435LogUpdUser = BC000N5_A435LogUpdUser[0];
            n435LogUpdUser = BC000N5_n435LogUpdUser[0];
            A434LogUpdDate = BC000N5_A434LogUpdDate[0];
            n434LogUpdDate = BC000N5_n434LogUpdDate[0];
            A290LogPwd = BC000N5_A290LogPwd[0];
            A264LogKey = BC000N5_A264LogKey[0];
            A295LogSrvSpecify = BC000N5_A295LogSrvSpecify[0];
            A261LogName = BC000N5_A261LogName[0];
            A306LogChaExpire = BC000N5_A306LogChaExpire[0];
            A305LogChaSrv = BC000N5_A305LogChaSrv[0];
            n305LogChaSrv = BC000N5_n305LogChaSrv[0];
            A278LogChaDate = BC000N5_A278LogChaDate[0];
            n278LogChaDate = BC000N5_n278LogChaDate[0];
            A265LogCha = BC000N5_A265LogCha[0];
            n265LogCha = BC000N5_n265LogCha[0];
            A432LogCreDate = BC000N5_A432LogCreDate[0];
            n432LogCreDate = BC000N5_n432LogCreDate[0];
            A433LogCreUser = BC000N5_A433LogCreUser[0];
            n433LogCreUser = BC000N5_n433LogCreUser[0];
            A1RepId = BC000N5_A1RepId[0];
            Z1RepId = A1RepId;
            Z307LogUser = A307LogUser;
            // The mode is switched to DSP while defaults run, so standaloneModal cannot apply
            // insert defaults over the loaded values. The caller's mode is restored afterwards.
            sMode46 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0N46( ) ;
            if ( AnyError == 1 )
            {
               RcdFound46 = 0;
               InitializeNonKey0N46( ) ;
            }
            Gx_mode = sMode46;
         }
         else
         {
            RcdFound46 = 0;
            InitializeNonKey0N46( ) ;
            sMode46 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode46;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Chooses INS or UPD from whether the key exists, then loads the record, or the reset
      /// defaults when the key is missing.
      /// </summary>
      void getEqualNoModal( )
      {
         GetKey0N46( ) ;
         if ( RcdFound46 == 0 )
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
      /// Runs the full confirmation and then forces IsConfirmed back to 0, so a Check never leaves
      /// the component marked as confirmed. update_Check and delete_Check delegate here; Gx_mode
      /// alone decides which path CONFIRM_0N0 takes.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0N0( ) ;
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
      /// Optimistic concurrency check for update and delete; inserts skip it. Cursor 2 rereads the
      /// stored row. Status 103 is reported as a locked record, and 101 as a changed record because
      /// the row vanished. Otherwise each Z snapshot value is compared with the stored column, and
      /// any difference reports the record as changed. For example, if another session changed
      /// LogName after this component loaded the row, Z261LogName no longer matches and AnyError
      /// becomes 1.
      /// </summary>
      void CheckOptimisticConcurrency0N46( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000N4 */
            pr_default.execute(2, new Object[] {A1RepId, A307LogUser});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepLogin"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(2) == 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepLogin"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
               // Gx_longc accumulates the result over three condition groups. It is set here from
               // the first group and only ever turned on by the later groups, so a mismatch in any
               // group reaches the error branch.
               if ( ( StringUtil.StrCmp(Z435LogUpdUser, BC000N4_A435LogUpdUser[0]) != 0 ) || ( Z434LogUpdDate != BC000N4_A434LogUpdDate[0] ) || ( StringUtil.StrCmp(Z290LogPwd, BC000N4_A290LogPwd[0]) != 0 ) || ( StringUtil.StrCmp(Z264LogKey, BC000N4_A264LogKey[0]) != 0 ) || ( Z295LogSrvSpecify != BC000N4_A295LogSrvSpecify[0] ) )
               {
                  Gx_longc = true;
               }
               else
               {
                  Gx_longc = false;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z261LogName, BC000N4_A261LogName[0]) != 0 ) || ( Z306LogChaExpire != BC000N4_A306LogChaExpire[0] ) || ( StringUtil.StrCmp(Z305LogChaSrv, BC000N4_A305LogChaSrv[0]) != 0 ) || ( Z278LogChaDate != BC000N4_A278LogChaDate[0] ) || ( StringUtil.StrCmp(Z265LogCha, BC000N4_A265LogCha[0]) != 0 ) )
               {
                  Gx_longc = true;
               }
               if ( Gx_longc || ( Z432LogCreDate != BC000N4_A432LogCreDate[0] ) || ( StringUtil.StrCmp(Z433LogCreUser, BC000N4_A433LogCreUser[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepLogin"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Insert sequence: validate, check the extended table, snapshot with ZM0N46(0), check
      /// concurrency (which passes in INS mode), stamp the audit fields, run the before-insert
      /// hook, then insert through cursor 7. Each step runs only while AnyError is 0. If the
      /// concurrency step fails, the stored row is reloaded instead. EndLevel0N46 runs whenever
      /// validation passed.
      /// </summary>
      void Insert0N46( )
      {
         this.BeforeValidate0N46( ) ;
         if ( AnyError == 0 )
         {
            this.CheckExtendedTable0N46( ) ;
         }
         if ( AnyError == 0 )
         {
            this.ZM0N46( 0) ;
            this.CheckOptimisticConcurrency0N46( ) ;
            if ( AnyError == 0 )
            {
               this.AfterConfirm0N46( ) ;
               if ( AnyError == 0 )
               {
                  this.BeforeInsert0N46( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Insert record */
                     pr_default.execute(7, new Object[] {A307LogUser, n435LogUpdUser, A435LogUpdUser, n434LogUpdDate, A434LogUpdDate, A290LogPwd, A264LogKey, A295LogSrvSpecify, A261LogName, A306LogChaExpire, n305LogChaSrv, A305LogChaSrv, n278LogChaDate, A278LogChaDate, n265LogCha, A265LogCha, n432LogCreDate, A432LogCreDate, n433LogCreUser, A433LogCreUser, A1RepId});
                     pr_default.close(7);
                     // Flags the RepLogin table as changed in the data store's smart cache. This
                     // runs before the status test, so it happens even when the insert was
                     // rejected.
                     dsDefault.SmartCacheProvider.SetUpdated("RepLogin");
                     // Status 1 after the insert is treated as a duplicate primary key.
                     if ( (pr_default.getStatus(7) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Nested address rows are written only after the parent row is
                           // inserted, and the success message is added only if they also succeed.
                           this.ProcessLevel0N46( ) ;
                           if ( AnyError == 0 )
                           {
                              /* Save values for previous() function. */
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
               Load0N46( ) ;
            }
            this.EndLevel0N46( ) ;
         }
         this.CloseExtendedTableCursors0N46( ) ;
      }

      /// <summary>
      /// Update sequence: the same validation and concurrency chain as Insert0N46, then an update
      /// through cursor 8. After the nested rows are processed, getByPrimaryKey rereads the record,
      /// so the fields and the Z snapshot reflect what is stored.
      /// </summary>
      void Update0N46( )
      {
         this.BeforeValidate0N46( ) ;
         if ( AnyError == 0 )
         {
            this.CheckExtendedTable0N46( ) ;
         }
         if ( AnyError == 0 )
         {
            this.CheckOptimisticConcurrency0N46( ) ;
            if ( AnyError == 0 )
            {
               this.AfterConfirm0N46( ) ;
               if ( AnyError == 0 )
               {
                  this.BeforeUpdate0N46( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000N10 */
                     pr_default.execute(8, new Object[] {n435LogUpdUser, A435LogUpdUser, n434LogUpdDate, A434LogUpdDate, A290LogPwd, A264LogKey, A295LogSrvSpecify, A261LogName, A306LogChaExpire, n305LogChaSrv, A305LogChaSrv, n278LogChaDate, A278LogChaDate, n265LogCha, A265LogCha, n432LogCreDate, A432LogCreDate, n433LogCreUser, A433LogCreUser, A1RepId, A307LogUser});
                     pr_default.close(8);
                     dsDefault.SmartCacheProvider.SetUpdated("RepLogin");
                     // Status 103 from the update is reported as a locked record.
                     // DeferredUpdate0N46 still runs afterwards, and because it does nothing, the
                     // error falls through to the unexpected-error branch.
                     if ( (pr_default.getStatus(8) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepLogin"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     this.DeferredUpdate0N46( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           this.ProcessLevel0N46( ) ;
                           if ( AnyError == 0 )
                           {
                              /* Save values for previous() function. */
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
            this.EndLevel0N46( ) ;
         }
         this.CloseExtendedTableCursors0N46( ) ;
      }

      void DeferredUpdate0N46( )
      {
      }

      /// <summary>
      /// Delete sequence: forces DLT mode, checks concurrency, runs the delete controls and hooks,
      /// deletes every address row of this RepId and LogUser, and only then deletes the parent
      /// through cursor 9. The child rows go first so no address row is left pointing at a removed
      /// RepLogin.
      /// </summary>
      void delete( )
      {
         Gx_mode = "DLT";
         this.BeforeValidate0N46( ) ;
         if ( AnyError == 0 )
         {
            this.CheckOptimisticConcurrency0N46( ) ;
         }
         if ( AnyError == 0 )
         {
            this.OnDeleteControls0N46( ) ;
            this.AfterConfirm0N46( ) ;
            if ( AnyError == 0 )
            {
               this.BeforeDelete0N46( ) ;
               if ( AnyError == 0 )
               {
                  // Cursor 16 lists the address rows of the current parent key. Each row is loaded
                  // and deleted before the cursor advances, and the cursor is closed once
                  // RcdFound47 drops to 0.
                  ScanKeyStart0N47( ) ;
                  while ( RcdFound47 != 0 )
                  {
                     getByPrimaryKey0N47( ) ;
                     Delete0N47( ) ;
                     ScanKeyNext0N47( ) ;
                  }
                  ScanKeyEnd0N47( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000N11 */
                     pr_default.execute(9, new Object[] {A1RepId, A307LogUser});
                     pr_default.close(9);
                     dsDefault.SmartCacheProvider.SetUpdated("RepLogin");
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
         // EndLevel0N46 runs with the mode forced to DLT, so it closes cursor 2 from the
         // concurrency check. The previous mode is then restored.
         sMode46 = Gx_mode;
         Gx_mode = "DLT";
         this.EndLevel0N46( ) ;
         Gx_mode = sMode46;
      }

      /// <summary>
      /// Delete controls: reapplies the defaults and refreshes A285RepGUID from the GAMRep row read
      /// through cursor 10.
      /// </summary>
      void OnDeleteControls0N46( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000N12 */
            pr_default.execute(10, new Object[] {A1RepId});
            A285RepGUID = BC000N12_A285RepGUID[0];
            pr_default.close(10);
         }
      }

      /// <summary>
      /// Writes the address collection to the database in two passes. The first pass inserts,
      /// deletes or updates each row that is not an unmodified INS row, according to its mode. The
      /// second pass runs only if no error occurred: it removes DLT rows from the collection and
      /// marks the remaining rows UPD with refreshed values. For example, [A:UPD, B:DLT, C:INS]
      /// becomes an update of A, a delete of B and an insert of C, after which the collection holds
      /// [A:UPD, C:UPD].
      /// </summary>
      void ProcessNestedLevel0N47( )
      {
         this.nGXsfl_47_idx = 0;
         while ( nGXsfl_47_idx < ((System.Collections.ArrayList)bcRepLogin.gxTpr_Addresslist).Count )
         {
            this.ReadRow0N47( ) ;
            if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
            {
               if ( RcdFound47 == 0 )
               {
                  Gx_mode = "INS";
               }
               else
               {
                  Gx_mode = "UPD";
               }
            }
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_47 != 0 ) )
            {
               // Resets the per-row standalone state before the row's write operation is chosen.
               this.standaloneNotModal0N47( ) ;
               if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
               {
                  Gx_mode = "INS";
                  this.Insert0N47( ) ;
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                  {
                     Gx_mode = "DLT";
                     this.Delete0N47( ) ;
                  }
                  else
                  {
                     Gx_mode = "UPD";
                     this.Update0N47( ) ;
                  }
               }
            }
            // Writes LogSrvCon back into the collection item after its operation.
            this.KeyVarsToRow47( ((SdtRepLogin_Address)((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).Item(nGXsfl_47_idx))) ;
         }
         if ( AnyError == 0 )
         {
            /* Batch update SDT rows */
            this.nGXsfl_47_idx = 0;
            while ( nGXsfl_47_idx < ((System.Collections.ArrayList)bcRepLogin.gxTpr_Addresslist).Count )
            {
               this.ReadRow0N47( ) ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
               {
                  if ( RcdFound47 == 0 )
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
                  ((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).RemoveElement(nGXsfl_47_idx);
                  // Removing an element shifts the later items down by one. Stepping the index
                  // back makes the next ReadRow0N47 read the item that moved into this position,
                  // so no row is skipped.
                  nGXsfl_47_idx = (short)(nGXsfl_47_idx-1);
               }
               else
               {
                  // Every surviving row is marked UPD and reloaded, so a later Save treats it as
                  // existing.
                  Gx_mode = "UPD";
                  getByPrimaryKey0N47( ) ;
                  /* Update SDT row */
                  VarsToRow47( ((SdtRepLogin_Address)((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).Item(nGXsfl_47_idx))) ;
               }
            }
         }
         /* Start of After( level) rules */
         this.InitAll0N47( ) ;
         if ( AnyError != 0 )
         {
         }
         // Clears the per-row flags so they do not carry over into the next transaction.
         nRcdExists_47 = 0;
         nIsMod_47 = 0;
         Gxremove47 = 0;
      }

      /// <summary>
      /// Runs the nested level between saving and restoring the parent mode, because row processing
      /// overwrites Gx_mode.
      /// </summary>
      void ProcessLevel0N46( )
      {
         /* Save parent mode. */
         sMode46 = Gx_mode;
         this.ProcessNestedLevel0N47( ) ;
         if ( AnyError != 0 )
         {
         }
         /* Restore parent mode. */
         Gx_mode = sMode46;
      }

      /// <summary>
      /// Closes cursor 2, which is opened only outside INS mode by the concurrency check, and runs
      /// the before-complete hook. trnEnded is set only when no error occurred, which is what lets
      /// AfterTrn run. On error, the context's pending redirect and user return code are cleared.
      /// </summary>
      void EndLevel0N46( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError == 0 )
         {
            this.BeforeComplete0N46( ) ;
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
      /// Opens cursor 11 for (RepId, LogUser) and loads the first row into the A fields. The cursor
      /// stays open for ScanKeyNext0N46 and must be closed with ScanKeyEnd0N46.
      /// </summary>
      public void ScanKeyStart0N46( )
      {
         /* Using cursor BC000N13 */
         pr_default.execute(11, new Object[] {A1RepId, A307LogUser});
         RcdFound46 = 0;
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound46 = 1;
            A307LogUser = BC000N13_A307LogUser[0];
            A435LogUpdUser = BC000N13_A435LogUpdUser[0];
            n435LogUpdUser = BC000N13_n435LogUpdUser[0];
            A434LogUpdDate = BC000N13_A434LogUpdDate[0];
            n434LogUpdDate = BC000N13_n434LogUpdDate[0];
            A285RepGUID = BC000N13_A285RepGUID[0];
            A290LogPwd = BC000N13_A290LogPwd[0];
            A264LogKey = BC000N13_A264LogKey[0];
            A295LogSrvSpecify = BC000N13_A295LogSrvSpecify[0];
            A261LogName = BC000N13_A261LogName[0];
            A306LogChaExpire = BC000N13_A306LogChaExpire[0];
            A305LogChaSrv = BC000N13_A305LogChaSrv[0];
            n305LogChaSrv = BC000N13_n305LogChaSrv[0];
            A278LogChaDate = BC000N13_A278LogChaDate[0];
            n278LogChaDate = BC000N13_n278LogChaDate[0];
            A265LogCha = BC000N13_A265LogCha[0];
            n265LogCha = BC000N13_n265LogCha[0];
            A432LogCreDate = BC000N13_A432LogCreDate[0];
            n432LogCreDate = BC000N13_n432LogCreDate[0];
            A433LogCreUser = BC000N13_A433LogCreUser[0];
            n433LogCreUser = BC000N13_n433LogCreUser[0];
            A1RepId = BC000N13_A1RepId[0];
         }
      }

      /// <summary>
      /// Advances cursor 11 and resets RcdFound46 so that ScanKeyLoad0N46 sets it again only when a
      /// row arrived.
      /// </summary>
      protected void ScanKeyNext0N46( )
      {
         /* Scan next routine */
         pr_default.readNext(11);
         RcdFound46 = 0;
         ScanKeyLoad0N46( ) ;
      }

      /// <summary>
      /// Copies the current cursor 11 row into the fields while the mode is temporarily DSP, then
      /// restores the caller's mode.
      /// </summary>
      void ScanKeyLoad0N46( )
      {
         sMode46 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound46 = 1;
            A307LogUser = BC000N13_A307LogUser[0];
            A435LogUpdUser = BC000N13_A435LogUpdUser[0];
            n435LogUpdUser = BC000N13_n435LogUpdUser[0];
            A434LogUpdDate = BC000N13_A434LogUpdDate[0];
            n434LogUpdDate = BC000N13_n434LogUpdDate[0];
            A285RepGUID = BC000N13_A285RepGUID[0];
            A290LogPwd = BC000N13_A290LogPwd[0];
            A264LogKey = BC000N13_A264LogKey[0];
            A295LogSrvSpecify = BC000N13_A295LogSrvSpecify[0];
            A261LogName = BC000N13_A261LogName[0];
            A306LogChaExpire = BC000N13_A306LogChaExpire[0];
            A305LogChaSrv = BC000N13_A305LogChaSrv[0];
            n305LogChaSrv = BC000N13_n305LogChaSrv[0];
            A278LogChaDate = BC000N13_A278LogChaDate[0];
            n278LogChaDate = BC000N13_n278LogChaDate[0];
            A265LogCha = BC000N13_A265LogCha[0];
            n265LogCha = BC000N13_n265LogCha[0];
            A432LogCreDate = BC000N13_A432LogCreDate[0];
            n432LogCreDate = BC000N13_n432LogCreDate[0];
            A433LogCreUser = BC000N13_A433LogCreUser[0];
            n433LogCreUser = BC000N13_n433LogCreUser[0];
            A1RepId = BC000N13_A1RepId[0];
         }
         Gx_mode = sMode46;
      }

      void ScanKeyEnd0N46( )
      {
         pr_default.close(11);
      }

      /// <summary>
      /// Audit stamp applied on every insert, update and delete that passes validation: LogUpdUser
      /// becomes the current login and LogUpdDate becomes server now, both marked not null.
      /// </summary>
      void AfterConfirm0N46( )
      {
         /* After Confirm Rules */
         bool GAObjSec=false;
         GXt_char1 = A435LogUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A435LogUpdUser = GXt_char1;
         n435LogUpdUser = false;
         GAObjSec = false;
         A434LogUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n434LogUpdDate = false;
      }

      /// <summary>
      /// Empty rule hook. Insert0N46 calls it just before the insert cursor, and any error set here
      /// would skip the write.
      /// </summary>
      void BeforeInsert0N46( )
      {
         /* Before Insert Rules */
      }

      /// <summary>
      /// Empty rule hook called by Update0N46 just before the update cursor.
      /// </summary>
      void BeforeUpdate0N46( )
      {
         /* Before Update Rules */
      }

      /// <summary>
      /// Empty rule hook called by delete before the child rows and the parent are deleted.
      /// </summary>
      void BeforeDelete0N46( )
      {
         /* Before Delete Rules */
      }

      /// <summary>
      /// Empty rule hook called by EndLevel0N46 when no error occurred. It runs before trnEnded is
      /// set, so an error here would keep AfterTrn from running.
      /// </summary>
      void BeforeComplete0N46( )
      {
         /* Before Complete Rules */
      }

      /// <summary>
      /// Empty rule hook, and the first step of every insert, update, delete and confirmation on
      /// the parent level.
      /// </summary>
      protected void BeforeValidate0N46( )
      {
         /* Before Validate Rules */
      }

      void DisableAttributes0N46( )
      {
      }

      /// <summary>
      /// Snapshot for address rows. GX_JID 8 or 0 copies the parent's non-key columns and RepGUID
      /// into Z; it does not copy the row's own key. -8 copies the row key (LogUser, LogSrvCon,
      /// RepId), and is used right after a row is read.
      /// </summary>
      void ZM0N47( short GX_JID )
      {
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z285RepGUID = A285RepGUID;
            Z290LogPwd = A290LogPwd;
            Z264LogKey = A264LogKey;
            Z295LogSrvSpecify = A295LogSrvSpecify;
            Z261LogName = A261LogName;
            Z306LogChaExpire = A306LogChaExpire;
            Z305LogChaSrv = A305LogChaSrv;
            Z278LogChaDate = A278LogChaDate;
            Z265LogCha = A265LogCha;
            Z432LogCreDate = A432LogCreDate;
            Z433LogCreUser = A433LogCreUser;
            Z434LogUpdDate = A434LogUpdDate;
            Z435LogUpdUser = A435LogUpdUser;
         }
         if ( GX_JID == -8 )
         {
            Z307LogUser = A307LogUser;
            Z296LogSrvCon = A296LogSrvCon;
            Z1RepId = A1RepId;
         }
      }

      void standaloneNotModal0N47( )
      {
      }

      void standaloneModal0N47( )
      {
      }

      /// <summary>
      /// Existence read of one address row through cursor 12 by the full three-part key. A hit sets
      /// RcdFound47 and snapshots the key, since the rows carry no other columns.
      /// </summary>
      void Load0N47( )
      {
         /* Using cursor BC000N14 */
         pr_default.execute(12, new Object[] {A1RepId, A307LogUser, A296LogSrvCon});
         if ( (pr_default.getStatus(12) != 101) )
         {
            RcdFound47 = 1;
            ZM0N47( -8) ;
         }
         pr_default.close(12);
         OnLoadActions0N47( ) ;
      }

      void OnLoadActions0N47( )
      {
      }

      /// <summary>
      /// Runs the row-level defaults with Gx_BScreen set to 1, then puts it back to 0 so the
      /// parent's standaloneModal is not blocked afterwards.
      /// </summary>
      void CheckExtendedTable0N47( )
      {
         Gx_BScreen = 1;
         standaloneModal0N47( ) ;
         Gx_BScreen = 0;
      }

      void CloseExtendedTableCursors0N47( )
      {
      }

      void enableDisable0N47( )
      {
      }

      /// <summary>
      /// Existence test for one address row through cursor 13. It sets RcdFound47 to 0 or 1 and
      /// loads nothing.
      /// </summary>
      void GetKey0N47( )
      {
         /* Using cursor BC000N15 */
         pr_default.execute(13, new Object[] {A1RepId, A307LogUser, A296LogSrvCon});
         RcdFound47 = 0;
         if ( (pr_default.getStatus(13) != 101) )
         {
            RcdFound47 = 1;
         }
         pr_default.close(13);
      }

      /// <summary>
      /// Loads one address row through cursor 3's sibling, cursor 1, by the full key and snapshots
      /// it. As on the parent level, the mode is switched to DSP while defaults run and is then
      /// restored. DisableAttributes0N47 runs when the resulting mode is DSP or DLT.
      /// </summary>
      void getByPrimaryKey0N47( )
      {
         /* Using cursor BC000N3 */
         pr_default.execute(1, new Object[] {A1RepId, A307LogUser, A296LogSrvCon});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0N47( 8) ;
            RcdFound47 = 1;
            InitializeNonKey0N47( ) ;
            A296LogSrvCon = BC000N3_A296LogSrvCon[0];
            Z1RepId = A1RepId;
            Z307LogUser = A307LogUser;
            Z296LogSrvCon = A296LogSrvCon;
            sMode47 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0N47( ) ;
            Load0N47( ) ;
            Gx_mode = sMode47;
         }
         else
         {
            RcdFound47 = 0;
            InitializeNonKey0N47( ) ;
            sMode47 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0N47( ) ;
            Gx_mode = sMode47;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            DisableAttributes0N47( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Row-level concurrency check. Outside INS mode, cursor 0 rereads the row, reporting status
      /// 103 as locked and 101 as changed. No column comparison is needed because a row has only
      /// key columns.
      /// </summary>
      void CheckOptimisticConcurrency0N47( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            /* Using cursor BC000N2 */
            pr_default.execute(0, new Object[] {A1RepId, A307LogUser, A296LogSrvCon});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepLoginAdd"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepLoginAdd"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Inserts one address row through cursor 14 after the same validation chain as the parent.
      /// Status 1 is treated as a duplicate key.
      /// </summary>
      void Insert0N47( )
      {
         BeforeValidate0N47( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0N47( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0N47( 0) ;
            CheckOptimisticConcurrency0N47( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0N47( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0N47( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Insert record */
                     pr_default.execute(14, new Object[] {A307LogUser, A296LogSrvCon, A1RepId});
                     pr_default.close(14);
                     dsDefault.SmartCacheProvider.SetUpdated("RepLoginAdd");
                     if ( (pr_default.getStatus(14) == 1) )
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
               Load0N47( ) ;
            }
            EndLevel0N47( ) ;
         }
         CloseExtendedTableCursors0N47( ) ;
      }

      /// <summary>
      /// Row update: runs validation, the concurrency check and a reread, but executes no update
      /// cursor, because an address row has no non-key columns to change.
      /// </summary>
      void Update0N47( )
      {
         BeforeValidate0N47( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0N47( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0N47( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0N47( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0N47( ) ;
                  if ( AnyError == 0 )
                  {
                     this.DeferredUpdate0N47( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           /* Save values for previous() function. */
                           getByPrimaryKey0N47( ) ;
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
            EndLevel0N47( ) ;
         }
         CloseExtendedTableCursors0N47( ) ;
      }

      void DeferredUpdate0N47( )
      {
      }

      /// <summary>
      /// Deletes one address row through cursor 15 using the full key. delete calls this for each
      /// child before removing the parent, and ProcessNestedLevel0N47 calls it for DLT rows.
      /// </summary>
      void Delete0N47( )
      {
         Gx_mode = "DLT";
         this.BeforeValidate0N47( ) ;
         if ( AnyError == 0 )
         {
            this.CheckOptimisticConcurrency0N47( ) ;
         }
         if ( AnyError == 0 )
         {
            this.OnDeleteControls0N47( ) ;
            this.AfterConfirm0N47( ) ;
            if ( AnyError == 0 )
            {
               this.BeforeDelete0N47( ) ;
               if ( AnyError == 0 )
               {
                  /* No cascading delete specified. */
                  /* Using cursor BC000N17 */
                  pr_default.execute(15, new Object[] {A1RepId, A307LogUser, A296LogSrvCon});
                  pr_default.close(15);
                  dsDefault.SmartCacheProvider.SetUpdated("RepLoginAdd");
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
         // Forces DLT mode around EndLevel0N47 so it closes cursor 0 from the concurrency check,
         // then restores the previous mode.
         sMode47 = Gx_mode;
         Gx_mode = "DLT";
         this.EndLevel0N47( ) ;
         Gx_mode = sMode47;
      }

      void OnDeleteControls0N47( )
      {
         standaloneModal0N47( ) ;
      }

      /// <summary>
      /// Closes cursor 0 except in INS mode, where the concurrency check never opened it. On error,
      /// the pending redirect and user return code are cleared.
      /// </summary>
      void EndLevel0N47( )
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
      /// Opens cursor 16 over the address rows of (RepId, LogUser) and takes the first LogSrvCon.
      /// The cursor stays open for ScanKeyNext0N47 until ScanKeyEnd0N47 closes it.
      /// </summary>
      public void ScanKeyStart0N47( )
      {
         /* Using cursor BC000N18 */
         pr_default.execute(16, new Object[] {A1RepId, A307LogUser});
         RcdFound47 = 0;
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound47 = 1;
            A296LogSrvCon = BC000N18_A296LogSrvCon[0];
         }
      }

      /// <summary>
      /// Reads the next address row. RcdFound47 is reset so the loop in callers ends when the
      /// cursor reports no more rows.
      /// </summary>
      protected void ScanKeyNext0N47( )
      {
         /* Scan next routine */
         pr_default.readNext(16);
         RcdFound47 = 0;
         ScanKeyLoad0N47( ) ;
      }

      protected void ScanKeyLoad0N47( )
      {
         sMode47 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(16) != 101) )
         {
            RcdFound47 = 1;
            A296LogSrvCon = BC000N18_A296LogSrvCon[0];
         }
         Gx_mode = sMode47;
      }

      protected void ScanKeyEnd0N47( )
      {
         pr_default.close(16);
      }

      protected void AfterConfirm0N47( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0N47( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0N47( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0N47( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0N47( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0N47( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0N47( )
      {
      }

      /// <summary>
      /// Copies the current fields, mode included, into bcRepLogin.
      /// </summary>
      protected void AddRow0N46( )
      {
         VarsToRow46( bcRepLogin) ;
      }

      /// <summary>
      /// Reads bcRepLogin into the fields with forceLoad 1, so the audit fields are taken from the
      /// SDT as well.
      /// </summary>
      protected void ReadRow0N46( )
      {
         RowToVars46( bcRepLogin, 1) ;
      }

      /// <summary>
      /// Appends a new address item built from the current fields. Its mode is then set to UPD and
      /// its modified flag to 0, overriding what VarsToRow47 wrote, so loaded rows count as
      /// existing and unchanged.
      /// </summary>
      protected void AddRow0N47( )
      {
         SdtRepLogin_Address obj47 ;
         obj47 = new SdtRepLogin_Address(context);
         VarsToRow47( obj47) ;
         ((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).Add(obj47, 0);
         obj47.gxTpr_Mode = "UPD";
         obj47.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Pre-increments the 1-based index and then reads that item. For example, an index of 0
      /// reads Item(1) and leaves the index at 1.
      /// </summary>
      protected void ReadRow0N47( )
      {
         nGXsfl_47_idx = (short)(nGXsfl_47_idx+1);
         RowToVars47( ((SdtRepLogin_Address)((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).Item(nGXsfl_47_idx)), 1) ;
      }

      /// <summary>
      /// Resets every non-key field and its snapshot. Creation date and creator are set to server
      /// now and the current login rather than blank, so a fresh insert carries them. The keys,
      /// RepGUID's snapshot and LogSrvCon are left as they are.
      /// </summary>
      void InitializeNonKey0N46( )
      {
         A435LogUpdUser = "";
         n435LogUpdUser = false;
         A434LogUpdDate = (DateTime)(DateTime.MinValue);
         n434LogUpdDate = false;
         A285RepGUID = "";
         A290LogPwd = "";
         A264LogKey = "";
         A295LogSrvSpecify = false;
         A261LogName = "";
         A306LogChaExpire = 0;
         A305LogChaSrv = "";
         n305LogChaSrv = false;
         A278LogChaDate = (DateTime)(DateTime.MinValue);
         n278LogChaDate = false;
         A265LogCha = "";
         n265LogCha = false;
         A432LogCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n432LogCreDate = false;
         A433LogCreUser = new usergetlogin(context).executeUdp( );
         n433LogCreUser = false;
         Z435LogUpdUser = "";
         Z434LogUpdDate = (DateTime)(DateTime.MinValue);
         Z290LogPwd = "";
         Z264LogKey = "";
         Z295LogSrvSpecify = false;
         Z261LogName = "";
         Z306LogChaExpire = 0;
         Z305LogChaSrv = "";
         Z278LogChaDate = (DateTime)(DateTime.MinValue);
         Z265LogCha = "";
         Z432LogCreDate = (DateTime)(DateTime.MinValue);
         Z433LogCreUser = "";
      }

      /// <summary>
      /// Clears the key pair as well as every non-key field.
      /// </summary>
      void InitAll0N46( )
      {
         A1RepId = 0;
         A307LogUser = "";
         InitializeNonKey0N46( ) ;
      }

      /// <summary>
      /// Restores the creator and creation date from the i-prefixed defaults captured in
      /// initialize.
      /// </summary>
      void StandaloneModalInsert( )
      {
         A433LogCreUser = i433LogCreUser;
         n433LogCreUser = false;
         A432LogCreDate = i432LogCreDate;
         n432LogCreDate = false;
      }

      protected void InitializeNonKey0N47( )
      {
      }

      /// <summary>
      /// Clears LogSrvCon; rows have no other fields to reset.
      /// </summary>
      void InitAll0N47( )
      {
         A296LogSrvCon = "";
         InitializeNonKey0N47( ) ;
      }

      protected void StandaloneModalInsert0N47( )
      {
      }

      /// <summary>
      /// Writes the fields into the SDT: current values, the Z snapshot as the _Z properties, and
      /// the null flags converted to 0 or 1 in the _N properties. The mode is written twice, at the
      /// start and at the end.
      /// </summary>
      public void VarsToRow46( SdtRepLogin obj46 )
      {
         obj46.gxTpr_Mode = Gx_mode;
         obj46.gxTpr_Logupduser = A435LogUpdUser;
         obj46.gxTpr_Logupddate = A434LogUpdDate;
         obj46.gxTpr_Repguid = A285RepGUID;
         obj46.gxTpr_Logpwd = A290LogPwd;
         obj46.gxTpr_Logkey = A264LogKey;
         obj46.gxTpr_Logsrvspecify = A295LogSrvSpecify;
         obj46.gxTpr_Logname = A261LogName;
         obj46.gxTpr_Logchaexpire = A306LogChaExpire;
         obj46.gxTpr_Logchasrv = A305LogChaSrv;
         obj46.gxTpr_Logchadate = A278LogChaDate;
         obj46.gxTpr_Logcha = A265LogCha;
         obj46.gxTpr_Logcredate = A432LogCreDate;
         obj46.gxTpr_Logcreuser = A433LogCreUser;
         obj46.gxTpr_Repid = A1RepId;
         obj46.gxTpr_Loguser = A307LogUser;
         obj46.gxTpr_Repid_Z = Z1RepId;
         obj46.gxTpr_Repguid_Z = Z285RepGUID;
         obj46.gxTpr_Loguser_Z = Z307LogUser;
         obj46.gxTpr_Logpwd_Z = Z290LogPwd;
         obj46.gxTpr_Logkey_Z = Z264LogKey;
         obj46.gxTpr_Logsrvspecify_Z = Z295LogSrvSpecify;
         obj46.gxTpr_Logname_Z = Z261LogName;
         obj46.gxTpr_Logchaexpire_Z = Z306LogChaExpire;
         obj46.gxTpr_Logchasrv_Z = Z305LogChaSrv;
         obj46.gxTpr_Logchadate_Z = Z278LogChaDate;
         obj46.gxTpr_Logcha_Z = Z265LogCha;
         obj46.gxTpr_Logcredate_Z = Z432LogCreDate;
         obj46.gxTpr_Logcreuser_Z = Z433LogCreUser;
         obj46.gxTpr_Logupddate_Z = Z434LogUpdDate;
         obj46.gxTpr_Logupduser_Z = Z435LogUpdUser;
         obj46.gxTpr_Logchasrv_N = (short)(Convert.ToInt16(n305LogChaSrv));
         obj46.gxTpr_Logchadate_N = (short)(Convert.ToInt16(n278LogChaDate));
         obj46.gxTpr_Logcha_N = (short)(Convert.ToInt16(n265LogCha));
         obj46.gxTpr_Logcredate_N = (short)(Convert.ToInt16(n432LogCreDate));
         obj46.gxTpr_Logcreuser_N = (short)(Convert.ToInt16(n433LogCreUser));
         obj46.gxTpr_Logupddate_N = (short)(Convert.ToInt16(n434LogUpdDate));
         obj46.gxTpr_Logupduser_N = (short)(Convert.ToInt16(n435LogUpdUser));
         obj46.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Writes only the key pair into the SDT, leaving every other property unchanged.
      /// </summary>
      public void KeyVarsToRow46( SdtRepLogin obj46 )
      {
         obj46.gxTpr_Repid = A1RepId;
         obj46.gxTpr_Loguser = A307LogUser;
         return  ;
      }

      /// <summary>
      /// Reads the SDT into the fields. forceLoad 1 also takes the four audit fields (update user
      /// and date, creation date and creator). With 0, the component keeps its own current values
      /// for those four. For example, Save passes 0, so an update date set by the caller in the SDT
      /// is not used, and AfterConfirm0N46 stamps a new one anyway. The null flags are overwritten
      /// from the _N properties at the end in both cases.
      /// </summary>
      public void RowToVars46( SdtRepLogin obj46 ,
                               int forceLoad )
      {
         Gx_mode = obj46.gxTpr_Mode;
         if ( forceLoad == 1 )
         {
            A435LogUpdUser = obj46.gxTpr_Logupduser;
            n435LogUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A434LogUpdDate = obj46.gxTpr_Logupddate;
            n434LogUpdDate = false;
         }
         A285RepGUID = obj46.gxTpr_Repguid;
         A290LogPwd = obj46.gxTpr_Logpwd;
         A264LogKey = obj46.gxTpr_Logkey;
         A295LogSrvSpecify = obj46.gxTpr_Logsrvspecify;
         A261LogName = obj46.gxTpr_Logname;
         A306LogChaExpire = obj46.gxTpr_Logchaexpire;
         A305LogChaSrv = obj46.gxTpr_Logchasrv;
         n305LogChaSrv = false;
         A278LogChaDate = obj46.gxTpr_Logchadate;
         n278LogChaDate = false;
         A265LogCha = obj46.gxTpr_Logcha;
         n265LogCha = false;
         if ( forceLoad == 1 )
         {
            A432LogCreDate = obj46.gxTpr_Logcredate;
            n432LogCreDate = false;
         }
         if ( forceLoad == 1 )
         {
            A433LogCreUser = obj46.gxTpr_Logcreuser;
            n433LogCreUser = false;
         }
         A1RepId = obj46.gxTpr_Repid;
         A307LogUser = obj46.gxTpr_Loguser;
         Z1RepId = obj46.gxTpr_Repid_Z;
         Z285RepGUID = obj46.gxTpr_Repguid_Z;
         Z307LogUser = obj46.gxTpr_Loguser_Z;
         Z290LogPwd = obj46.gxTpr_Logpwd_Z;
         Z264LogKey = obj46.gxTpr_Logkey_Z;
         Z295LogSrvSpecify = obj46.gxTpr_Logsrvspecify_Z;
         Z261LogName = obj46.gxTpr_Logname_Z;
         Z306LogChaExpire = obj46.gxTpr_Logchaexpire_Z;
         Z305LogChaSrv = obj46.gxTpr_Logchasrv_Z;
         Z278LogChaDate = obj46.gxTpr_Logchadate_Z;
         Z265LogCha = obj46.gxTpr_Logcha_Z;
         Z432LogCreDate = obj46.gxTpr_Logcredate_Z;
         Z433LogCreUser = obj46.gxTpr_Logcreuser_Z;
         Z434LogUpdDate = obj46.gxTpr_Logupddate_Z;
         Z435LogUpdUser = obj46.gxTpr_Logupduser_Z;
         n305LogChaSrv = (bool)(Convert.ToBoolean(obj46.gxTpr_Logchasrv_N));
         n278LogChaDate = (bool)(Convert.ToBoolean(obj46.gxTpr_Logchadate_N));
         n265LogCha = (bool)(Convert.ToBoolean(obj46.gxTpr_Logcha_N));
         n432LogCreDate = (bool)(Convert.ToBoolean(obj46.gxTpr_Logcredate_N));
         n433LogCreUser = (bool)(Convert.ToBoolean(obj46.gxTpr_Logcreuser_N));
         n434LogUpdDate = (bool)(Convert.ToBoolean(obj46.gxTpr_Logupddate_N));
         n435LogUpdUser = (bool)(Convert.ToBoolean(obj46.gxTpr_Logupduser_N));
         Gx_mode = obj46.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// Writes one row's mode, LogSrvCon, its snapshot and the current modified flag into the
      /// collection item.
      /// </summary>
      public void VarsToRow47( SdtRepLogin_Address obj47 )
      {
         obj47.gxTpr_Mode = Gx_mode;
         obj47.gxTpr_Logsrvcon = A296LogSrvCon;
         obj47.gxTpr_Logsrvcon_Z = Z296LogSrvCon;
         obj47.gxTpr_Modified = nIsMod_47;
         return  ;
      }

      /// <summary>
      /// Writes only LogSrvCon back, so the row's mode and modified flag stay as they are.
      /// </summary>
      public void KeyVarsToRow47( SdtRepLogin_Address obj47 )
      {
         obj47.gxTpr_Logsrvcon = A296LogSrvCon;
         return  ;
      }

      /// <summary>
      /// Reads one collection item's mode, LogSrvCon, snapshot and modified flag into the shared
      /// row fields.
      /// </summary>
      public void RowToVars47( SdtRepLogin_Address obj47 ,
                               int forceLoad )
      {
         Gx_mode = obj47.gxTpr_Mode;
         A296LogSrvCon = obj47.gxTpr_Logsrvcon;
         Z296LogSrvCon = obj47.gxTpr_Logsrvcon_Z;
         nIsMod_47 = obj47.gxTpr_Modified;
         return  ;
      }

      /// <summary>
      /// Loads the record whose key is given in obj (element 0 is RepId as int, element 1 is
      /// LogUser as string) into bcRepLogin. Messages go to LclMsgLst for the duration, and the
      /// caller's list is restored at the end. A missing key sets INS mode, checks that the GAMRep
      /// exists and adds a key-not-found error. A found key sets UPD mode and rebuilds the address
      /// collection from the database.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A1RepId = (int)getParm(obj,0);
         A307LogUser = (string)getParm(obj,1);
         AnyError = 0;
         // The local list is cleared so GetMessages reports only this call's messages.
         context.GX_msglist.removeAllItems();
         InitializeNonKey0N46( ) ;
         ScanKeyStart0N46( ) ;
         if ( RcdFound46 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000N12 */
            pr_default.execute(10, new Object[] {A1RepId});
            if ( (pr_default.getStatus(10) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            A285RepGUID = BC000N12_A285RepGUID[0];
            pr_default.close(10);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z307LogUser = A307LogUser;
         }
         // Runs the -6 snapshot on both branches, so on a miss Z simply copies the reset defaults.
         ZM0N46( -6) ;
         OnLoadActions0N46( ) ;
         AddRow0N46( ) ;
         ((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).ClearCollection();
         if ( RcdFound46 == 1 )
         {
            ScanKeyStart0N47( ) ;
            // AddRow0N47 appends and does not use this index; it is only kept in step with the
            // number of rows added.
            nGXsfl_47_idx = 1;
            while ( RcdFound47 != 0 )
            {
               Z1RepId = A1RepId;
               Z307LogUser = A307LogUser;
               Z296LogSrvCon = A296LogSrvCon;
               ZM0N47( -8) ;
               OnLoadActions0N47( ) ;
               nRcdExists_47 = 1;
               nIsMod_47 = 0;
               AddRow0N47( ) ;
               nGXsfl_47_idx = (short)(nGXsfl_47_idx+1);
               ScanKeyNext0N47( ) ;
            }
            ScanKeyEnd0N47( ) ;
         }
         ScanKeyEnd0N46( ) ;
         // The key-not-found error is added after the SDT was already written in INS mode, so
         // callers should test Errors() rather than the mode.
         if ( RcdFound46 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey, but the key is taken from the SDT already set on this component.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         // The key comes from the SDT already held. forceLoad 0 keeps the component's own audit
         // field values.
         RowToVars46( bcRepLogin, 0) ;
         ScanKeyStart0N46( ) ;
         if ( RcdFound46 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000N12 */
            pr_default.execute(10, new Object[] {A1RepId});
            if ( (pr_default.getStatus(10) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            A285RepGUID = BC000N12_A285RepGUID[0];
            pr_default.close(10);
         }
         else
         {
            Gx_mode = "UPD";
            Z1RepId = A1RepId;
            Z307LogUser = A307LogUser;
         }
         ZM0N46( -6) ;
         OnLoadActions0N46( ) ;
         AddRow0N46( ) ;
         ((GeneXus.Utils.GxSimpleCollection)bcRepLogin.gxTpr_Addresslist).ClearCollection();
         if ( RcdFound46 == 1 )
         {
            ScanKeyStart0N47( ) ;
            nGXsfl_47_idx = 1;
            while ( RcdFound47 != 0 )
            {
               Z1RepId = A1RepId;
               Z307LogUser = A307LogUser;
               Z296LogSrvCon = A296LogSrvCon;
               ZM0N47( -8) ;
               OnLoadActions0N47( ) ;
               nRcdExists_47 = 1;
               nIsMod_47 = 0;
               AddRow0N47( ) ;
               nGXsfl_47_idx = (short)(nGXsfl_47_idx+1);
               ScanKeyNext0N47( ) ;
            }
            ScanKeyEnd0N47( ) ;
         }
         ScanKeyEnd0N46( ) ;
         if ( RcdFound46 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Persists bcRepLogin. INS mode inserts. Otherwise, when the key exists and matches the Z
      /// snapshot, DLT deletes and anything else updates. A key that differs from its snapshot on
      /// an existing record is restored and rejected. When the key does not exist, DLT is rejected,
      /// UPD is rejected as deleted or changed-key, and any other mode falls back to an insert.
      /// Messages go to LclMsgLst, and the final state is written back to the SDT.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // IsConfirmed is set up front, so Save does not require a prior Check.
         IsConfirmed = 1;
         RowToVars46( bcRepLogin, 0) ;
         nKeyPressed = 1;
         GetKey0N46( ) ;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            Insert0N46( ) ;
         }
         else
         {
            if ( RcdFound46 == 1 )
            {
               if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A307LogUser, Z307LogUser) != 0 ) )
               {
                  A1RepId = Z1RepId;
                  A307LogUser = Z307LogUser;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
               {
                  delete( ) ;
                  // AfterTrn already runs here for a delete. The call after the branches then
                  // finds trnEnded at 0 and does nothing.
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0N46( ) ;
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
                  if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A307LogUser, Z307LogUser) != 0 ) )
                  {
                     if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0N46( ) ;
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
                        Insert0N46( ) ;
                     }
                  }
               }
            }
         }
         // After a successful insert, this switches the component and the SDT to UPD mode before
         // the fields are written back.
         AfterTrn( ) ;
         VarsToRow46( bcRepLogin) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Runs the same branch selection as Save but only validates, through the *_Check methods,
      /// and then closes the read cursors 3, 1 and 10 and rolls back the data stores. Nothing is
      /// kept in the database. The SDT receives the validated field values, and errors land in
      /// LclMsgLst.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars46( bcRepLogin, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0N46( ) ;
         if ( RcdFound46 == 1 )
         {
            if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A307LogUser, Z307LogUser) != 0 ) )
               {
                  A1RepId = Z1RepId;
                  A307LogUser = Z307LogUser;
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
            if ( ( A1RepId != Z1RepId ) || ( StringUtil.StrCmp(A307LogUser, Z307LogUser) != 0 ) )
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
         pr_default.close(10);
         // Rolling back discards anything the validation cursors touched, so Check leaves no
         // database change behind.
         context.RollbackDataStores("RepLogin_BC");
         VarsToRow46( bcRepLogin) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Maps the last operation's AnyError to 0 for success and 1 for failure.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return (GeneXus.Utils.GxContentInfo)(null) ;
      }

      /// <summary>
      /// Returns the component's own message list, which holds the messages of the last LoadKey,
      /// Load, Save or Check.
      /// </summary>
      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Takes the mode from the SDT, storing it in Gx_mode as a side effect, so the answer follows
      /// whatever the caller last set on bcRepLogin.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcRepLogin.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the field and the SDT mode in step.
      /// </summary>
      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcRepLogin.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Attaches an SDT. For a new object, sdtToBc 1 copies the component's fields into it, and
      /// any other value loads the fields from it with forceLoad 1. For either object, an empty
      /// mode is defaulted to INS. For example, attaching a fresh SDT with no mode makes the next
      /// Save insert.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcRepLogin )
         {
            bcRepLogin = (SdtRepLogin)(sdt);
            if ( StringUtil.StrCmp(bcRepLogin.gxTpr_Mode, "") == 0 )
            {
               bcRepLogin.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow46( bcRepLogin) ;
            }
            else
            {
               RowToVars46( bcRepLogin, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcRepLogin.gxTpr_Mode, "") == 0 )
            {
               bcRepLogin.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Reloads every field from the SDT, audit fields included, because forceLoad is 1.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars46( bcRepLogin, 1) ;
      }

      public SdtRepLogin RepLogin_BC
      {
         get {
            return bcRepLogin ;
         }

      }

      /// <summary>
      /// Web entry point: it only creates objects and initializes, and does not load or save
      /// anything.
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
      /// Flushes output and closes cursors 1, 3 and 10. Connections are closed only when this
      /// component created its own context.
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
         pr_default.close(3);
         pr_default.close(10);
      }

      /// <summary>
      /// Prepares all state: blank fields and snapshots, the cursor buffers, the message lists and
      /// pr_default. The insert defaults (server now and current login) are then placed in the A, Z
      /// and i fields, and the Start event runs. This must happen before any load, save or check,
      /// since pr_default is built here.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z307LogUser = "";
         A307LogUser = "";
         sMode46 = "";
         AV17LogKey = "";
         Z435LogUpdUser = "";
         A435LogUpdUser = "";
         Z434LogUpdDate = (DateTime)(DateTime.MinValue);
         A434LogUpdDate = (DateTime)(DateTime.MinValue);
         Z290LogPwd = "";
         A290LogPwd = "";
         Z264LogKey = "";
         A264LogKey = "";
         Z261LogName = "";
         A261LogName = "";
         Z305LogChaSrv = "";
         A305LogChaSrv = "";
         Z278LogChaDate = (DateTime)(DateTime.MinValue);
         A278LogChaDate = (DateTime)(DateTime.MinValue);
         Z265LogCha = "";
         A265LogCha = "";
         Z432LogCreDate = (DateTime)(DateTime.MinValue);
         A432LogCreDate = (DateTime)(DateTime.MinValue);
         Z433LogCreUser = "";
         A433LogCreUser = "";
         Z296LogSrvCon = "";
         A296LogSrvCon = "";
         Z285RepGUID = "";
         A285RepGUID = "";
         BC000N7_A307LogUser = new string[] {""} ;
         BC000N7_A435LogUpdUser = new string[] {""} ;
         BC000N7_n435LogUpdUser = new bool[] {false} ;
         BC000N7_A434LogUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000N7_n434LogUpdDate = new bool[] {false} ;
         BC000N7_A285RepGUID = new string[] {""} ;
         BC000N7_A290LogPwd = new string[] {""} ;
         BC000N7_A264LogKey = new string[] {""} ;
         BC000N7_A295LogSrvSpecify = new bool[] {false} ;
         BC000N7_A261LogName = new string[] {""} ;
         BC000N7_A306LogChaExpire = new short[1] ;
         BC000N7_A305LogChaSrv = new string[] {""} ;
         BC000N7_n305LogChaSrv = new bool[] {false} ;
         BC000N7_A278LogChaDate = new DateTime[] {DateTime.MinValue} ;
         BC000N7_n278LogChaDate = new bool[] {false} ;
         BC000N7_A265LogCha = new string[] {""} ;
         BC000N7_n265LogCha = new bool[] {false} ;
         BC000N7_A432LogCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000N7_n432LogCreDate = new bool[] {false} ;
         BC000N7_A433LogCreUser = new string[] {""} ;
         BC000N7_n433LogCreUser = new bool[] {false} ;
         BC000N7_A1RepId = new int[1] ;
         BC000N6_A285RepGUID = new string[] {""} ;
         BC000N8_A1RepId = new int[1] ;
         BC000N8_A307LogUser = new string[] {""} ;
         BC000N5_A307LogUser = new string[] {""} ;
         BC000N5_A435LogUpdUser = new string[] {""} ;
         BC000N5_n435LogUpdUser = new bool[] {false} ;
         BC000N5_A434LogUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000N5_n434LogUpdDate = new bool[] {false} ;
         BC000N5_A290LogPwd = new string[] {""} ;
         BC000N5_A264LogKey = new string[] {""} ;
         BC000N5_A295LogSrvSpecify = new bool[] {false} ;
         BC000N5_A261LogName = new string[] {""} ;
         BC000N5_A306LogChaExpire = new short[1] ;
         BC000N5_A305LogChaSrv = new string[] {""} ;
         BC000N5_n305LogChaSrv = new bool[] {false} ;
         BC000N5_A278LogChaDate = new DateTime[] {DateTime.MinValue} ;
         BC000N5_n278LogChaDate = new bool[] {false} ;
         BC000N5_A265LogCha = new string[] {""} ;
         BC000N5_n265LogCha = new bool[] {false} ;
         BC000N5_A432LogCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000N5_n432LogCreDate = new bool[] {false} ;
         BC000N5_A433LogCreUser = new string[] {""} ;
         BC000N5_n433LogCreUser = new bool[] {false} ;
         BC000N5_A1RepId = new int[1] ;
         BC000N4_A307LogUser = new string[] {""} ;
         BC000N4_A435LogUpdUser = new string[] {""} ;
         BC000N4_n435LogUpdUser = new bool[] {false} ;
         BC000N4_A434LogUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000N4_n434LogUpdDate = new bool[] {false} ;
         BC000N4_A290LogPwd = new string[] {""} ;
         BC000N4_A264LogKey = new string[] {""} ;
         BC000N4_A295LogSrvSpecify = new bool[] {false} ;
         BC000N4_A261LogName = new string[] {""} ;
         BC000N4_A306LogChaExpire = new short[1] ;
         BC000N4_A305LogChaSrv = new string[] {""} ;
         BC000N4_n305LogChaSrv = new bool[] {false} ;
         BC000N4_A278LogChaDate = new DateTime[] {DateTime.MinValue} ;
         BC000N4_n278LogChaDate = new bool[] {false} ;
         BC000N4_A265LogCha = new string[] {""} ;
         BC000N4_n265LogCha = new bool[] {false} ;
         BC000N4_A432LogCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000N4_n432LogCreDate = new bool[] {false} ;
         BC000N4_A433LogCreUser = new string[] {""} ;
         BC000N4_n433LogCreUser = new bool[] {false} ;
         BC000N4_A1RepId = new int[1] ;
         BC000N12_A285RepGUID = new string[] {""} ;
         BC000N13_A307LogUser = new string[] {""} ;
         BC000N13_A435LogUpdUser = new string[] {""} ;
         BC000N13_n435LogUpdUser = new bool[] {false} ;
         BC000N13_A434LogUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000N13_n434LogUpdDate = new bool[] {false} ;
         BC000N13_A285RepGUID = new string[] {""} ;
         BC000N13_A290LogPwd = new string[] {""} ;
         BC000N13_A264LogKey = new string[] {""} ;
         BC000N13_A295LogSrvSpecify = new bool[] {false} ;
         BC000N13_A261LogName = new string[] {""} ;
         BC000N13_A306LogChaExpire = new short[1] ;
         BC000N13_A305LogChaSrv = new string[] {""} ;
         BC000N13_n305LogChaSrv = new bool[] {false} ;
         BC000N13_A278LogChaDate = new DateTime[] {DateTime.MinValue} ;
         BC000N13_n278LogChaDate = new bool[] {false} ;
         BC000N13_A265LogCha = new string[] {""} ;
         BC000N13_n265LogCha = new bool[] {false} ;
         BC000N13_A432LogCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000N13_n432LogCreDate = new bool[] {false} ;
         BC000N13_A433LogCreUser = new string[] {""} ;
         BC000N13_n433LogCreUser = new bool[] {false} ;
         BC000N13_A1RepId = new int[1] ;
         GXt_char1 = "";
         BC000N14_A307LogUser = new string[] {""} ;
         BC000N14_A296LogSrvCon = new string[] {""} ;
         BC000N14_A1RepId = new int[1] ;
         BC000N15_A1RepId = new int[1] ;
         BC000N15_A307LogUser = new string[] {""} ;
         BC000N15_A296LogSrvCon = new string[] {""} ;
         BC000N3_A307LogUser = new string[] {""} ;
         BC000N3_A296LogSrvCon = new string[] {""} ;
         BC000N3_A1RepId = new int[1] ;
         sMode47 = "";
         BC000N2_A307LogUser = new string[] {""} ;
         BC000N2_A296LogSrvCon = new string[] {""} ;
         BC000N2_A1RepId = new int[1] ;
         BC000N18_A307LogUser = new string[] {""} ;
         BC000N18_A296LogSrvCon = new string[] {""} ;
         BC000N18_A1RepId = new int[1] ;
         i433LogCreUser = "";
         i432LogCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         // Binds each cursor index of replogin_bc__default to its buffer arrays by position: index
         // 0 to BC000N2 through index 16 to BC000N18. Indexes 7, 8, 9, 14 and 15 are the insert,
         // update and delete cursors and return no columns. Array order must match the column
         // order of each cursor.
         pr_default = new DataStoreProvider(context, new replogin_bc__default(),
            new Object[][] {
                new Object[] {
               BC000N2_A307LogUser, BC000N2_A296LogSrvCon, BC000N2_A1RepId
               }
               , new Object[] {
               BC000N3_A307LogUser, BC000N3_A296LogSrvCon, BC000N3_A1RepId
               }
               , new Object[] {
               BC000N4_A307LogUser, BC000N4_A435LogUpdUser, BC000N4_n435LogUpdUser, BC000N4_A434LogUpdDate, BC000N4_n434LogUpdDate, BC000N4_A290LogPwd, BC000N4_A264LogKey, BC000N4_A295LogSrvSpecify, BC000N4_A261LogName, BC000N4_A306LogChaExpire,
               BC000N4_A305LogChaSrv, BC000N4_n305LogChaSrv, BC000N4_A278LogChaDate, BC000N4_n278LogChaDate, BC000N4_A265LogCha, BC000N4_n265LogCha, BC000N4_A432LogCreDate, BC000N4_n432LogCreDate, BC000N4_A433LogCreUser, BC000N4_n433LogCreUser,
               BC000N4_A1RepId
               }
               , new Object[] {
               BC000N5_A307LogUser, BC000N5_A435LogUpdUser, BC000N5_n435LogUpdUser, BC000N5_A434LogUpdDate, BC000N5_n434LogUpdDate, BC000N5_A290LogPwd, BC000N5_A264LogKey, BC000N5_A295LogSrvSpecify, BC000N5_A261LogName, BC000N5_A306LogChaExpire,
               BC000N5_A305LogChaSrv, BC000N5_n305LogChaSrv, BC000N5_A278LogChaDate, BC000N5_n278LogChaDate, BC000N5_A265LogCha, BC000N5_n265LogCha, BC000N5_A432LogCreDate, BC000N5_n432LogCreDate, BC000N5_A433LogCreUser, BC000N5_n433LogCreUser,
               BC000N5_A1RepId
               }
               , new Object[] {
               BC000N6_A285RepGUID
               }
               , new Object[] {
               BC000N7_A307LogUser, BC000N7_A435LogUpdUser, BC000N7_n435LogUpdUser, BC000N7_A434LogUpdDate, BC000N7_n434LogUpdDate, BC000N7_A285RepGUID, BC000N7_A290LogPwd, BC000N7_A264LogKey, BC000N7_A295LogSrvSpecify, BC000N7_A261LogName,
               BC000N7_A306LogChaExpire, BC000N7_A305LogChaSrv, BC000N7_n305LogChaSrv, BC000N7_A278LogChaDate, BC000N7_n278LogChaDate, BC000N7_A265LogCha, BC000N7_n265LogCha, BC000N7_A432LogCreDate, BC000N7_n432LogCreDate, BC000N7_A433LogCreUser,
               BC000N7_n433LogCreUser, BC000N7_A1RepId
               }
               , new Object[] {
               BC000N8_A1RepId, BC000N8_A307LogUser
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000N12_A285RepGUID
               }
               , new Object[] {
               BC000N13_A307LogUser, BC000N13_A435LogUpdUser, BC000N13_n435LogUpdUser, BC000N13_A434LogUpdDate, BC000N13_n434LogUpdDate, BC000N13_A285RepGUID, BC000N13_A290LogPwd, BC000N13_A264LogKey, BC000N13_A295LogSrvSpecify, BC000N13_A261LogName,
               BC000N13_A306LogChaExpire, BC000N13_A305LogChaSrv, BC000N13_n305LogChaSrv, BC000N13_A278LogChaDate, BC000N13_n278LogChaDate, BC000N13_A265LogCha, BC000N13_n265LogCha, BC000N13_A432LogCreDate, BC000N13_n432LogCreDate, BC000N13_A433LogCreUser,
               BC000N13_n433LogCreUser, BC000N13_A1RepId
               }
               , new Object[] {
               BC000N14_A307LogUser, BC000N14_A296LogSrvCon, BC000N14_A1RepId
               }
               , new Object[] {
               BC000N15_A1RepId, BC000N15_A307LogUser, BC000N15_A296LogSrvCon
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000N18_A307LogUser, BC000N18_A296LogSrvCon, BC000N18_A1RepId
               }
            }
         );
         // Insert defaults are captured here in three places: the i-fields used by
         // StandaloneModalInsert, and the A and Z fields. The same three calls are made for the
         // creator.
         Z432LogCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n432LogCreDate = false;
         A432LogCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n432LogCreDate = false;
         i432LogCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n432LogCreDate = false;
         Z433LogCreUser = new usergetlogin(context).executeUdp( );
         n433LogCreUser = false;
         A433LogCreUser = new usergetlogin(context).executeUdp( );
         n433LogCreUser = false;
         i433LogCreUser = new usergetlogin(context).executeUdp( );
         n433LogCreUser = false;
         INITTRN();
         /* Execute Start event if defined. */
         /* Execute user event: E120N2 */
         E120N2 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by Save and by a successful confirmation. The *_Check paths reset it to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Error flag checked between steps. Any step that sets it to 1 stops the later steps of the
      /// current operation, and Errors() reports it.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Modified flag of the address row being processed, read from and written back to the row's
      /// Modified property.
      /// </summary>
      private short nIsMod_47 ;
      /// <summary>
      /// 1 when the last address-row lookup or scan found a row, otherwise 0. It drives the scan
      /// loops and the row-mode choices.
      /// </summary>
      private short RcdFound47 ;
      private short AV21flag ;
      private short GX_JID ;
      private short Z306LogChaExpire ;
      private short A306LogChaExpire ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last RepLogin lookup or scan found the record, otherwise 0. Save and Check
      /// branch on it.
      /// </summary>
      private short RcdFound46 ;
      private short nRcdExists_47 ;
      private short Gxremove47 ;
      /// <summary>
      /// 1-based position in the address collection. Loops start it at 0 because ReadRow0N47
      /// increments it before reading.
      /// </summary>
      private short nGXsfl_47_idx=1 ;
      private String scmdbuf ;
      private String PreviousTooltip ;
      private String PreviousCaption ;
      /// <summary>
      /// Current mode, one of INS, UPD, DLT, DSP or empty. The save and restore pairs through
      /// sMode46 and sMode47 keep nested calls from changing the caller's mode.
      /// </summary>
      private String Gx_mode ;
      private String sMode46 ;
      private String AV17LogKey ;
      private String GXt_char1 ;
      private String sMode47 ;
      private DateTime Z434LogUpdDate ;
      private DateTime A434LogUpdDate ;
      private DateTime Z278LogChaDate ;
      private DateTime A278LogChaDate ;
      private DateTime Z432LogCreDate ;
      private DateTime A432LogCreDate ;
      private DateTime i432LogCreDate ;
      /// <summary>
      /// Set to 1 by EndLevel0N46 on success and consumed by AfterTrn.
      /// </summary>
      private int trnEnded ;
      private int Z1RepId ;
      private int A1RepId ;
      private bool Z295LogSrvSpecify ;
      private bool A295LogSrvSpecify ;
      private bool n433LogCreUser ;
      private bool n432LogCreDate ;
      private bool n435LogUpdUser ;
      private bool n434LogUpdDate ;
      private bool n305LogChaSrv ;
      private bool n278LogChaDate ;
      private bool n265LogCha ;
      /// <summary>
      /// Accumulates the column comparison in CheckOptimisticConcurrency0N46 across its three
      /// condition groups.
      /// </summary>
      private bool Gx_longc ;
      private String Z307LogUser ;
      private String A307LogUser ;
      private String Z435LogUpdUser ;
      private String A435LogUpdUser ;
      private String Z433LogCreUser ;
      private String A433LogCreUser ;
      private String i433LogCreUser ;
      private String Z290LogPwd ;
      private String A290LogPwd ;
      private String Z264LogKey ;
      private String A264LogKey ;
      private String Z261LogName ;
      private String A261LogName ;
      private String Z305LogChaSrv ;
      private String A305LogChaSrv ;
      private String Z265LogCha ;
      private String A265LogCha ;
      private String Z296LogSrvCon ;
      private String A296LogSrvCon ;
      private String Z285RepGUID ;
      private String A285RepGUID ;
      /// <summary>
      /// The SDT this component reads from and writes to. It is set by SetSDT and exposed through
      /// RepLogin_BC.
      /// </summary>
      private SdtRepLogin bcRepLogin ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Executes the cursors by index and fills the buffer arrays bound in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that a cursor fills on each read. Element 0 always holds the current
      /// row, and every read copies from [0].
      /// </summary>
      private String[] BC000N7_A307LogUser ;
      private String[] BC000N7_A435LogUpdUser ;
      private bool[] BC000N7_n435LogUpdUser ;
      private DateTime[] BC000N7_A434LogUpdDate ;
      private bool[] BC000N7_n434LogUpdDate ;
      private String[] BC000N7_A285RepGUID ;
      private String[] BC000N7_A290LogPwd ;
      private String[] BC000N7_A264LogKey ;
      private bool[] BC000N7_A295LogSrvSpecify ;
      private String[] BC000N7_A261LogName ;
      private short[] BC000N7_A306LogChaExpire ;
      private String[] BC000N7_A305LogChaSrv ;
      private bool[] BC000N7_n305LogChaSrv ;
      private DateTime[] BC000N7_A278LogChaDate ;
      private bool[] BC000N7_n278LogChaDate ;
      private String[] BC000N7_A265LogCha ;
      private bool[] BC000N7_n265LogCha ;
      private DateTime[] BC000N7_A432LogCreDate ;
      private bool[] BC000N7_n432LogCreDate ;
      private String[] BC000N7_A433LogCreUser ;
      private bool[] BC000N7_n433LogCreUser ;
      private int[] BC000N7_A1RepId ;
      private String[] BC000N6_A285RepGUID ;
      private int[] BC000N8_A1RepId ;
      private String[] BC000N8_A307LogUser ;
      private String[] BC000N5_A307LogUser ;
      private String[] BC000N5_A435LogUpdUser ;
      private bool[] BC000N5_n435LogUpdUser ;
      private DateTime[] BC000N5_A434LogUpdDate ;
      private bool[] BC000N5_n434LogUpdDate ;
      private String[] BC000N5_A290LogPwd ;
      private String[] BC000N5_A264LogKey ;
      private bool[] BC000N5_A295LogSrvSpecify ;
      private String[] BC000N5_A261LogName ;
      private short[] BC000N5_A306LogChaExpire ;
      private String[] BC000N5_A305LogChaSrv ;
      private bool[] BC000N5_n305LogChaSrv ;
      private DateTime[] BC000N5_A278LogChaDate ;
      private bool[] BC000N5_n278LogChaDate ;
      private String[] BC000N5_A265LogCha ;
      private bool[] BC000N5_n265LogCha ;
      private DateTime[] BC000N5_A432LogCreDate ;
      private bool[] BC000N5_n432LogCreDate ;
      private String[] BC000N5_A433LogCreUser ;
      private bool[] BC000N5_n433LogCreUser ;
      private int[] BC000N5_A1RepId ;
      private String[] BC000N4_A307LogUser ;
      private String[] BC000N4_A435LogUpdUser ;
      private bool[] BC000N4_n435LogUpdUser ;
      private DateTime[] BC000N4_A434LogUpdDate ;
      private bool[] BC000N4_n434LogUpdDate ;
      private String[] BC000N4_A290LogPwd ;
      private String[] BC000N4_A264LogKey ;
      private bool[] BC000N4_A295LogSrvSpecify ;
      private String[] BC000N4_A261LogName ;
      private short[] BC000N4_A306LogChaExpire ;
      private String[] BC000N4_A305LogChaSrv ;
      private bool[] BC000N4_n305LogChaSrv ;
      private DateTime[] BC000N4_A278LogChaDate ;
      private bool[] BC000N4_n278LogChaDate ;
      private String[] BC000N4_A265LogCha ;
      private bool[] BC000N4_n265LogCha ;
      private DateTime[] BC000N4_A432LogCreDate ;
      private bool[] BC000N4_n432LogCreDate ;
      private String[] BC000N4_A433LogCreUser ;
      private bool[] BC000N4_n433LogCreUser ;
      private int[] BC000N4_A1RepId ;
      private String[] BC000N12_A285RepGUID ;
      private String[] BC000N13_A307LogUser ;
      private String[] BC000N13_A435LogUpdUser ;
      private bool[] BC000N13_n435LogUpdUser ;
      private DateTime[] BC000N13_A434LogUpdDate ;
      private bool[] BC000N13_n434LogUpdDate ;
      private String[] BC000N13_A285RepGUID ;
      private String[] BC000N13_A290LogPwd ;
      private String[] BC000N13_A264LogKey ;
      private bool[] BC000N13_A295LogSrvSpecify ;
      private String[] BC000N13_A261LogName ;
      private short[] BC000N13_A306LogChaExpire ;
      private String[] BC000N13_A305LogChaSrv ;
      private bool[] BC000N13_n305LogChaSrv ;
      private DateTime[] BC000N13_A278LogChaDate ;
      private bool[] BC000N13_n278LogChaDate ;
      private String[] BC000N13_A265LogCha ;
      private bool[] BC000N13_n265LogCha ;
      private DateTime[] BC000N13_A432LogCreDate ;
      private bool[] BC000N13_n432LogCreDate ;
      private String[] BC000N13_A433LogCreUser ;
      private bool[] BC000N13_n433LogCreUser ;
      private int[] BC000N13_A1RepId ;
      private String[] BC000N14_A307LogUser ;
      private String[] BC000N14_A296LogSrvCon ;
      private int[] BC000N14_A1RepId ;
      private int[] BC000N15_A1RepId ;
      private String[] BC000N15_A307LogUser ;
      private String[] BC000N15_A296LogSrvCon ;
      private String[] BC000N3_A307LogUser ;
      private String[] BC000N3_A296LogSrvCon ;
      private int[] BC000N3_A1RepId ;
      private String[] BC000N2_A307LogUser ;
      private String[] BC000N2_A296LogSrvCon ;
      private int[] BC000N2_A1RepId ;
      private String[] BC000N18_A307LogUser ;
      private String[] BC000N18_A296LogSrvCon ;
      private int[] BC000N18_A1RepId ;
      /// <summary>
      /// Public operations swap the context's message list for LclMsgLst and put the caller's list
      /// back from BackMsgLst when they finish.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
   }

}
