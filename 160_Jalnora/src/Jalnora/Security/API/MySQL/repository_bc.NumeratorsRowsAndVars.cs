/*
 * Stores and reads the numerator rows that belong to one repository, each keyed by A1RepId plus
 * A363RepNumId and carrying A364RepNumLast and A365RepNumDate. It also moves repository, language,
 * property and numerator values between the class fields and the bcRepository object. Database
 * work goes through pr_default cursors chosen by number, with status 101 treated as no row and 103
 * as a locked row. The A fields hold current values, the Z fields hold the values last loaded, and
 * Gx_mode, AnyError and RcdFound76 are shared by every routine. Each write routine runs its steps
 * in order and skips the rest once a step leaves AnyError nonzero.
 */
using System;
using System.Data.SqlTypes;
using System.Data.Common;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;

namespace Jalnora.Security.API.MySQL
{
   public partial class repository_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Only tests whether a row with the current A1RepId and A363RepNumId exists, setting
      /// RcdFound76 to 1 or 0; no field values are copied, and cursor 56 is closed before
      /// returning.
      /// </summary>
      protected void GetKey0J76( )
      {
         /* Using key to select record. */
         pr_default.execute(56, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(56) != 101) )
         {
            RcdFound76 = 1;
         }
         else
         {
            RcdFound76 = 0;
         }
         pr_default.close(56);
      }

      /// <summary>
      /// Loads the numerator row for the current key into the A fields and records that key in
      /// Z1RepId and Z363RepNumId as the loaded identity, which later update and delete steps start
      /// from.
      /// </summary>
      protected void getByPrimaryKey0J76( )
      {
         /* Using cursor BC000J3 */
         pr_default.execute(1, new Object[] {A1RepId, A363RepNumId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0J76( 55) ;
            RcdFound76 = 1;
            InitializeNonKey0J76( ) ;
            A363RepNumId = BC000J3_A363RepNumId[0];
            A364RepNumLast = BC000J3_A364RepNumLast[0];
            A365RepNumDate = BC000J3_A365RepNumDate[0];
            Z1RepId = A1RepId;
            Z363RepNumId = A363RepNumId;
            // Gx_mode is switched to "DSP" only while standaloneModal0J76 and Load0J76 run, then
            // restored, so the caller's mode survives the load.
            sMode76 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J76( ) ;
            Load0J76( ) ;
            Gx_mode = sMode76;
         }
         else
         {
            // With no matching row, InitializeNonKey0J76 resets the counter to 0 and the date to
            // DateTime.MinValue, so values from an earlier row don't linger.
            RcdFound76 = 0;
            InitializeNonKey0J76( ) ;
            sMode76 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal0J76( ) ;
            Gx_mode = sMode76;
         }
         // Tested against the restored caller mode: display and delete both end with
         // DisableAttributes0J76.
         if ( StringUtil.StrCmp(Gx_mode, "DSP") == 0 || StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            DisableAttributes0J76( ) ;
         }
         // Cursor 1 is closed on both the found and not-found paths.
         pr_default.close(1);
      }

      /// <summary>
      /// Compares the row as it stands now in the database with the Z values remembered at load
      /// time. In "INS" mode the check is skipped and cursor 0 is never opened, which is why
      /// EndLevel0J76 closes cursor 0 only outside that mode.
      /// </summary>
      protected void CheckOptimisticConcurrency0J76( )
      {
         if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) )
         {
            /* Using cursor BC000J2 */
            pr_default.execute(0, new Object[] {A1RepId, A363RepNumId});
            // A locked row is reported through GX_msglist and AnyError rather than thrown, so the
            // caller's next AnyError test stops the write.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryNum"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // A vanished row (status 101) or any difference in either non-key column counts as
               // a change. Example: loaded with Z364RepNumLast 5, another writer stores 6, the
               // fresh read gives 6, so RecordWasChanged is raised.
               if ( (pr_default.getStatus(0) == 101) || ( Z364RepNumLast != BC000J2_A364RepNumLast[0] ) || ( Z365RepNumDate != BC000J2_A365RepNumDate[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new Object[] {"RepositoryNum"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
               else
               {
                  /* Optimistic lock check ended. */
               }
            }
         }
      }

      /// <summary>
      /// Inserts the numerator row built from the A fields. Validation, extended-table check,
      /// concurrency check, confirm rules and insert rules run in that order, each only while
      /// AnyError is still 0; CloseExtendedTableCursors0J76 runs whatever the outcome.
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
            /* Optimistic concurrency control (Version 2) */
            ZM0J76( 0) ;
            // With Gx_mode "INS" this returns at once; under any other mode it reads the existing
            // row through cursor 0.
            CheckOptimisticConcurrency0J76( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J76( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0J76( ) ;
                  if ( AnyError == 0 )
                  {
                     // Parameters go in as the numerator key part, the two non-key values, then
                     // the repository key last.
                     pr_default.execute(57, new Object[] {A363RepNumId, A364RepNumLast, A365RepNumDate, A1RepId});
                     pr_default.close(57);
                     // The RepositoryNum cache entry is marked updated before the status is
                     // examined, so it is flagged even when the insert reports a duplicate key.
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
                     // Status 1 from the insert cursor is reported as a duplicate primary key and
                     // sets AnyError.
                     if ( (pr_default.getStatus(57) == 1) )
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
               // Runs instead of the insert when the concurrency check has set AnyError.
               Load0J76( ) ;
            }
            EndLevel0J76( ) ;
         }
         CloseExtendedTableCursors0J76( ) ;
      }

      /// <summary>
      /// Updates the non-key columns of the numerator row. Unlike Insert0J76 it does not call
      /// ZM0J76 before the concurrency check, so the check works with the Z values already held
      /// from the last load.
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
            /* Optimistic concurrency control (Version 2) */
            CheckOptimisticConcurrency0J76( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0J76( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0J76( ) ;
                  if ( AnyError == 0 )
                  {
                     // Non-key values come first, then A1RepId and A363RepNumId identify the row
                     // to change.
                     pr_default.execute(58, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
                     pr_default.close(58);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
                     // A lock reported by the update sets AnyError, so the AnyError test after
                     // DeferredUpdate0J76 then adds the unexpected-error message as well.
                     if ( (pr_default.getStatus(58) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new Object[] {"RepositoryNum"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0J76( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // After a successful update the row is read back, reloading the A
                           // fields and resetting Z1RepId and Z363RepNumId to the stored key.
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

      /// <summary>
      /// Called by Update0J76 straight after the update statement; it has no statements, so the
      /// error branch that follows depends only on earlier steps.
      /// </summary>
      protected void DeferredUpdate0J76( )
      {
      }

      /// <summary>
      /// Deletes the numerator row for the current key. The mode is forced to "DLT" first, there is
      /// no CheckExtendedTable0J76 step, and the concurrency check still runs because "DLT" is not
      /// "INS".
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
                  // The delete needs only the two key parts.
                  pr_default.execute(59, new Object[] {A1RepId, A363RepNumId});
                  pr_default.close(59);
                  dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum") ;
                  if ( AnyError != 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // EndLevel0J76 is run with Gx_mode "DLT", which makes it close cursor 0 opened by the
         // concurrency check; the mode held beforehand is put back afterwards.
         sMode76 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0J76( ) ;
         Gx_mode = sMode76;
      }

      /// <summary>
      /// Runs the standalone rules before AfterConfirm0J76 during a delete, so they see Gx_mode
      /// "DLT".
      /// </summary>
      protected void OnDeleteControls0J76( )
      {
         standaloneModal0J76( ) ;
      }

      /// <summary>
      /// Finishes a write attempt: closes cursor 0 whenever the mode is not "INS", matching when
      /// CheckOptimisticConcurrency0J76 opens it, and on error clears context.wjLoc and sets
      /// context.nUserReturn to 0.
      /// </summary>
      protected void EndLevel0J76( )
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
      /// Opens cursor 60 over the numerator rows of the current A1RepId and loads the first into
      /// the A fields. Callers then call ScanKeyNext0J76 while RcdFound76 is 1 and finish with
      /// ScanKeyEnd0J76; both of those work on the cursor this call opened.
      /// </summary>
      public void ScanKeyStart0J76( )
      {
         /* Scan By routine */
         /* Using cursor BC000J62 */
         pr_default.execute(60, new Object[] {A1RepId});
         // Reset first so that an empty result leaves RcdFound76 at 0 and the A fields untouched.
         RcdFound76 = 0;
         if ( (pr_default.getStatus(60) != 101) )
         {
            RcdFound76 = 1;
            A363RepNumId = BC000J62_A363RepNumId[0];
            A364RepNumLast = BC000J62_A364RepNumLast[0];
            A365RepNumDate = BC000J62_A365RepNumDate[0];
         }
      }

      /// <summary>
      /// Advances cursor 60; RcdFound76 is cleared before ScanKeyLoad0J76 so that running past the
      /// last row leaves it 0 and ends the caller's loop.
      /// </summary>
      protected void ScanKeyNext0J76( )
      {
         /* Scan next routine */
         pr_default.readNext(60);
         RcdFound76 = 0;
         ScanKeyLoad0J76( ) ;
      }

      /// <summary>
      /// Copies the current cursor 60 row into the A fields when one is present; at status 101 the
      /// fields keep the previous row's values and only RcdFound76 shows the end.
      /// </summary>
      protected void ScanKeyLoad0J76( )
      {
         sMode76 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(60) != 101) )
         {
            RcdFound76 = 1;
            A363RepNumId = BC000J62_A363RepNumId[0];
            A364RepNumLast = BC000J62_A364RepNumLast[0];
            A365RepNumDate = BC000J62_A365RepNumDate[0];
         }
         Gx_mode = sMode76;
      }

      protected void ScanKeyEnd0J76( )
      {
         // Closes cursor 60; it is needed once after a scan, whether or not the scan found rows.
         pr_default.close(60);
      }

      /// <summary>
      /// Hook called by Insert0J76, Update0J76 and Delete0J76 after their checks pass; with no
      /// statements it leaves AnyError unchanged.
      /// </summary>
      protected void AfterConfirm0J76( )
      {
         /* After Confirm Rules */
      }

      protected void BeforeInsert0J76( )
      {
         /* Before Insert Rules */
      }

      protected void BeforeUpdate0J76( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0J76( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0J76( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0J76( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0J76( )
      {
      }

      /// <summary>
      /// Copies the repository header fields into bcRepository through VarsToRow30.
      /// </summary>
      protected void AddRow0J30( )
      {
         VarsToRow30( bcRepository) ;
      }

      protected void ReadRow0J30( )
      {
         RowToVars30( bcRepository, 1) ;
      }

      /// <summary>
      /// Builds one language line from the current fields and appends it to bcRepository.gxTpr_Lng.
      /// Mode "UPD" and Modified 0 are set after VarsToRow124 and after the Add, so they replace
      /// whatever the copy wrote for those two properties.
      /// </summary>
      protected void AddRow0J124( )
      {
         SdtRepository_Language obj124 ;
         obj124 = new SdtRepository_Language(context);
         VarsToRow124( obj124) ;
         bcRepository.gxTpr_Lng.Add(obj124, 0);
         obj124.gxTpr_Mode = "UPD";
         obj124.gxTpr_Modified = 0;
      }

      /// <summary>
      /// The shared nGXsfl_124_idx is stepped before reading, so with the index at 0 the first call
      /// reads Item(1); it must be reset before a new pass and is held in a short.
      /// </summary>
      protected void ReadRow0J124( )
      {
         nGXsfl_124_idx = (short)(nGXsfl_124_idx+1);
         RowToVars124( ((SdtRepository_Language)bcRepository.gxTpr_Lng.Item(nGXsfl_124_idx)), 1) ;
      }

      /// <summary>
      /// Same pattern as AddRow0J124, appending to the Prop collection.
      /// </summary>
      protected void AddRow0J139( )
      {
         SdtRepository_Property obj139 ;
         obj139 = new SdtRepository_Property(context);
         VarsToRow139( obj139) ;
         bcRepository.gxTpr_Prop.Add(obj139, 0);
         obj139.gxTpr_Mode = "UPD";
         obj139.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Same pre-increment rule as ReadRow0J124, using nGXsfl_139_idx over gxTpr_Prop.
      /// </summary>
      protected void ReadRow0J139( )
      {
         nGXsfl_139_idx = (short)(nGXsfl_139_idx+1);
         RowToVars139( ((SdtRepository_Property)bcRepository.gxTpr_Prop.Item(nGXsfl_139_idx)), 1) ;
      }

      /// <summary>
      /// Same pattern again for numerator lines in gxTpr_Num, filled from the A364 and A365 fields
      /// that getByPrimaryKey0J76 and the scan routines load.
      /// </summary>
      protected void AddRow0J76( )
      {
         SdtRepository_Numerator obj76 ;
         obj76 = new SdtRepository_Numerator(context);
         VarsToRow76( obj76) ;
         bcRepository.gxTpr_Num.Add(obj76, 0);
         obj76.gxTpr_Mode = "UPD";
         obj76.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Same pre-increment rule, using nGXsfl_76_idx over gxTpr_Num.
      /// </summary>
      protected void ReadRow0J76( )
      {
         nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
         RowToVars76( ((SdtRepository_Numerator)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx)), 1) ;
      }

      /// <summary>
      /// Sets every non-key repository field to its starting value. The A fields get defaults,
      /// while the Z fields are cleared to empty, zero, false or DateTime.MinValue, so for example
      /// A908RepAllowOauthAccess is true while Z908RepAllowOauthAccess is false.
      /// </summary>
      protected void InitializeNonKey0J30( )
      {
         // AV18Now and AV19UserGUIDLoged are reset here and copied into A404RepCreDate and
         // A405RepCreUser further down, so after this call the creation date is DateTime.MinValue
         // and the creation user is empty, whereas A406RepUpdDate takes the current time.
         AV18Now = (DateTime)(DateTime.MinValue);
         AV19UserGUIDLoged = "";
         A200RepVer = "";
         A201RepUpg = "";
         A438RepNameSpace = "";
         A446RepName = "";
         A225RepDsc = "";
         // Each nullable field's n flag is set false beside it; VarsToRow30 passes these flags on
         // as 0 or 1.
         n225RepDsc = false;
         A202RepDefAutTypeName = "";
         n202RepDefAutTypeName = false;
         A308RepUserRemMeType = "";
         A280RepUserRemMeTimeOut = 0;
         A722RepUserEmailSecAdm = "";
         n722RepUserEmailSecAdm = false;
         A288RepCanRegUser = false;
         A309RepGiveAnoSes = false;
         A366RepAnoUserGUID = "";
         n366RepAnoUserGUID = false;
         A1044RepAnoUserSDRoleId = 0;
         n1044RepAnoUserSDRoleId = false;
         A367RepDefRoleId = 0;
         n367RepDefRoleId = false;
         A208RepDefSecPolId = 0;
         n208RepDefSecPolId = false;
         A407RepUpdUser = "";
         // A fresh value is produced on every call, so each reset gives a different A285RepGUID.
         A285RepGUID = new gamgenerateguid(context).executeUdp( );
         A993RepUserIdentification = "namema";
         A908RepAllowOauthAccess = true;
         A206RepGenAud = "None";
         A282RepGenSesSta = "None";
         A738RepUserEmailUnique = true;
         A994RepKeepSesOnlyOriIP = false;
         A204RepUserActType = "A";
         A205RepUserActTimeOut = 36;
         A501RepUserRecPwdKeyTimeOut = 120;
         A284RepUserChrMinLog = 3;
         A547RepUserAttLogLockUser = 8;
         A548RepUserAttLogLockSession = 10;
         A1038RepUserSessionCacheTimeout = 60;
         A723RepUserTimeToUnblock = 30;
         A519RepUserReqPwd = true;
         A520RepUserReqEmail = true;
         A521RepUserReqFirstName = false;
         A522RepUserReqLastName = false;
         A523RepUserReqBir = false;
         A524RepUserReqGen = false;
         A525RepUserReqPhone = false;
         A526RepUserReqAddress = false;
         A527RepUserReqCity = false;
         A528RepUserReqState = false;
         A529RepUserReqCountry = false;
         A530RepUserReqPostCode = false;
         A531RepUserReqLng = false;
         A532RepUserReqTimeZone = false;
         A533RepUserReqPhoto = false;
         A404RepCreDate = AV18Now;
         A405RepCreUser = AV19UserGUIDLoged;
         A406RepUpdDate = DateTimeUtil.Now( context);
         Z285RepGUID = "";
         Z200RepVer = "";
         Z201RepUpg = "";
         Z438RepNameSpace = "";
         Z446RepName = "";
         Z225RepDsc = "";
         Z993RepUserIdentification = "";
         Z908RepAllowOauthAccess = false;
         Z206RepGenAud = "";
         Z282RepGenSesSta = "";
         Z738RepUserEmailUnique = false;
         Z994RepKeepSesOnlyOriIP = false;
         Z204RepUserActType = "";
         Z205RepUserActTimeOut = 0;
         Z308RepUserRemMeType = "";
         Z280RepUserRemMeTimeOut = 0;
         Z501RepUserRecPwdKeyTimeOut = 0;
         Z284RepUserChrMinLog = 0;
         Z547RepUserAttLogLockUser = 0;
         Z548RepUserAttLogLockSession = 0;
         Z1038RepUserSessionCacheTimeout = 0;
         Z722RepUserEmailSecAdm = "";
         Z723RepUserTimeToUnblock = 0;
         Z288RepCanRegUser = false;
         Z309RepGiveAnoSes = false;
         Z366RepAnoUserGUID = "";
         Z519RepUserReqPwd = false;
         Z520RepUserReqEmail = false;
         Z521RepUserReqFirstName = false;
         Z522RepUserReqLastName = false;
         Z523RepUserReqBir = false;
         Z524RepUserReqGen = false;
         Z525RepUserReqPhone = false;
         Z526RepUserReqAddress = false;
         Z527RepUserReqCity = false;
         Z528RepUserReqState = false;
         Z529RepUserReqCountry = false;
         Z530RepUserReqPostCode = false;
         Z531RepUserReqLng = false;
         Z532RepUserReqTimeZone = false;
         Z533RepUserReqPhoto = false;
         Z404RepCreDate = (DateTime)(DateTime.MinValue);
         Z405RepCreUser = "";
         Z406RepUpdDate = (DateTime)(DateTime.MinValue);
         Z407RepUpdUser = "";
         Z367RepDefRoleId = 0;
         Z1044RepAnoUserSDRoleId = 0;
         Z202RepDefAutTypeName = "";
         Z208RepDefSecPolId = 0;
      }

      /// <summary>
      /// Clears the key to 0 before the non-key fields; Z1RepId is left as it was.
      /// </summary>
      protected void InitAll0J30( )
      {
         A1RepId = 0;
         InitializeNonKey0J30( ) ;
      }

      /// <summary>
      /// Puts back each listed A field from its i-prefixed copy. Fields not listed, such as
      /// A200RepVer, A225RepDsc or A407RepUpdUser, keep their current values.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A406RepUpdDate = i406RepUpdDate;
         A533RepUserReqPhoto = i533RepUserReqPhoto;
         A532RepUserReqTimeZone = i532RepUserReqTimeZone;
         A531RepUserReqLng = i531RepUserReqLng;
         A530RepUserReqPostCode = i530RepUserReqPostCode;
         A529RepUserReqCountry = i529RepUserReqCountry;
         A528RepUserReqState = i528RepUserReqState;
         A527RepUserReqCity = i527RepUserReqCity;
         A526RepUserReqAddress = i526RepUserReqAddress;
         A525RepUserReqPhone = i525RepUserReqPhone;
         A524RepUserReqGen = i524RepUserReqGen;
         A523RepUserReqBir = i523RepUserReqBir;
         A1038RepUserSessionCacheTimeout = i1038RepUserSessionCacheTimeout;
         A501RepUserRecPwdKeyTimeOut = i501RepUserRecPwdKeyTimeOut;
         A205RepUserActTimeOut = i205RepUserActTimeOut;
         A204RepUserActType = i204RepUserActType;
         A994RepKeepSesOnlyOriIP = i994RepKeepSesOnlyOriIP;
         A282RepGenSesSta = i282RepGenSesSta;
         A908RepAllowOauthAccess = i908RepAllowOauthAccess;
         A405RepCreUser = i405RepCreUser;
         A404RepCreDate = i404RepCreDate;
         A285RepGUID = i285RepGUID;
         A284RepUserChrMinLog = i284RepUserChrMinLog;
         A738RepUserEmailUnique = i738RepUserEmailUnique;
         A993RepUserIdentification = i993RepUserIdentification;
         A547RepUserAttLogLockUser = i547RepUserAttLogLockUser;
         A723RepUserTimeToUnblock = i723RepUserTimeToUnblock;
         A548RepUserAttLogLockSession = i548RepUserAttLogLockSession;
         A519RepUserReqPwd = i519RepUserReqPwd;
         A520RepUserReqEmail = i520RepUserReqEmail;
         A521RepUserReqFirstName = i521RepUserReqFirstName;
         A522RepUserReqLastName = i522RepUserReqLastName;
         A206RepGenAud = i206RepGenAud;
      }

      protected void InitializeNonKey0J124( )
      {
         A681RepNameLng = "";
         n681RepNameLng = false;
         A682RepDscLng = "";
         n682RepDscLng = false;
         Z681RepNameLng = "";
         Z682RepDscLng = "";
      }

      /// <summary>
      /// Clears the language key A680RepLngId before the name and description.
      /// </summary>
      protected void InitAll0J124( )
      {
         A680RepLngId = "";
         InitializeNonKey0J124( ) ;
      }

      protected void StandaloneModalInsert0J124( )
      {
      }

      protected void InitializeNonKey0J139( )
      {
         A227RepPropVal = "";
         n227RepPropVal = false;
         Z227RepPropVal = "";
      }

      /// <summary>
      /// Both A226RepPropId and A700RepPropToken are cleared before the property value.
      /// </summary>
      protected void InitAll0J139( )
      {
         A226RepPropId = "";
         A700RepPropToken = "";
         InitializeNonKey0J139( ) ;
      }

      protected void StandaloneModalInsert0J139( )
      {
      }

      /// <summary>
      /// Resets both the A and Z copies of the counter to 0 and the date to DateTime.MinValue;
      /// getByPrimaryKey0J76 uses this on both the found and not-found paths before filling the
      /// fields.
      /// </summary>
      protected void InitializeNonKey0J76( )
      {
         A364RepNumLast = 0;
         A365RepNumDate = (DateTime)(DateTime.MinValue);
         Z364RepNumLast = 0;
         Z365RepNumDate = (DateTime)(DateTime.MinValue);
      }

      protected void InitAll0J76( )
      {
         A363RepNumId = "";
         InitializeNonKey0J76( ) ;
      }

      protected void StandaloneModalInsert0J76( )
      {
      }

      /// <summary>
      /// Writes the whole repository header into obj30: the current A values, the Z originals, and
      /// for each nullable field a _N short built from its n flag. Example: n225RepDsc true gives
      /// gxTpr_Repdsc_N 1, false gives 0.
      /// </summary>
      public void VarsToRow30( SdtRepository obj30 )
      {
         obj30.gxTpr_Mode = Gx_mode;
         obj30.gxTpr_Repver = A200RepVer;
         obj30.gxTpr_Repupg = A201RepUpg;
         obj30.gxTpr_Repnamespace = A438RepNameSpace;
         obj30.gxTpr_Repname = A446RepName;
         obj30.gxTpr_Repdsc = A225RepDsc;
         obj30.gxTpr_Repdefauttypename = A202RepDefAutTypeName;
         obj30.gxTpr_Repuserremmetype = A308RepUserRemMeType;
         obj30.gxTpr_Repuserremmetimeout = A280RepUserRemMeTimeOut;
         obj30.gxTpr_Repuseremailsecadm = A722RepUserEmailSecAdm;
         obj30.gxTpr_Repcanreguser = A288RepCanRegUser;
         obj30.gxTpr_Repgiveanoses = A309RepGiveAnoSes;
         obj30.gxTpr_Repanouserguid = A366RepAnoUserGUID;
         obj30.gxTpr_Repanousersdroleid = A1044RepAnoUserSDRoleId;
         obj30.gxTpr_Repdefroleid = A367RepDefRoleId;
         obj30.gxTpr_Repdefsecpolid = A208RepDefSecPolId;
         obj30.gxTpr_Repupduser = A407RepUpdUser;
         obj30.gxTpr_Repguid = A285RepGUID;
         obj30.gxTpr_Repuseridentification = A993RepUserIdentification;
         obj30.gxTpr_Repallowoauthaccess = A908RepAllowOauthAccess;
         obj30.gxTpr_Repgenaud = A206RepGenAud;
         obj30.gxTpr_Repgensessta = A282RepGenSesSta;
         obj30.gxTpr_Repuseremailunique = A738RepUserEmailUnique;
         obj30.gxTpr_Repkeepsesonlyoriip = A994RepKeepSesOnlyOriIP;
         obj30.gxTpr_Repuseracttype = A204RepUserActType;
         obj30.gxTpr_Repuseracttimeout = A205RepUserActTimeOut;
         obj30.gxTpr_Repuserrecpwdkeytimeout = A501RepUserRecPwdKeyTimeOut;
         obj30.gxTpr_Repuserchrminlog = A284RepUserChrMinLog;
         obj30.gxTpr_Repuserattloglockuser = A547RepUserAttLogLockUser;
         obj30.gxTpr_Repuserattloglocksession = A548RepUserAttLogLockSession;
         obj30.gxTpr_Repusersessioncachetimeout = A1038RepUserSessionCacheTimeout;
         obj30.gxTpr_Repusertimetounblock = A723RepUserTimeToUnblock;
         obj30.gxTpr_Repuserreqpwd = A519RepUserReqPwd;
         obj30.gxTpr_Repuserreqemail = A520RepUserReqEmail;
         obj30.gxTpr_Repuserreqfirstname = A521RepUserReqFirstName;
         obj30.gxTpr_Repuserreqlastname = A522RepUserReqLastName;
         obj30.gxTpr_Repuserreqbir = A523RepUserReqBir;
         obj30.gxTpr_Repuserreqgen = A524RepUserReqGen;
         obj30.gxTpr_Repuserreqphone = A525RepUserReqPhone;
         obj30.gxTpr_Repuserreqaddress = A526RepUserReqAddress;
         obj30.gxTpr_Repuserreqcity = A527RepUserReqCity;
         obj30.gxTpr_Repuserreqstate = A528RepUserReqState;
         obj30.gxTpr_Repuserreqcountry = A529RepUserReqCountry;
         obj30.gxTpr_Repuserreqpostcode = A530RepUserReqPostCode;
         obj30.gxTpr_Repuserreqlng = A531RepUserReqLng;
         obj30.gxTpr_Repuserreqtimezone = A532RepUserReqTimeZone;
         obj30.gxTpr_Repuserreqphoto = A533RepUserReqPhoto;
         obj30.gxTpr_Repcredate = A404RepCreDate;
         obj30.gxTpr_Repcreuser = A405RepCreUser;
         obj30.gxTpr_Repupddate = A406RepUpdDate;
         // The key goes out both as Repid and, from Z1RepId, as Repid_Z.
         obj30.gxTpr_Repid = A1RepId;
         obj30.gxTpr_Repid_Z = Z1RepId;
         obj30.gxTpr_Repguid_Z = Z285RepGUID;
         obj30.gxTpr_Repver_Z = Z200RepVer;
         obj30.gxTpr_Repupg_Z = Z201RepUpg;
         obj30.gxTpr_Repnamespace_Z = Z438RepNameSpace;
         obj30.gxTpr_Repname_Z = Z446RepName;
         obj30.gxTpr_Repdsc_Z = Z225RepDsc;
         obj30.gxTpr_Repdefauttypename_Z = Z202RepDefAutTypeName;
         obj30.gxTpr_Repuseridentification_Z = Z993RepUserIdentification;
         obj30.gxTpr_Repallowoauthaccess_Z = Z908RepAllowOauthAccess;
         obj30.gxTpr_Repgenaud_Z = Z206RepGenAud;
         obj30.gxTpr_Repgensessta_Z = Z282RepGenSesSta;
         obj30.gxTpr_Repuseremailunique_Z = Z738RepUserEmailUnique;
         obj30.gxTpr_Repkeepsesonlyoriip_Z = Z994RepKeepSesOnlyOriIP;
         obj30.gxTpr_Repuseracttype_Z = Z204RepUserActType;
         obj30.gxTpr_Repuseracttimeout_Z = Z205RepUserActTimeOut;
         obj30.gxTpr_Repuserremmetype_Z = Z308RepUserRemMeType;
         obj30.gxTpr_Repuserremmetimeout_Z = Z280RepUserRemMeTimeOut;
         obj30.gxTpr_Repuserrecpwdkeytimeout_Z = Z501RepUserRecPwdKeyTimeOut;
         obj30.gxTpr_Repuserchrminlog_Z = Z284RepUserChrMinLog;
         obj30.gxTpr_Repuserattloglockuser_Z = Z547RepUserAttLogLockUser;
         obj30.gxTpr_Repuserattloglocksession_Z = Z548RepUserAttLogLockSession;
         obj30.gxTpr_Repusersessioncachetimeout_Z = Z1038RepUserSessionCacheTimeout;
         obj30.gxTpr_Repuseremailsecadm_Z = Z722RepUserEmailSecAdm;
         obj30.gxTpr_Repusertimetounblock_Z = Z723RepUserTimeToUnblock;
         obj30.gxTpr_Repcanreguser_Z = Z288RepCanRegUser;
         obj30.gxTpr_Repgiveanoses_Z = Z309RepGiveAnoSes;
         obj30.gxTpr_Repanouserguid_Z = Z366RepAnoUserGUID;
         obj30.gxTpr_Repanousersdroleid_Z = Z1044RepAnoUserSDRoleId;
         obj30.gxTpr_Repdefroleid_Z = Z367RepDefRoleId;
         obj30.gxTpr_Repdefsecpolid_Z = Z208RepDefSecPolId;
         obj30.gxTpr_Repuserreqpwd_Z = Z519RepUserReqPwd;
         obj30.gxTpr_Repuserreqemail_Z = Z520RepUserReqEmail;
         obj30.gxTpr_Repuserreqfirstname_Z = Z521RepUserReqFirstName;
         obj30.gxTpr_Repuserreqlastname_Z = Z522RepUserReqLastName;
         obj30.gxTpr_Repuserreqbir_Z = Z523RepUserReqBir;
         obj30.gxTpr_Repuserreqgen_Z = Z524RepUserReqGen;
         obj30.gxTpr_Repuserreqphone_Z = Z525RepUserReqPhone;
         obj30.gxTpr_Repuserreqaddress_Z = Z526RepUserReqAddress;
         obj30.gxTpr_Repuserreqcity_Z = Z527RepUserReqCity;
         obj30.gxTpr_Repuserreqstate_Z = Z528RepUserReqState;
         obj30.gxTpr_Repuserreqcountry_Z = Z529RepUserReqCountry;
         obj30.gxTpr_Repuserreqpostcode_Z = Z530RepUserReqPostCode;
         obj30.gxTpr_Repuserreqlng_Z = Z531RepUserReqLng;
         obj30.gxTpr_Repuserreqtimezone_Z = Z532RepUserReqTimeZone;
         obj30.gxTpr_Repuserreqphoto_Z = Z533RepUserReqPhoto;
         obj30.gxTpr_Repcredate_Z = Z404RepCreDate;
         obj30.gxTpr_Repcreuser_Z = Z405RepCreUser;
         obj30.gxTpr_Repupddate_Z = Z406RepUpdDate;
         obj30.gxTpr_Repupduser_Z = Z407RepUpdUser;
         // Convert.ToInt16 on a bool yields 1 or 0, so each _N property only ever receives those
         // two values.
         obj30.gxTpr_Repdsc_N = (short)(Convert.ToInt16(n225RepDsc));
         obj30.gxTpr_Repdefauttypename_N = (short)(Convert.ToInt16(n202RepDefAutTypeName));
         obj30.gxTpr_Repuseremailsecadm_N = (short)(Convert.ToInt16(n722RepUserEmailSecAdm));
         obj30.gxTpr_Repanouserguid_N = (short)(Convert.ToInt16(n366RepAnoUserGUID));
         obj30.gxTpr_Repanousersdroleid_N = (short)(Convert.ToInt16(n1044RepAnoUserSDRoleId));
         obj30.gxTpr_Repdefroleid_N = (short)(Convert.ToInt16(n367RepDefRoleId));
         obj30.gxTpr_Repdefsecpolid_N = (short)(Convert.ToInt16(n208RepDefSecPolId));
         obj30.gxTpr_Mode = Gx_mode;
         return  ;
      }

      /// <summary>
      /// Copies only A1RepId, leaving every other property of obj30 as it was.
      /// </summary>
      public void KeyVarsToRow30( SdtRepository obj30 )
      {
         obj30.gxTpr_Repid = A1RepId;
         return  ;
      }
   }
}
