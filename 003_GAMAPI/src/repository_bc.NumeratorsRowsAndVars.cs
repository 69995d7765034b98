/*
 * Moves numerator rows (level 76) of a repository business component between the database and
 * memory, and copies the repository header (level 30) and its property rows (level 32) between
 * this handler's fields and the SdtRepository object held in bcRepository. Insert0J76, Update0J76
 * and Delete0J76 each run a chain of hooks and checks. Every step after the first runs only while
 * the shared AnyError flag is 0, and then one cursor call writes the row and marks the
 * "RepositoryNum" smart cache as updated. ScanKeyStart0J76, ScanKeyNext0J76 and ScanKeyEnd0J76
 * must be called in that order to walk cursor 37. The A-, Z- and n-prefixed fields, Gx_mode and
 * sMode76 are shared state that almost every method here reads or overwrites.
 */
using System;
using System.Drawing.Printing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Http;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
   public partial class repository_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Inserts the numerator row currently held in A363RepNumId, A364RepNumLast, A365RepNumDate
      /// and A1RepId. Each stage runs only while AnyError is still 0, so the first stage that fails
      /// skips all later ones. CloseExtendedTableCursors0J76 at the end runs on every path,
      /// including when validation fails at once.
      /// </summary>
      protected void Insert0J76( )
      {
         this.BeforeValidate0J76( ) ;
         if ( ( AnyError == 0 ) )
         {
            this.CheckExtendedTable0J76( ) ;
         }
         if ( ( AnyError == 0 ) )
         {
            // ZM0J76 is called with 0 only on this insert path; Update0J76 goes straight to the
            // concurrency check.
            this.ZM0J76( 0) ;
            this.CheckOptimisticConcurrency0J76( ) ;
            if ( ( AnyError == 0 ) )
            {
               this.AfterConfirm0J76( ) ;
               if ( ( AnyError == 0 ) )
               {
                  this.BeforeInsert0J76( ) ;
                  if ( ( AnyError == 0 ) )
                  {
                     /* Using cursor BC000J34 */
                     pr_default.execute(34, new Object[] {A363RepNumId, A364RepNumLast, A365RepNumDate, A1RepId});
                     // The cursor is closed before its status is read at the next check, so the
                     // code relies on getStatus(34) still reporting the outcome of execute after
                     // close.
                     pr_default.close(34);
                     // The cache is marked as updated before the status check, so this also
                     // happens when the insert is rejected as a duplicate.
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
                     // Status 1 is treated as a duplicate primary key. The user gets the
                     // "GXM_noupdate" message tagged "DuplicatePrimaryKey", and AnyError = 1 makes
                     // EndLevel0J76 clear the pending wjLoc and nUserReturn.
                     if ( (pr_default.getStatus(34) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( ( AnyError == 0 ) )
                     {
                        if ( ( AnyError == 0 ) )
                        {
                        }
                     }
                  }
                  else
                  {
                     // Reached only if BeforeInsert0J76 left AnyError non-zero. The generic
                     // "GXM_unexp" message is added in place of a specific one.
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               // When the concurrency check fails, the stored row is loaded back through Load0J76,
               // so the fields show the database values and no longer the rejected edit.
               this.Load0J76( ) ;
            }
            // EndLevel0J76 runs whether or not the insert succeeded, once BeforeValidate0J76 and
            // CheckExtendedTable0J76 have passed.
            this.EndLevel0J76( ) ;
         }
         this.CloseExtendedTableCursors0J76( ) ;
      }

      /// <summary>
      /// Updates the non-key columns of the current numerator row through cursor 35. It uses the
      /// same guarded chain as Insert0J76, but without the ZM0J76 call and without the Load0J76
      /// fallback on a concurrency failure.
      /// </summary>
      protected void Update0J76( )
      {
         this.BeforeValidate0J76( ) ;
         if ( ( AnyError == 0 ) )
         {
            this.CheckExtendedTable0J76( ) ;
         }
         if ( ( AnyError == 0 ) )
         {
            this.CheckOptimisticConcurrency0J76( ) ;
            if ( ( AnyError == 0 ) )
            {
               this.AfterConfirm0J76( ) ;
               if ( ( AnyError == 0 ) )
               {
                  this.BeforeUpdate0J76( ) ;
                  if ( ( AnyError == 0 ) )
                  {
                     /* Using cursor BC000J35 */
                     pr_default.execute(35, new Object[] {A364RepNumLast, A365RepNumDate, A1RepId, A363RepNumId});
                     pr_default.close(35);
                     dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
                     // Status 103 is treated as a locked row, and the "GXM_lock" message names the
                     // RepositoryNum table.
                     if ( (pr_default.getStatus(35) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"RepositoryNum"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     // No AnyError guard here, so DeferredUpdate0J76 runs even after a lock
                     // failure.
                     this.DeferredUpdate0J76( ) ;
                     // After a lock failure AnyError is 1, so the else branch below also adds
                     // "GXM_unexp". A locked row therefore produces two messages: the lock message
                     // and then the unexpected-error message.
                     if ( ( AnyError == 0 ) )
                     {
                        if ( ( AnyError == 0 ) )
                        {
                           // On success the row is read back by primary key, so the fields hold
                           // what the database now stores.
                           this.getByPrimaryKey0J76( ) ;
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
            this.EndLevel0J76( ) ;
         }
         this.CloseExtendedTableCursors0J76( ) ;
      }

      /// <summary>
      /// Empty body. Update0J76 calls it right after the update cursor and before the AnyError
      /// check, so anything placed here runs even when the row was locked.
      /// </summary>
      protected void DeferredUpdate0J76( )
      {
      }

      /// <summary>
      /// Deletes the numerator row keyed by A1RepId and A363RepNumId through cursor 36. Gx_mode is
      /// set to "DLT" first, so every hook that follows sees delete mode. Unlike insert and update,
      /// CheckExtendedTable0J76 is not called.
      /// </summary>
      protected void Delete0J76( )
      {
         Gx_mode = "DLT";
         this.BeforeValidate0J76( ) ;
         if ( ( AnyError == 0 ) )
         {
            this.CheckOptimisticConcurrency0J76( ) ;
         }
         if ( ( AnyError == 0 ) )
         {
            // OnDeleteControls0J76 and AfterConfirm0J76 run one after the other with no AnyError
            // check between them. AfterConfirm0J76 therefore runs even if the delete controls
            // raised an error.
            this.OnDeleteControls0J76( ) ;
            this.AfterConfirm0J76( ) ;
            if ( ( AnyError == 0 ) )
            {
               this.BeforeDelete0J76( ) ;
               if ( ( AnyError == 0 ) )
               {
                  /* Using cursor BC000J36 */
                  pr_default.execute(36, new Object[] {A1RepId, A363RepNumId});
                  // The delete cursor is closed at once and its status is never read here. Only
                  // AnyError decides which branch follows.
                  pr_default.close(36);
                  dsDefault.SmartCacheProvider.SetUpdated("RepositoryNum");
                  if ( ( AnyError == 0 ) )
                  {
                     /* Start of After( delete) rules */
                     /* End of After( delete) rules */
                     /* Start of After( Delete) Create, Update, Delete Objects rules */
                     /* End of After( Delete) Create, Update, Delete Objects rules */
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // Gx_mode is saved, forced to "DLT" so that EndLevel0J76 closes cursor 0, and then set
         // back to the saved value. This reuses sMode76, the same field that ScanKeyLoad0J76 uses.
         sMode76 = Gx_mode ;
         Gx_mode = "DLT";
         this.EndLevel0J76( ) ;
         Gx_mode = sMode76 ;
      }

      /// <summary>
      /// Runs standaloneModal0J76 as the delete-time control step. It is called from Delete0J76
      /// before AfterConfirm0J76.
      /// </summary>
      protected void OnDeleteControls0J76( )
      {
         standaloneModal0J76( ) ;
      }

      /// <summary>
      /// Ends a level's work. In every mode except "INS" it closes cursor 0: "UPD", "DLT" and "DSP"
      /// close it, and an insert leaves it open. When AnyError is set, it also resets context.wjLoc
      /// to empty and context.nUserReturn to 0.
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
      /// Opens cursor 37 for the numerator rows of A1RepId and loads the first row from the
      /// BC000J39_* buffers. RcdFound76 is 1 when a row was found and 0 when the status is 101.
      /// Callers then call ScanKeyNext0J76 while RcdFound76 is 1, and must finish with
      /// ScanKeyEnd0J76 to close the cursor.
      /// </summary>
      public void ScanKeyStart0J76( )
      {
         pr_default.execute(37, new Object[] {A1RepId});
         RcdFound76 = 0;
         if ( (pr_default.getStatus(37) != 101) )
         {
            RcdFound76 = 1;
            A363RepNumId = BC000J39_A363RepNumId[0];
            A364RepNumLast = BC000J39_A364RepNumLast[0];
            A365RepNumDate = BC000J39_A365RepNumDate[0];
         }
      }

      /// <summary>
      /// Advances cursor 37 and clears RcdFound76 first, so RcdFound76 ends up at 1 only if
      /// ScanKeyLoad0J76 finds another row.
      /// </summary>
      protected void ScanKeyNext0J76( )
      {
         pr_default.readNext(37);
         RcdFound76 = 0;
         ScanKeyLoad0J76( ) ;
      }

      /// <summary>
      /// Copies the current cursor row into the A-fields, with Gx_mode briefly set to "DSP" and
      /// then restored. With status 101 nothing is copied, so after two rows the third call leaves
      /// RcdFound76 at 0 while the fields still hold the second row.
      /// </summary>
      protected void ScanKeyLoad0J76( )
      {
         sMode76 = Gx_mode ;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(37) != 101) )
         {
            RcdFound76 = 1;
            A363RepNumId = BC000J39_A363RepNumId[0];
            A364RepNumLast = BC000J39_A364RepNumLast[0];
            A365RepNumDate = BC000J39_A365RepNumDate[0];
         }
         Gx_mode = sMode76 ;
      }

      protected void ScanKeyEnd0J76( )
      {
         pr_default.close(37);
      }

      /// <summary>
      /// AfterConfirm0J76 and the Before* hooks below all have empty bodies. When they are called,
      /// they leave AnyError as it was, so the guarded chains in Insert0J76, Update0J76 and
      /// Delete0J76 go on to the cursor calls.
      /// </summary>
      protected void AfterConfirm0J76( )
      {
      }

      protected void BeforeInsert0J76( )
      {
      }

      protected void BeforeUpdate0J76( )
      {
      }

      protected void BeforeDelete0J76( )
      {
      }

      protected void BeforeComplete0J76( )
      {
      }

      protected void BeforeValidate0J76( )
      {
      }

      protected void DisableAttributes0J76( )
      {
      }

      /// <summary>
      /// Writes the header fields and Gx_mode into the bcRepository object through VarsToRow30.
      /// </summary>
      protected void AddRow0J30( )
      {
         VarsToRow30( bcRepository) ;
      }

      /// <summary>
      /// Loads the header fields from bcRepository with forceLoad 1. This also takes the key,
      /// creation and last-update fields, which RowToVars30 otherwise leaves alone.
      /// </summary>
      protected void ReadRow0J30( )
      {
         RowToVars30( bcRepository, 1) ;
      }

      /// <summary>
      /// Builds a new property item from the current level-32 fields and appends it to
      /// bcRepository's Prop collection. Mode "UPD" and Modified 0 are set after VarsToRow32, so
      /// they replace the Gx_mode and nIsMod_32 values that VarsToRow32 copied in.
      /// </summary>
      protected void AddRow0J32( )
      {
         SdtRepository_RepositoryProperties obj32 ;
         obj32 = new SdtRepository_RepositoryProperties(context);
         VarsToRow32( obj32) ;
         bcRepository.gxTpr_Prop.Add(obj32, 0);
         obj32.gxTpr_Mode = "UPD";
         obj32.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Pre-increments nGXsfl_32_idx before reading, so with an index of 0 the first call reads
      /// Item(1). The index is a short, so passing 32767 wraps it to -32768 in C#'s default
      /// unchecked arithmetic.
      /// </summary>
      protected void ReadRow0J32( )
      {
         nGXsfl_32_idx = (short)(nGXsfl_32_idx+1) ;
         RowToVars32( ((SdtRepository_RepositoryProperties)bcRepository.gxTpr_Prop.Item(nGXsfl_32_idx)), 1) ;
      }

      /// <summary>
      /// Builds a new numerator item from the current level-76 fields and appends it to
      /// bcRepository's Num collection. Mode "UPD" and Modified 0 then replace whatever VarsToRow76
      /// stored.
      /// </summary>
      protected void AddRow0J76( )
      {
         SdtRepository_RepositoryNumerators obj76 ;
         obj76 = new SdtRepository_RepositoryNumerators(context);
         VarsToRow76( obj76) ;
         bcRepository.gxTpr_Num.Add(obj76, 0);
         obj76.gxTpr_Mode = "UPD";
         obj76.gxTpr_Modified = 0;
      }

      /// <summary>
      /// Same cursor-free walk as ReadRow0J32, but over the Num collection using nGXsfl_76_idx.
      /// </summary>
      protected void ReadRow0J76( )
      {
         nGXsfl_76_idx = (short)(nGXsfl_76_idx+1) ;
         RowToVars76( ((SdtRepository_RepositoryNumerators)bcRepository.gxTpr_Num.Item(nGXsfl_76_idx)), 1) ;
      }

      /// <summary>
      /// Resets every non-key header field. Most A-fields get blanks, but several get working
      /// defaults: A206RepGenAud "None", A284RepUserChrMinLog 3, A547RepUserAttLogLockUser 4,
      /// A548RepUserAttLogLockSession 6, A366RepAnoUserId 1, and four user-required flags set to
      /// true. All Z-fields get blanks, so right after this call A284RepUserChrMinLog is 3 while
      /// Z284RepUserChrMinLog is 0.
      /// </summary>
      protected void InitializeNonKey0J30( )
      {
         A407RepUpdUser = "";
         n407RepUpdUser = false;
         A406RepUpdDate = (DateTime)(DateTime.MinValue);
         n406RepUpdDate = false;
         A456RepDscLocalized = "";
         A200RepVer = "";
         A201RepUpg = "";
         A438RepNameSpace = "";
         A202RepDefAutTypeName = "";
         n202RepDefAutTypeName = false;
         A282RepGenSesSta = "";
         A204RepUserActType = "";
         A205RepUserActTimeOut = 0;
         A308RepUserRemMeType = "";
         A280RepUserRemMeTimeOut = 0;
         A501RepUserRecPwdKeyTimeOut = 0;
         A288RepCanRegUser = false;
         A309RepGiveAnoSes = false;
         A367RepDefRoleId = 0;
         n367RepDefRoleId = false;
         A208RepDefSecPolId = 0;
         n208RepDefSecPolId = false;
         A225RepDsc = "";
         // A new value from gamgenerateguid is fetched on every call, so two initialisations never
         // share A285RepGUID unless that procedure repeats itself.
         A285RepGUID = new gamgenerateguid(context).executeUdp( );
         A206RepGenAud = "None";
         A284RepUserChrMinLog = 3;
         A547RepUserAttLogLockUser = 4;
         A548RepUserAttLogLockSession = 6;
         A366RepAnoUserId = 1;
         n366RepAnoUserId = false;
         A526RepUserReqPwd = true;
         A527RepUserReqEmail = true;
         A528RepUserReqFirstName = true;
         A529RepUserReqLastName = true;
         A530RepUserReqBir = false;
         A531RepUserReqGen = false;
         A532RepUserReqPhone = false;
         A533RepUserReqAddress = false;
         A534RepUserReqCity = false;
         A535RepUserReqState = false;
         A536RepUserReqCountry = false;
         A537RepUserReqPostCode = false;
         A538RepUserReqLng = false;
         A539RepUserReqTimeZone = false;
         A540RepUserReqPhoto = false;
         // The creation date and user are taken from the server clock and usergetlogin at reset
         // time, and their n-flags are cleared.
         A404RepCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
         n404RepCreDate = false;
         A405RepCreUser = new usergetlogin(context).executeUdp( );
         n405RepCreUser = false;
         Z407RepUpdUser = "";
         Z406RepUpdDate = (DateTime)(DateTime.MinValue);
         Z285RepGUID = "";
         Z200RepVer = "";
         Z201RepUpg = "";
         Z438RepNameSpace = "";
         Z206RepGenAud = "";
         Z282RepGenSesSta = "";
         Z204RepUserActType = "";
         Z205RepUserActTimeOut = 0;
         Z308RepUserRemMeType = "";
         Z280RepUserRemMeTimeOut = 0;
         Z501RepUserRecPwdKeyTimeOut = 0;
         Z284RepUserChrMinLog = 0;
         Z547RepUserAttLogLockUser = 0;
         Z548RepUserAttLogLockSession = 0;
         Z288RepCanRegUser = false;
         Z309RepGiveAnoSes = false;
         Z526RepUserReqPwd = false;
         Z527RepUserReqEmail = false;
         Z528RepUserReqFirstName = false;
         Z529RepUserReqLastName = false;
         Z530RepUserReqBir = false;
         Z531RepUserReqGen = false;
         Z532RepUserReqPhone = false;
         Z533RepUserReqAddress = false;
         Z534RepUserReqCity = false;
         Z535RepUserReqState = false;
         Z536RepUserReqCountry = false;
         Z537RepUserReqPostCode = false;
         Z538RepUserReqLng = false;
         Z539RepUserReqTimeZone = false;
         Z540RepUserReqPhoto = false;
         Z225RepDsc = "";
         Z404RepCreDate = (DateTime)(DateTime.MinValue);
         Z405RepCreUser = "";
         Z367RepDefRoleId = 0;
         Z202RepDefAutTypeName = "";
         Z208RepDefSecPolId = 0;
         Z366RepAnoUserId = 0;
      }

      /// <summary>
      /// Clears the key A1RepId to 0 before resetting the non-key fields.
      /// </summary>
      protected void InitAll0J30( )
      {
         A1RepId = 0;
         InitializeNonKey0J30( ) ;
      }

      /// <summary>
      /// Overwrites the A-fields listed here with the i-prefixed values and clears the n-flags of
      /// the three nullable ones. Header fields not listed, such as A225RepDsc or A1RepId, keep
      /// their current values.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A540RepUserReqPhoto = i540RepUserReqPhoto;
         A539RepUserReqTimeZone = i539RepUserReqTimeZone;
         A538RepUserReqLng = i538RepUserReqLng;
         A537RepUserReqPostCode = i537RepUserReqPostCode;
         A536RepUserReqCountry = i536RepUserReqCountry;
         A535RepUserReqState = i535RepUserReqState;
         A534RepUserReqCity = i534RepUserReqCity;
         A533RepUserReqAddress = i533RepUserReqAddress;
         A532RepUserReqPhone = i532RepUserReqPhone;
         A531RepUserReqGen = i531RepUserReqGen;
         A530RepUserReqBir = i530RepUserReqBir;
         A366RepAnoUserId = i366RepAnoUserId;
         n366RepAnoUserId = false;
         A405RepCreUser = i405RepCreUser;
         n405RepCreUser = false;
         A404RepCreDate = i404RepCreDate;
         n404RepCreDate = false;
         A285RepGUID = i285RepGUID;
         A284RepUserChrMinLog = i284RepUserChrMinLog;
         A547RepUserAttLogLockUser = i547RepUserAttLogLockUser;
         A548RepUserAttLogLockSession = i548RepUserAttLogLockSession;
         A526RepUserReqPwd = i526RepUserReqPwd;
         A527RepUserReqEmail = i527RepUserReqEmail;
         A528RepUserReqFirstName = i528RepUserReqFirstName;
         A529RepUserReqLastName = i529RepUserReqLastName;
         A206RepGenAud = i206RepGenAud;
      }

      /// <summary>
      /// Resets the property value and its Z copy. The key A226RepPropId is reset only by
      /// InitAll0J32.
      /// </summary>
      protected void InitializeNonKey0J32( )
      {
         A227RepPropVal = "";
         Z227RepPropVal = "";
      }

      protected void InitAll0J32( )
      {
         A226RepPropId = "";
         InitializeNonKey0J32( ) ;
      }

      protected void StandaloneModalInsert0J32( )
      {
      }

      /// <summary>
      /// Sets A364RepNumLast to 0 and A365RepNumDate to DateTime.MinValue, and does the same for
      /// their Z copies. The key A363RepNumId is cleared only in InitAll0J76.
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
      /// Copies the current A-values, the Z copies and the n-flags into obj30. Each n-flag becomes
      /// a short through Convert.ToInt16: true gives 1 and false gives 0. Mode is written at the
      /// start and again at the end; both writes store the same Gx_mode.
      /// </summary>
      public void VarsToRow30( SdtRepository obj30 )
      {
         obj30.gxTpr_Mode = Gx_mode;
         obj30.gxTpr_Repupduser = A407RepUpdUser;
         obj30.gxTpr_Repupddate = A406RepUpdDate;
         obj30.gxTpr_Repdsclocalized = A456RepDscLocalized;
         obj30.gxTpr_Repver = A200RepVer;
         obj30.gxTpr_Repupg = A201RepUpg;
         obj30.gxTpr_Repnamespace = A438RepNameSpace;
         obj30.gxTpr_Repdefauttypename = A202RepDefAutTypeName;
         obj30.gxTpr_Repgensessta = A282RepGenSesSta;
         obj30.gxTpr_Repuseracttype = A204RepUserActType;
         obj30.gxTpr_Repuseracttimeout = A205RepUserActTimeOut;
         obj30.gxTpr_Repuserremmetype = A308RepUserRemMeType;
         obj30.gxTpr_Repuserremmetimeout = A280RepUserRemMeTimeOut;
         obj30.gxTpr_Repuserrecpwdkeytimeout = A501RepUserRecPwdKeyTimeOut;
         obj30.gxTpr_Repcanreguser = A288RepCanRegUser;
         obj30.gxTpr_Repgiveanoses = A309RepGiveAnoSes;
         obj30.gxTpr_Repdefroleid = A367RepDefRoleId;
         obj30.gxTpr_Repdefsecpolid = A208RepDefSecPolId;
         obj30.gxTpr_Repdsc = A225RepDsc;
         obj30.gxTpr_Repguid = A285RepGUID;
         obj30.gxTpr_Repgenaud = A206RepGenAud;
         obj30.gxTpr_Repuserchrminlog = A284RepUserChrMinLog;
         obj30.gxTpr_Repuserattloglockuser = A547RepUserAttLogLockUser;
         obj30.gxTpr_Repuserattloglocksession = A548RepUserAttLogLockSession;
         obj30.gxTpr_Repanouserid = A366RepAnoUserId;
         obj30.gxTpr_Repuserreqpwd = A526RepUserReqPwd;
         obj30.gxTpr_Repuserreqemail = A527RepUserReqEmail;
         obj30.gxTpr_Repuserreqfirstname = A528RepUserReqFirstName;
         obj30.gxTpr_Repuserreqlastname = A529RepUserReqLastName;
         obj30.gxTpr_Repuserreqbir = A530RepUserReqBir;
         obj30.gxTpr_Repuserreqgen = A531RepUserReqGen;
         obj30.gxTpr_Repuserreqphone = A532RepUserReqPhone;
         obj30.gxTpr_Repuserreqaddress = A533RepUserReqAddress;
         obj30.gxTpr_Repuserreqcity = A534RepUserReqCity;
         obj30.gxTpr_Repuserreqstate = A535RepUserReqState;
         obj30.gxTpr_Repuserreqcountry = A536RepUserReqCountry;
         obj30.gxTpr_Repuserreqpostcode = A537RepUserReqPostCode;
         obj30.gxTpr_Repuserreqlng = A538RepUserReqLng;
         obj30.gxTpr_Repuserreqtimezone = A539RepUserReqTimeZone;
         obj30.gxTpr_Repuserreqphoto = A540RepUserReqPhoto;
         obj30.gxTpr_Repcredate = A404RepCreDate;
         obj30.gxTpr_Repcreuser = A405RepCreUser;
         obj30.gxTpr_Repid = A1RepId;
         obj30.gxTpr_Repid_Z = Z1RepId;
         obj30.gxTpr_Repguid_Z = Z285RepGUID;
         obj30.gxTpr_Repver_Z = Z200RepVer;
         obj30.gxTpr_Repupg_Z = Z201RepUpg;
         obj30.gxTpr_Repnamespace_Z = Z438RepNameSpace;
         obj30.gxTpr_Repdefauttypename_Z = Z202RepDefAutTypeName;
         obj30.gxTpr_Repgenaud_Z = Z206RepGenAud;
         obj30.gxTpr_Repgensessta_Z = Z282RepGenSesSta;
         obj30.gxTpr_Repuseracttype_Z = Z204RepUserActType;
         obj30.gxTpr_Repuseracttimeout_Z = Z205RepUserActTimeOut;
         obj30.gxTpr_Repuserremmetype_Z = Z308RepUserRemMeType;
         obj30.gxTpr_Repuserremmetimeout_Z = Z280RepUserRemMeTimeOut;
         obj30.gxTpr_Repuserrecpwdkeytimeout_Z = Z501RepUserRecPwdKeyTimeOut;
         obj30.gxTpr_Repuserchrminlog_Z = Z284RepUserChrMinLog;
         obj30.gxTpr_Repuserattloglockuser_Z = Z547RepUserAttLogLockUser;
         obj30.gxTpr_Repuserattloglocksession_Z = Z548RepUserAttLogLockSession;
         obj30.gxTpr_Repcanreguser_Z = Z288RepCanRegUser;
         obj30.gxTpr_Repgiveanoses_Z = Z309RepGiveAnoSes;
         obj30.gxTpr_Repanouserid_Z = Z366RepAnoUserId;
         obj30.gxTpr_Repdefroleid_Z = Z367RepDefRoleId;
         obj30.gxTpr_Repdefsecpolid_Z = Z208RepDefSecPolId;
         obj30.gxTpr_Repuserreqpwd_Z = Z526RepUserReqPwd;
         obj30.gxTpr_Repuserreqemail_Z = Z527RepUserReqEmail;
         obj30.gxTpr_Repuserreqfirstname_Z = Z528RepUserReqFirstName;
         obj30.gxTpr_Repuserreqlastname_Z = Z529RepUserReqLastName;
         obj30.gxTpr_Repuserreqbir_Z = Z530RepUserReqBir;
         obj30.gxTpr_Repuserreqgen_Z = Z531RepUserReqGen;
         obj30.gxTpr_Repuserreqphone_Z = Z532RepUserReqPhone;
         obj30.gxTpr_Repuserreqaddress_Z = Z533RepUserReqAddress;
         obj30.gxTpr_Repuserreqcity_Z = Z534RepUserReqCity;
         obj30.gxTpr_Repuserreqstate_Z = Z535RepUserReqState;
         obj30.gxTpr_Repuserreqcountry_Z = Z536RepUserReqCountry;
         obj30.gxTpr_Repuserreqpostcode_Z = Z537RepUserReqPostCode;
         obj30.gxTpr_Repuserreqlng_Z = Z538RepUserReqLng;
         obj30.gxTpr_Repuserreqtimezone_Z = Z539RepUserReqTimeZone;
         obj30.gxTpr_Repuserreqphoto_Z = Z540RepUserReqPhoto;
         obj30.gxTpr_Repdsc_Z = Z225RepDsc;
         obj30.gxTpr_Repdsclocalized_Z = Z456RepDscLocalized;
         obj30.gxTpr_Repcredate_Z = Z404RepCreDate;
         obj30.gxTpr_Repcreuser_Z = Z405RepCreUser;
         obj30.gxTpr_Repupddate_Z = Z406RepUpdDate;
         obj30.gxTpr_Repupduser_Z = Z407RepUpdUser;
         obj30.gxTpr_Repdefauttypename_N = (short)(Convert.ToInt16(n202RepDefAutTypeName));
         obj30.gxTpr_Repanouserid_N = (short)(Convert.ToInt16(n366RepAnoUserId));
         obj30.gxTpr_Repdefroleid_N = (short)(Convert.ToInt16(n367RepDefRoleId));
         obj30.gxTpr_Repdefsecpolid_N = (short)(Convert.ToInt16(n208RepDefSecPolId));
         obj30.gxTpr_Repcredate_N = (short)(Convert.ToInt16(n404RepCreDate));
         obj30.gxTpr_Repcreuser_N = (short)(Convert.ToInt16(n405RepCreUser));
         obj30.gxTpr_Repupddate_N = (short)(Convert.ToInt16(n406RepUpdDate));
         obj30.gxTpr_Repupduser_N = (short)(Convert.ToInt16(n407RepUpdUser));
         obj30.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Copies only the key A1RepId into obj30.
      /// </summary>
      public void KeyVarsToRow30( SdtRepository obj30 )
      {
         obj30.gxTpr_Repid = A1RepId;
      }

      /// <summary>
      /// Reverses VarsToRow30. Only when forceLoad is 1 are A407RepUpdUser, A406RepUpdDate,
      /// A404RepCreDate, A405RepCreUser and the key A1RepId taken from obj30. With any other value
      /// these keep their current contents, while every other field and all Z copies are always
      /// overwritten.
      /// </summary>
      public void RowToVars30( SdtRepository obj30 ,
                               int forceLoad )
      {
         Gx_mode = obj30.gxTpr_Mode;
         if ( ( forceLoad == 1 ) )
         {
            A407RepUpdUser = obj30.gxTpr_Repupduser;
            n407RepUpdUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A406RepUpdDate = obj30.gxTpr_Repupddate;
            n406RepUpdDate = false;
         }
         A456RepDscLocalized = obj30.gxTpr_Repdsclocalized;
         A200RepVer = obj30.gxTpr_Repver;
         A201RepUpg = obj30.gxTpr_Repupg;
         A438RepNameSpace = obj30.gxTpr_Repnamespace;
         A202RepDefAutTypeName = obj30.gxTpr_Repdefauttypename;
         n202RepDefAutTypeName = false;
         A282RepGenSesSta = obj30.gxTpr_Repgensessta;
         A204RepUserActType = obj30.gxTpr_Repuseracttype;
         A205RepUserActTimeOut = obj30.gxTpr_Repuseracttimeout;
         A308RepUserRemMeType = obj30.gxTpr_Repuserremmetype;
         A280RepUserRemMeTimeOut = obj30.gxTpr_Repuserremmetimeout;
         A501RepUserRecPwdKeyTimeOut = obj30.gxTpr_Repuserrecpwdkeytimeout;
         A288RepCanRegUser = obj30.gxTpr_Repcanreguser;
         A309RepGiveAnoSes = obj30.gxTpr_Repgiveanoses;
         A367RepDefRoleId = obj30.gxTpr_Repdefroleid;
         n367RepDefRoleId = false;
         A208RepDefSecPolId = obj30.gxTpr_Repdefsecpolid;
         n208RepDefSecPolId = false;
         A225RepDsc = obj30.gxTpr_Repdsc;
         A285RepGUID = obj30.gxTpr_Repguid;
         A206RepGenAud = obj30.gxTpr_Repgenaud;
         A284RepUserChrMinLog = obj30.gxTpr_Repuserchrminlog;
         A547RepUserAttLogLockUser = obj30.gxTpr_Repuserattloglockuser;
         A548RepUserAttLogLockSession = obj30.gxTpr_Repuserattloglocksession;
         A366RepAnoUserId = obj30.gxTpr_Repanouserid;
         n366RepAnoUserId = false;
         A526RepUserReqPwd = obj30.gxTpr_Repuserreqpwd;
         A527RepUserReqEmail = obj30.gxTpr_Repuserreqemail;
         A528RepUserReqFirstName = obj30.gxTpr_Repuserreqfirstname;
         A529RepUserReqLastName = obj30.gxTpr_Repuserreqlastname;
         A530RepUserReqBir = obj30.gxTpr_Repuserreqbir;
         A531RepUserReqGen = obj30.gxTpr_Repuserreqgen;
         A532RepUserReqPhone = obj30.gxTpr_Repuserreqphone;
         A533RepUserReqAddress = obj30.gxTpr_Repuserreqaddress;
         A534RepUserReqCity = obj30.gxTpr_Repuserreqcity;
         A535RepUserReqState = obj30.gxTpr_Repuserreqstate;
         A536RepUserReqCountry = obj30.gxTpr_Repuserreqcountry;
         A537RepUserReqPostCode = obj30.gxTpr_Repuserreqpostcode;
         A538RepUserReqLng = obj30.gxTpr_Repuserreqlng;
         A539RepUserReqTimeZone = obj30.gxTpr_Repuserreqtimezone;
         A540RepUserReqPhoto = obj30.gxTpr_Repuserreqphoto;
         if ( ( forceLoad == 1 ) )
         {
            A404RepCreDate = obj30.gxTpr_Repcredate;
            n404RepCreDate = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A405RepCreUser = obj30.gxTpr_Repcreuser;
            n405RepCreUser = false;
         }
         if ( ( forceLoad == 1 ) )
         {
            A1RepId = obj30.gxTpr_Repid;
         }
         // Z1RepId and O1RepId both take Repid_Z, even when forceLoad leaves A1RepId untouched.
         Z1RepId = obj30.gxTpr_Repid_Z;
         O1RepId = obj30.gxTpr_Repid_Z;
         Z285RepGUID = obj30.gxTpr_Repguid_Z;
         Z200RepVer = obj30.gxTpr_Repver_Z;
         Z201RepUpg = obj30.gxTpr_Repupg_Z;
         Z438RepNameSpace = obj30.gxTpr_Repnamespace_Z;
         Z202RepDefAutTypeName = obj30.gxTpr_Repdefauttypename_Z;
         Z206RepGenAud = obj30.gxTpr_Repgenaud_Z;
         Z282RepGenSesSta = obj30.gxTpr_Repgensessta_Z;
         Z204RepUserActType = obj30.gxTpr_Repuseracttype_Z;
         Z205RepUserActTimeOut = obj30.gxTpr_Repuseracttimeout_Z;
         Z308RepUserRemMeType = obj30.gxTpr_Repuserremmetype_Z;
         Z280RepUserRemMeTimeOut = obj30.gxTpr_Repuserremmetimeout_Z;
         Z501RepUserRecPwdKeyTimeOut = obj30.gxTpr_Repuserrecpwdkeytimeout_Z;
         Z284RepUserChrMinLog = obj30.gxTpr_Repuserchrminlog_Z;
         Z547RepUserAttLogLockUser = obj30.gxTpr_Repuserattloglockuser_Z;
         Z548RepUserAttLogLockSession = obj30.gxTpr_Repuserattloglocksession_Z;
         Z288RepCanRegUser = obj30.gxTpr_Repcanreguser_Z;
         Z309RepGiveAnoSes = obj30.gxTpr_Repgiveanoses_Z;
         Z366RepAnoUserId = obj30.gxTpr_Repanouserid_Z;
         Z367RepDefRoleId = obj30.gxTpr_Repdefroleid_Z;
         Z208RepDefSecPolId = obj30.gxTpr_Repdefsecpolid_Z;
         Z526RepUserReqPwd = obj30.gxTpr_Repuserreqpwd_Z;
         Z527RepUserReqEmail = obj30.gxTpr_Repuserreqemail_Z;
         Z528RepUserReqFirstName = obj30.gxTpr_Repuserreqfirstname_Z;
         Z529RepUserReqLastName = obj30.gxTpr_Repuserreqlastname_Z;
         Z530RepUserReqBir = obj30.gxTpr_Repuserreqbir_Z;
         Z531RepUserReqGen = obj30.gxTpr_Repuserreqgen_Z;
         Z532RepUserReqPhone = obj30.gxTpr_Repuserreqphone_Z;
         Z533RepUserReqAddress = obj30.gxTpr_Repuserreqaddress_Z;
         Z534RepUserReqCity = obj30.gxTpr_Repuserreqcity_Z;
         Z535RepUserReqState = obj30.gxTpr_Repuserreqstate_Z;
         Z536RepUserReqCountry = obj30.gxTpr_Repuserreqcountry_Z;
         Z537RepUserReqPostCode = obj30.gxTpr_Repuserreqpostcode_Z;
         Z538RepUserReqLng = obj30.gxTpr_Repuserreqlng_Z;
         Z539RepUserReqTimeZone = obj30.gxTpr_Repuserreqtimezone_Z;
         Z540RepUserReqPhoto = obj30.gxTpr_Repuserreqphoto_Z;
         Z225RepDsc = obj30.gxTpr_Repdsc_Z;
         Z456RepDscLocalized = obj30.gxTpr_Repdsclocalized_Z;
         Z404RepCreDate = obj30.gxTpr_Repcredate_Z;
         Z405RepCreUser = obj30.gxTpr_Repcreuser_Z;
         Z406RepUpdDate = obj30.gxTpr_Repupddate_Z;
         Z407RepUpdUser = obj30.gxTpr_Repupduser_Z;
         // The n-flags are set from the _N shorts last, so these assignments decide them. For
         // example, Repdefroleid_N = 1 makes n367RepDefRoleId true even though it was set to false
         // a few lines above; any non-zero short gives true.
         n202RepDefAutTypeName = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefauttypename_N));
         n366RepAnoUserId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repanouserid_N));
         n367RepDefRoleId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefroleid_N));
         n208RepDefSecPolId = (bool)(Convert.ToBoolean(obj30.gxTpr_Repdefsecpolid_N));
         n404RepCreDate = (bool)(Convert.ToBoolean(obj30.gxTpr_Repcredate_N));
         n405RepCreUser = (bool)(Convert.ToBoolean(obj30.gxTpr_Repcreuser_N));
         n406RepUpdDate = (bool)(Convert.ToBoolean(obj30.gxTpr_Repupddate_N));
         n407RepUpdUser = (bool)(Convert.ToBoolean(obj30.gxTpr_Repupduser_N));
         Gx_mode = obj30.gxTpr_Mode;
      }

      /// <summary>
      /// Copies the property value, its key and their Z copies into obj32, and stores nIsMod_32 as
      /// the Modified marker. AddRow0J32 overwrites that marker with 0 afterwards.
      /// </summary>
      public void VarsToRow32( SdtRepository_RepositoryProperties obj32 )
      {
         obj32.gxTpr_Mode = Gx_mode;
         obj32.gxTpr_Reppropval = A227RepPropVal;
         obj32.gxTpr_Reppropid = A226RepPropId;
         obj32.gxTpr_Reppropid_Z = Z226RepPropId;
         obj32.gxTpr_Reppropval_Z = Z227RepPropVal;
         obj32.gxTpr_Modified = (short)(nIsMod_32);
         return  ;
      }

      /// <summary>
      /// Copies only the key A226RepPropId into obj32.
      /// </summary>
      public void KeyVarsToRow32( SdtRepository_RepositoryProperties obj32 )
      {
         obj32.gxTpr_Reppropid = A226RepPropId;
      }
   }

}
