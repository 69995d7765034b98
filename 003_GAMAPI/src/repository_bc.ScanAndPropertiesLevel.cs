/*
 * Reads, checks and writes a repository record and two child levels: properties keyed by
 * repository id and property id, and numbering rows keyed by repository id and a numbering id.
 * Each level follows one pattern. A pr_default cursor is executed by its index and its status is
 * checked: 101 is treated as no row and 103 as a lock. The fetched columns are copied into the
 * A-prefixed fields, while the ZM methods copy A fields into Z fields that the optimistic
 * concurrency checks later compare against the stored row. Gx_mode is saved and restored around
 * loads, and AnyError gates every later step once any step fails.
 */
using System;
using System.Data.SqlClient;

using GeneXus.DataAccess;
using GeneXus.Procedure;
using GeneXus.Transactions;
using GeneXus.WebControls;

using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;

namespace GAM.API
{
   public partial class repository_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Opens cursor 25 for the repository given by A1RepId and, when a row comes back, sets
      /// RcdFound30 to 1 and copies every fetched column, with its null flag, into the A and n
      /// fields. The cursor stays open, so a scan is ScanKeyStart0J30, then ScanKeyNext0J30 while
      /// RcdFound30 is 1, then ScanKeyEnd0J30 to close it.
      /// </summary>
      public void ScanKeyStart0J30( )
      {
         /* Using cursor BC000J27 */
         pr_default.execute(25, new Object[] {A1RepId});
         // Cleared before the status check so that a repository with no row leaves RcdFound30 at 0
         // and none of the A fields are touched.
         RcdFound30 = 0;
         if ( (pr_default.getStatus(25) != 101) )
         {
            RcdFound30 = 1;
            A407RepUpdUser = BC000J27_A407RepUpdUser[0];
            n407RepUpdUser = BC000J27_n407RepUpdUser[0];
            A406RepUpdDate = BC000J27_A406RepUpdDate[0];
            n406RepUpdDate = BC000J27_n406RepUpdDate[0];
            A285RepGUID = BC000J27_A285RepGUID[0];
            A200RepVer = BC000J27_A200RepVer[0];
            A201RepUpg = BC000J27_A201RepUpg[0];
            A438RepNameSpace = BC000J27_A438RepNameSpace[0];
            A206RepGenAud = BC000J27_A206RepGenAud[0];
            A282RepGenSesSta = BC000J27_A282RepGenSesSta[0];
            A204RepUserActType = BC000J27_A204RepUserActType[0];
            A205RepUserActTimeOut = BC000J27_A205RepUserActTimeOut[0];
            A308RepUserRemMeType = BC000J27_A308RepUserRemMeType[0];
            A280RepUserRemMeTimeOut = BC000J27_A280RepUserRemMeTimeOut[0];
            A501RepUserRecPwdKeyTimeOut = BC000J27_A501RepUserRecPwdKeyTimeOut[0];
            A284RepUserChrMinLog = BC000J27_A284RepUserChrMinLog[0];
            A547RepUserAttLogLockUser = BC000J27_A547RepUserAttLogLockUser[0];
            A548RepUserAttLogLockSession = BC000J27_A548RepUserAttLogLockSession[0];
            A288RepCanRegUser = BC000J27_A288RepCanRegUser[0];
            A309RepGiveAnoSes = BC000J27_A309RepGiveAnoSes[0];
            A526RepUserReqPwd = BC000J27_A526RepUserReqPwd[0];
            A527RepUserReqEmail = BC000J27_A527RepUserReqEmail[0];
            A528RepUserReqFirstName = BC000J27_A528RepUserReqFirstName[0];
            A529RepUserReqLastName = BC000J27_A529RepUserReqLastName[0];
            A530RepUserReqBir = BC000J27_A530RepUserReqBir[0];
            A531RepUserReqGen = BC000J27_A531RepUserReqGen[0];
            A532RepUserReqPhone = BC000J27_A532RepUserReqPhone[0];
            A533RepUserReqAddress = BC000J27_A533RepUserReqAddress[0];
            A534RepUserReqCity = BC000J27_A534RepUserReqCity[0];
            A535RepUserReqState = BC000J27_A535RepUserReqState[0];
            A536RepUserReqCountry = BC000J27_A536RepUserReqCountry[0];
            A537RepUserReqPostCode = BC000J27_A537RepUserReqPostCode[0];
            A538RepUserReqLng = BC000J27_A538RepUserReqLng[0];
            A539RepUserReqTimeZone = BC000J27_A539RepUserReqTimeZone[0];
            A540RepUserReqPhoto = BC000J27_A540RepUserReqPhoto[0];
            A225RepDsc = BC000J27_A225RepDsc[0];
            A404RepCreDate = BC000J27_A404RepCreDate[0];
            n404RepCreDate = BC000J27_n404RepCreDate[0];
            A405RepCreUser = BC000J27_A405RepCreUser[0];
            n405RepCreUser = BC000J27_n405RepCreUser[0];
            // The key itself is taken from the fetched row, so after a successful read A1RepId
            // holds the stored value.
            A1RepId = BC000J27_A1RepId[0];
            A367RepDefRoleId = BC000J27_A367RepDefRoleId[0];
            n367RepDefRoleId = BC000J27_n367RepDefRoleId[0];
            A202RepDefAutTypeName = BC000J27_A202RepDefAutTypeName[0];
            n202RepDefAutTypeName = BC000J27_n202RepDefAutTypeName[0];
            A208RepDefSecPolId = BC000J27_A208RepDefSecPolId[0];
            n208RepDefSecPolId = BC000J27_n208RepDefSecPolId[0];
            A366RepAnoUserId = BC000J27_A366RepAnoUserId[0];
            n366RepAnoUserId = BC000J27_n366RepAnoUserId[0];
         }
      }

