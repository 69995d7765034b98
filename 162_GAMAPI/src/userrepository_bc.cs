/*
 * Keeps one UserRepository row, keyed by A38UserId and A1RepId, in step with an SdtUserRepository
 * object and runs it as a silent transaction. Load, LoadKey, Save and Check copy the SDT into the
 * A fields through RowToVars85. They then read, validate, insert, update or delete through the
 * pr_default cursors and write the result back with VarsToRow85. Gx_mode (INS, UPD, DLT, DSP)
 * picks the path, and AnyError, reset at the start of each public entry point, gates the later
 * steps. Messages go to a private list that is swapped into the context for the call and then
 * restored; GetMessages returns it.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.WebControls;
using System.Data.SqlClient;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
namespace GAM.API {
   /// <summary>
   /// Implements IGxSilentTrn, so callers drive it through SetSDT, Load, Save, Check, Errors and
   /// GetMessages. webExecute just runs createObjects and initialize. initialize builds pr_default
   /// and the result buffers, so it has to run before any cursor is used.
   /// </summary>
   public class userrepository_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Builds its own context and loads the data stores. IsMain is true, so cleanup closes the
      /// connections this instance opened.
      /// </summary>
      public userrepository_bc( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public userrepository_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Builds a blank insert row. It reads the SDT with forceLoad 1 and clears the non-key
      /// fields, which defaults the creation date and user. It then applies the insert defaults and
      /// writes everything back to the SDT. Gx_mode becomes INS only after AddRow0Y85, so the mode
      /// stored in the SDT is whatever RowToVars85 read from it.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0Y85( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0Y85( ) ;
         standaloneModal( ) ;
         AddRow0Y85( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// trnEnded is 1 only when EndLevel0Y85 finished a write with AnyError 0. After an insert the
      /// new key becomes the Z key and SetMode moves both this object and the SDT to UPD. A second
      /// Save on the same SDT then updates the row instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110Y2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
            {
               Z38UserId = A38UserId;
               Z1RepId = A1RepId;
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
         return null;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validation without writing. In DLT mode it looks for referencing rows; in other modes it
      /// checks the foreign keys and closes their cursors even if one failed. IsConfirmed becomes 1
      /// only when no error was raised.
      /// </summary>
      protected void CONFIRM_0Y0( )
      {
         BeforeValidate0Y85( ) ;
         if ( AnyError == 0 )
         {
            if ( ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
            {
               OnDeleteControls0Y85( ) ;
            }
            else
            {
               CheckExtendedTable0Y85( ) ;
               if ( AnyError == 0 )
               {
                  ZM0Y85( 7) ;
                  ZM0Y85( 8) ;
                  ZM0Y85( 9) ;
               }
               CloseExtendedTableCursors0Y85( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      protected void E120Y2( )
      {
         /* Start Routine */
      }

      protected void E110Y2( )
      {
         /* After Trn Routine */
      }

      /// <summary>
      /// Copies current A values into the Z snapshot, with GX_JID choosing the set. 6 or 0 copies
      /// the six non-key columns, and -6 copies those plus both key parts.
      /// CheckOptimisticConcurrency0Y85 compares this snapshot against the stored row.
      /// </summary>
      protected void ZM0Y85( short GX_JID )
      {
         if ( ( GX_JID == 6 ) || ( GX_JID == 0 ) )
         {
            Z448UserRepUpdUser = A448UserRepUpdUser;
            Z441UserRepUpdDate = A441UserRepUpdDate;
            Z439UserRepCreDate = A439UserRepCreDate;
            Z440UserRepCreUser = A440UserRepCreUser;
            Z503UserRoleId = A503UserRoleId;
            Z60UserSecPolId = A60UserSecPolId;
         }
         if ( ( GX_JID == 7 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
         }
         if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
         {
         }
         if ( GX_JID == -6 )
         {
            Z448UserRepUpdUser = A448UserRepUpdUser;
            Z441UserRepUpdDate = A441UserRepUpdDate;
            Z439UserRepCreDate = A439UserRepCreDate;
            Z440UserRepCreUser = A440UserRepCreUser;
            Z38UserId = A38UserId;
            Z1RepId = A1RepId;
            Z503UserRoleId = A503UserRoleId;
            Z60UserSecPolId = A60UserSecPolId;
         }
      }

      /// <summary>
      /// Gx_BScreen 0 is the condition standaloneModal needs before it fills insert defaults.
      /// </summary>
      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// Fills insert defaults only in INS mode and only for fields still empty. A blank or
      /// whitespace creation user gets the current login, and a creation date equal to
      /// DateTime.MinValue gets the server time. Values the SDT already carries are kept.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && (0==A38UserId) && Gx_BScreen == 0 )
         {
            A38UserId = 0;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( A440UserRepCreUser)) && Gx_BScreen == 0 )
         {
            GXt_char1 = A440UserRepCreUser;
            // GXt_char1 is the out buffer for the login lookup; its result is copied into the
            // field and the null flag is cleared.
            new GAM.API.usergetlogin(context ).execute( out  GXt_char1) ;
            A440UserRepCreUser = GXt_char1;
            n440UserRepCreUser = false;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) && ( DateTime.MinValue == A439UserRepCreDate ) && Gx_BScreen == 0 )
         {
            A439UserRepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
            n439UserRepCreDate = false;
         }
      }

      /// <summary>
      /// Re-reads the row for the current key through cursor 5, the BC000Y7 buffers. When a row
      /// comes back it copies every column and refreshes the full Z snapshot with ZM0Y85(-6). On
      /// status 101 the code treats the row as absent and leaves the fields as they were.
      /// </summary>
      protected void Load0Y85( )
      {
         /* Using cursor BC000Y7 */
         pr_default.execute(5, new Object[] {A38UserId, A1RepId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound85 = 1;
            A448UserRepUpdUser = BC000Y7_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y7_n448UserRepUpdUser[0];
            A441UserRepUpdDate = BC000Y7_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y7_n441UserRepUpdDate[0];
            A439UserRepCreDate = BC000Y7_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y7_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y7_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y7_n440UserRepCreUser[0];
            A503UserRoleId = BC000Y7_A503UserRoleId[0];
            n503UserRoleId = BC000Y7_n503UserRoleId[0];
            A60UserSecPolId = BC000Y7_A60UserSecPolId[0];
            n60UserSecPolId = BC000Y7_n60UserSecPolId[0];
            ZM0Y85( -6) ;
         }
         pr_default.close(5);
         OnLoadActions0Y85( ) ;
      }

      protected void OnLoadActions0Y85( )
      {
      }

      /// <summary>
      /// Checks three foreign keys in turn, adding a message and setting AnyError for each failure,
      /// so one call can report several problems. The repository lookup on A1RepId must always
      /// match. The role and security policy lookups are skipped whenever one of their key parts is
      /// 0. For example, A503UserRoleId 0 with no matching row adds no message.
      /// </summary>
      protected void CheckExtendedTable0Y85( )
      {
         standaloneModal( ) ;
         /* Using cursor BC000Y4 */
         pr_default.execute(2, new Object[] {A1RepId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
            AnyError = 1;
         }
         pr_default.close(2);
         /* Using cursor BC000Y5 */
         pr_default.execute(3, new Object[] {A38UserId, A1RepId, n503UserRoleId, A503UserRoleId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            if ( ! ( (0==A38UserId) || (0==A1RepId) || (0==A503UserRoleId) ) )
            {
               GX_msglist.addItem("No matching 'User Role Default'.", "ForeignKeyNotFound", 1, "USERID");
               AnyError = 1;
            }
         }
         pr_default.close(3);
         /* Using cursor BC000Y6 */
         pr_default.execute(4, new Object[] {A1RepId, n60UserSecPolId, A60UserSecPolId});
         if ( (pr_default.getStatus(4) == 101) )
         {
            if ( ! ( (0==A1RepId) || (0==A60UserSecPolId) ) )
            {
               GX_msglist.addItem("No matching 'User Security Policy'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Closes cursors 2 to 4 from CheckExtendedTable0Y85. Insert0Y85 and Update0Y85 call it at
      /// the end even after an error.
      /// </summary>
      protected void CloseExtendedTableCursors0Y85( )
      {
         pr_default.close(2);
         pr_default.close(3);
         pr_default.close(4);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Only tests whether the key exists, through cursor 6, without loading any columns. Save and
      /// Check use the resulting RcdFound85 to choose insert, update or delete.
      /// </summary>
      protected void GetKey0Y85( )
      {
         /* Using cursor BC000Y8 */
         pr_default.execute(6, new Object[] {A38UserId, A1RepId});
         if ( (pr_default.getStatus(6) != 101) )
         {
            RcdFound85 = 1;
         }
         else
         {
            RcdFound85 = 0;
         }
         pr_default.close(6);
      }

      /// <summary>
      /// Loads the whole row through cursor 1. ZM0Y85(6) runs before the copy, so at first it holds
      /// the previous values. The later Load0Y85 re-reads the row and calls ZM0Y85(-6), leaving the
      /// Z snapshot equal to the stored row. Gx_mode is DSP around standaloneModal and Load0Y85, so
      /// insert defaults cannot overwrite loaded values, and the saved mode is restored after.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000Y3 */
         pr_default.execute(1, new Object[] {A38UserId, A1RepId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0Y85( 6) ;
            RcdFound85 = 1;
            A448UserRepUpdUser = BC000Y3_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y3_n448UserRepUpdUser[0];
            A441UserRepUpdDate = BC000Y3_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y3_n441UserRepUpdDate[0];
            A439UserRepCreDate = BC000Y3_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y3_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y3_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y3_n440UserRepCreUser[0];
            A38UserId = BC000Y3_A38UserId[0];
            A1RepId = BC000Y3_A1RepId[0];
            A503UserRoleId = BC000Y3_A503UserRoleId[0];
            n503UserRoleId = BC000Y3_n503UserRoleId[0];
            A60UserSecPolId = BC000Y3_A60UserSecPolId[0];
            n60UserSecPolId = BC000Y3_n60UserSecPolId[0];
            Z38UserId = A38UserId;
            Z1RepId = A1RepId;
            sMode85 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0Y85( ) ;
            // Any error raised by then, including one from before this call, makes the row count
            // as not found and clears its non-key fields.
            if ( AnyError == 1 )
            {
               RcdFound85 = 0;
               InitializeNonKey0Y85( ) ;
            }
            Gx_mode = sMode85;
         }
         else
         {
            // No row for the key: the non-key fields are reset to their defaults, and
            // standaloneModal runs under DSP so no insert defaults are added.
            RcdFound85 = 0;
            InitializeNonKey0Y85( ) ;
            sMode85 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode85;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Sets INS or UPD from whether the key exists, then loads the row by primary key.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0Y85( ) ;
         if ( RcdFound85 == 0 )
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
      /// Runs the full confirmation and then clears IsConfirmed, so a Check call leaves IsConfirmed
      /// at 0.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0Y0( ) ;
         IsConfirmed = 0;
      }

      /// <summary>
      /// Update and delete checks share insert_Check, because CONFIRM_0Y0 itself branches on
      /// Gx_mode.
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
      /// Skipped in INS mode. Otherwise it reads the stored row through cursor 0, the BC000Y2
      /// buffers, and reports status 103 as a locked record. Status 101 (row gone), or any stored
      /// column that differs from its Z snapshot, is reported as changed since it was read. For
      /// example, Z503UserRoleId 4 against a stored 5 stops the write with GXM_waschg.
      /// </summary>
      protected void CheckOptimisticConcurrency0Y85( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000Y2 */
            pr_default.execute(0, new Object[] {A38UserId, A1RepId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
               AnyError = 1;
               return  ;
            }
            // Gx_longc collects the first five comparisons; the security policy comparison joins
            // it in the next condition, and both lead to the same message.
            Gx_longc = false;
            if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z448UserRepUpdUser, BC000Y2_A448UserRepUpdUser[0]) != 0 ) || ( Z441UserRepUpdDate != BC000Y2_A441UserRepUpdDate[0] ) || ( Z439UserRepCreDate != BC000Y2_A439UserRepCreDate[0] ) || ( StringUtil.StrCmp(Z440UserRepCreUser, BC000Y2_A440UserRepCreUser[0]) != 0 ) || ( Z503UserRoleId != BC000Y2_A503UserRoleId[0] ) )
            {
               Gx_longc = true;
            }
            if ( Gx_longc || ( Z60UserSecPolId != BC000Y2_A60UserSecPolId[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UserRepository"}), "RecordWasChanged", 1, "");
               AnyError = 1;
               return  ;
            }
         }
      }

      /// <summary>
      /// Runs in this order: foreign key checks, a full Z snapshot through ZM0Y85(0), the
      /// concurrency check, then the update user and date stamps. The insert is cursor 7, with each
      /// nullable value preceded by its n flag and the key in the middle. The smart cache for
      /// UserRepository is marked updated straight after the statement, and status 1 is then
      /// reported as a duplicate primary key.
      /// </summary>
      protected void Insert0Y85( )
      {
         BeforeValidate0Y85( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y85( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0Y85( 0) ;
            CheckOptimisticConcurrency0Y85( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y85( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0Y85( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(7, new Object[] {n448UserRepUpdUser, A448UserRepUpdUser, n441UserRepUpdDate, A441UserRepUpdDate, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, A38UserId, A1RepId, n503UserRoleId, A503UserRoleId, n60UserSecPolId, A60UserSecPolId});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
                     if ( (pr_default.getStatus(7) == 1) )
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
               // When the concurrency check fails, the stored row is read back into the fields so
               // the SDT reflects the database.
               Load0Y85( ) ;
            }
            EndLevel0Y85( ) ;
         }
         CloseExtendedTableCursors0Y85( ) ;
      }

      /// <summary>
      /// Unlike Insert0Y85, it does not refresh the Z snapshot before the concurrency check. The Z
      /// values must therefore hold what was read earlier, normally through the SDT's _Z properties
      /// copied in by RowToVars85. Cursor 8 takes the new values first and the key last, and status
      /// 103 is reported as a lock.
      /// </summary>
      protected void Update0Y85( )
      {
         BeforeValidate0Y85( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0Y85( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y85( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0Y85( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0Y85( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(8, new Object[] {n448UserRepUpdUser, A448UserRepUpdUser, n441UserRepUpdDate, A441UserRepUpdDate, n439UserRepCreDate, A439UserRepCreDate, n440UserRepCreUser, A440UserRepCreUser, n503UserRoleId, A503UserRoleId, n60UserSecPolId, A60UserSecPolId, A38UserId, A1RepId});
                     pr_default.close(8);
                     dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
                     if ( (pr_default.getStatus(8) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UserRepository"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0Y85( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Reloads the stored row after a successful update, so the Z snapshot
                           // sent back to the SDT matches the new values for the next Save.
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
            EndLevel0Y85( ) ;
         }
         CloseExtendedTableCursors0Y85( ) ;
      }

      protected void DeferredUpdate0Y85( )
      {
      }

      /// <summary>
      /// Forces DLT mode and checks concurrency first. If no error was raised, it refuses when
      /// referencing rows exist, stamps the update fields and deletes by key through cursor 9. The
      /// smart cache is marked updated after the statement.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0Y85( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0Y85( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0Y85( ) ;
            AfterConfirm0Y85( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0Y85( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(9, new Object[] {A38UserId, A1RepId});
                  pr_default.close(9);
                  dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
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
         // EndLevel0Y85 runs under DLT, so it closes the concurrency cursor and, on success, sets
         // trnEnded; the mode in force before is restored afterwards.
         sMode85 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0Y85( ) ;
         Gx_mode = sMode85;
      }

      /// <summary>
      /// Checks four cursors, 10 to 13, for rows that reference this user and repository pair. Each
      /// one that finds a row adds a CannotDeleteReferencedRecord message. All four run, so several
      /// messages can appear. Nothing is checked when AnyError is already set.
      /// </summary>
      protected void OnDeleteControls0Y85( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000Y12 */
            pr_default.execute(10, new Object[] {A38UserId, A1RepId});
            if ( (pr_default.getStatus(10) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRep"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(10);
            /* Using cursor BC000Y13 */
            pr_default.execute(11, new Object[] {A38UserId, A1RepId});
            if ( (pr_default.getStatus(11) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAM Session"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(11);
            /* Using cursor BC000Y14 */
            pr_default.execute(12, new Object[] {A38UserId, A1RepId});
            if ( (pr_default.getStatus(12) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Mem App Role"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(12);
            /* Using cursor BC000Y15 */
            pr_default.execute(13, new Object[] {A38UserId, A1RepId});
            if ( (pr_default.getStatus(13) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User member role"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(13);
         }
      }

      /// <summary>
      /// Ends a write. It closes concurrency cursor 0 unless in INS mode and sets trnEnded to 1 on
      /// success so AfterTrn can react. It always clears IsModified. On error it also clears
      /// context.wjLoc and context.nUserReturn.
      /// </summary>
      protected void EndLevel0Y85( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0Y85( ) ;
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
      /// Opens cursor 14 for the current key and copies the first row if one is returned. The
      /// cursor stays open until ScanKeyEnd0Y85, and RcdFound85 stays 0 when nothing matches.
      /// </summary>
      public void ScanKeyStart0Y85( )
      {
         /* Using cursor BC000Y16 */
         pr_default.execute(14, new Object[] {A38UserId, A1RepId});
         RcdFound85 = 0;
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound85 = 1;
            A448UserRepUpdUser = BC000Y16_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y16_n448UserRepUpdUser[0];
            A441UserRepUpdDate = BC000Y16_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y16_n441UserRepUpdDate[0];
            A439UserRepCreDate = BC000Y16_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y16_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y16_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y16_n440UserRepCreUser[0];
            A38UserId = BC000Y16_A38UserId[0];
            A1RepId = BC000Y16_A1RepId[0];
            A503UserRoleId = BC000Y16_A503UserRoleId[0];
            n503UserRoleId = BC000Y16_n503UserRoleId[0];
            A60UserSecPolId = BC000Y16_A60UserSecPolId[0];
            n60UserSecPolId = BC000Y16_n60UserSecPolId[0];
         }
      }

      /// <summary>
      /// Advances cursor 14 and reloads the fields; RcdFound85 is cleared first, so it reads 1 only
      /// if another row arrived.
      /// </summary>
      protected void ScanKeyNext0Y85( )
      {
         pr_default.readNext(14);
         RcdFound85 = 0;
         ScanKeyLoad0Y85( ) ;
      }

      /// <summary>
      /// Copies the current cursor 14 row under DSP mode and then restores the saved mode.
      /// </summary>
      protected void ScanKeyLoad0Y85( )
      {
         sMode85 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(14) != 101) )
         {
            RcdFound85 = 1;
            A448UserRepUpdUser = BC000Y16_A448UserRepUpdUser[0];
            n448UserRepUpdUser = BC000Y16_n448UserRepUpdUser[0];
            A441UserRepUpdDate = BC000Y16_A441UserRepUpdDate[0];
            n441UserRepUpdDate = BC000Y16_n441UserRepUpdDate[0];
            A439UserRepCreDate = BC000Y16_A439UserRepCreDate[0];
            n439UserRepCreDate = BC000Y16_n439UserRepCreDate[0];
            A440UserRepCreUser = BC000Y16_A440UserRepCreUser[0];
            n440UserRepCreUser = BC000Y16_n440UserRepCreUser[0];
            A38UserId = BC000Y16_A38UserId[0];
            A1RepId = BC000Y16_A1RepId[0];
            A503UserRoleId = BC000Y16_A503UserRoleId[0];
            n503UserRoleId = BC000Y16_n503UserRoleId[0];
            A60UserSecPolId = BC000Y16_A60UserSecPolId[0];
            n60UserSecPolId = BC000Y16_n60UserSecPolId[0];
         }
         Gx_mode = sMode85;
      }

      protected void ScanKeyEnd0Y85( )
      {
         pr_default.close(14);
      }

      /// <summary>
      /// Stamps the update user with the current login and the update date with server time.
      /// Insert, update and delete all run it before their statements.
      /// </summary>
      protected void AfterConfirm0Y85( )
      {
         GXt_char1 = A448UserRepUpdUser;
         new GAM.API.usergetlogin(context).execute( out  GXt_char1) ;
         A448UserRepUpdUser = GXt_char1;
         n448UserRepUpdUser = false;
         A441UserRepUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n441UserRepUpdDate = false;
      }

      protected void BeforeInsert0Y85( )
      {
      }

      protected void BeforeUpdate0Y85( )
      {
      }

      protected void BeforeDelete0Y85( )
      {
      }

      protected void BeforeComplete0Y85( )
      {
      }

      protected void BeforeValidate0Y85( )
      {
      }

      protected void DisableAttributes0Y85( )
      {
      }

      /// <summary>
      /// Pushes the current field values, snapshot and null flags into the bound SDT.
      /// </summary>
      protected void AddRow0Y85( )
      {
         VarsToRow85( bcUserRepository) ;
      }

      /// <summary>
      /// Pulls the SDT with forceLoad 1, so the four audit fields are taken from it as well.
      /// </summary>
      protected void ReadRow0Y85( )
      {
         RowToVars85( bcUserRepository, 1) ;
      }

      /// <summary>
      /// Resets non-key columns and the whole Z snapshot. The creation date and user are not left
      /// empty: they get the server time and the current login, so a fresh row starts with creation
      /// audit values.
      /// </summary>
      protected void InitializeNonKey0Y85( )
      {
         A448UserRepUpdUser = "";
         n448UserRepUpdUser = false;
         A441UserRepUpdDate = (DateTime)(DateTime.MinValue);
         n441UserRepUpdDate = false;
         A60UserSecPolId = 0;
         n60UserSecPolId = false;
         A503UserRoleId = 0;
         n503UserRoleId = false;
         A439UserRepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n439UserRepCreDate = false;
         A440UserRepCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n440UserRepCreUser = false;
         Z448UserRepUpdUser = "";
         Z441UserRepUpdDate = (DateTime)(DateTime.MinValue);
         Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
         Z440UserRepCreUser = "";
         Z503UserRoleId = 0;
         Z60UserSecPolId = 0;
      }

      /// <summary>
      /// Clears both key parts as well as the non-key fields.
      /// </summary>
      protected void InitAll0Y85( )
      {
         A38UserId = 0;
         A1RepId = 0;
         InitializeNonKey0Y85( ) ;
      }

      /// <summary>
      /// Restores the creation user and date from the i copies captured during initialize.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A440UserRepCreUser = i440UserRepCreUser;
         n440UserRepCreUser = false;
         A439UserRepCreDate = i439UserRepCreDate;
         n439UserRepCreDate = false;
      }

      /// <summary>
      /// Writes current values, the Z snapshot and the null flags into the SDT. Each n flag becomes
      /// 1 for true and 0 for false.
      /// </summary>
      public void VarsToRow85( SdtUserRepository obj85 )
      {
         obj85.gxTpr_Mode = Gx_mode;
         obj85.gxTpr_Userrepupduser = A448UserRepUpdUser;
         obj85.gxTpr_Userrepupddate = A441UserRepUpdDate;
         obj85.gxTpr_Usersecpolid = A60UserSecPolId;
         obj85.gxTpr_Userroleid = A503UserRoleId;
         obj85.gxTpr_Userrepcredate = A439UserRepCreDate;
         obj85.gxTpr_Userrepcreuser = A440UserRepCreUser;
         obj85.gxTpr_Userid = A38UserId;
         obj85.gxTpr_Repid = A1RepId;
         obj85.gxTpr_Userid_Z = Z38UserId;
         obj85.gxTpr_Repid_Z = Z1RepId;
         obj85.gxTpr_Usersecpolid_Z = Z60UserSecPolId;
         obj85.gxTpr_Userroleid_Z = Z503UserRoleId;
         obj85.gxTpr_Userrepcredate_Z = Z439UserRepCreDate;
         obj85.gxTpr_Userrepcreuser_Z = Z440UserRepCreUser;
         obj85.gxTpr_Userrepupddate_Z = Z441UserRepUpdDate;
         obj85.gxTpr_Userrepupduser_Z = Z448UserRepUpdUser;
         obj85.gxTpr_Usersecpolid_N = (short)(Convert.ToInt16(n60UserSecPolId));
         obj85.gxTpr_Userroleid_N = (short)(Convert.ToInt16(n503UserRoleId));
         obj85.gxTpr_Userrepcredate_N = (short)(Convert.ToInt16(n439UserRepCreDate));
         obj85.gxTpr_Userrepcreuser_N = (short)(Convert.ToInt16(n440UserRepCreUser));
         obj85.gxTpr_Userrepupddate_N = (short)(Convert.ToInt16(n441UserRepUpdDate));
         obj85.gxTpr_Userrepupduser_N = (short)(Convert.ToInt16(n448UserRepUpdUser));
         obj85.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Writes only the two key parts, leaving the rest of the SDT unchanged.
      /// </summary>
      public void KeyVarsToRow85( SdtUserRepository obj85 )
      {
         obj85.gxTpr_Userid = A38UserId;
         obj85.gxTpr_Repid = A1RepId;
         return  ;
      }

      /// <summary>
      /// With forceLoad 0, as used by Load, Save and Check, the creation and update user and date
      /// keep the values already in this object and are not taken from the SDT. With forceLoad 1,
      /// as used by ReadRow0Y85, SetSDT and ReloadFromSDT, they are copied. The SDT's _N shorts
      /// then replace the n flags set to false above, with any nonzero value meaning true.
      /// </summary>
      public void RowToVars85( SdtUserRepository obj85 ,
                               int forceLoad )
      {
         Gx_mode = obj85.gxTpr_Mode;
         if ( forceLoad == 1 )
         {
            A448UserRepUpdUser = obj85.gxTpr_Userrepupduser;
            n448UserRepUpdUser = false;
         }
         if ( forceLoad == 1 )
         {
            A441UserRepUpdDate = obj85.gxTpr_Userrepupddate;
            n441UserRepUpdDate = false;
         }
         A60UserSecPolId = obj85.gxTpr_Usersecpolid;
         n60UserSecPolId = false;
         A503UserRoleId = obj85.gxTpr_Userroleid;
         n503UserRoleId = false;
         if ( forceLoad == 1 )
         {
            A439UserRepCreDate = obj85.gxTpr_Userrepcredate;
            n439UserRepCreDate = false;
         }
         if ( forceLoad == 1 )
         {
            A440UserRepCreUser = obj85.gxTpr_Userrepcreuser;
            n440UserRepCreUser = false;
         }
         A38UserId = obj85.gxTpr_Userid;
         A1RepId = obj85.gxTpr_Repid;
         Z38UserId = obj85.gxTpr_Userid_Z;
         Z1RepId = obj85.gxTpr_Repid_Z;
         Z60UserSecPolId = obj85.gxTpr_Usersecpolid_Z;
         Z503UserRoleId = obj85.gxTpr_Userroleid_Z;
         Z439UserRepCreDate = obj85.gxTpr_Userrepcredate_Z;
         Z440UserRepCreUser = obj85.gxTpr_Userrepcreuser_Z;
         Z441UserRepUpdDate = obj85.gxTpr_Userrepupddate_Z;
         Z448UserRepUpdUser = obj85.gxTpr_Userrepupduser_Z;
         n60UserSecPolId = (bool)(Convert.ToBoolean(obj85.gxTpr_Usersecpolid_N));
         n503UserRoleId = (bool)(Convert.ToBoolean(obj85.gxTpr_Userroleid_N));
         n439UserRepCreDate = (bool)(Convert.ToBoolean(obj85.gxTpr_Userrepcredate_N));
         n440UserRepCreUser = (bool)(Convert.ToBoolean(obj85.gxTpr_Userrepcreuser_N));
         n441UserRepUpdDate = (bool)(Convert.ToBoolean(obj85.gxTpr_Userrepupddate_N));
         n448UserRepUpdUser = (bool)(Convert.ToBoolean(obj85.gxTpr_Userrepupduser_N));
         Gx_mode = obj85.gxTpr_Mode;
         return  ;
      }

      /// <summary>
      /// obj[0] is cast to long for A38UserId and obj[1] to int for A1RepId. When no row matches,
      /// the mode becomes INS, cursor 15 checks the repository exists, and PrimaryKeyNotFound is
      /// still reported. When a row matches, the mode becomes UPD and the Z key is set. The result
      /// is written into the SDT either way.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // Errors from this call go to LclMsgLst; the caller's list is kept in BackMsgLst and put
         // back before returning.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A38UserId = (long)(getParm( obj, 0));
         A1RepId = (int)(getParm( obj, 1));
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // The non-key fields are reset before the scan, so a missing row hands the SDT default
         // values rather than data left over from an earlier call.
         InitializeNonKey0Y85( ) ;
         ScanKeyStart0Y85( ) ;
         if ( RcdFound85 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000Y17 */
            pr_default.execute(15, new Object[] {A1RepId});
            if ( (pr_default.getStatus(15) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(15);
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            Z1RepId = A1RepId;
         }
         // Snapshots every column, keys included, so a later Save compares against what was just
         // read.
         ZM0Y85( -6) ;
         OnLoadActions0Y85( ) ;
         AddRow0Y85( ) ;
         ScanKeyEnd0Y85( ) ;
         if ( RcdFound85 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same as LoadKey, but the keys come from the SDT.
      /// </summary>
      public void Load( )
      {
         // Unlike LoadKey, it does not reset the non-key fields first. When no row matches, the
         // SDT's own non-key values are kept and written back.
         AnyError = 0;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         context.GX_msglist.removeAllItems();
         RowToVars85( bcUserRepository, 0) ;
         ScanKeyStart0Y85( ) ;
         if ( RcdFound85 == 0 )
         {
            Gx_mode = "INS";
            /* Using cursor BC000Y17 */
            pr_default.execute(15, new Object[] {A1RepId});
            if ( (pr_default.getStatus(15) == 101) )
            {
               GX_msglist.addItem("No matching 'GAMRep'.", "ForeignKeyNotFound", 1, "REPID");
               AnyError = 1;
            }
            pr_default.close(15);
         }
         else
         {
            Gx_mode = "UPD";
            Z38UserId = A38UserId;
            Z1RepId = A1RepId;
         }
         ZM0Y85( -6) ;
         OnLoadActions0Y85( ) ;
         AddRow0Y85( ) ;
         ScanKeyEnd0Y85( ) ;
         if ( RcdFound85 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// The SDT mode decides the path. INS inserts straight away, and a duplicate shows up through
      /// the insert status. With the row present, a key that differs from the Z key is rejected and
      /// restored, DLT deletes, and any other mode updates. With the row absent, DLT and UPD are
      /// rejected and other modes insert. For example, DSP mode with key 10/2 not stored and Z key
      /// 10/2 switches to INS and inserts.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // Save sets IsConfirmed itself, so no separate Check call is needed before writing.
         IsConfirmed = 1;
         RowToVars85( bcUserRepository, 0) ;
         nKeyPressed = 1;
         GetKey0Y85( ) ;
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            Insert0Y85( ) ;
         }
         else
         {
            if ( RcdFound85 == 1 )
            {
               if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) )
               {
                  A38UserId = Z38UserId;
                  A1RepId = Z1RepId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  Update0Y85( ) ;
               }
            }
            else
            {
               if ( ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else
               {
                  if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) )
                  {
                     if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0Y85( ) ;
                     }
                  }
                  else
                  {
                     if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        Gx_mode = "INS";
                        Insert0Y85( ) ;
                     }
                  }
               }
            }
         }
         // AfterTrn turns a successful insert into UPD mode. VarsToRow85 then returns the final
         // fields, snapshot and mode to the SDT.
         AfterTrn( ) ;
         VarsToRow85( bcUserRepository) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Follows the same decision as Save but calls only the _Check validators, so nothing is
      /// written. Unlike Save, INS mode with an existing row is reported as DuplicatePrimaryKey
      /// before any insert is attempted.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars85( bcUserRepository, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0Y85( ) ;
         if ( RcdFound85 == 1 )
         {
            if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) )
            {
               A38UserId = Z38UserId;
               A1RepId = Z1RepId;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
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
            if ( ( A38UserId != Z38UserId ) || ( A1RepId != Z1RepId ) )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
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
         pr_default.close(15);
         // Rolls back the UserRepository_BC data stores, so nothing done during validation
         // persists; the SDT still receives the checked values and mode.
         context.RollbackDataStores("UserRepository_BC");
         VarsToRow85( bcUserRepository) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Returns 0 when the last operation raised no error and 1 otherwise; message details come
      /// from GetMessages.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the SDT and overwrites Gx_mode with it, so the SDT is the source of
      /// truth.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUserRepository.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and the SDT's mode equal.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUserRepository.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Rebinds only when a different object is passed; in both cases a blank mode becomes INS.
      /// With sdtToBc 1 this object's fields are written into the new SDT. Any other value reads
      /// the SDT into the fields with forceLoad 1.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcUserRepository )
         {
            bcUserRepository = (SdtUserRepository)(sdt);
            if ( StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0 )
            {
               bcUserRepository.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow85( bcUserRepository) ;
            }
            else
            {
               RowToVars85( bcUserRepository, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcUserRepository.gxTpr_Mode, "") == 0 )
            {
               bcUserRepository.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Copies everything from the bound SDT, audit fields included.
      /// </summary>
      public void ReloadFromSDT( )
      {
         RowToVars85( bcUserRepository, 1) ;
         return  ;
      }

      /// <summary>
      /// The SDT passed in through SetSDT; Load, Save and Check read from and write to this object.
      /// </summary>
      public SdtUserRepository UserRepository_BC
      {
         get {
            return bcUserRepository ;
         }

      }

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
      /// Closes cursors 1 and 15, and closes the context's connections only when this instance
      /// created the context.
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
         pr_default.close(15);
      }

      /// <summary>
      /// Resets the fields and allocates one-element buffers for the cursors to fill. It builds
      /// pr_default from userrepository_bc__default with one Object[] group per cursor number.
      /// Group 0 feeds BC000Y2, 1 BC000Y3 and so on up to 15 for BC000Y17. Groups 7 to 9 are empty
      /// because those cursors are the insert, update and delete statements.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         Z448UserRepUpdUser = "";
         A448UserRepUpdUser = "";
         Z441UserRepUpdDate = (DateTime)(DateTime.MinValue);
         A441UserRepUpdDate = (DateTime)(DateTime.MinValue);
         Z439UserRepCreDate = (DateTime)(DateTime.MinValue);
         A439UserRepCreDate = (DateTime)(DateTime.MinValue);
         Z440UserRepCreUser = "";
         A440UserRepCreUser = "";
         BC000Y7_A448UserRepUpdUser = new string[] {""} ;
         BC000Y7_n448UserRepUpdUser = new bool[] {false} ;
         BC000Y7_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y7_n441UserRepUpdDate = new bool[] {false} ;
         BC000Y7_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y7_n439UserRepCreDate = new bool[] {false} ;
         BC000Y7_A440UserRepCreUser = new string[] {""} ;
         BC000Y7_n440UserRepCreUser = new bool[] {false} ;
         BC000Y7_A38UserId = new long[1] ;
         BC000Y7_A1RepId = new int[1] ;
         BC000Y7_A503UserRoleId = new int[1] ;
         BC000Y7_n503UserRoleId = new bool[] {false} ;
         BC000Y7_A60UserSecPolId = new int[1] ;
         BC000Y7_n60UserSecPolId = new bool[] {false} ;
         BC000Y4_A1RepId = new int[1] ;
         BC000Y5_A38UserId = new long[1] ;
         BC000Y6_A1RepId = new int[1] ;
         BC000Y8_A38UserId = new long[1] ;
         BC000Y8_A1RepId = new int[1] ;
         BC000Y3_A448UserRepUpdUser = new string[] {""} ;
         BC000Y3_n448UserRepUpdUser = new bool[] {false} ;
         BC000Y3_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y3_n441UserRepUpdDate = new bool[] {false} ;
         BC000Y3_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y3_n439UserRepCreDate = new bool[] {false} ;
         BC000Y3_A440UserRepCreUser = new string[] {""} ;
         BC000Y3_n440UserRepCreUser = new bool[] {false} ;
         BC000Y3_A38UserId = new long[1] ;
         BC000Y3_A1RepId = new int[1] ;
         BC000Y3_A503UserRoleId = new int[1] ;
         BC000Y3_n503UserRoleId = new bool[] {false} ;
         BC000Y3_A60UserSecPolId = new int[1] ;
         BC000Y3_n60UserSecPolId = new bool[] {false} ;
         sMode85 = "";
         BC000Y2_A448UserRepUpdUser = new string[] {""} ;
         BC000Y2_n448UserRepUpdUser = new bool[] {false} ;
         BC000Y2_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y2_n441UserRepUpdDate = new bool[] {false} ;
         BC000Y2_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y2_n439UserRepCreDate = new bool[] {false} ;
         BC000Y2_A440UserRepCreUser = new string[] {""} ;
         BC000Y2_n440UserRepCreUser = new bool[] {false} ;
         BC000Y2_A38UserId = new long[1] ;
         BC000Y2_A1RepId = new int[1] ;
         BC000Y2_A503UserRoleId = new int[1] ;
         BC000Y2_n503UserRoleId = new bool[] {false} ;
         BC000Y2_A60UserSecPolId = new int[1] ;
         BC000Y2_n60UserSecPolId = new bool[] {false} ;
         BC000Y12_A1RepId = new int[1] ;
         BC000Y13_A1RepId = new int[1] ;
         BC000Y13_A276SesToken = new string[] {""} ;
         BC000Y14_A38UserId = new long[1] ;
         BC000Y14_A1RepId = new int[1] ;
         BC000Y14_A493UserMemAppRoleAppId = new long[1] ;
         BC000Y14_A494UserMemAppRoleRoleId = new long[1] ;
         BC000Y15_A38UserId = new long[1] ;
         BC000Y15_A1RepId = new int[1] ;
         BC000Y15_A78UserMemRoleRoleId = new int[1] ;
         BC000Y16_A448UserRepUpdUser = new string[] {""} ;
         BC000Y16_n448UserRepUpdUser = new bool[] {false} ;
         BC000Y16_A441UserRepUpdDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y16_n441UserRepUpdDate = new bool[] {false} ;
         BC000Y16_A439UserRepCreDate = new DateTime[] {DateTime.MinValue} ;
         BC000Y16_n439UserRepCreDate = new bool[] {false} ;
         BC000Y16_A440UserRepCreUser = new string[] {""} ;
         BC000Y16_n440UserRepCreUser = new bool[] {false} ;
         BC000Y16_A38UserId = new long[1] ;
         BC000Y16_A1RepId = new int[1] ;
         BC000Y16_A503UserRoleId = new int[1] ;
         BC000Y16_n503UserRoleId = new bool[] {false} ;
         BC000Y16_A60UserSecPolId = new int[1] ;
         BC000Y16_n60UserSecPolId = new bool[] {false} ;
         GXt_char1 = "";
         i440UserRepCreUser = "";
         i439UserRepCreDate = (DateTime)(DateTime.MinValue);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         BC000Y17_A1RepId = new int[1] ;
         // The position of each group must match the number passed to execute; moving one would
         // fill the wrong buffers.
         pr_default = new DataStoreProvider(context, new userrepository_bc__default(),
            new Object[][] {
                new Object[] {
               BC000Y2_A448UserRepUpdUser, BC000Y2_n448UserRepUpdUser, BC000Y2_A441UserRepUpdDate, BC000Y2_n441UserRepUpdDate, BC000Y2_A439UserRepCreDate, BC000Y2_n439UserRepCreDate, BC000Y2_A440UserRepCreUser, BC000Y2_n440UserRepCreUser, BC000Y2_A38UserId, BC000Y2_A1RepId,
               BC000Y2_A503UserRoleId, BC000Y2_n503UserRoleId, BC000Y2_A60UserSecPolId, BC000Y2_n60UserSecPolId
               }
               , new Object[] {
               BC000Y3_A448UserRepUpdUser, BC000Y3_n448UserRepUpdUser, BC000Y3_A441UserRepUpdDate, BC000Y3_n441UserRepUpdDate, BC000Y3_A439UserRepCreDate, BC000Y3_n439UserRepCreDate, BC000Y3_A440UserRepCreUser, BC000Y3_n440UserRepCreUser, BC000Y3_A38UserId, BC000Y3_A1RepId,
               BC000Y3_A503UserRoleId, BC000Y3_n503UserRoleId, BC000Y3_A60UserSecPolId, BC000Y3_n60UserSecPolId
               }
               , new Object[] {
               BC000Y4_A1RepId
               }
               , new Object[] {
               BC000Y5_A38UserId
               }
               , new Object[] {
               BC000Y6_A1RepId
               }
               , new Object[] {
               BC000Y7_A448UserRepUpdUser, BC000Y7_n448UserRepUpdUser, BC000Y7_A441UserRepUpdDate, BC000Y7_n441UserRepUpdDate, BC000Y7_A439UserRepCreDate, BC000Y7_n439UserRepCreDate, BC000Y7_A440UserRepCreUser, BC000Y7_n440UserRepCreUser, BC000Y7_A38UserId, BC000Y7_A1RepId,
               BC000Y7_A503UserRoleId, BC000Y7_n503UserRoleId, BC000Y7_A60UserSecPolId, BC000Y7_n60UserSecPolId
               }
               , new Object[] {
               BC000Y8_A38UserId, BC000Y8_A1RepId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000Y12_A1RepId
               }
               , new Object[] {
               BC000Y13_A1RepId, BC000Y13_A276SesToken
               }
               , new Object[] {
               BC000Y14_A38UserId, BC000Y14_A1RepId, BC000Y14_A493UserMemAppRoleAppId, BC000Y14_A494UserMemAppRoleRoleId
               }
               , new Object[] {
               BC000Y15_A38UserId, BC000Y15_A1RepId, BC000Y15_A78UserMemRoleRoleId
               }
               , new Object[] {
               BC000Y16_A448UserRepUpdUser, BC000Y16_n448UserRepUpdUser, BC000Y16_A441UserRepUpdDate, BC000Y16_n441UserRepUpdDate, BC000Y16_A439UserRepCreDate, BC000Y16_n439UserRepCreDate, BC000Y16_A440UserRepCreUser, BC000Y16_n440UserRepCreUser, BC000Y16_A38UserId, BC000Y16_A1RepId,
               BC000Y16_A503UserRoleId, BC000Y16_n503UserRoleId, BC000Y16_A60UserSecPolId, BC000Y16_n60UserSecPolId
               }
               , new Object[] {
               BC000Y17_A1RepId
               }
            }
         );
         // Seeds the creation date with the server time and the creation user with the current
         // login in the Z, A and i copies. StandaloneModalInsert later restores the A values from
         // the i copies.
         Z38UserId = 0;
         A38UserId = 0;
         Z439UserRepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT") ;
         n439UserRepCreDate = false;
         A439UserRepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT") ;
         n439UserRepCreDate = false;
         i439UserRepCreDate =  DateTimeUtil.ServerNow( context, "DEFAULT") ;
         n439UserRepCreDate = false;
         Z440UserRepCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n440UserRepCreUser = false;
         A440UserRepCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n440UserRepCreUser = false;
         i440UserRepCreUser = new GAM.API.usergetlogin(context).executeUdp( );
         n440UserRepCreUser = false;
         // The Start event runs after the defaults are in place, and standaloneNotModal then sets
         // Gx_BScreen to 0 so insert defaults can apply.
         INITTRN();
         /* Execute Start event if defined. */
         E120Y2 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Set to 1 by Save and by a successful CONFIRM_0Y0; insert_Check resets it to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// 0 means no error so far; each failed step sets it to 1, and later steps check it before
      /// doing anything.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Gx_BScreen ;
      /// <summary>
      /// 1 when the last lookup or scan returned a row, 0 otherwise; Save and Check branch on it.
      /// </summary>
      private short RcdFound85 ;
      /// <summary>
      /// Set by EndLevel0Y85 on a successful write and cleared by AfterTrn once it has reacted.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Each Z field holds the value last read or supplied through the SDT's _Z property, and each
      /// A field holds the working value; updates and deletes fail when the stored row no longer
      /// matches Z.
      /// </summary>
      private int Z1RepId ;
      private int A1RepId ;
      private int Z503UserRoleId ;
      private int A503UserRoleId ;
      private int Z60UserSecPolId ;
      private int A60UserSecPolId ;
      private long Z38UserId ;
      private long A38UserId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// INS, UPD, DLT or DSP; it picks the write path and whether insert defaults apply.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Holds Gx_mode while a method switches temporarily to DSP or DLT.
      /// </summary>
      private string sMode85 ;
      private string GXt_char1 ;
      private DateTime Z441UserRepUpdDate ;
      private DateTime A441UserRepUpdDate ;
      private DateTime Z439UserRepCreDate ;
      private DateTime A439UserRepCreDate ;
      /// <summary>
      /// Creation defaults captured during initialize, used by StandaloneModalInsert.
      /// </summary>
      private DateTime i439UserRepCreDate ;
      /// <summary>
      /// Null indicators passed in front of each nullable value to the cursors and exchanged with
      /// the SDT's _N properties.
      /// </summary>
      private bool n440UserRepCreUser ;
      private bool n439UserRepCreDate ;
      private bool n448UserRepUpdUser ;
      private bool n441UserRepUpdDate ;
      private bool n503UserRoleId ;
      private bool n60UserSecPolId ;
      /// <summary>
      /// True when any of the first five stored columns differs from its Z snapshot in the
      /// concurrency check.
      /// </summary>
      private bool Gx_longc ;
      private string Z448UserRepUpdUser ;
      private string A448UserRepUpdUser ;
      private string Z440UserRepCreUser ;
      private string A440UserRepCreUser ;
      private string i440UserRepCreUser ;
      /// <summary>
      /// Set only by SetSDT; Load, Save, Check and GetMode read from it, so SetSDT must be called
      /// before them.
      /// </summary>
      private SdtUserRepository bcUserRepository ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Runs every numbered cursor and fills the BC buffers registered in initialize.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers filled by cursor 5 for Load0Y85; the n arrays carry each column's null
      /// flag.
      /// </summary>
      private string[] BC000Y7_A448UserRepUpdUser ;
      private bool[] BC000Y7_n448UserRepUpdUser ;
      private DateTime[] BC000Y7_A441UserRepUpdDate ;
      private bool[] BC000Y7_n441UserRepUpdDate ;
      private DateTime[] BC000Y7_A439UserRepCreDate ;
      private bool[] BC000Y7_n439UserRepCreDate ;
      private string[] BC000Y7_A440UserRepCreUser ;
      private bool[] BC000Y7_n440UserRepCreUser ;
      private long[] BC000Y7_A38UserId ;
      private int[] BC000Y7_A1RepId ;
      private int[] BC000Y7_A503UserRoleId ;
      private bool[] BC000Y7_n503UserRoleId ;
      private int[] BC000Y7_A60UserSecPolId ;
      private bool[] BC000Y7_n60UserSecPolId ;
      /// <summary>
      /// Filled by cursors 2 to 4, whose only purpose is to show whether a foreign key matched.
      /// </summary>
      private int[] BC000Y4_A1RepId ;
      private long[] BC000Y5_A38UserId ;
      private int[] BC000Y6_A1RepId ;
      private long[] BC000Y8_A38UserId ;
      private int[] BC000Y8_A1RepId ;
      /// <summary>
      /// Filled by cursor 1 for getByPrimaryKey.
      /// </summary>
      private string[] BC000Y3_A448UserRepUpdUser ;
      private bool[] BC000Y3_n448UserRepUpdUser ;
      private DateTime[] BC000Y3_A441UserRepUpdDate ;
      private bool[] BC000Y3_n441UserRepUpdDate ;
      private DateTime[] BC000Y3_A439UserRepCreDate ;
      private bool[] BC000Y3_n439UserRepCreDate ;
      private string[] BC000Y3_A440UserRepCreUser ;
      private bool[] BC000Y3_n440UserRepCreUser ;
      private long[] BC000Y3_A38UserId ;
      private int[] BC000Y3_A1RepId ;
      private int[] BC000Y3_A503UserRoleId ;
      private bool[] BC000Y3_n503UserRoleId ;
      private int[] BC000Y3_A60UserSecPolId ;
      private bool[] BC000Y3_n60UserSecPolId ;
      /// <summary>
      /// Filled by cursor 0, the concurrency read compared against the Z snapshot.
      /// </summary>
      private string[] BC000Y2_A448UserRepUpdUser ;
      private bool[] BC000Y2_n448UserRepUpdUser ;
      private DateTime[] BC000Y2_A441UserRepUpdDate ;
      private bool[] BC000Y2_n441UserRepUpdDate ;
      private DateTime[] BC000Y2_A439UserRepCreDate ;
      private bool[] BC000Y2_n439UserRepCreDate ;
      private string[] BC000Y2_A440UserRepCreUser ;
      private bool[] BC000Y2_n440UserRepCreUser ;
      private long[] BC000Y2_A38UserId ;
      private int[] BC000Y2_A1RepId ;
      private int[] BC000Y2_A503UserRoleId ;
      private bool[] BC000Y2_n503UserRoleId ;
      private int[] BC000Y2_A60UserSecPolId ;
      private bool[] BC000Y2_n60UserSecPolId ;
      /// <summary>
      /// Filled by cursors 10 to 13, used only to detect rows that block a delete.
      /// </summary>
      private int[] BC000Y12_A1RepId ;
      private int[] BC000Y13_A1RepId ;
      private string[] BC000Y13_A276SesToken ;
      private long[] BC000Y14_A38UserId ;
      private int[] BC000Y14_A1RepId ;
      private long[] BC000Y14_A493UserMemAppRoleAppId ;
      private long[] BC000Y14_A494UserMemAppRoleRoleId ;
      private long[] BC000Y15_A38UserId ;
      private int[] BC000Y15_A1RepId ;
      private int[] BC000Y15_A78UserMemRoleRoleId ;
      /// <summary>
      /// Filled by cursor 14, the key scan used by LoadKey and Load.
      /// </summary>
      private string[] BC000Y16_A448UserRepUpdUser ;
      private bool[] BC000Y16_n448UserRepUpdUser ;
      private DateTime[] BC000Y16_A441UserRepUpdDate ;
      private bool[] BC000Y16_n441UserRepUpdDate ;
      private DateTime[] BC000Y16_A439UserRepCreDate ;
      private bool[] BC000Y16_n439UserRepCreDate ;
      private string[] BC000Y16_A440UserRepCreUser ;
      private bool[] BC000Y16_n440UserRepCreUser ;
      private long[] BC000Y16_A38UserId ;
      private int[] BC000Y16_A1RepId ;
      private int[] BC000Y16_A503UserRoleId ;
      private bool[] BC000Y16_n503UserRoleId ;
      private int[] BC000Y16_A60UserSecPolId ;
      private bool[] BC000Y16_n60UserSecPolId ;
      /// <summary>
      /// BackMsgLst keeps the caller's message list during a call, and LclMsgLst collects this
      /// object's messages for GetMessages.
      /// </summary>
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      /// <summary>
      /// Filled by cursor 15, the repository check used when LoadKey or Load finds no row.
      /// </summary>
      private int[] BC000Y17_A1RepId ;
   }

}
