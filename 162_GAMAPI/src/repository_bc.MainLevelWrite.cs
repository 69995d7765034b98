/*
 * Writes the Repository business component's main row and its two nested collections to the
 * database through numbered cursors on pr_default. Insert0J30 and Update0J30 run the same
 * validation hooks and the optimistic-concurrency check, write the row, then hand the nested
 * collections to ProcessLevel0J30; delete() checks references, removes the child rows of both
 * levels, then removes the parent row. All steps share the AnyError flag, and most later steps run
 * only while it is still 0. Gx_mode, also shared, decides what the concurrency check, EndLevel0J30
 * and the nested levels do, so the code saves it in sMode30 and restores it around nested work and
 * the final delete step.
 */
using System;
using System.EnterpriseServices;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Search;
using System.Xml.Serialization;
namespace GAM.API
{
   public partial class repository_bc : GXHttpHandler, IGxSilentTrn
   {
   
            /// <summary>
            /// Re-reads the stored row through cursor 4 and compares each Z-prefixed value with the
            /// column just read, so an update or delete is rejected if another writer changed the
            /// row since it was loaded. Cursor 4 is not closed here; EndLevel0J30 closes it under
            /// the same non-INS condition, so the two methods must keep matching mode tests.
            /// </summary>
            protected void CheckOptimisticConcurrency0J30( )
            {
                  // In INS mode there is no stored row to compare against yet, so the whole check
                  // is skipped and AnyError is left untouched.
                  if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
                  {
                    /* Using cursor BC000J6 */
                     pr_default.execute(4, new Object[] {A1RepId});
                     // The message key RecordIsLocked is raised on status 103, so that status
                     // means the row could not be read because it is locked. In that case no
                     // column comparison is made.
                     if ( (pr_default.getStatus(4) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Repository"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     else
                     {
                        // Gx_longc collects the result of the comparisons across several chained
                        // conditions, so no single expression grows too long. Each later test
                        // starts with Gx_longc || and short-circuits once a difference has been
                        // found.
                        Gx_longc = false;
                        // Status 101 is the not-found status, as ScanKeyStart0J30 also shows. A
                        // row that disappeared since loading therefore counts as changed, the same
                        // as a row whose values differ.
                        if ( (pr_default.getStatus(4) == 101) || ( StringUtil.StrCmp(Z407RepUpdUser, BC000J6_A407RepUpdUser[0]) != 0 ) || ( Z406RepUpdDate != BC000J6_A406RepUpdDate[0] ) || ( StringUtil.StrCmp(Z285RepGUID, BC000J6_A285RepGUID[0]) != 0 ) || ( StringUtil.StrCmp(Z200RepVer, BC000J6_A200RepVer[0]) != 0 ) || ( StringUtil.StrCmp(Z201RepUpg, BC000J6_A201RepUpg[0]) != 0 ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( StringUtil.StrCmp(Z438RepNameSpace, BC000J6_A438RepNameSpace[0]) != 0 ) || ( StringUtil.StrCmp(Z206RepGenAud, BC000J6_A206RepGenAud[0]) != 0 ) || ( StringUtil.StrCmp(Z282RepGenSesSta, BC000J6_A282RepGenSesSta[0]) != 0 ) || ( StringUtil.StrCmp(Z204RepUserActType, BC000J6_A204RepUserActType[0]) != 0 ) || ( Z205RepUserActTimeOut != BC000J6_A205RepUserActTimeOut[0] ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( StringUtil.StrCmp(Z308RepUserRemMeType, BC000J6_A308RepUserRemMeType[0]) != 0 ) || ( Z280RepUserRemMeTimeOut != BC000J6_A280RepUserRemMeTimeOut[0] ) || ( Z501RepUserRecPwdKeyTimeOut != BC000J6_A501RepUserRecPwdKeyTimeOut[0] ) || ( Z284RepUserChrMinLog != BC000J6_A284RepUserChrMinLog[0] ) || ( Z547RepUserAttLogLockUser != BC000J6_A547RepUserAttLogLockUser[0] ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( Z548RepUserAttLogLockSession != BC000J6_A548RepUserAttLogLockSession[0] ) || ( Z288RepCanRegUser != BC000J6_A288RepCanRegUser[0] ) || ( Z309RepGiveAnoSes != BC000J6_A309RepGiveAnoSes[0] ) || ( Z526RepUserReqPwd != BC000J6_A526RepUserReqPwd[0] ) || ( Z527RepUserReqEmail != BC000J6_A527RepUserReqEmail[0] ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( Z528RepUserReqFirstName != BC000J6_A528RepUserReqFirstName[0] ) || ( Z529RepUserReqLastName != BC000J6_A529RepUserReqLastName[0] ) || ( Z530RepUserReqBir != BC000J6_A530RepUserReqBir[0] ) || ( Z531RepUserReqGen != BC000J6_A531RepUserReqGen[0] ) || ( Z532RepUserReqPhone != BC000J6_A532RepUserReqPhone[0] ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( Z533RepUserReqAddress != BC000J6_A533RepUserReqAddress[0] ) || ( Z534RepUserReqCity != BC000J6_A534RepUserReqCity[0] ) || ( Z535RepUserReqState != BC000J6_A535RepUserReqState[0] ) || ( Z536RepUserReqCountry != BC000J6_A536RepUserReqCountry[0] ) || ( Z537RepUserReqPostCode != BC000J6_A537RepUserReqPostCode[0] ) )
                        {
                           Gx_longc = true;
                        }
                        if ( Gx_longc || ( Z538RepUserReqLng != BC000J6_A538RepUserReqLng[0] ) || ( Z539RepUserReqTimeZone != BC000J6_A539RepUserReqTimeZone[0] ) || ( Z540RepUserReqPhoto != BC000J6_A540RepUserReqPhoto[0] ) || ( StringUtil.StrCmp(Z225RepDsc, BC000J6_A225RepDsc[0]) != 0 ) || ( Z404RepCreDate != BC000J6_A404RepCreDate[0] ) )
                        {
                           Gx_longc = true;
                        }
                        // The last group reports the difference. A mismatch in any compared
                        // column, or a missing row, ends here with RecordWasChanged and AnyError =
                        // 1. A column added to cursor 4 must also get a comparison in one of these
                        // groups, or changes to it will go unnoticed.
                        if ( Gx_longc || ( StringUtil.StrCmp(Z405RepCreUser, BC000J6_A405RepCreUser[0]) != 0 ) || ( Z367RepDefRoleId != BC000J6_A367RepDefRoleId[0] ) || ( StringUtil.StrCmp(Z202RepDefAutTypeName, BC000J6_A202RepDefAutTypeName[0]) != 0 ) || ( Z208RepDefSecPolId != BC000J6_A208RepDefSecPolId[0] ) || ( Z366RepAnoUserId != BC000J6_A366RepAnoUserId[0] ) )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Repository"}), "RecordWasChanged", 1, "");
                           AnyError = 1;
                        }
                     }
                  }
            }
     
            /// <summary>
            /// Insert path: validate, check extended-table rules, run the concurrency hook,
            /// confirm, run before-insert, write the row with cursor 12, then process the nested
            /// collections. Each stage runs only while AnyError is 0. CloseExtendedTableCursors0J30
            /// runs at the end whatever happened.
            /// </summary>
            protected void Insert0J30( )
            {
                  BeforeValidate0J30( ) ;
                  if ( AnyError == 0 )
                  {
                     CheckExtendedTable0J30( ) ;
                  }
                  if ( AnyError == 0 )
                  {
                     // ZM0J30 is called with 0 just before the concurrency check. In insert mode
                     // that check returns at once, because of its INS test.
                     ZM0J30( 0) ;
                     CheckOptimisticConcurrency0J30( ) ;
                     if ( AnyError == 0 )
                     {
                        AfterConfirm0J30( ) ;
                        if ( AnyError == 0 )
                        {
                           BeforeInsert0J30( ) ;
                           if ( AnyError == 0 )
                           {
                              // Cursor 12 takes the parameters in the order of its definition.
                              // A1RepId sits in the middle here, not at the end as in cursor 13. A
                              // column with an n-prefixed companion passes that flag right before
                              // its value.
                              pr_default.execute(12, new Object[] {n407RepUpdUser, A407RepUpdUser, n406RepUpdDate, A406RepUpdDate, A285RepGUID, A200RepVer, A201RepUpg, A438RepNameSpace, A206RepGenAud, A282RepGenSesSta, A204RepUserActType, A205RepUserActTimeOut, A308RepUserRemMeType, A280RepUserRemMeTimeOut, A501RepUserRecPwdKeyTimeOut, A284RepUserChrMinLog, A547RepUserAttLogLockUser, A548RepUserAttLogLockSession, A288RepCanRegUser, A309RepGiveAnoSes, A526RepUserReqPwd, A527RepUserReqEmail, A528RepUserReqFirstName, A529RepUserReqLastName, A530RepUserReqBir, A531RepUserReqGen, A532RepUserReqPhone, A533RepUserReqAddress, A534RepUserReqCity, A535RepUserReqState, A536RepUserReqCountry, A537RepUserReqPostCode, A538RepUserReqLng, A539RepUserReqTimeZone, A540RepUserReqPhoto, A225RepDsc, n404RepCreDate, A404RepCreDate, n405RepCreUser, A405RepCreUser, A1RepId, n367RepDefRoleId, A367RepDefRoleId, n202RepDefAutTypeName, A202RepDefAutTypeName, n208RepDefSecPolId, A208RepDefSecPolId, n366RepAnoUserId, A366RepAnoUserId});
                              pr_default.close(12);
                              // The Repository cache entry is marked updated before the insert
                              // status is examined, so it is flagged even when the insert fails.
                              dsDefault.SmartCacheProvider.SetUpdated("Repository");
                              // Status 1 from the insert is reported as DuplicatePrimaryKey,
                              // meaning a row with this A1RepId already exists. Nested processing
                              // is then skipped.
                              if ( (pr_default.getStatus(12) == 1) )
                              {
                                 GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                                 AnyError = 1;
                              }
                              if ( AnyError == 0 )
                              {
                                 if ( AnyError == 0 )
                                 {
                                    // Nested rows are written only after the parent row has been
                                    // inserted without error.
                                    ProcessLevel0J30( ) ;
                                    if ( AnyError == 0 )
                                    {
                                       GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), 0, "", true);
                                    }
                                 }
                              }
                           }
                           else
                           {
                              // This branch is reached when BeforeInsert0J30 leaves AnyError set.
                              // A generic unexpected-error message is added on top of whatever
                              // that hook recorded.
                              GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                              AnyError = 1;
                           }
                        }
                     }
                     else
                     {
                        // When an error is present after the concurrency check, Load0J30 runs
                        // instead of the confirm and insert steps.
                        Load0J30( ) ;
                     }
                     // EndLevel0J30 runs whenever the extended-table check passed, whether or not
                     // the insert later failed. It finishes the transaction state and closes
                     // cursor 4 outside INS mode.
                     EndLevel0J30( ) ;
                  }
                  CloseExtendedTableCursors0J30( ) ;
            }
     
            /// <summary>
            /// Update path, parallel to Insert0J30, except that the concurrency check does run
            /// here, because the mode is not INS. After a successful write the row is re-read so
            /// the component holds the stored values.
            /// </summary>
            protected void Update0J30( )
            {
                  BeforeValidate0J30( ) ;
                  if ( AnyError == 0 )
                  {
                     CheckExtendedTable0J30( ) ;
                  }
                  if ( AnyError == 0 )
                  {
                     CheckOptimisticConcurrency0J30( ) ;
                     if ( AnyError == 0 )
                     {
                        AfterConfirm0J30( ) ;
                        if ( AnyError == 0 )
                        {
                           BeforeUpdate0J30( ) ;
                           if ( AnyError == 0 )
                           {
                              // Cursor 13 passes the same columns as cursor 12 but puts A1RepId
                              // last, where it identifies the row to change. The key itself is not
                              // among the values being set.
                              pr_default.execute(13, new Object[] {n407RepUpdUser, A407RepUpdUser, n406RepUpdDate, A406RepUpdDate, A285RepGUID, A200RepVer, A201RepUpg, A438RepNameSpace, A206RepGenAud, A282RepGenSesSta, A204RepUserActType, A205RepUserActTimeOut, A308RepUserRemMeType, A280RepUserRemMeTimeOut, A501RepUserRecPwdKeyTimeOut, A284RepUserChrMinLog, A547RepUserAttLogLockUser, A548RepUserAttLogLockSession, A288RepCanRegUser, A309RepGiveAnoSes, A526RepUserReqPwd, A527RepUserReqEmail, A528RepUserReqFirstName, A529RepUserReqLastName, A530RepUserReqBir, A531RepUserReqGen, A532RepUserReqPhone, A533RepUserReqAddress, A534RepUserReqCity, A535RepUserReqState, A536RepUserReqCountry, A537RepUserReqPostCode, A538RepUserReqLng, A539RepUserReqTimeZone, A540RepUserReqPhoto, A225RepDsc, n404RepCreDate, A404RepCreDate, n405RepCreUser, A405RepCreUser, n367RepDefRoleId, A367RepDefRoleId, n202RepDefAutTypeName, A202RepDefAutTypeName, n208RepDefSecPolId, A208RepDefSecPolId, n366RepAnoUserId, A366RepAnoUserId, A1RepId});
                              pr_default.close(13);
                              dsDefault.SmartCacheProvider.SetUpdated("Repository");
                              // Status 103 after the update means the row was locked. AnyError is
                              // set, which blocks the nested processing below.
                              if ( (pr_default.getStatus(13) == 103) )
                              {
                                 GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Repository"}), "RecordIsLocked", 1, "");
                                 AnyError = 1;
                              }
                              // Runs after the row write and before nested processing. Its body is
                              // empty, so it changes nothing.
                              DeferredUpdate0J30( ) ;
                              if ( AnyError == 0 )
                              {
                                 if ( AnyError == 0 )
                                 {
                                    ProcessLevel0J30( ) ;
                                    if ( AnyError == 0 )
                                    {
                                       // getByPrimaryKey re-reads the updated row only after both
                                       // nested levels succeeded, just before the success message.
                                       getByPrimaryKey( ) ;
                                       GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), 0, "", true);
                                    }
                                 }
                              }
                              else
                              {
                                 // Reached when any step after the update, including the lock
                                 // check above, left AnyError set.
                                 GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                                 AnyError = 1;
                              }
                           }
                        }
                     }
                     EndLevel0J30( ) ;
                  }
                  CloseExtendedTableCursors0J30( ) ;
            }
    
            /// <summary>
            /// Empty hook called by Update0J30 between writing the row and processing the nested
            /// levels.
            /// </summary>
            protected void DeferredUpdate0J30( )
            {
            }
       
            /// <summary>
            /// Delete path. Forcing Gx_mode to DLT makes the concurrency check run and tells
            /// EndLevel0J30 to close cursor 4. Reference checks come first, then the child rows of
            /// both nested levels, then the parent row through cursor 14.
            /// </summary>
            protected void delete( )
            {
               Gx_mode = "DLT";
               BeforeValidate0J30( ) ;
               if ( AnyError == 0 )
               {
                  // The concurrency check runs here only if BeforeValidate0J30 reported no error.
                  CheckOptimisticConcurrency0J30( ) ;
               }
               if ( AnyError == 0 )
               {
                  // OnDeleteControls0J30 can set AnyError. AfterConfirm0J30 still runs right after
                  // it, but the check that follows stops the deletion.
                  OnDeleteControls0J30( ) ;
                  AfterConfirm0J30( ) ;
                  if ( AnyError == 0 )
                  {
                     BeforeDelete0J30( ) ;
                     if ( AnyError == 0 )
                     {
                        // Child rows of the level-76 collection are deleted first. The loop scans
                        // by key until RcdFound76 drops to 0, reading and deleting each row it
                        // finds.
                        ScanKeyStart0J76();
                        while ( RcdFound76 != 0 )
                        {
                           getByPrimaryKey0J76( ) ;
                           Delete0J76( ) ;
                           ScanKeyNext0J76( ) ;
                        }
                        ScanKeyEnd0J76( ) ;
                        // Then the level-32 child rows go, in the same scan, read and delete
                        // pattern. Both child levels are removed before the parent row, which is
                        // deleted only if AnyError is still 0 afterwards.
                        ScanKeyStart0J32();
                        while ( RcdFound32 != 0 )
                        {
                           getByPrimaryKey0J32( ) ;
                           Delete0J32( ) ;
                           ScanKeyNext0J32( ) ;
                        }
                        ScanKeyEnd0J32( ) ;
                        if ( AnyError == 0 )
                        {
                           // Cursor 14 deletes the Repository row for A1RepId. The cache is marked
                           // updated right after.
                           pr_default.execute(14, new Object[] {A1RepId});
                           pr_default.close(14);
                           dsDefault.SmartCacheProvider.SetUpdated("Repository");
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
               // Gx_mode is saved and forced to DLT so EndLevel0J30 runs with delete behaviour,
               // whatever the nested deletes left in Gx_mode. Afterwards it is put back to the
               // value it held just before this line.
               sMode30 = Gx_mode;
               Gx_mode = "DLT";
               EndLevel0J30( ) ;
               Gx_mode = sMode30;
            }
     
            /// <summary>
            /// Blocks the delete while other tables still reference this repository. Cursors 15 to
            /// 24 each look for rows tied to A1RepId, and any status other than 101 (not found)
            /// means a referencing row exists.
            /// </summary>
            protected void OnDeleteControls0J30( )
            {
                  // standaloneModal runs first. The localized description is then computed only if
                  // that call left AnyError at 0.
                  standaloneModal( ) ;
                  if ( AnyError == 0 )
                  {
                     // A456RepDscLocalized is derived from A225RepDsc through GetRepDscLocalized0.
                     A456RepDscLocalized = GetRepDscLocalized0( A225RepDsc);
                  }
                  if ( AnyError == 0 )
                  {
                     // All ten checks run even after one fails. Each blocking table adds its own
                     // CannotDeleteReferencedRecord message, so the caller sees every blocker at
                     // once. Each cursor is closed right after its status is read.
                     pr_default.execute(15, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(15) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application Role"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(15);
                     pr_default.execute(16, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(16) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"SecurityPolicy"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(16);
                     pr_default.execute(17, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(17) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"User Security Policy"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(17);
                     pr_default.execute(18, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(18) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Repository Authentication Type"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(18);
                     pr_default.execute(19, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(19) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Application Properties"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(19);
                     pr_default.execute(20, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(20) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMApp Type"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(20);
                     pr_default.execute(21, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(21) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Repository Login"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(21);
                     pr_default.execute(22, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(22) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAM Session"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(22);
                     pr_default.execute(23, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(23) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"Role Member Role"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(23);
                     pr_default.execute(24, new Object[] {A1RepId});
                     if ( (pr_default.getStatus(24) != 101) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_del", new   object[]  {"GAMRol"}), "CannotDeleteReferencedRecord", 1, "");
                        AnyError = 1;
                     }
                     pr_default.close(24);
                  }
            }
    
            /// <summary>
            /// Writes the Prop collection of bcRepository, whose row helpers are suffixed 32, in
            /// two passes. The first pass inserts, updates or deletes each row according to its
            /// mode. The second pass, run only if everything succeeded, drops deleted items from
            /// the collection and refreshes the others from the database.
            /// </summary>
            protected void ProcessNestedLevel0J32( )
            {
               nGXsfl_32_idx = 0;
               // Nothing in this loop body increments nGXsfl_32_idx directly, so moving forward
               // depends on the row helpers it calls.
               while ( nGXsfl_32_idx < bcRepository.gxTpr_Prop.Count )
               {
                  ReadRow0J32( ) ;
                  // An item with a blank mode gets one from the database lookup: INS when no
                  // stored row was found (RcdFound32 == 0), otherwise UPD.
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
                  {
                     if ( RcdFound32 == 0 )
                     {
                        Gx_mode = "INS";
                     }
                     else
                     {
                        Gx_mode = "UPD";
                     }
                  }
                  // An INS row that was never modified (nIsMod_32 == 0) is skipped. For example,
                  // an empty new line in the collection writes nothing. Any row in UPD or DLT mode
                  // is always processed.
                  if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_32 != 0 ) )
                  {
                     standaloneNotModal0J32( ) ;
                     if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
                     {
                        Gx_mode = "INS";
                        Insert0J32( ) ;
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                        {
                           Gx_mode = "DLT";
                           Delete0J32( ) ;
                        }
                        else
                        {
                           Gx_mode = "UPD";
                           Update0J32( ) ;
                        }
                     }
                  }
                  // Key values are copied back into the collection item after each row is handled.
                  KeyVarsToRow32( ((SdtRepository_RepositoryProperties)bcRepository.gxTpr_Prop.Item(nGXsfl_32_idx))) ;
               }
               // Second pass. It runs only when the parent and every nested row were written
               // without error, and it brings the in-memory collection in line with the stored
               // rows.
               if ( AnyError == 0 )
               {
                  /* Batch update SDT rows */
                  nGXsfl_32_idx = 0;
                  while ( nGXsfl_32_idx < bcRepository.gxTpr_Prop.Count )
                  {
                     ReadRow0J32( ) ;
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
                     {
                        if ( RcdFound32 == 0 )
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
                        // Deleted items leave the collection. Stepping the index back by one keeps
                        // it aligned with the collection, which has just shrunk by one element.
                        bcRepository.gxTpr_Prop.RemoveElement(nGXsfl_32_idx);
                        nGXsfl_32_idx = (short)(nGXsfl_32_idx-1);
                     }
                     else
                     {
                        // Every item that remains is set to UPD, re-read by primary key, and
                        // copied back through VarsToRow32. New rows then count as stored ones on
                        // the next save.
                        Gx_mode = "UPD";
                        getByPrimaryKey0J32( ) ;
                        VarsToRow32( ((SdtRepository_RepositoryProperties)bcRepository.gxTpr_Prop.Item(nGXsfl_32_idx))) ;
                     }
                  }
               }
               // Row buffers and the existence, modified and remove flags are reset, so the next
               // level or the next call starts clean.
               InitAll0J32( ) ;
               nRcdExists_32 = 0;
               nIsMod_32 = 0;
               Gxremove32 = 0;
            }
    
            /// <summary>
            /// Same two-pass processing as ProcessNestedLevel0J32, applied to the Num collection
            /// with the helpers suffixed 76.
            /// </summary>
            protected void ProcessNestedLevel0J76( )
            {
               nGXsfl_76_idx = 0;
               while ( nGXsfl_76_idx < bcRepository.gxTpr_Num.Count )
               {
                  ReadRow0J76( ) ;
                  if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
                  {
                     if ( RcdFound76 == 0 )
                     {
                        Gx_mode = "INS";
                     }
                     else
                     {
                        Gx_mode = "UPD";
                     }
                  }
                  // As at level 32, an unmodified row in INS mode is skipped. Rows in every other
                  // mode reach an insert, update or delete.
                  if ( ( StringUtil.StrCmp(Gx_mode, "INS") != 0 ) || ( nIsMod_76 != 0 ) )
                  {
                     standaloneNotModal0J76( ) ;
                     if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
                     {
                        Gx_mode = "INS";
                        Insert0J76( ) ;
                     }
                     else
                     {
                        if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
                        {
                           Gx_mode = "DLT";
                           Delete0J76( ) ;
                        }
                        else
                        {
                           Gx_mode = "UPD";
                           Update0J76( ) ;
                        }
                     }
                  }
                  KeyVarsToRow76( ((SdtRepository_RepositoryNumerators)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx))) ;
               }
               if ( AnyError == 0 )
               {
                  /* Batch update SDT rows */
                  nGXsfl_76_idx = 0;
                  while ( nGXsfl_76_idx < bcRepository.gxTpr_Num.Count )
                  {
                     ReadRow0J76( ) ;
                     if ( String.IsNullOrEmpty(StringUtil.RTrim( Gx_mode)) )
                     {
                        if ( RcdFound76 == 0 )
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
                        // A deleted numerator item is removed from the collection and the index is
                        // stepped back by one to stay aligned with it.
                        bcRepository.gxTpr_Num.RemoveElement(nGXsfl_76_idx);
                        nGXsfl_76_idx = (short)(nGXsfl_76_idx-1);
                     }
                     else
                     {
                        Gx_mode = "UPD";
                        getByPrimaryKey0J76( ) ;
                        VarsToRow76( ((SdtRepository_RepositoryNumerators)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx))) ;
                     }
                  }
               }
               InitAll0J76( ) ;
               nRcdExists_76 = 0;
               nIsMod_76 = 0;
               Gxremove76 = 0;
            }
    
            /// <summary>
            /// The nested levels set Gx_mode for each row, so the parent mode is saved in sMode30
            /// and restored afterwards. Without this, EndLevel0J30 and later code would see the
            /// mode of the last nested row.
            /// </summary>
            protected void ProcessLevel0J30( )
            {
               /* Save parent mode. */
               sMode30 = Gx_mode;
               // Prop rows (level 32) are written before Num rows (level 76). Delete removes them
               // in the opposite order.
               ProcessNestedLevel0J32( ) ;
               ProcessNestedLevel0J76( ) ;
               /* Restore parent mode. */
               Gx_mode = sMode30;
            }
    
            /// <summary>
            /// Finishes a main-level operation. It closes the concurrency cursor opened outside INS
            /// mode, runs BeforeComplete0J30 and marks the transaction ended only when no error
            /// occurred, and always clears IsModified.
            /// </summary>
            protected void EndLevel0J30( )
            {
               // Cursor 4 is opened by CheckOptimisticConcurrency0J30 only outside INS mode, so it
               // is closed here under the same test.
               if ( StringUtil.StrCmp(Gx_mode, "INS") != 0 )
               {
                  pr_default.close(4);
               }
               if ( AnyError == 0 )
               {
                  BeforeComplete0J30( ) ;
               }
               if ( AnyError == 0 )
               {
                  trnEnded = 1;
               }
               // IsModified is reset even on error.
               IsModified = 0;
               if ( AnyError != 0 )
               {
                  // On error, context.wjLoc is cleared and context.nUserReturn is zeroed.
                  context.wjLoc = "";
                  context.nUserReturn = 0;
               }
            }
    
            /// <summary>
            /// Starts a scan over Repository rows for A1RepId with cursor 25. RcdFound30 becomes 1
            /// only when a row is read, and that row's columns are copied into the A-prefixed
            /// fields.
            /// </summary>
            public void ScanKeyStart0J30( )
            {
                  /* Using cursor BC000J27 */
                  pr_default.execute(25, new Object[] {A1RepId});
                  RcdFound30 = 0;
                  // Status 101 means no row. In that case RcdFound30 stays 0 and the A fields keep
                  // their previous values.
                  if ( (pr_default.getStatus(25) != 101) )
                  {
                     RcdFound30 = 1;
                     // Each nullable column copies its n-prefixed companion together with the
                     // value, so a later write through cursor 12 or 13 sends both back as a pair.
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
                     // A1RepId is overwritten with the key read from the row.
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
            /// Advances cursor 25 opened by ScanKeyStart0J30. RcdFound30 is cleared before
            /// ScanKeyLoad0J30 runs, so it stays 0 unless that call records a row.
            /// </summary>
            protected void ScanKeyNext0J30( )
            {
                  pr_default.readNext(25);
                  RcdFound30 = 0;
                  ScanKeyLoad0J30( ) ;
            }
    
    }
}
