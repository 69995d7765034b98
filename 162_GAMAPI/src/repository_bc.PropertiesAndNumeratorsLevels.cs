/*
 * Reads, writes and scans rows for a repository record and its two child levels: properties keyed
 * by A1RepId plus A226RepPropId, and numerators keyed by A1RepId plus A363RepNumId. Each child
 * level's Insert, Update and Delete methods run the same chain: hooks, field checks, an optimistic
 * concurrency check against the Z snapshot fields, a cursor write through pr_default, and then
 * marking the table updated in the smart cache. Every step after the first runs only while the
 * shared AnyError flag is 0, so the first failure skips the remaining steps. Scan methods open a
 * cursor filtered by A1RepId and copy each row into the A fields, setting RcdFound30, RcdFound32
 * or RcdFound76 to 1 when a row is present. Gx_mode is shared state: methods switch it to "DSP"
 * while loading and restore the saved value afterwards.
 */
using System;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
namespace GAM.API
{
   public partial class repository_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Copies the current row of cursor 25 into the repository A fields when the cursor status is
      /// not 101, and also copies each nullable column's n flag. If the status is 101, no field is
      /// touched and RcdFound30 keeps whatever value it had before.
      /// </summary>
      protected void ScanKeyLoad0J30( )
      {
         // Saves the caller's mode so the temporary "DSP" mode can be undone; for example, "UPD"
         // becomes "DSP" during the copy and "UPD" again at the end.
         sMode30 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(25) != 101) )
         {
            RcdFound30 = 1;
            A407RepUpdUser = BC000J27_A407RepUpdUser[0] ;
            n407RepUpdUser = BC000J27_n407RepUpdUser[0] ;
            A406RepUpdDate = BC000J27_A406RepUpdDate[0] ;
            n406RepUpdDate = BC000J27_n406RepUpdDate[0] ;
            A285RepGUID = BC000J27_A285RepGUID[0] ;
            A200RepVer = BC000J27_A200RepVer[0] ;
            A201RepUpg = BC000J27_A201RepUpg[0] ;
            A438RepNameSpace = BC000J27_A438RepNameSpace[0] ;
            A206RepGenAud = BC000J27_A206RepGenAud[0] ;
            A282RepGenSesSta = BC000J27_A282RepGenSesSta[0] ;
            A204RepUserActType = BC000J27_A204RepUserActType[0] ;
            A205RepUserActTimeOut = BC000J27_A205RepUserActTimeOut[0] ;
            A308RepUserRemMeType = BC000J27_A308RepUserRemMeType[0] ;
            A280RepUserRemMeTimeOut = BC000J27_A280RepUserRemMeTimeOut[0] ;
            A501RepUserRecPwdKeyTimeOut = BC000J27_A501RepUserRecPwdKeyTimeOut[0] ;
            A284RepUserChrMinLog = BC000J27_A284RepUserChrMinLog[0] ;
            A547RepUserAttLogLockUser = BC000J27_A547RepUserAttLogLockUser[0] ;
            A548RepUserAttLogLockSession = BC000J27_A548RepUserAttLogLockSession[0] ;
            A288RepCanRegUser = BC000J27_A288RepCanRegUser[0] ;
            A309RepGiveAnoSes = BC000J27_A309RepGiveAnoSes[0] ;
            A526RepUserReqPwd = BC000J27_A526RepUserReqPwd[0] ;
            A527RepUserReqEmail = BC000J27_A527RepUserReqEmail[0] ;
            A528RepUserReqFirstName = BC000J27_A528RepUserReqFirstName[0] ;
            A529RepUserReqLastName = BC000J27_A529RepUserReqLastName[0] ;
            A530RepUserReqBir = BC000J27_A530RepUserReqBir[0] ;
            A531RepUserReqGen = BC000J27_A531RepUserReqGen[0] ;
            A532RepUserReqPhone = BC000J27_A532RepUserReqPhone[0] ;
            A533RepUserReqAddress = BC000J27_A533RepUserReqAddress[0] ;
            A534RepUserReqCity = BC000J27_A534RepUserReqCity[0] ;
            A535RepUserReqState = BC000J27_A535RepUserReqState[0] ;
            A536RepUserReqCountry = BC000J27_A536RepUserReqCountry[0] ;
            A537RepUserReqPostCode = BC000J27_A537RepUserReqPostCode[0] ;
            A538RepUserReqLng = BC000J27_A538RepUserReqLng[0] ;
            A539RepUserReqTimeZone = BC000J27_A539RepUserReqTimeZone[0] ;
            A540RepUserReqPhoto = BC000J27_A540RepUserReqPhoto[0] ;
            A225RepDsc = BC000J27_A225RepDsc[0] ;
            A404RepCreDate = BC000J27_A404RepCreDate[0] ;
            n404RepCreDate = BC000J27_n404RepCreDate[0] ;
            A405RepCreUser = BC000J27_A405RepCreUser[0] ;
            n405RepCreUser = BC000J27_n405RepCreUser[0] ;
            A1RepId = BC000J27_A1RepId[0] ;
            A367RepDefRoleId = BC000J27_A367RepDefRoleId[0] ;
            n367RepDefRoleId = BC000J27_n367RepDefRoleId[0] ;
            A202RepDefAutTypeName = BC000J27_A202RepDefAutTypeName[0] ;
            n202RepDefAutTypeName = BC000J27_n202RepDefAutTypeName[0] ;
            A208RepDefSecPolId = BC000J27_A208RepDefSecPolId[0] ;
            n208RepDefSecPolId = BC000J27_n208RepDefSecPolId[0] ;
            A366RepAnoUserId = BC000J27_A366RepAnoUserId[0] ;
            n366RepAnoUserId = BC000J27_n366RepAnoUserId[0] ;
         }
         Gx_mode = sMode30;
      }

      /// <summary>
      /// Releases cursor 25, which ScanKeyLoad0J30 reads from, once the repository scan is
      /// finished.
      /// </summary>
      protected void ScanKeyEnd0J30( )
      {
         pr_default.close(25);
      }

      /// <summary>
      /// Stamps the record with the login returned by usergetlogin and the server's current time.
      /// In insert mode it also replaces A1RepId with the identifier that gamreturnidentificator
      /// returns.
      /// </summary>
      protected void AfterConfirm0J30( )
      {
         // GXt_char1 is the scratch out-variable for the procedure call; the result is then copied
         // back into A407RepUpdUser.
         GXt_char1 = A407RepUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A407RepUpdUser = GXt_char1;
         // Setting the n flags to false marks both audit columns as non-null, so the new values
         // are stored.
         n407RepUpdUser = false;
         A406RepUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n406RepUpdDate = false;
         // Only inserts get a fresh identifier; updates and deletes keep the existing A1RepId.
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            GXt_int2 = A1RepId;
            new gamreturnidentificator(context ).execute(  O1RepId,  "Repository", out  GXt_int2) ;
            // The out value is cast to int before it is stored as the key.
            A1RepId = (int)(GXt_int2);
         }
      }

      /// <summary>
      /// Empty hooks and attribute switch for the repository level; each has no effect when called.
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
      /// Copies A fields into Z fields, which hold the baseline values for the property level's
      /// concurrency check. A value of 40 or 0 copies the non-key repository, numerator and
      /// property-value fields; -40 copies only the property key, its value and A1RepId.
      /// </summary>
      protected void ZM0J32( short GX_JID )
      {
         // Insert0J32 passes 0 and getByPrimaryKey0J32 passes 40, so both take this branch.
         if ( ( GX_JID == 40 ) || ( GX_JID == 0 ) )
         {
            Z227RepPropVal = A227RepPropVal;
            Z285RepGUID = A285RepGUID;
            Z200RepVer = A200RepVer;
            Z201RepUpg = A201RepUpg;
            Z438RepNameSpace = A438RepNameSpace;
            Z202RepDefAutTypeName = A202RepDefAutTypeName;
            Z206RepGenAud = A206RepGenAud;
            Z282RepGenSesSta = A282RepGenSesSta;
            Z204RepUserActType = A204RepUserActType;
            Z205RepUserActTimeOut = A205RepUserActTimeOut;
            Z308RepUserRemMeType = A308RepUserRemMeType;
            Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut;
            Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut;
            Z284RepUserChrMinLog = A284RepUserChrMinLog;
            Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser;
            Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession;
            Z288RepCanRegUser = A288RepCanRegUser;
            Z309RepGiveAnoSes = A309RepGiveAnoSes;
            Z366RepAnoUserId = A366RepAnoUserId;
            Z367RepDefRoleId = A367RepDefRoleId;
            Z208RepDefSecPolId = A208RepDefSecPolId;
            Z526RepUserReqPwd = A526RepUserReqPwd;
            Z527RepUserReqEmail = A527RepUserReqEmail;
            Z528RepUserReqFirstName = A528RepUserReqFirstName;
            Z529RepUserReqLastName = A529RepUserReqLastName;
            Z530RepUserReqBir = A530RepUserReqBir;
            Z531RepUserReqGen = A531RepUserReqGen;
            Z532RepUserReqPhone = A532RepUserReqPhone;
            Z533RepUserReqAddress = A533RepUserReqAddress;
            Z534RepUserReqCity = A534RepUserReqCity;
            Z535RepUserReqState = A535RepUserReqState;
            Z536RepUserReqCountry = A536RepUserReqCountry;
            Z537RepUserReqPostCode = A537RepUserReqPostCode;
            Z538RepUserReqLng = A538RepUserReqLng;
            Z539RepUserReqTimeZone = A539RepUserReqTimeZone;
            Z540RepUserReqPhoto = A540RepUserReqPhoto;
            Z225RepDsc = A225RepDsc;
            Z363RepNumId = A363RepNumId;
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z456RepDscLocalized = A456RepDscLocalized;
            Z404RepCreDate = A404RepCreDate;
            Z405RepCreUser = A405RepCreUser;
            Z406RepUpdDate = A406RepUpdDate;
            Z407RepUpdUser = A407RepUpdUser;
         }
         // Load0J32 passes -40 right after reading the row, so Z227RepPropVal then equals the
         // stored value.
         if ( GX_JID == -40 )
         {
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z1RepId = A1RepId;
         }
      }

      /// <summary>
      /// Empty mode-dependent setup hooks for the property level; CheckExtendedTable0J32 and
      /// OnDeleteControls0J32 still call the modal one.
      /// </summary>
      protected void standaloneNotModal0J32( )
      {
      }

      protected void standaloneModal0J32( )
      {
      }

      /// <summary>
      /// Reads A227RepPropVal for the current A1RepId and A226RepPropId through cursor 26. On a hit
      /// it sets RcdFound32 to 1 and refreshes the Z snapshot; on a miss it leaves both
      /// A227RepPropVal and RcdFound32 unchanged.
      /// </summary>
      protected void Load0J32( )
      {
         /* Using cursor BC000J28 */
         pr_default.execute(26, new Object[] {A1RepId, A226RepPropId});
         if ( (pr_default.getStatus(26) != 101) )
         {
            RcdFound32 = 1;
            A227RepPropVal = BC000J28_A227RepPropVal[0] ;
            ZM0J32( -40) ;
         }
         // The cursor is closed before OnLoadActions0J32 runs, so that hook cannot read from it.
         pr_default.close(26);
         OnLoadActions0J32( ) ;
      }

      protected void OnLoadActions0J32( )
      {
      }

      /// <summary>
      /// Gx_BScreen is 1 only while the modal setup runs. The property level has no field range
      /// checks of its own.
      /// </summary>
      protected void CheckExtendedTable0J32( )
      {
         Gx_BScreen = 1;
         standaloneModal0J32( ) ;
         Gx_BScreen = 0;
      }

      protected void CloseExtendedTableCursors0J32( )
      {
      }

      protected void enableDisable0J32( )
      {
      }

      /// <summary>
      /// Only tests whether a property row exists for the key and sets RcdFound32 to 1 or 0; no
      /// fields are loaded.
      /// </summary>
      protected void GetKey0J32( )
      {
         /* Using cursor BC000J29 */
         pr_default.execute(27, new Object[] {A1RepId, A226RepPropId});
         if ( (pr_default.getStatus(27) != 101) )
         {
            RcdFound32 = 1;
         }
         else
         {
            RcdFound32 = 0;
         }
         pr_default.close(27);
      }

      /// <summary>
      /// Fetches the property row by key through cursor 3. On a hit it loads the fields, sets the Z
      /// key snapshot and reloads through Load0J32; on a miss it clears the non-key fields and sets
      /// RcdFound32 to 0.
      /// </summary>
      protected void getByPrimaryKey0J32( )
      {
         /* Using cursor BC000J5 */
         pr_default.execute(3, new Object[] {A1RepId, A226RepPropId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            // ZM0J32(40) runs before the row is copied in, so at this point Z227RepPropVal
            // receives the value previously held in A227RepPropVal. Load0J32 below then resets it
            // to the stored value.
            ZM0J32( 40) ;
            RcdFound32 = 1;
            InitializeNonKey0J32( ) ;
            A226RepPropId = BC000J5_A226RepPropId[0] ;
            A227RepPropVal = BC000J5_A227RepPropVal[0] ;
            Z1RepId = A1RepId;
            Z226RepPropId = A226RepPropId;
            sMode32 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J32( ) ;
            // Load0J32 re-reads the row through cursor 26 and calls ZM0J32(-40). This leaves
            // Z226RepPropId, Z227RepPropVal and Z1RepId equal to the database values that
            // Update0J32 and Delete0J32 later compare against.
            Load0J32( ) ;
            Gx_mode = sMode32;
         }
         else
         {
            RcdFound32 = 0;
            // The key fields keep the values the caller supplied; only the non-key fields are
            // reset.
            InitializeNonKey0J32( ) ;
            sMode32 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J32( ) ;
            Gx_mode = sMode32;
         }
         // Attributes are disabled only for display and delete modes.
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J32( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Outside insert mode, reads the stored row through cursor 2. Status 103 reports
      /// RecordIsLocked. Status 101 (row gone) or a value that differs from Z227RepPropVal reports
      /// RecordWasChanged. For example, if Z227RepPropVal is "a" and the stored value is "b", the
      /// check sets AnyError to 1. Cursor 2 is left open here; EndLevel0J32 closes it in every mode
      /// except insert.
      /// </summary>
      protected void CheckOptimisticConcurrency0J32( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000J4 */
            pr_default.execute(2, new Object[] {A1RepId, A226RepPropId});
            if ( (pr_default.getStatus(2) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryProp"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(2) == 101) || ( StringUtil.StrCmp(Z227RepPropVal, BC000J4_A227RepPropVal[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepositoryProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Runs the property insert chain: hooks and checks, a Z snapshot, the concurrency check
      /// (skipped in "INS" mode), then the insert through cursor 28.
      /// </summary>
      protected void Insert0J32( )
      {
         BeforeValidate0J32( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J32( ) ;
         }
         if ( AnyError == 0 )
         {
            // Takes the Z snapshot from the values being inserted, immediately before the
            // concurrency check.
            ZM0J32( 0) ;
            CheckOptimisticConcurrency0J32( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J32( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J32( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000J30 */
                     pr_default.execute(28, new Object[] {A226RepPropId, A227RepPropVal, A1RepId});
                     pr_default.close(28);
                     // The cache entry for RepositoryProp is marked updated whether or not the
                     // insert succeeded.
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
                     // Status 1 from the insert is reported as DuplicatePrimaryKey.
                     if ( (pr_default.getStatus(28) == 1) )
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
               // When the concurrency check fails, reloads the stored value into A227RepPropVal.
               Load0J32( ) ;
            }
            EndLevel0J32( ) ;
         }
         CloseExtendedTableCursors0J32( ) ;
      }

      /// <summary>
      /// Unlike Insert0J32, no Z snapshot is taken here. The Z values set by the earlier
      /// getByPrimaryKey0J32 remain the baseline for the concurrency check.
      /// </summary>
      protected void Update0J32( )
      {
         BeforeValidate0J32( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J32( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J32( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J32( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J32( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000J31 */
                     pr_default.execute(29, new Object[] {A227RepPropVal, A1RepId, A226RepPropId});
                     pr_default.close(29);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
                     // Status 103 on the update is reported as RecordIsLocked.
                     if ( (pr_default.getStatus(29) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J32( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // After a successful update, re-reads the row by key so the A and Z
                           // fields match what was saved.
                           getByPrimaryKey0J32( ) ;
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
            EndLevel0J32( ) ;
         }
         CloseExtendedTableCursors0J32( ) ;
      }

      protected void DeferredUpdate0J32( )
      {
      }

      /// <summary>
      /// Forces "DLT" mode and skips CheckExtendedTable0J32; only the concurrency check and the
      /// hooks run before the delete through cursor 30.
      /// </summary>
      protected void Delete0J32( )
      {
         Gx_mode = "DLT";
         BeforeValidate0J32( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J32( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J32( ) ;
            AfterConfirm0J32( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J32( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000J32 */
                  pr_default.execute(30, new Object[] {A1RepId, A226RepPropId});
                  pr_default.close(30);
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
         // sMode32 already holds "DLT" because the method set it at entry. EndLevel0J32 therefore
         // runs in delete mode and closes cursor 2, and the mode stays "DLT" afterwards.
         sMode32 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J32( ) ;
         Gx_mode = sMode32;
      }

      protected void OnDeleteControls0J32( )
      {
         standaloneModal0J32( ) ;
      }

      /// <summary>
      /// Closes the concurrency cursor 2 unless the mode is insert, which skips that check. On any
      /// error it clears context.wjLoc and resets context.nUserReturn to 0.
      /// </summary>
      protected void EndLevel0J32( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.close(2);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (byte)(0);
         }
      }

      /// <summary>
      /// Opens cursor 31 over all properties of A1RepId and loads the first row. The cursor stays
      /// open for ScanKeyNext0J32 until ScanKeyEnd0J32 closes it.
      /// </summary>
      public void ScanKeyStart0J32( )
      {
         /* Using cursor BC000J33 */
         pr_default.execute(31, new Object[] {A1RepId});
         // RcdFound32 is reset before the status test, so a repository with no properties ends the
         // call with RcdFound32 at 0.
         RcdFound32 = 0;
         if ( (pr_default.getStatus(31) != 101) )
         {
            RcdFound32 = 1;
            A226RepPropId = BC000J33_A226RepPropId[0] ;
            A227RepPropVal = BC000J33_A227RepPropVal[0] ;
         }
      }

      /// <summary>
      /// Advances cursor 31 and clears RcdFound32, so ScanKeyLoad0J32 sets it back to 1 only if
      /// another row exists.
      /// </summary>
      protected void ScanKeyNext0J32( )
      {
         pr_default.readNext(31);
         RcdFound32 = 0;
         ScanKeyLoad0J32( ) ;
      }

      /// <summary>
      /// Copies the current property row into A226RepPropId and A227RepPropVal while temporarily in
      /// "DSP" mode, then restores the saved mode.
      /// </summary>
      protected void ScanKeyLoad0J32( )
      {
         sMode32 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(31) != 101) )
         {
            RcdFound32 = 1;
            A226RepPropId = BC000J33_A226RepPropId[0] ;
            A227RepPropVal = BC000J33_A227RepPropVal[0] ;
         }
         Gx_mode = sMode32;
      }

      protected void ScanKeyEnd0J32( )
      {
         pr_default.close(31);
      }

      /// <summary>
      /// Empty hooks for the property level; the insert, update and delete chains still test
      /// AnyError after each call.
      /// </summary>
      protected void AfterConfirm0J32( )
      {
      }

      protected void BeforeInsert0J32( )
      {
      }

      protected void BeforeUpdate0J32( )
      {
      }

      protected void BeforeDelete0J32( )
      {
      }

      protected void BeforeComplete0J32( )
      {
      }

      protected void BeforeValidate0J32( )
      {
      }

      protected void DisableAttributes0J32( )
      {
      }

      /// <summary>
      /// Numerator counterpart of ZM0J32. A value of 41 or 0 copies the non-key repository,
      /// property and numerator fields into Z. A value of -41 copies the numerator key, RepNumLast,
      /// RepNumDate and A1RepId.
      /// </summary>
      protected void ZM0J76( short GX_JID )
      {
         // Insert0J76 passes 0 and getByPrimaryKey0J76 passes 41.
         if ( ( GX_JID == 41 ) || ( GX_JID == 0 ) )
         {
            Z364RepNumLast = A364RepNumLast;
            Z365RepNumDate = A365RepNumDate;
            Z285RepGUID = A285RepGUID;
            Z200RepVer = A200RepVer;
            Z201RepUpg = A201RepUpg;
            Z438RepNameSpace = A438RepNameSpace;
            Z202RepDefAutTypeName = A202RepDefAutTypeName;
            Z206RepGenAud = A206RepGenAud;
            Z282RepGenSesSta = A282RepGenSesSta;
            Z204RepUserActType = A204RepUserActType;
            Z205RepUserActTimeOut = A205RepUserActTimeOut;
            Z308RepUserRemMeType = A308RepUserRemMeType;
            Z280RepUserRemMeTimeOut = A280RepUserRemMeTimeOut;
            Z501RepUserRecPwdKeyTimeOut = A501RepUserRecPwdKeyTimeOut;
            Z284RepUserChrMinLog = A284RepUserChrMinLog;
            Z547RepUserAttLogLockUser = A547RepUserAttLogLockUser;
            Z548RepUserAttLogLockSession = A548RepUserAttLogLockSession;
            Z288RepCanRegUser = A288RepCanRegUser;
            Z309RepGiveAnoSes = A309RepGiveAnoSes;
            Z366RepAnoUserId = A366RepAnoUserId;
            Z367RepDefRoleId = A367RepDefRoleId;
            Z208RepDefSecPolId = A208RepDefSecPolId;
            Z526RepUserReqPwd = A526RepUserReqPwd;
            Z527RepUserReqEmail = A527RepUserReqEmail;
            Z528RepUserReqFirstName = A528RepUserReqFirstName;
            Z529RepUserReqLastName = A529RepUserReqLastName;
            Z530RepUserReqBir = A530RepUserReqBir;
            Z531RepUserReqGen = A531RepUserReqGen;
            Z532RepUserReqPhone = A532RepUserReqPhone;
            Z533RepUserReqAddress = A533RepUserReqAddress;
            Z534RepUserReqCity = A534RepUserReqCity;
            Z535RepUserReqState = A535RepUserReqState;
            Z536RepUserReqCountry = A536RepUserReqCountry;
            Z537RepUserReqPostCode = A537RepUserReqPostCode;
            Z538RepUserReqLng = A538RepUserReqLng;
            Z539RepUserReqTimeZone = A539RepUserReqTimeZone;
            Z540RepUserReqPhoto = A540RepUserReqPhoto;
            Z225RepDsc = A225RepDsc;
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z456RepDscLocalized = A456RepDscLocalized;
            Z404RepCreDate = A404RepCreDate;
            Z405RepCreUser = A405RepCreUser;
            Z406RepUpdDate = A406RepUpdDate;
            Z407RepUpdUser = A407RepUpdUser;
         }
         // Load0J76 passes -41 right after reading the row.
         if ( GX_JID == -41 )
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
      /// Reads A364RepNumLast and A365RepNumDate for the current key through cursor 32. On a hit it
      /// sets RcdFound76 to 1 and refreshes the Z snapshot; on a miss the fields and RcdFound76 are
      /// left unchanged.
      /// </summary>
      protected void Load0J76( )
      {
         /* Using cursor BC000J34 */
         pr_default.execute(32, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(32) != 101) )
         {
            RcdFound76 = 1;
            A364RepNumLast = BC000J34_A364RepNumLast[0] ;
            A365RepNumDate = BC000J34_A365RepNumDate[0] ;
            ZM0J76( -41) ;
         }
         pr_default.close(32);
         OnLoadActions0J76( ) ;
      }

      protected void OnLoadActions0J76( )
      {
      }

      /// <summary>
      /// Runs the numerator field checks, which Insert0J76 and Update0J76 use and Delete0J76 skips.
      /// Both checks always run, so one call can add two OutOfRange messages.
      /// </summary>
      protected void CheckExtendedTable0J76( )
      {
         Gx_BScreen = 1;
         standaloneModal0J76( ) ;
         Gx_BScreen = 0;
         // A363RepNumId must equal one of seven fixed values. For example, "Role" passes, while
         // "User" adds "Field Id is out of range" and sets AnyError to 1.
         if ( ! ( ( StringUtil.StrCmp(A363RepNumId, "Repository") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "SecurityPolicy") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "Role") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppType") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppTypeResource") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppTypeAction") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "Application") == 0 ) ) )
         {
            GX_msglist.addItem("Field Id is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // DateTime.MinValue is accepted as an empty date; any other value must be on or after
         // 1753-01-01 00:00:00. For example, a date in 1700 fails, and a date of 1753-01-01
         // 00:00:00 passes.
         if ( ! ( (DateTime.MinValue==A365RepNumDate) || ( A365RepNumDate >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
         {
            GX_msglist.addItem("Field Date is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors0J76( )
      {
      }

      protected void enableDisable0J76( )
      {
      }

      /// <summary>
      /// Only tests whether a numerator row exists for the key and sets RcdFound76 to 1 or 0.
      /// </summary>
      protected void GetKey0J76( )
      {
         /* Using cursor BC000J35 */
         pr_default.execute(33, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(33) != 101) )
         {
            RcdFound76 = 1;
         }
         else
         {
            RcdFound76 = 0;
         }
         pr_default.close(33);
      }

      /// <summary>
      /// Fetches the numerator row by key through cursor 1, following the same sequence as
      /// getByPrimaryKey0J32: ZM0J76(41) first, then the row copy, then Load0J76, which resets the
      /// Z values to the stored ones.
      /// </summary>
      protected void getByPrimaryKey0J76( )
      {
         /* Using cursor BC000J3 */
         pr_default.execute(1, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0J76( 41) ;
            RcdFound76 = 1;
            InitializeNonKey0J76( ) ;
            A363RepNumId = BC000J3_A363RepNumId[0] ;
            A364RepNumLast = BC000J3_A364RepNumLast[0] ;
            A365RepNumDate = BC000J3_A365RepNumDate[0] ;
            Z1RepId = A1RepId;
            Z363RepNumId = A363RepNumId;
            sMode76 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J76( ) ;
            Load0J76( ) ;
            Gx_mode = sMode76;
         }
         else
         {
            RcdFound76 = 0;
            // On a miss, the key fields keep the caller's values and RcdFound76 is 0.
            InitializeNonKey0J76( ) ;
            sMode76 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J76( ) ;
            Gx_mode = sMode76;
         }
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J76( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Outside insert mode, reads the stored row through cursor 0. Status 103 reports
      /// RecordIsLocked. Status 101, or a stored value that differs from Z364RepNumLast or
      /// Z365RepNumDate, reports RecordWasChanged. For example, Z364RepNumLast = 10 with a stored
      /// value of 11 sets AnyError to 1. EndLevel0J76 closes cursor 0.
      /// </summary>
      protected void CheckOptimisticConcurrency0J76( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000J2 */
            pr_default.execute(0, new Object[] {A1RepId, A363RepNumId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryNum"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( Z364RepNumLast != BC000J2_A364RepNumLast[0] ) || ( Z365RepNumDate != BC000J2_A365RepNumDate[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepositoryNum"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
            else
            {
            }
         }
      }

      /// <summary>
      /// Numerator insert chain: checks, a Z snapshot, the concurrency check (skipped in "INS"
      /// mode), then the insert through cursor 34.
      /// </summary>
      protected void Insert0J76( )
      {
         BeforeValidate0J76( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J76( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0J76( 0) ;
            CheckOptimisticConcurrency0J76( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J76( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J76( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000J36 */
                     pr_default.execute(34, new Object[] {A363RepNumId, A364RepNumLast, A365RepNumDate, A1RepId});
                     pr_default.close(34);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
                     // Status 1 from the insert is reported as DuplicatePrimaryKey.
                     if ( (pr_default.getStatus(34) == 1) )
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
               // When the concurrency check fails, reloads the stored RepNumLast and RepNumDate.
               Load0J76( ) ;
            }
            EndLevel0J76( ) ;
         }
         CloseExtendedTableCursors0J76( ) ;
      }

      /// <summary>
      /// Uses the Z values left by the earlier getByPrimaryKey0J76 as the concurrency baseline;
      /// there is no ZM0J76(0) call here.
      /// </summary>
      protected void Update0J76( )
      {
         BeforeValidate0J76( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0J76( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J76( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J76( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J76( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000J37 */
                     pr_default.execute(35, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
                     pr_default.close(35);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
                     if ( (pr_default.getStatus(35) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryNum"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J76( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // After a successful update, re-reads the row by key so the A and Z
                           // fields match the database.
                           getByPrimaryKey0J76( ) ;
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
            EndLevel0J76( ) ;
         }
         CloseExtendedTableCursors0J76( ) ;
      }

      protected void DeferredUpdate0J76( )
      {
      }

      /// <summary>
      /// Forces "DLT" mode, checks concurrency and deletes through cursor 36, without running
      /// CheckExtendedTable0J76.
      /// </summary>
      protected void Delete0J76( )
      {
         Gx_mode = "DLT";
         BeforeValidate0J76( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0J76( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0J76( ) ;
            AfterConfirm0J76( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0J76( ) ;
               if ( AnyError == 0 )
               {
                  /* Using cursor BC000J38 */
                  pr_default.execute(36, new Object[] {A1RepId, A363RepNumId});
                  pr_default.close(36);
                  dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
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
         // sMode76 holds "DLT" here, so EndLevel0J76 closes cursor 0 and the mode remains "DLT".
         sMode76 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J76( ) ;
         Gx_mode = sMode76;
      }

      protected void OnDeleteControls0J76( )
      {
         standaloneModal0J76( ) ;
      }

      /// <summary>
      /// Closes concurrency cursor 0 in every mode except insert. On error it clears context.wjLoc
      /// and resets context.nUserReturn to 0.
      /// </summary>
      protected void EndLevel0J76( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            pr_default.close(0);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = (byte)(0);
         }
      }

      /// <summary>
      /// Opens cursor 37 over all numerators of A1RepId and loads the first one. The cursor stays
      /// open for ScanKeyNext0J76.
      /// </summary>
      public void ScanKeyStart0J76( )
      {
         /* Using cursor BC000J39 */
         pr_default.execute(37, new Object[] {A1RepId});
         // Reset first so a repository without numerators leaves RcdFound76 at 0.
         RcdFound76 = 0;
         if ( (pr_default.getStatus(37) != 101) )
         {
            RcdFound76 = 1;
            A363RepNumId = BC000J39_A363RepNumId[0] ;
            A364RepNumLast = BC000J39_A364RepNumLast[0] ;
            A365RepNumDate = BC000J39_A365RepNumDate[0] ;
         }
      }

      /// <summary>
      /// Advances cursor 37 and clears RcdFound76 before ScanKeyLoad0J76, so the flag is 1 only
      /// when a further row was read.
      /// </summary>
      protected void ScanKeyNext0J76( )
      {
         pr_default.readNext(37);
         RcdFound76 = 0;
         ScanKeyLoad0J76( ) ;
      }
   }
}
