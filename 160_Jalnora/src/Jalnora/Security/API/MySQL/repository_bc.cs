/*
 * Handles the data access and validation for a repository record and the rows that hang off it,
 * all through the shared pr_default cursor set and the BC000J* result buffers. The methods here
 * finish scanning repository rows and stamp audit fields, with a new repository id drawn on
 * insert. They also read, check, insert, update, delete and scan language rows (keyed by
 * repository id and language id) and property rows (keyed by repository id, property id and
 * token), and load and range-check numbering rows. For language and property rows, a ZM method
 * copies current A-values into Z-values as a snapshot, and CheckOptimisticConcurrency later
 * compares that snapshot with a fresh read. Every write step is gated on the shared AnyError flag,
 * and Gx_mode ("INS", "DLT", "DSP") decides which cursors get opened and closed. Scans must run
 * start, then next repeatedly, then end on the same open cursor, with RcdFound* telling whether a
 * row is currently loaded.
 */
using System ;
using System.Data.Common;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API.MySQL
{
   public partial class repository_bc : GeneXus.Http.GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies the current row of cursor 42 into the repository attributes, switching to display
      /// mode only for the copy and then restoring the caller's mode.
      /// </summary>
      protected void ScanKeyLoad0J30( )
      {
         sMode30 = Gx_mode;
         Gx_mode = "DSP";
         // A status of 101 is treated as no current row; then nothing is copied and RcdFound30
         // keeps whatever value the caller left in it.
         if ( (pr_default.getStatus(42) != 101) )
         {
            RcdFound30 = 1;
            A285RepGUID = BC000J44_A285RepGUID[0] ;
            A200RepVer = BC000J44_A200RepVer[0] ;
            A201RepUpg = BC000J44_A201RepUpg[0] ;
            A438RepNameSpace = BC000J44_A438RepNameSpace[0] ;
            A446RepName = BC000J44_A446RepName[0] ;
            A225RepDsc = BC000J44_A225RepDsc[0] ;
            // Nullable columns come in pairs: the n-prefixed flag is copied with its value, so a
            // null column stays distinct from an empty or zero one.
            n225RepDsc = BC000J44_n225RepDsc[0] ;
            A993RepUserIdentification = BC000J44_A993RepUserIdentification[0] ;
            A908RepAllowOauthAccess = BC000J44_A908RepAllowOauthAccess[0] ;
            A206RepGenAud = BC000J44_A206RepGenAud[0] ;
            A282RepGenSesSta = BC000J44_A282RepGenSesSta[0] ;
            A738RepUserEmailUnique = BC000J44_A738RepUserEmailUnique[0] ;
            A994RepKeepSesOnlyOriIP = BC000J44_A994RepKeepSesOnlyOriIP[0] ;
            A204RepUserActType = BC000J44_A204RepUserActType[0] ;
            A205RepUserActTimeOut = BC000J44_A205RepUserActTimeOut[0] ;
            A308RepUserRemMeType = BC000J44_A308RepUserRemMeType[0] ;
            A280RepUserRemMeTimeOut = BC000J44_A280RepUserRemMeTimeOut[0] ;
            A501RepUserRecPwdKeyTimeOut = BC000J44_A501RepUserRecPwdKeyTimeOut[0] ;
            A284RepUserChrMinLog = BC000J44_A284RepUserChrMinLog[0] ;
            A547RepUserAttLogLockUser = BC000J44_A547RepUserAttLogLockUser[0] ;
            A548RepUserAttLogLockSession = BC000J44_A548RepUserAttLogLockSession[0] ;
            A1038RepUserSessionCacheTimeout = BC000J44_A1038RepUserSessionCacheTimeout[0] ;
            A722RepUserEmailSecAdm = BC000J44_A722RepUserEmailSecAdm[0] ;
            n722RepUserEmailSecAdm = BC000J44_n722RepUserEmailSecAdm[0] ;
            A723RepUserTimeToUnblock = BC000J44_A723RepUserTimeToUnblock[0] ;
            A288RepCanRegUser = BC000J44_A288RepCanRegUser[0] ;
            A309RepGiveAnoSes = BC000J44_A309RepGiveAnoSes[0] ;
            A366RepAnoUserGUID = BC000J44_A366RepAnoUserGUID[0] ;
            n366RepAnoUserGUID = BC000J44_n366RepAnoUserGUID[0] ;
            A519RepUserReqPwd = BC000J44_A519RepUserReqPwd[0] ;
            A520RepUserReqEmail = BC000J44_A520RepUserReqEmail[0] ;
            A521RepUserReqFirstName = BC000J44_A521RepUserReqFirstName[0] ;
            A522RepUserReqLastName = BC000J44_A522RepUserReqLastName[0] ;
            A523RepUserReqBir = BC000J44_A523RepUserReqBir[0] ;
            A524RepUserReqGen = BC000J44_A524RepUserReqGen[0] ;
            A525RepUserReqPhone = BC000J44_A525RepUserReqPhone[0] ;
            A526RepUserReqAddress = BC000J44_A526RepUserReqAddress[0] ;
            A527RepUserReqCity = BC000J44_A527RepUserReqCity[0] ;
            A528RepUserReqState = BC000J44_A528RepUserReqState[0] ;
            A529RepUserReqCountry = BC000J44_A529RepUserReqCountry[0] ;
            A530RepUserReqPostCode = BC000J44_A530RepUserReqPostCode[0] ;
            A531RepUserReqLng = BC000J44_A531RepUserReqLng[0] ;
            A532RepUserReqTimeZone = BC000J44_A532RepUserReqTimeZone[0] ;
            A533RepUserReqPhoto = BC000J44_A533RepUserReqPhoto[0] ;
            A404RepCreDate = BC000J44_A404RepCreDate[0] ;
            A405RepCreUser = BC000J44_A405RepCreUser[0] ;
            A406RepUpdDate = BC000J44_A406RepUpdDate[0] ;
            A407RepUpdUser = BC000J44_A407RepUpdUser[0] ;
            // The repository key is loaded with the other columns, so later child-level reads that
            // use A1RepId follow the row just scanned.
            A1RepId = BC000J44_A1RepId[0] ;
            A367RepDefRoleId = BC000J44_A367RepDefRoleId[0] ;
            n367RepDefRoleId = BC000J44_n367RepDefRoleId[0] ;
            A1044RepAnoUserSDRoleId = BC000J44_A1044RepAnoUserSDRoleId[0] ;
            n1044RepAnoUserSDRoleId = BC000J44_n1044RepAnoUserSDRoleId[0] ;
            A202RepDefAutTypeName = BC000J44_A202RepDefAutTypeName[0] ;
            n202RepDefAutTypeName = BC000J44_n202RepDefAutTypeName[0] ;
            A208RepDefSecPolId = BC000J44_A208RepDefSecPolId[0] ;
            n208RepDefSecPolId = BC000J44_n208RepDefSecPolId[0] ;
         }
         Gx_mode = sMode30;
      }

      /// <summary>
      /// Ends the repository scan by closing cursor 42; nothing may read the BC000J44 buffers as
      /// the current row after this.
      /// </summary>
      protected void ScanKeyEnd0J30( )
      {
         pr_default.close(42);
      }

      /// <summary>
      /// Stamps every confirmed change with AV18Now and AV19UserGUIDLoged; in insert mode it also
      /// replaces A1RepId with an id returned by gamreturnidentificator for the "Repository" name.
      /// </summary>
      protected void AfterConfirm0J30( )
      {
         // The update date is taken before the identifier call; AV18Now is passed by ref, so a
         // change the call makes to it is not reflected in A406RepUpdDate.
         A406RepUpdDate = AV18Now;
         A407RepUpdUser = AV19UserGUIDLoged;
         // Only insert mode draws a new key; an update or delete keeps the id the row was read
         // with.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int2 = A1RepId;
            new gamreturnidentificator(context ).execute(  O1RepId,  "Repository", ref  AV18Now, out  GXt_int2) ;
            // The identifier comes back through GXt_int2 and is narrowed to int; for example, a
            // returned 7 makes A1RepId 7.
            A1RepId = (int)GXt_int2;
         }
      }

      /// <summary>
      /// The repository-level hooks below are empty extension points; logic added to one of them
      /// runs at its named stage.
      /// </summary>
      protected void BeforeInsert0J30( )
      {
      }

      protected void BeforeUpdate0J30( )
      {
      }

      protected void BeforeDelete0J30( )
      {
      }

      protected void BeforeComplete0J30( )
      {
      }

      protected void BeforeValidate0J30( )
      {
      }

      protected void DisableAttributes0J30( )
      {
      }

      /// <summary>
      /// Snapshots language-row values into Z-fields. JID 53 or 0 copies only name and description.
      /// JID -53, used right after a load, also copies the key fields, so the snapshot names the
      /// exact row read.
      /// </summary>
      protected void ZM0J124( short GX_JID )
      {
         if ( ( GX_JID == 53 ) || ( GX_JID == 0 ) )
         {
            Z681RepNameLng = A681RepNameLng;
            Z682RepDscLng = A682RepDscLng;
         }
         if ( GX_JID == -53 )
         {
            Z680RepLngId = A680RepLngId;
            Z681RepNameLng = A681RepNameLng;
            Z682RepDscLng = A682RepDscLng;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0J124( )
      {
      }

      protected void standaloneModal0J124( )
      {
      }

      /// <summary>
      /// Reads a language row by repository id and language id through cursor 43. If it is found,
      /// it copies name and description with their null flags, then snapshots them via
      /// ZM0J124(-53), so Z-values equal the database row. If it is not found, fields and
      /// RcdFound124 stay unchanged.
      /// </summary>
      protected void Load0J124( )
      {
         pr_default.execute(43, new Object[] {A1RepId, A680RepLngId});
         if ( (pr_default.getStatus(43) != 101) )
         {
            RcdFound124 = 1;
            A681RepNameLng = BC000J45_A681RepNameLng[0] ;
            n681RepNameLng = BC000J45_n681RepNameLng[0] ;
            A682RepDscLng = BC000J45_A682RepDscLng[0] ;
            n682RepDscLng = BC000J45_n682RepDscLng[0] ;
            ZM0J124( -53) ;
         }
         pr_default.close(43);
         OnLoadActions0J124( ) ;
      }

      protected void OnLoadActions0J124( )
      {
      }

      /// <summary>
      /// Gx_BScreen is set to 1 only around the standalone rules and reset to 0 right after, so it
      /// is 1 only inside that call.
      /// </summary>
      protected void CheckExtendedTable0J124( )
      {
         Gx_BScreen = 1;
         standaloneModal0J124( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0J124( )
      {
      }

      protected void enableDisable0J124( )
      {
      }

      /// <summary>
      /// Checks only whether the language key exists, setting RcdFound124 to 1 or 0; no attribute
      /// is loaded.
      /// </summary>
      protected void GetKey0J124( )
      {
         pr_default.execute(44, new Object[] {A1RepId, A680RepLngId});
         if ( (pr_default.getStatus(44) != 101) )
         {
            RcdFound124 = 1;
         }
         else
         {
            RcdFound124 = 0;
         }
         pr_default.close(44);
      }

      /// <summary>
      /// Loads a language row by key. On a hit, ZM0J124(53) runs before the cursor values are
      /// copied, but Load0J124 then re-reads and snapshots with -53, so the final Z-values match
      /// the stored row. On a miss, non-key fields are reset and RcdFound124 becomes 0.
      /// </summary>
      protected void getByPrimaryKey0J124( )
      {
         pr_default.execute(5, new Object[] {A1RepId, A680RepLngId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            ZM0J124( 53) ;
            RcdFound124 = 1;
            InitializeNonKey0J124( ) ;
            A680RepLngId = BC000J7_A680RepLngId[0] ;
            A681RepNameLng = BC000J7_A681RepNameLng[0] ;
            n681RepNameLng = BC000J7_n681RepNameLng[0] ;
            A682RepDscLng = BC000J7_A682RepDscLng[0] ;
            n682RepDscLng = BC000J7_n682RepDscLng[0] ;
            Z1RepId = A1RepId;
            Z680RepLngId = A680RepLngId;
            // Load runs in display mode, and the caller's mode is restored afterwards so
            // insert/update logic keeps its own mode.
            sMode124 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J124( ) ;
            Load0J124( ) ;
            Gx_mode = sMode124;
         }
         else
         {
            RcdFound124 = 0;
            InitializeNonKey0J124( ) ;
            sMode124 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J124( ) ;
            Gx_mode = sMode124;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J124( ) ;
         }
         // Cursor 5 is closed only at the end; Load0J124 uses its own cursor 43, so this one stays
         // untouched meanwhile.
         pr_default.close(5);
      }

      /// <summary>
      /// Skipped in insert mode. Otherwise it re-reads the row with cursor 4: status 103 reports
      /// the row as locked, and a missing row (101) or a differing name or description reports it
      /// as changed. Example: if Z681RepNameLng is "Sales" and the stored name is now "Ventas",
      /// StrCmp is nonzero and AnyError becomes 1.
      /// </summary>
      protected void CheckOptimisticConcurrency0J124( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.execute(4, new Object[] {A1RepId, A680RepLngId});
            if ( (pr_default.getStatus(4) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryLng"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // Only name and description are compared, so a change to any other column of this
               // row would not count as a conflict here.
               if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z681RepNameLng, BC000J6_A681RepNameLng[0]) != 0 ) || ( StringUtil.StrCmp(Z682RepDscLng, BC000J6_A682RepDscLng[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"RepositoryLng"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Runs the insert chain for a language row, where each step runs only while AnyError is
      /// still 0. ZM0J124(0) snapshots the values being inserted before the concurrency check,
      /// which does nothing in insert mode.
      /// </summary>
      protected void Insert0J124( )
      {
         BeforeValidate0J124( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J124( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0J124( 0) ;
            CheckOptimisticConcurrency0J124( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J124( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J124( ) ;
                  if ( AnyError == 0 )
                  {
                     // Cursor 45 takes language id, then each nullable value after its null flag,
                     // then repository id; the array order must match the cursor's parameter
                     // order.
                     pr_default.execute(45, new Object[] {A680RepLngId, n681RepNameLng, A681RepNameLng, n682RepDscLng, A682RepDscLng, A1RepId});
                     pr_default.close(45);
                     // The cache entry for the table is marked updated right after the statement,
                     // before the status is checked, so it is marked even when the insert reports
                     // a duplicate.
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryLng");
                     // A status of 1 after the insert is reported as a duplicate primary key and
                     // stops the chain through AnyError.
                     if ( (pr_default.getStatus(45) == 1) )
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
               // Reached when the concurrency check failed; reloading brings the in-memory fields
               // back to the stored row.
               Load0J124( ) ;
            }
            // EndLevel runs whenever validation passed, even if a later step failed, so the lock
            // cursor is closed and the error reset in EndLevel happens.
            EndLevel0J124( ) ;
         }
         CloseExtendedTableCursors0J124( ) ;
      }

      /// <summary>
      /// Updates a language row. There is no ZM call here, so the concurrency check compares
      /// against the snapshot from the earlier getByPrimaryKey read of the same row.
      /// </summary>
      protected void Update0J124( )
      {
         BeforeValidate0J124( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J124( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J124( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J124( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J124( ) ;
                  if ( AnyError == 0 )
                  {
                     // Cursor 46 takes the new nullable values first and then the key pair
                     // (repository id, language id) that selects the row.
                     pr_default.execute(46, new Object[] {n681RepNameLng, A681RepNameLng, n682RepDscLng, A682RepDscLng, A1RepId, A680RepLngId});
                     pr_default.close(46);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryLng");
                     // A lock reported by the update sets AnyError; the else branch below then
                     // adds an unexpected-error message too, so a status of 103 yields two
                     // messages.
                     if ( (pr_default.getStatus(46) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryLng"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J124( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // On success the row is re-read, which refreshes the Z snapshot to the
                           // values just written, ready for a further update.
                           getByPrimaryKey0J124( ) ;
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
            EndLevel0J124( ) ;
         }
         CloseExtendedTableCursors0J124( ) ;
      }

      protected void DeferredUpdate0J124( )
      {
      }

      /// <summary>
      /// Forces delete mode first, so the concurrency check runs (it is skipped only in insert
      /// mode) and EndLevel closes cursor 4. Delete does not run the extended-table checks.
      /// </summary>
      protected void Delete0J124( )
      {
         Gx_mode = "DLT";
         BeforeValidate0J124( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J124( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J124( ) ;
            AfterConfirm0J124( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J124( ) ;
               if ( AnyError == 0 )
               {
                  // Deletes by the full key; no status is tested afterwards, so a row already gone
                  // is only caught by the concurrency check above.
                  pr_default.execute(47, new Object[] {A1RepId, A680RepLngId});
                  pr_default.close(47);
                  dsDefault.SmartCacheProvider.SetUpdated("RepositoryLng");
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
         // The saved mode is already "DLT" from the start of this method, so Gx_mode stays "DLT"
         // after Delete returns.
         sMode124 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J124( ) ;
         Gx_mode = sMode124;
      }

      protected void OnDeleteControls0J124( )
      {
         standaloneModal0J124( ) ;
      }

      /// <summary>
      /// Closes the concurrency cursor 4 in every non-insert mode, mirroring where
      /// CheckOptimisticConcurrency0J124 opens it. On error it clears context.wjLoc and sets
      /// context.nUserReturn to 0.
      /// </summary>
      protected void EndLevel0J124( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(4);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (short)(0);
         }
      }

      /// <summary>
      /// Opens cursor 48 over all language rows of A1RepId and loads the first. RcdFound124 is 0
      /// when there are none. The cursor stays open for ScanKeyNext0J124 and must be closed with
      /// ScanKeyEnd0J124. No Z snapshot is taken.
      /// </summary>
      public void ScanKeyStart0J124( )
      {
         pr_default.execute(48, new Object[] {A1RepId});
         RcdFound124 = 0;
         if ( (pr_default.getStatus(48) != 101) )
         {
            RcdFound124 = 1;
            A680RepLngId = BC000J50_A680RepLngId[0] ;
            A681RepNameLng = BC000J50_A681RepNameLng[0] ;
            n681RepNameLng = BC000J50_n681RepNameLng[0] ;
            A682RepDscLng = BC000J50_A682RepDscLng[0] ;
            n682RepDscLng = BC000J50_n682RepDscLng[0] ;
         }
      }

      /// <summary>
      /// Advances cursor 48 and resets the flag first, so RcdFound124 becomes 1 only if another row
      /// was read; this makes it usable as the loop condition.
      /// </summary>
      protected void ScanKeyNext0J124( )
      {
         pr_default.readNext(48);
         RcdFound124 = 0;
         ScanKeyLoad0J124( ) ;
      }

      /// <summary>
      /// Same column copy as the scan start, done in display mode with the caller's mode restored.
      /// </summary>
      protected void ScanKeyLoad0J124( )
      {
         sMode124 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(48) != 101) )
         {
            RcdFound124 = 1;
            A680RepLngId = BC000J50_A680RepLngId[0] ;
            A681RepNameLng = BC000J50_A681RepNameLng[0] ;
            n681RepNameLng = BC000J50_n681RepNameLng[0] ;
            A682RepDscLng = BC000J50_A682RepDscLng[0] ;
            n682RepDscLng = BC000J50_n682RepDscLng[0] ;
         }
         Gx_mode = sMode124;
      }

      /// <summary>
      /// Closes cursor 48; after this the BC000J50 buffers no longer belong to an active scan.
      /// </summary>
      protected void ScanKeyEnd0J124( )
      {
         pr_default.close(48);
      }

      protected void AfterConfirm0J124( )
      {
      }

      /// <summary>
      /// The language-level hooks below are empty; Insert, Update and Delete still call them in
      /// order and test AnyError after some of them, so a hook that sets AnyError stops the write.
      /// </summary>
      protected void BeforeInsert0J124( )
      {
      }

      protected void BeforeUpdate0J124( )
      {
      }

      protected void BeforeDelete0J124( )
      {
      }

      protected void BeforeComplete0J124( )
      {
      }

      protected void BeforeValidate0J124( )
      {
      }

      protected void DisableAttributes0J124( )
      {
      }

      /// <summary>
      /// Snapshots property rows. JID 54 or 0 copies only the value. JID -54 also copies repository
      /// id, property id and token, which together form the key.
      /// </summary>
      protected void ZM0J139( short GX_JID )
      {
         if ( ( GX_JID == 54 ) || ( GX_JID == 0 ) )
         {
            Z227RepPropVal = A227RepPropVal;
         }
         if ( GX_JID == -54 )
         {
            Z226RepPropId = A226RepPropId;
            Z700RepPropToken = A700RepPropToken;
            Z227RepPropVal = A227RepPropVal;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0J139( )
      {
      }

      protected void standaloneModal0J139( )
      {
      }

      /// <summary>
      /// Reads one property row through cursor 49 by repository id, property id and token. If it is
      /// found, it copies the value with its null flag and snapshots it via ZM0J139(-54).
      /// </summary>
      protected void Load0J139( )
      {
         pr_default.execute(49, new Object[] {A1RepId, A226RepPropId, A700RepPropToken});
         if ( (pr_default.getStatus(49) != 101) )
         {
            RcdFound139 = 1;
            A227RepPropVal = BC000J51_A227RepPropVal[0] ;
            n227RepPropVal = BC000J51_n227RepPropVal[0] ;
            ZM0J139( -54) ;
         }
         pr_default.close(49);
         OnLoadActions0J139( ) ;
      }

      protected void OnLoadActions0J139( )
      {
      }

      protected void CheckExtendedTable0J139( )
      {
         Gx_BScreen = 1;
         standaloneModal0J139( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0J139( )
      {
      }

      protected void enableDisable0J139( )
      {
      }

      /// <summary>
      /// Checks only whether the three-part property key exists and sets RcdFound139; no attribute
      /// is loaded.
      /// </summary>
      protected void GetKey0J139( )
      {
         pr_default.execute(50, new Object[] {A1RepId, A226RepPropId, A700RepPropToken});
         if ( (pr_default.getStatus(50) != 101) )
         {
            RcdFound139 = 1;
         }
         else
         {
            RcdFound139 = 0;
         }
         pr_default.close(50);
      }

      /// <summary>
      /// Loads a property row by its three-part key. As with the language level, the final Z-values
      /// come from Load0J139's -54 snapshot, not from the ZM0J139(54) call made before copying.
      /// </summary>
      protected void getByPrimaryKey0J139( )
      {
         pr_default.execute(3, new Object[] {A1RepId, A226RepPropId, A700RepPropToken});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0J139( 54) ;
            RcdFound139 = 1;
            InitializeNonKey0J139( ) ;
            A226RepPropId = BC000J5_A226RepPropId[0] ;
            // The token is part of the key, so rows with the same property id but different tokens
            // are separate rows.
            A700RepPropToken = BC000J5_A700RepPropToken[0] ;
            A227RepPropVal = BC000J5_A227RepPropVal[0] ;
            n227RepPropVal = BC000J5_n227RepPropVal[0] ;
            Z1RepId = A1RepId;
            Z226RepPropId = A226RepPropId;
            Z700RepPropToken = A700RepPropToken;
            sMode139 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J139( ) ;
            Load0J139( ) ;
            Gx_mode = sMode139;
         }
         else
         {
            RcdFound139 = 0;
            InitializeNonKey0J139( ) ;
            sMode139 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J139( ) ;
            Gx_mode = sMode139;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J139( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// In non-insert modes it re-reads through cursor 2. Status 103 reports a lock. A missing
      /// row, or a value that differs from Z227RepPropVal, reports the row as changed.
      /// </summary>
      protected void CheckOptimisticConcurrency0J139( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.execute(2, new Object[] {A1RepId, A226RepPropId, A700RepPropToken});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z227RepPropVal, BC000J4_A227RepPropVal[0]) != 0 ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"RepositoryProp"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Same insert chain as the language level. Cursor 51 takes property id, token, the value
      /// after its null flag, then repository id, and a status of 1 is reported as a duplicate key.
      /// </summary>
      protected void Insert0J139( )
      {
         BeforeValidate0J139( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J139( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0J139( 0) ;
            CheckOptimisticConcurrency0J139( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J139( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J139( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(51, new Object[] {A226RepPropId, A700RepPropToken, n227RepPropVal, A227RepPropVal, A1RepId});
                     pr_default.close(51);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
                     if ( (pr_default.getStatus(51) == 1) )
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
               Load0J139( ) ;
            }
            EndLevel0J139( ) ;
         }
         CloseExtendedTableCursors0J139( ) ;
      }

      /// <summary>
      /// Updates the value of one property row through cursor 52, with the key parameters last. A
      /// lock (103) yields both the lock message and an unexpected-error message. Success re-reads
      /// the row to refresh the snapshot.
      /// </summary>
      protected void Update0J139( )
      {
         BeforeValidate0J139( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J139( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J139( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J139( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J139( ) ;
                  if ( AnyError == 0 )
                  {
                     pr_default.execute(52, new Object[] {n227RepPropVal, A227RepPropVal, A1RepId, A226RepPropId, A700RepPropToken});
                     pr_default.close(52);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
                     if ( (pr_default.getStatus(52) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J139( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           getByPrimaryKey0J139( ) ;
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
            EndLevel0J139( ) ;
         }
         CloseExtendedTableCursors0J139( ) ;
      }

      protected void DeferredUpdate0J139( )
      {
      }

      /// <summary>
      /// Deletes a property row by its three-part key after the concurrency check. Delete mode is
      /// forced at entry and is still in effect when the method returns.
      /// </summary>
      protected void Delete0J139( )
      {
         Gx_mode = "DLT";
         BeforeValidate0J139( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J139( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J139( ) ;
            AfterConfirm0J139( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J139( ) ;
               if ( AnyError == 0 )
               {
                  pr_default.execute(53, new Object[] {A1RepId, A226RepPropId, A700RepPropToken});
                  pr_default.close(53);
                  dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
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
         sMode139 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J139( ) ;
         Gx_mode = sMode139;
      }

      protected void OnDeleteControls0J139( )
      {
         standaloneModal0J139( ) ;
      }

      /// <summary>
      /// Closes cursor 2 in every non-insert mode, since only then was it opened by
      /// CheckOptimisticConcurrency0J139. On error it resets the context's return state.
      /// </summary>
      protected void EndLevel0J139( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (short)(0);
         }
      }

      /// <summary>
      /// Starts a scan of all property rows of A1RepId on cursor 54 and loads the first row. Pair
      /// it with ScanKeyNext0J139 and ScanKeyEnd0J139.
      /// </summary>
      public void ScanKeyStart0J139( )
      {
         pr_default.execute(54, new Object[] {A1RepId});
         RcdFound139 = 0;
         if ( (pr_default.getStatus(54) != 101) )
         {
            RcdFound139 = 1;
            A226RepPropId = BC000J56_A226RepPropId[0] ;
            A700RepPropToken = BC000J56_A700RepPropToken[0] ;
            A227RepPropVal = BC000J56_A227RepPropVal[0] ;
            n227RepPropVal = BC000J56_n227RepPropVal[0] ;
         }
      }

      /// <summary>
      /// RcdFound139 is cleared before the load, so it stays 0 once cursor 54 is exhausted.
      /// </summary>
      protected void ScanKeyNext0J139( )
      {
         pr_default.readNext(54);
         RcdFound139 = 0;
         ScanKeyLoad0J139( ) ;
      }

      protected void ScanKeyLoad0J139( )
      {
         sMode139 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(54) != 101) )
         {
            RcdFound139 = 1;
            A226RepPropId = BC000J56_A226RepPropId[0] ;
            A700RepPropToken = BC000J56_A700RepPropToken[0] ;
            A227RepPropVal = BC000J56_A227RepPropVal[0] ;
            n227RepPropVal = BC000J56_n227RepPropVal[0] ;
         }
         Gx_mode = sMode139;
      }

      /// <summary>
      /// Closes cursor 54, ending the property scan.
      /// </summary>
      protected void ScanKeyEnd0J139( )
      {
         pr_default.close(54);
      }

      protected void AfterConfirm0J139( )
      {
      }

      protected void BeforeInsert0J139( )
      {
      }

      protected void BeforeUpdate0J139( )
      {
      }

      protected void BeforeDelete0J139( )
      {
      }

      protected void BeforeComplete0J139( )
      {
      }

      protected void BeforeValidate0J139( )
      {
      }

      protected void DisableAttributes0J139( )
      {
      }

      /// <summary>
      /// Snapshots numbering rows. JID 55 or 0 copies last number and date. JID -55 also copies
      /// numbering id and repository id.
      /// </summary>
      protected void ZM0J76( short GX_JID )
      {
         if ( ( GX_JID == 55 ) || ( GX_JID == 0 ) )
         {
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
         }
         if ( GX_JID == -55 )
         {
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0J76( )
      {
      }

      protected void standaloneModal0J76( )
      {
      }

      /// <summary>
      /// Reads a numbering row through cursor 55. Last number and date are copied without null
      /// flags, then snapshotted via ZM0J76(-55).
      /// </summary>
      protected void Load0J76( )
      {
         pr_default.execute(55, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(55) != 101) )
         {
            RcdFound76 = 1;
            A364RepNumLast = BC000J57_A364RepNumLast[0] ;
            A365RepNumDate = BC000J57_A365RepNumDate[0] ;
            ZM0J76( -55) ;
         }
         pr_default.close(55);
         OnLoadActions0J76( ) ;
      }

      protected void OnLoadActions0J76( )
      {
      }

      /// <summary>
      /// Validates a numbering row. Both checks run independently, so one row can collect an Id
      /// error and a Date error together.
      /// </summary>
      protected void CheckExtendedTable0J76( )
      {
         Gx_BScreen = 1;
         standaloneModal0J76( ) ;
         Gx_BScreen = 0;
         // The numbering id must equal one of these ten names; for example "Role" passes, while
         // "Roles" matches none and adds an OutOfRange error for Id.
         if ( ( StringUtil.StrCmp(A363RepNumId, "Repository") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "SecurityPolicy") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "Role") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppType") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppTypeResource") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppTypeAction") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "Application") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppEnv") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppMenu") != 0 ) && ( StringUtil.StrCmp(A363RepNumId, "AppMenuOption") != 0 ) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Id", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         // An empty date (DateTime.MinValue) is accepted. Any other date must be on or after
         // 1000-01-01 00:00:00, so a date in year 999 is rejected as out of range.
         if ( ! (DateTime.MinValue==A365RepNumDate) && ! ( A365RepNumDate >= context.localUtil.YMDHMSToT( (short)(1000), (byte)(1), (byte)(1), (byte)(0), (byte)(0), (byte)(0)) ) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Date", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// Empty for the numbering level; no extra cursors are opened by its extended-table check
      /// that would need closing.
      /// </summary>
      protected void CloseExtendedTableCursors0J76( )
      {
      }

      protected void enableDisable0J76( )
      {
      }
   }

}
