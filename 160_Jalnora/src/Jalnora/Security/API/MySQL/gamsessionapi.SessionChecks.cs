/*
 * Checks stored session rows against the mode in AV43SessionPar and updates them, and reads or
 * restores a session when no session token has been resolved. S351 looks up Session rows by
 * repository and token, or by user, tests each row's time limits, copies the matching row into
 * AV39Session and writes status and timestamps back. Each failure is appended to AV15Errors as a
 * coded SdtErrorSDT. S201 runs S121 and S361 first, then falls back to the remember-user path
 * (S311/S371) or the access-token path (S301/S321) when AV39Session has no token. All routines
 * share the class fields, and every caller unwinds as soon as a called routine sets returnInSub.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Messaging;
using GeneXus.Messaging.Common;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System;
using System.Security;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   public partial class gamsessionapi : GXProcedure
   {
      /// <summary>
      /// Runs the rest only if no earlier step left errors and the caller is a real, non-anonymous
      /// user. The LOGINTEMP, LOGIN and GET branches are tested one after another on the same mode
      /// string, so at most one of them matches. AV42SessionIsValid ends true only when a row was
      /// accepted and copied into AV39Session.
      /// </summary>
      protected void S351()
      {
         // Rejects a blank user GUID, or the repository's anonymous user GUID, with error 104.
         // This only happens when AV15Errors was empty on entry, so an existing error is never
         // joined by this one.
         if ((AV15Errors.Count == 0) && (String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_User.gxTpr_Guid)) || ( StringUtil.StrCmp(AV43SessionPar.gxTpr_User.gxTpr_Guid, AV13CacheRepository.gxTpr_Anonymoususerguid) == 0 )))
         {
            AV14Error = new SdtErrorSDT(context);
            AV14Error.gxTpr_Code = 104;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
            AV15Errors.Add(AV14Error, 0);
         }
         // Re-tested after the check above, so an error 104 skips every mode branch below.
         if ( AV15Errors.Count == 0 )
         {
            // Starts out false; only the accept paths in LOGIN and GET set it true, and GET reads
            // it afterwards to choose error 14.
            AV42SessionIsValid = false;
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINTEMP") == 0 )
            {
               // With an old access token, the session row for that repository and token is
               // closed: its end date is set to now and its status to "R".
               if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Oldaccesstoken)) )
               {
                  AV100Sessions_1_Repositoryid = AV35RepositoryId;
                  AV101Sessions_2_Token = AV43SessionPar.gxTpr_Oldaccesstoken;
                  /* Using cursor P000A27 */
                  pr_default.execute(25, new Object[] {AV100Sessions_1_Repositoryid, AV101Sessions_2_Token});
                  // The break at the end means at most the first matching row is updated, even if
                  // the cursor returns more.
                  while ( (pr_default.getStatus(25) != 101) )
                  {
                     A94SesEndDate = P000A27_A94SesEndDate[0];
                     A259SesType = P000A27_A259SesType[0];
                     A276SesToken = P000A27_A276SesToken[0];
                     A1RepId = P000A27_A1RepId[0];
                     A82SesSts = P000A27_A82SesSts[0];
                     // Raised whenever a Session row is about to be written; it is not reset
                     // anywhere in this routine.
                     AV64doCommit = true;
                     A94SesEndDate = AV27Now;
                     A82SesSts = "R";
                     /* Using cursor P000A28 */
                     pr_default.execute(26, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                     pr_default.close(26);
                     // Flags the Session table as updated in the data store's smart cache after
                     // each write.
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  pr_default.close(25);
               }
               // For OAuth 2.0 logins, every session of this user for this application in the
               // repository is closed with status "R". Unlike the old-token block above, this loop
               // goes through all matching rows.
               if ( AV43SessionPar.gxTpr_Loginoauth20 )
               {
                  /* Using cursor P000A29 */
                  pr_default.execute(27, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid, AV43SessionPar.gxTpr_Applicationid});
                  while ( (pr_default.getStatus(27) != 101) )
                  {
                     A94SesEndDate = P000A29_A94SesEndDate[0];
                     A259SesType = P000A29_A259SesType[0];
                     A1031SesAppId = P000A29_A1031SesAppId[0];
                     n1031SesAppId = P000A29_n1031SesAppId[0];
                     A286UserGUID = P000A29_A286UserGUID[0];
                     n286UserGUID = P000A29_n286UserGUID[0];
                     A1RepId = P000A29_A1RepId[0];
                     A82SesSts = P000A29_A82SesSts[0];
                     A276SesToken = P000A29_A276SesToken[0];
                     AV64doCommit = true;
                     A94SesEndDate = AV27Now;
                     A82SesSts = "R";
                     /* Using cursor P000A30 */
                     pr_default.execute(28, new Object[] {A94SesEndDate, A82SesSts, A1RepId, A276SesToken});
                     pr_default.close(28);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     // Moves to the next matching row; the loop ends once the cursor reports
                     // status 101.
                     pr_default.readNext(27);
                  }
                  pr_default.close(27);
               }
            }
            // LOGIN either looks up the user's sessions, when no access token is given, or looks
            // up the one session named by the access token.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGIN") == 0 )
            {
               // No access token: the cursor is keyed by repository and user GUID, and rows are
               // tried in order until one passes the idle check.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
               {
                  // Counts whether the cursor returned any row; it stays 0 when the user has no
                  // matching session, which leads to error 16 below.
                  AV125GXLvl1539 = 0;
                  /* Using cursor P000A31 */
                  pr_default.execute(29, new Object[] {AV35RepositoryId, AV43SessionPar.gxTpr_User.gxTpr_Guid});
                  while ( (pr_default.getStatus(29) != 101) )
                  {
                     A82SesSts = P000A31_A82SesSts[0];
                     A259SesType = P000A31_A259SesType[0];
                     A286UserGUID = P000A31_A286UserGUID[0];
                     n286UserGUID = P000A31_n286UserGUID[0];
                     A1RepId = P000A31_A1RepId[0];
                     A87SesLastAcc = P000A31_A87SesLastAcc[0];
                     A276SesToken = P000A31_A276SesToken[0];
                     A80SesDate = P000A31_A80SesDate[0];
                     A83SesURL = P000A31_A83SesURL[0];
                     A84SesIPAdd = P000A31_A84SesIPAdd[0];
                     A1043SesDeviceId = P000A31_A1043SesDeviceId[0];
                     n1043SesDeviceId = P000A31_n1043SesDeviceId[0];
                     A85BrwId = P000A31_A85BrwId[0];
                     n85BrwId = P000A31_n85BrwId[0];
                     A86OpeSysId = P000A31_A86OpeSysId[0];
                     n86OpeSysId = P000A31_n86OpeSysId[0];
                     A339SesLastURL = P000A31_A339SesLastURL[0];
                     A90SesLogAtt = P000A31_A90SesLogAtt[0];
                     A91SesLogDate = P000A31_A91SesLogDate[0];
                     A1093SesAutTypeName = P000A31_A1093SesAutTypeName[0];
                     n1093SesAutTypeName = P000A31_n1093SesAutTypeName[0];
                     A1067SesExtToken2 = P000A31_A1067SesExtToken2[0];
                     n1067SesExtToken2 = P000A31_n1067SesExtToken2[0];
                     A892SesAppTokenExp = P000A31_A892SesAppTokenExp[0];
                     n892SesAppTokenExp = P000A31_n892SesAppTokenExp[0];
                     A1030SesRefreshToken = P000A31_A1030SesRefreshToken[0];
                     n1030SesRefreshToken = P000A31_n1030SesRefreshToken[0];
                     A1031SesAppId = P000A31_A1031SesAppId[0];
                     n1031SesAppId = P000A31_n1031SesAppId[0];
                     A1085SesOauthScope = P000A31_A1085SesOauthScope[0];
                     n1085SesOauthScope = P000A31_n1085SesOauthScope[0];
                     A94SesEndDate = P000A31_A94SesEndDate[0];
                     // Reached for every fetched row, even one that is later rejected, so error 16
                     // means "no row at all" and not "no valid row".
                     AV125GXLvl1539 = 1;
                     AV64doCommit = true;
                     // Idle limit in minutes for S291, which adds 60*3 = 180 seconds to the row's
                     // last access time before comparing it with AV27Now.
                     AV48Timeout = 3;
                     AV24LastAccessTime = A87SesLastAcc;
                     // S291 only adds error 13 when the row has been idle too long; it never
                     // clears errors.
                     S291( ) ;
                     // A called routine asked to stop, so the open cursor is closed before
                     // returning, and returnInSub stays true so this routine's callers unwind as
                     // well.
                     if ( returnInSub )
                     {
                        pr_default.close(29);
                        returnInSub = true;
                        return;
                     }
                     // Only a row that passed S291, with no errors left by earlier steps, is
                     // accepted. Once any row adds an error, the count stays above zero, so every
                     // later row from this cursor falls through to the "E" update below.
                     if ( AV15Errors.Count == 0 )
                     {
                        // The accepted row is marked active and its last access moved to now; this
                        // is the value copied into AV39Session and written back below.
                        A87SesLastAcc = AV27Now;
                        A82SesSts = "A";
                        AV39Session.gxTpr_Token = A276SesToken;
                        AV39Session.gxTpr_Date = A80SesDate;
                        AV39Session.gxTpr_Status = A82SesSts;
                        AV39Session.gxTpr_Type = A259SesType;
                        AV39Session.gxTpr_Initialurl = A83SesURL;
                        AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
                        AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
                        AV39Session.gxTpr_Browserid = A85BrwId;
                        AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
                        AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
                        AV39Session.gxTpr_Lasturl = A339SesLastURL;
                        AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
                        AV39Session.gxTpr_Logindate = A91SesLogDate;
                        AV39Session.gxTpr_Authenticationtypename = A1093SesAutTypeName;
                        AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                        AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                        AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                        AV39Session.gxTpr_Applicationid = A1031SesAppId;
                        AV39Session.gxTpr_Scope = A1085SesOauthScope;
                        AV39Session.gxTpr_Sessionindb = true;
                        AV39Session.gxTpr_Lastaccessdb = AV27Now;
                        // The session counts as anonymous when the user's GUID matches the
                        // repository's anonymous GUID after trimming, or when the user is
                        // auto-registered.
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                        {
                           AV39Session.gxTpr_Isanonymous = true;
                        }
                        else
                        {
                           AV39Session.gxTpr_Isanonymous = false;
                        }
                        AV39Session.gxTpr_User = AV52User;
                        AV42SessionIsValid = true;
                        // This LOGIN path runs S231 before S161, while the access-token path below
                        // runs only S161. Either may set returnInSub, which abandons the
                        // write-back of this row.
                        S231( ) ;
                        if ( returnInSub )
                        {
                           pr_default.close(29);
                           returnInSub = true;
                           return;
                        }
                        S161( ) ;
                        if ( returnInSub )
                        {
                           pr_default.close(29);
                           returnInSub = true;
                           return;
                        }
                        /* Using cursor P000A32 */
                        pr_default.execute(30, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                        pr_default.close(30);
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     // A rejected row loses its refresh token (null flag cleared), gets end date
                     // now and status "E", and the loop goes on to the next row.
                     A1030SesRefreshToken = "";
                     n1030SesRefreshToken = false;
                     A94SesEndDate = AV27Now;
                     A82SesSts = "E";
                     /* Using cursor P000A33 */
                     pr_default.execute(31, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                     pr_default.close(31);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     pr_default.readNext(29);
                  }
                  pr_default.close(29);
                  // No session row existed for this user in the repository, so error 16 is added.
                  if ( AV125GXLvl1539 == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               else
               {
                  // With an access token, only the row keyed by repository and that token is read,
                  // and the loop exits after it whether it was accepted or not.
                  AV126GXLvl1601 = 0;
                  AV100Sessions_1_Repositoryid = AV35RepositoryId;
                  AV101Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
                  /* Using cursor P000A34 */
                  pr_default.execute(32, new Object[] {AV100Sessions_1_Repositoryid, AV101Sessions_2_Token});
                  // Same idle check and copy as the user-keyed loop, except that the
                  // authentication type name is not copied and S231 is not called.
                  while ( (pr_default.getStatus(32) != 101) )
                  {
                     A82SesSts = P000A34_A82SesSts[0];
                     A259SesType = P000A34_A259SesType[0];
                     A276SesToken = P000A34_A276SesToken[0];
                     A1RepId = P000A34_A1RepId[0];
                     A87SesLastAcc = P000A34_A87SesLastAcc[0];
                     A80SesDate = P000A34_A80SesDate[0];
                     A83SesURL = P000A34_A83SesURL[0];
                     A84SesIPAdd = P000A34_A84SesIPAdd[0];
                     A1043SesDeviceId = P000A34_A1043SesDeviceId[0];
                     n1043SesDeviceId = P000A34_n1043SesDeviceId[0];
                     A85BrwId = P000A34_A85BrwId[0];
                     n85BrwId = P000A34_n85BrwId[0];
                     A86OpeSysId = P000A34_A86OpeSysId[0];
                     n86OpeSysId = P000A34_n86OpeSysId[0];
                     A339SesLastURL = P000A34_A339SesLastURL[0];
                     A90SesLogAtt = P000A34_A90SesLogAtt[0];
                     A91SesLogDate = P000A34_A91SesLogDate[0];
                     A1067SesExtToken2 = P000A34_A1067SesExtToken2[0];
                     n1067SesExtToken2 = P000A34_n1067SesExtToken2[0];
                     A892SesAppTokenExp = P000A34_A892SesAppTokenExp[0];
                     n892SesAppTokenExp = P000A34_n892SesAppTokenExp[0];
                     A1030SesRefreshToken = P000A34_A1030SesRefreshToken[0];
                     n1030SesRefreshToken = P000A34_n1030SesRefreshToken[0];
                     A1031SesAppId = P000A34_A1031SesAppId[0];
                     n1031SesAppId = P000A34_n1031SesAppId[0];
                     A1085SesOauthScope = P000A34_A1085SesOauthScope[0];
                     n1085SesOauthScope = P000A34_n1085SesOauthScope[0];
                     A94SesEndDate = P000A34_A94SesEndDate[0];
                     AV126GXLvl1601 = 1;
                     AV64doCommit = true;
                     AV48Timeout = 3;
                     AV24LastAccessTime = A87SesLastAcc;
                     // Error 13 from S291 here leads to the rejection branch below.
                     S291( ) ;
                     if ( returnInSub )
                     {
                        pr_default.close(32);
                        returnInSub = true;
                        return;
                     }
                     if ( AV15Errors.Count == 0 )
                     {
                        A87SesLastAcc = AV27Now;
                        A82SesSts = "A";
                        AV39Session.gxTpr_Token = A276SesToken;
                        AV39Session.gxTpr_Date = A80SesDate;
                        AV39Session.gxTpr_Status = A82SesSts;
                        AV39Session.gxTpr_Type = A259SesType;
                        AV39Session.gxTpr_Initialurl = A83SesURL;
                        AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
                        AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
                        AV39Session.gxTpr_Browserid = A85BrwId;
                        AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
                        AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
                        AV39Session.gxTpr_Lasturl = A339SesLastURL;
                        AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
                        AV39Session.gxTpr_Logindate = A91SesLogDate;
                        AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                        AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                        AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                        AV39Session.gxTpr_Applicationid = A1031SesAppId;
                        AV39Session.gxTpr_Scope = A1085SesOauthScope;
                        AV39Session.gxTpr_Sessionindb = true;
                        AV39Session.gxTpr_Lastaccessdb = AV27Now;
                        if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                        {
                           AV39Session.gxTpr_Isanonymous = true;
                        }
                        else
                        {
                           AV39Session.gxTpr_Isanonymous = false;
                        }
                        AV39Session.gxTpr_User = AV52User;
                        AV42SessionIsValid = true;
                        // S161 runs before the row is written back; if it sets returnInSub, the
                        // status "A" and last-access changes are never stored.
                        S161( ) ;
                        if ( returnInSub )
                        {
                           pr_default.close(32);
                           returnInSub = true;
                           return;
                        }
                        /* Using cursor P000A35 */
                        pr_default.execute(33, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                        pr_default.close(33);
                        dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                        /* Exit For each command. Update data (if necessary), close cursors & exit. */
                        if (true) break;
                     }
                     // A rejected token session is closed with status "R", not "E" as in the
                     // user-keyed loop, and its refresh token is cleared.
                     A1030SesRefreshToken = "";
                     n1030SesRefreshToken = false;
                     A94SesEndDate = AV27Now;
                     A82SesSts = "R";
                     /* Using cursor P000A36 */
                     pr_default.execute(34, new Object[] {A82SesSts, A87SesLastAcc, n1030SesRefreshToken, A1030SesRefreshToken, A94SesEndDate, A1RepId, A276SesToken});
                     pr_default.close(34);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     /* Exiting from a For First loop. */
                     if (true) break;
                  }
                  pr_default.close(32);
                  // The token matched no row in this repository, so error 16 is added.
                  if ( AV126GXLvl1601 == 0 )
                  {
                     AV14Error = new SdtErrorSDT(context);
                     AV14Error.gxTpr_Code = 16;
                     AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                     AV15Errors.Add(AV14Error, 0);
                  }
               }
               // Applies to both LOGIN variants: if no row was accepted, AV39Session has no token
               // and error 135 is added, even when error 16 is already present.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 135;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
            // GET reads the session for the given access token; it checks the application token
            // expiry instead of the idle timeout.
            if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "GET") == 0 )
            {
               AV127GXLvl1667 = 0;
               AV100Sessions_1_Repositoryid = AV35RepositoryId;
               AV101Sessions_2_Token = AV43SessionPar.gxTpr_Accesstoken;
               /* Using cursor P000A37 */
               pr_default.execute(35, new Object[] {AV100Sessions_1_Repositoryid, AV101Sessions_2_Token});
               // At most one row is processed: the accept path and the expiry path both end in a
               // break.
               while ( (pr_default.getStatus(35) != 101) )
               {
                  A82SesSts = P000A37_A82SesSts[0];
                  A259SesType = P000A37_A259SesType[0];
                  A276SesToken = P000A37_A276SesToken[0];
                  A1RepId = P000A37_A1RepId[0];
                  A892SesAppTokenExp = P000A37_A892SesAppTokenExp[0];
                  n892SesAppTokenExp = P000A37_n892SesAppTokenExp[0];
                  A87SesLastAcc = P000A37_A87SesLastAcc[0];
                  A80SesDate = P000A37_A80SesDate[0];
                  A83SesURL = P000A37_A83SesURL[0];
                  A84SesIPAdd = P000A37_A84SesIPAdd[0];
                  A1043SesDeviceId = P000A37_A1043SesDeviceId[0];
                  n1043SesDeviceId = P000A37_n1043SesDeviceId[0];
                  A85BrwId = P000A37_A85BrwId[0];
                  n85BrwId = P000A37_n85BrwId[0];
                  A86OpeSysId = P000A37_A86OpeSysId[0];
                  n86OpeSysId = P000A37_n86OpeSysId[0];
                  A339SesLastURL = P000A37_A339SesLastURL[0];
                  A90SesLogAtt = P000A37_A90SesLogAtt[0];
                  A91SesLogDate = P000A37_A91SesLogDate[0];
                  A1067SesExtToken2 = P000A37_A1067SesExtToken2[0];
                  n1067SesExtToken2 = P000A37_n1067SesExtToken2[0];
                  A1030SesRefreshToken = P000A37_A1030SesRefreshToken[0];
                  n1030SesRefreshToken = P000A37_n1030SesRefreshToken[0];
                  A1031SesAppId = P000A37_A1031SesAppId[0];
                  n1031SesAppId = P000A37_n1031SesAppId[0];
                  A1085SesOauthScope = P000A37_A1085SesOauthScope[0];
                  n1085SesOauthScope = P000A37_n1085SesOauthScope[0];
                  A287SesReload = P000A37_A287SesReload[0];
                  A94SesEndDate = P000A37_A94SesEndDate[0];
                  AV127GXLvl1667 = 1;
                  AV64doCommit = true;
                  // The row is usable while now is not past its expiry, or when the expiry is
                  // DateTime.MinValue, which the code treats as having no expiry. For example,
                  // expiry 10:00 and now 09:59 passes, while now 10:01 goes to the "E" path.
                  if ( ( AV27Now <= A892SesAppTokenExp ) || ( DateTime.MinValue == A892SesAppTokenExp ) )
                  {
                     A87SesLastAcc = AV27Now;
                     AV39Session.gxTpr_Token = A276SesToken;
                     AV39Session.gxTpr_Date = A80SesDate;
                     AV39Session.gxTpr_Status = A82SesSts;
                     AV39Session.gxTpr_Type = A259SesType;
                     AV39Session.gxTpr_Initialurl = A83SesURL;
                     AV39Session.gxTpr_Initialipaddress = A84SesIPAdd;
                     AV39Session.gxTpr_Initialdeviceid = A1043SesDeviceId;
                     AV39Session.gxTpr_Browserid = A85BrwId;
                     AV39Session.gxTpr_Operatingsystemid = A86OpeSysId;
                     AV39Session.gxTpr_Lastaccess = A87SesLastAcc;
                     AV39Session.gxTpr_Lasturl = A339SesLastURL;
                     AV39Session.gxTpr_Loginretrycount = A90SesLogAtt;
                     AV39Session.gxTpr_Logindate = A91SesLogDate;
                     AV39Session.gxTpr_Externaltoken = A1067SesExtToken2;
                     AV39Session.gxTpr_Expires = A892SesAppTokenExp;
                     AV39Session.gxTpr_Refreshtoken = A1030SesRefreshToken;
                     AV39Session.gxTpr_Applicationid = A1031SesAppId;
                     AV39Session.gxTpr_Scope = A1085SesOauthScope;
                     AV39Session.gxTpr_Sessionindb = true;
                     AV39Session.gxTpr_Lastaccessdb = AV27Now;
                     if ( ( StringUtil.StrCmp(StringUtil.Trim( AV52User.gxTpr_Guid), StringUtil.Trim( AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
                     {
                        AV39Session.gxTpr_Isanonymous = true;
                     }
                     else
                     {
                        AV39Session.gxTpr_Isanonymous = false;
                     }
                     AV39Session.gxTpr_User = AV52User;
                     AV42SessionIsValid = true;
                     // When the row's reload flag is set, S341 and then S231 run before S161.
                     // Either may set returnInSub, and then the row is not written back.
                     if ( A287SesReload )
                     {
                        S341( ) ;
                        if ( returnInSub )
                        {
                           pr_default.close(35);
                           returnInSub = true;
                           return;
                        }
                        S231( ) ;
                        if ( returnInSub )
                        {
                           pr_default.close(35);
                           returnInSub = true;
                           return;
                        }
                     }
                     // Runs for every accepted GET session, reload or not, before the last access
                     // time is saved.
                     S161( ) ;
                     if ( returnInSub )
                     {
                        pr_default.close(35);
                        returnInSub = true;
                        return;
                     }
                     /* Using cursor P000A38 */
                     pr_default.execute(36, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
                     pr_default.close(36);
                     dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  // An expired row gets end date now and status "E", error 103 is recorded, and
                  // the row is written before the loop exits.
                  A94SesEndDate = AV27Now;
                  A82SesSts = "E";
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 103;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
                  /* Using cursor P000A39 */
                  pr_default.execute(37, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A1RepId, A276SesToken});
                  pr_default.close(37);
                  dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(35);
               // No row matched the token in this repository, so error 16 is added.
               if ( AV127GXLvl1667 == 0 )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 16;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
               // Error 14 is added only when no row was accepted and no other error explains why.
               // An expired row already added 103 and a missing row already added 16, so this
               // covers the remaining cases, for example when an earlier step left AV15Errors
               // non-empty.
               if ( ! AV42SessionIsValid && ( AV15Errors.Count == 0 ) )
               {
                  AV14Error = new SdtErrorSDT(context);
                  AV14Error.gxTpr_Code = 14;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
                  AV15Errors.Add(AV14Error, 0);
               }
            }
         }
      }

      /// <summary>
      /// Sets AV74ReadSessionValidated to true only when a fallback path below finishes with no
      /// errors. When S361 yields a token in AV39Session, it stays false and no fallback runs.
      /// </summary>
      protected void S201()
      {
         AV74ReadSessionValidated = false;
         // S121 runs first; any error it adds skips S361 and every fallback.
         S121( ) ;
         if (returnInSub) return;
         if ( AV15Errors.Count == 0 )
         {
            S361( ) ;
            if (returnInSub) return;
            // The fallbacks run only when AV39Session still has no token after S361.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV39Session.gxTpr_Token)) )
            {
               // Session type 1 restores through the remember-user path, unless the mode is
               // LOGINFAILED, which goes straight to S371.
               if ( AV66SessionType == 1 )
               {
                  if ( StringUtil.StrCmp(AV43SessionPar.gxTpr_Mode, "LOGINFAILED") == 0 )
                  {
                     S371( ) ;
                     if (returnInSub) return;
                  }
                  else
                  {
                     S311( ) ;
                     if (returnInSub) return;
                  }
                  if ( AV15Errors.Count == 0 )
                  {
                     AV74ReadSessionValidated = true;
                  }
               }
               else
               {
                  // Other session types need a non-blank access token; with none given, nothing
                  // runs and AV74ReadSessionValidated stays false.
                  if ( ( AV15Errors.Count == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV43SessionPar.gxTpr_Accesstoken)) )
                  {
                     // The access token is copied into AV49Token before S301 and S321 run, in that
                     // order.
                     AV49Token = AV43SessionPar.gxTpr_Accesstoken;
                     S301( ) ;
                     if (returnInSub) return;
                     S321( ) ;
                     if (returnInSub) return;
                     if ( AV15Errors.Count == 0 )
                     {
                        AV74ReadSessionValidated = true;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Does nothing unless the session type is 1. Every way out that does not end in a saved
      /// login session calls S371, either because no usable remembered user exists or because a
      /// later step failed.
      /// </summary>
      protected void S311()
      {
         if ( AV66SessionType == 1 )
         {
            // Asks gamgetrememberuser for a remembered user for the cached repository, passing 3
            // and false, and gets the outcome in AV94GAMGetRememberUser_Out.
            new gamgetrememberuser(context ).execute( AV13CacheRepository, 3, false, out AV94GAMGetRememberUser_Out) ;
            // Continues only when the lookup succeeded and returned remember type 3; any other
            // result goes to S371.
            if ( AV94GAMGetRememberUser_Out.gxTpr_Isok && ( AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype == 3 ) )
            {
               // Earlier errors are discarded so that S321 and the later steps are judged only on
               // the remembered user.
               AV15Errors.Clear();
               // The user GUID, authentication type name and application id come from the
               // remembered-user result, and the session is marked "A", before S321 runs.
               AV54UserGUID = AV94GAMGetRememberUser_Out.gxTpr_Userguid;
               AV43SessionPar.gxTpr_Authenticationtypename = AV94GAMGetRememberUser_Out.gxTpr_Userauthtypename;
               AV43SessionPar.gxTpr_Applicationid = AV94GAMGetRememberUser_Out.gxTpr_Applicationid;
               AV39Session.gxTpr_Status = "A";
               S321( ) ;
               if (returnInSub) return;
               // After S321 succeeds, the login session is flagged to be saved and the shared data
               // is taken from the remembered-user result before S111 runs.
               if ( AV15Errors.Count == 0 )
               {
                  AV77SaveLoginSession = true;
                  AV43SessionPar.gxTpr_Shareddata = AV94GAMGetRememberUser_Out.gxTpr_Shareddata;
                  S111( ) ;
                  if (returnInSub) return;
                  if ( AV15Errors.Count == 0 )
                  {
                     // After S111 succeeds, the remember type (3 here) is stored on the session
                     // parameters and S261 runs. If S111 failed, the save flag is dropped again.
                     AV43SessionPar.gxTpr_Rememberuser = AV94GAMGetRememberUser_Out.gxTpr_Rememberusertype;
                     S261( ) ;
                     if (returnInSub) return;
                  }
                  else
                  {
                     AV77SaveLoginSession = false;
                  }
               }
               // Only the failure case acts: errors are cleared and S371 runs, so failures from
               // S321, S111 or S261 are not left in AV15Errors.
               if ( AV15Errors.Count == 0 )
               {
               }
               else
               {
                  AV15Errors.Clear();
                  S371( ) ;
                  if (returnInSub) return;
               }
            }
            else
            {
               S371( ) ;
               if (returnInSub) return;
            }
         }
      }

      /// <summary>
      /// Adds error 13 when the idle time since AV24LastAccessTime exceeds AV48Timeout minutes. A
      /// timeout of zero or less turns the check off, and it overwrites AV24LastAccessTime with the
      /// deadline.
      /// </summary>
      protected void S291()
      {
         if ( AV48Timeout > 0 )
         {
            // The deadline is the last access time plus 60*timeout seconds. For example, 10:00:00
            // with a timeout of 3 becomes 10:03:00, so now at 10:02:59 passes and now at 10:03:01
            // fails.
            AV24LastAccessTime = DateTimeUtil.TAdd( AV24LastAccessTime, 60*(AV48Timeout));
            // A now exactly equal to the deadline still passes; only a later time records the
            // error.
            if ( AV27Now <= AV24LastAccessTime )
            {
            }
            else
            {
               AV14Error = new SdtErrorSDT(context);
               AV14Error.gxTpr_Code = 13;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV14Error.gxTpr_Code);
               AV15Errors.Add(AV14Error, 0);
            }
         }
      }
   }
}