      /// <summary>
      /// Moves cursor 25 to its next row and reloads the fields from it. RcdFound30 is zeroed
      /// first, so once the cursor reports 101 the caller sees 0 and ends its loop.
      /// </summary>
      protected void ScanKeyNext0J30( )
      {
         pr_default.readNext(25);
         RcdFound30 = 0;
         ScanKeyLoad0J30( ) ;
      }

      protected void ScanKeyLoad0J30( )
      {
         // The caller's mode is kept in sMode30 and Gx_mode is set to "DSP" only while the row is
         // copied; it is put back at the end so loading never changes the caller's mode.
         sMode30 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(25) != 101) )
         {
            RcdFound30 = 1;
            A407RepUpdUser = BC000J27_A407RepUpdUser[0];
            n407RepUpdUser = BC000J27_n407RepUpdUser[0];
            A406RepUpdDate = BC000J27_A406RepUpdDate[0];
            n406RepUpdDate = BC000J27_n406RepUpdDate[0];
            A285RepGUID = BC000J27_A285RepGUID[0];
            A200RepVer = BC000J27_A200RepVer[0];
            A201RepUpg = BC000J27_A201RepUpg[0];
            A438RepNameSpace = BC000J27_A438RepNameSpace[0];
            A206RepGenAud = BC000J27_A206RepGenAud[0];
            A282RepGenSesSta = BC000J27_A282RepGenSesSta[0];
            A204RepUserActType = BC000J27_A204RepUserActType[0];
            A205RepUserActTimeOut = BC000J27_A205RepUserActTimeOut[0];
            A308RepUserRemMeType = BC000J27_A308RepUserRemMeType[0];
            A280RepUserRemMeTimeOut = BC000J27_A280RepUserRemMeTimeOut[0];
            A501RepUserRecPwdKeyTimeOut = BC000J27_A501RepUserRecPwdKeyTimeOut[0];
            A284RepUserChrMinLog = BC000J27_A284RepUserChrMinLog[0];
            A547RepUserAttLogLockUser = BC000J27_A547RepUserAttLogLockUser[0];
            A548RepUserAttLogLockSession = BC000J27_A548RepUserAttLogLockSession[0];
            A288RepCanRegUser = BC000J27_A288RepCanRegUser[0];
            A309RepGiveAnoSes = BC000J27_A309RepGiveAnoSes[0];
            A526RepUserReqPwd = BC000J27_A526RepUserReqPwd[0];
            A527RepUserReqEmail = BC000J27_A527RepUserReqEmail[0];
            A528RepUserReqFirstName = BC000J27_A528RepUserReqFirstName[0];
            A529RepUserReqLastName = BC000J27_A529RepUserReqLastName[0];
            A530RepUserReqBir = BC000J27_A530RepUserReqBir[0];
            A531RepUserReqGen = BC000J27_A531RepUserReqGen[0];
            A532RepUserReqPhone = BC000J27_A532RepUserReqPhone[0];
            A533RepUserReqAddress = BC000J27_A533RepUserReqAddress[0];
            A534RepUserReqCity = BC000J27_A534RepUserReqCity[0];
            A535RepUserReqState = BC000J27_A535RepUserReqState[0];
            A536RepUserReqCountry = BC000J27_A536RepUserReqCountry[0];
            A537RepUserReqPostCode = BC000J27_A537RepUserReqPostCode[0];
            A538RepUserReqLng = BC000J27_A538RepUserReqLng[0];
            A539RepUserReqTimeZone = BC000J27_A539RepUserReqTimeZone[0];
            A540RepUserReqPhoto = BC000J27_A540RepUserReqPhoto[0];
            A225RepDsc = BC000J27_A225RepDsc[0];
            A404RepCreDate = BC000J27_A404RepCreDate[0];
            n404RepCreDate = BC000J27_n404RepCreDate[0];
            A405RepCreUser = BC000J27_A405RepCreUser[0];
            n405RepCreUser = BC000J27_n405RepCreUser[0];
            A1RepId = BC000J27_A1RepId[0];
            A367RepDefRoleId = BC000J27_A367RepDefRoleId[0];
            n367RepDefRoleId = BC000J27_n367RepDefRoleId[0];
            A202RepDefAutTypeName = BC000J27_A202RepDefAutTypeName[0];
            n202RepDefAutTypeName = BC000J27_n202RepDefAutTypeName[0];
            A208RepDefSecPolId = BC000J27_A208RepDefSecPolId[0];
            n208RepDefSecPolId = BC000J27_n208RepDefSecPolId[0];
            A366RepAnoUserId = BC000J27_A366RepAnoUserId[0];
            n366RepAnoUserId = BC000J27_n366RepAnoUserId[0];
         }
         Gx_mode = sMode30;
      }

      /// <summary>
      /// Closes cursor 25, which ScanKeyStart0J30 leaves open; it has to run after each scan,
      /// whether or not any row was found.
      /// </summary>
      protected void ScanKeyEnd0J30( )
      {
         pr_default.close(25);
      }

      /// <summary>
      /// Stamps the audit fields before the repository row is written: the update user comes from
      /// usergetlogin and the update date from the server clock. Both null flags are cleared so the
      /// values are stored rather than nulls.
      /// </summary>
      protected void AfterConfirm0J30( )
      {
         /* After Confirm Rules */
         GXt_char1 = A407RepUpdUser;
         new usergetlogin(context ).execute( out  GXt_char1) ;
         A407RepUpdUser = GXt_char1;
         n407RepUpdUser = false;
         A406RepUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n406RepUpdDate = false;
         // Only on insert is the key replaced, by the id that gamreturnidentificator returns for
         // "Repository" given O1RepId; updates and deletes keep the key they were called with.
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            GXt_int2 = A1RepId;
            new gamreturnidentificator(context ).execute(  O1RepId,  "Repository", out  GXt_int2) ;
            // The identifier arrives in the temporary GXt_int2 and is cast to int before it
            // becomes the key.
            A1RepId = (int)(GXt_int2);
         }
      }

      /// <summary>
      /// Rule hooks for the repository level; each has an empty body, so no rule runs at these
      /// points.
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
      /// Copies A fields into their Z counterparts for the property level. A GX_JID of 40 or 0
      /// copies the repository columns and the property value; -40, used after Load0J32, copies
      /// only the key pair and the value. Z227RepPropVal is what CheckOptimisticConcurrency0J32
      /// compares against the stored row.
      /// </summary>
      protected void ZM0J32( short GX_JID )
      {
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
         // Negative path: only the key and the loaded value are recorded, so the other Z fields
         // keep whatever an earlier full copy left.
         if ( GX_JID == -40 )
         {
            Z226RepPropId = A226RepPropId;
            Z227RepPropVal = A227RepPropVal;
            Z1RepId = A1RepId;
         }
      }

      protected void standaloneNotModal0J32( )
      {
      }

      protected void standaloneModal0J32( )
      {
      }

      /// <summary>
      /// Reads the property row for A1RepId and A226RepPropId through cursor 26, which is closed
      /// right after. On a hit, the value is copied and recorded with ZM0J32(-40). On a miss
      /// nothing is copied and RcdFound32 keeps its previous value.
      /// </summary>
      protected void Load0J32( )
      {
         /* Using cursor BC000J28 */
         pr_default.execute(26, new Object[] {A1RepId, A226RepPropId});
         if ( (pr_default.getStatus(26) != 101) )
         {
            RcdFound32 = 1;
            A227RepPropVal = BC000J28_A227RepPropVal[0];
            ZM0J32( -40) ;
         }
         pr_default.close(26);
         OnLoadActions0J32( ) ;
      }

      protected void OnLoadActions0J32( )
      {
      }

      /// <summary>
      /// Sets Gx_BScreen to 1 only around the call to standaloneModal0J32, which has an empty body,
      /// so no property field is checked beyond this.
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
      /// Existence check only: cursor 27 is run with the key pair and just RcdFound32 is set, to 1
      /// or 0, with no columns copied.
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
      /// Fetches the property by key through cursor 3. On a hit, it first records the current A
      /// fields with ZM0J32(40), copies the stored key and value, sets Z1RepId and Z226RepPropId,
      /// then runs Load0J32 in "DSP" mode. On a miss it sets RcdFound32 to 0. Cursor 3 is closed at
      /// the end on both paths.
      /// </summary>
      protected void getByPrimaryKey0J32( )
      {
         /* Using cursor BC000J5 */
         pr_default.execute(3, new Object[] {A1RepId, A226RepPropId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            ZM0J32( 40) ;
            RcdFound32 = 1;
            // Runs before the stored key and value are copied in, so those two fields end up
            // holding the fetched values.
            InitializeNonKey0J32( ) ;
            A226RepPropId = BC000J5_A226RepPropId[0];
            A227RepPropVal = BC000J5_A227RepPropVal[0];
            Z1RepId = A1RepId;
            Z226RepPropId = A226RepPropId;
            sMode32 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J32( ) ;
            Load0J32( ) ;
            Gx_mode = sMode32;
         }
         else
         {
            RcdFound32 = 0;
            InitializeNonKey0J32( ) ;
            sMode32 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J32( ) ;
            Gx_mode = sMode32;
         }
         // In display and delete modes the attributes are disabled, since neither mode edits them.
         if ( ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 ) || ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 ) )
         {
            DisableAttributes0J32( ) ;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Skipped on insert. Otherwise cursor 2 re-reads the stored row and is left open for
      /// EndLevel0J32 to close. Status 103 raises RecordIsLocked; a missing row (101) or a stored
      /// value that differs from Z227RepPropVal raises RecordWasChanged. Example: Z227RepPropVal
      /// was "A" when loaded, the table now holds "B", StrCmp is nonzero and AnyError becomes 1.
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
            else if ( ( pr_default.getStatus(2) == 101 ) || ( StringUtil.StrCmp(Z227RepPropVal, BC000J4_A227RepPropVal[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepositoryProp"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Inserts a property through a fixed chain, each step running only while AnyError is 0:
      /// validate, extended check, ZM0J32(0) snapshot, concurrency check (a no-op in "INS" mode),
      /// after-confirm, before-insert, then cursor 28 with property id, value and repository id in
      /// that order.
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
                     // The cache entry for RepositoryProp is marked updated straight after the
                     // write, before the status is inspected.
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryProp");
                     // A status of 1 from the insert cursor is reported as DuplicatePrimaryKey,
                     // for example a second insert of the same property id for the same
                     // repository.
                     if ( (pr_default.getStatus(28) == 1) )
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
               // When the concurrency check fails, the stored row is loaded again so the fields
               // show what is currently in the table.
               Load0J32( ) ;
            }
            // Runs whenever validation passed, also after a failed insert, so the concurrency
            // cursor is closed and error cleanup happens.
            EndLevel0J32( ) ;
         }
         CloseExtendedTableCursors0J32( ) ;
      }

      /// <summary>
      /// Updates the property value through cursor 29, passing the value first and then the key
      /// pair. It follows the same gated chain as Insert0J32 but keeps the concurrency check.
      /// Status 103 from the write is reported as a lock. On success the row is read back with
      /// getByPrimaryKey0J32, so the A and Z fields match what was stored.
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
                     if ( (pr_default.getStatus(29) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryProp"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // DeferredUpdate0J32 has an empty body, so nothing is written here beyond the
                     // cursor 29 update.
                     DeferredUpdate0J32( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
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
      /// Deletes a property: the mode is forced to "DLT", the concurrency check must pass, and
      /// cursor 30 then removes the row by repository id and property id. EndLevel0J32 is always
      /// run in "DLT" mode so that it closes the concurrency cursor.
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
      /// Ends one level operation. Cursor 2 is closed only outside "INS" mode, because
      /// CheckOptimisticConcurrency0J32 opens it only then. When any error occurred, context.wjLoc
      /// is emptied and context.nUserReturn is set to 0.
      /// </summary>
      protected void EndLevel0J32( )
      {
         if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
         {
            pr_default.close(2);
         }
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 31 over the properties of repository A1RepId and loads the first property id
      /// and value. The loop is ScanKeyNext0J32 while RcdFound32 is 1, ending with ScanKeyEnd0J32.
      /// </summary>
      public void ScanKeyStart0J32( )
      {
         /* Using cursor BC000J33 */
         pr_default.execute(31, new Object[] {A1RepId});
         RcdFound32 = 0;
         if ( (pr_default.getStatus(31) != 101) )
         {
            RcdFound32 = 1;
            A226RepPropId = BC000J33_A226RepPropId[0];
            A227RepPropVal = BC000J33_A227RepPropVal[0];
         }
      }

      /// <summary>
      /// Advances cursor 31; RcdFound32 is reset so that a cursor past its last row (status 101)
      /// leaves it at 0.
      /// </summary>
      protected void ScanKeyNext0J32( )
      {
         pr_default.readNext(31);
         RcdFound32 = 0;
         ScanKeyLoad0J32( ) ;
      }

      /// <summary>
      /// The mode is switched to "DSP" only while copying, then restored from sMode32.
      /// </summary>
      protected void ScanKeyLoad0J32( )
      {
         sMode32 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(31) != 101) )
         {
            RcdFound32 = 1;
            A226RepPropId = BC000J33_A226RepPropId[0];
            A227RepPropVal = BC000J33_A227RepPropVal[0];
         }
         Gx_mode = sMode32;
      }

      /// <summary>
      /// Closes cursor 31; without it the scan cursor stays open.
      /// </summary>
      protected void ScanKeyEnd0J32( )
      {
         pr_default.close(31);
      }

      /// <summary>
      /// Rule hooks for the property level; every one has an empty body.
      /// </summary>
      protected void AfterConfirm0J32( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0J32( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0J32( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0J32( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0J32( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0J32( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0J32( )
      {
      }

      /// <summary>
      /// Copies A fields into Z fields for the numbering level. A GX_JID of 41 or 0 copies all
      /// columns; -41, used after Load0J76, copies the numbering key, last number and date with the
      /// repository id. Z364RepNumLast and Z365RepNumDate are the values
      /// CheckOptimisticConcurrency0J76 compares.
      /// </summary>
      protected void ZM0J76( short GX_JID )
      {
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
      /// Reads the numbering row for A1RepId and A363RepNumId via cursor 32, copies the last number
      /// and date when found, records them with ZM0J76(-41), and closes the cursor in every case.
      /// </summary>
      protected void Load0J76( )
      {
         /* Using cursor BC000J34 */
         pr_default.execute(32, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(32) != 101) )
         {
            RcdFound76 = 1;
            A364RepNumLast = BC000J34_A364RepNumLast[0];
            A365RepNumDate = BC000J34_A365RepNumDate[0];
            ZM0J76( -41) ;
         }
         pr_default.close(32);
         OnLoadActions0J76( ) ;
      }

      protected void OnLoadActions0J76( )
      {
      }

      /// <summary>
      /// Validates a numbering row. The id must equal one of seven fixed names and the date must be
      /// empty or not earlier than 1753-01-01 00:00:00. Each failure adds an OutOfRange message and
      /// sets AnyError, and both checks always run.
      /// </summary>
      protected void CheckExtendedTable0J76( )
      {
         Gx_BScreen = 1;
         standaloneModal0J76( ) ;
         Gx_BScreen = 0;
         // Example: "Role" matches one name and passes; "User" matches none and raises "Field Id
         // is out of range".
         if ( ! ( ( StringUtil.StrCmp(A363RepNumId, "Repository") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "SecurityPolicy") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "Role") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppType") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppTypeResource") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "AppTypeAction") == 0 ) || ( StringUtil.StrCmp(A363RepNumId, "Application") == 0 ) ) )
         {
            GX_msglist.addItem("Field Id is out of range", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // DateTime.MinValue counts as an empty date and passes. A date of 1700-06-01 is below the
         // lower bound and raises "Field Date is out of range"; 1800-01-01 passes.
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
      /// Sets RcdFound76 from cursor 33 to say whether a numbering row with this key exists,
      /// without copying any column.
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
      /// Fetches a numbering row by key through cursor 1. On a hit it records the previous values
      /// with ZM0J76(41), copies the id, last number and date, sets the Z key fields, and loads
      /// again in "DSP" mode. On a miss it zeroes RcdFound76. Cursor 1 is closed on both paths.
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
            A363RepNumId = BC000J3_A363RepNumId[0];
            A364RepNumLast = BC000J3_A364RepNumLast[0];
            A365RepNumDate = BC000J3_A365RepNumDate[0];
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
      /// Skipped on insert. Cursor 0 re-reads the stored numbering row; status 103 means locked. A
      /// missing row, a different last number or a different date means changed. Example:
      /// Z364RepNumLast is 5 and the stored value is now 6, so RecordWasChanged is added even if
      /// the dates match.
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
            else if ( ( pr_default.getStatus(0) == 101 ) || ( Z364RepNumLast != BC000J2_A364RepNumLast[0] ) || ( Z365RepNumDate != BC000J2_A365RepNumDate[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"RepositoryNum"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }
   }

}
