/*
 * Validates a session found by repository id and token, updates its stored row, and fills the
 * in-memory session and its user. All methods share state through class fields: AV15Errors
 * collects errors, AV39Session is the session being filled, and AV27Now is the current time. S301
 * reads the first matching row and checks its status, type, expiry and IP address. It writes
 * status, last access and end date back, and on success copies the row into AV39Session and keeps
 * its user GUID in AV54UserGUID. S321 needs that GUID: S331 loads the user, then S341 and later
 * steps run only while AV15Errors stays empty.
 */
using System;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
   public partial class gamsessionapi : GXProcedure
   {
     /// <summary>
     /// Checks the stored session for AV35RepositoryId and AV49Token, and always writes the row
     /// back once it is found, even when errors were raised. When that happens for a session that
     /// exists, the follow-up depends on the session type: type 1 runs S311 for error 13, and any
     /// other type closes the row with status "R".
     /// </summary>
     protected void S301( )
     {
        // These flags are reset first because the later code reads them after the query is closed:
        // AV9isSessionExist gates the error follow-up and AV31ReloadSession returns the row's
        // reload flag.
        AV9isSessionExist = false;
        AV31ReloadSession = false;
        // AV119GXLvl1182 stays 0 unless the loop body runs, so after the query it tells "no row
        // found" (error 112) apart from a row that was found but failed its checks.
        AV119GXLvl1182 = 0;
        AV100Sessions_1_Repositoryid = AV35RepositoryId;
        AV101Sessions_2_Token = AV49Token;
        /* Using cursor P000A23 */
        pr_default.execute(21, new Object[] {AV100Sessions_1_Repositoryid, AV101Sessions_2_Token});
        // The loop handles at most one row, because its body ends in break; any further rows
        // matching the same repository and token are never read.
        while ( (pr_default.getStatus(21) != 101) )
        {
           A276SesToken = P000A23_A276SesToken[0];
           A1RepId = P000A23_A1RepId[0];
           A82SesSts = P000A23_A82SesSts[0];
           A259SesType = P000A23_A259SesType[0];
           A87SesLastAcc = P000A23_A87SesLastAcc[0];
           A275SesTimeOut = P000A23_A275SesTimeOut[0];
           A94SesEndDate = P000A23_A94SesEndDate[0];
           A892SesAppTokenExp = P000A23_A892SesAppTokenExp[0];
           // Each n-prefixed flag is read together with its nullable column; only the values are
           // used further down.
           n892SesAppTokenExp = P000A23_n892SesAppTokenExp[0];
           A84SesIPAdd = P000A23_A84SesIPAdd[0];
           A80SesDate = P000A23_A80SesDate[0];
           A83SesURL = P000A23_A83SesURL[0];
           A1043SesDeviceId = P000A23_A1043SesDeviceId[0];
           n1043SesDeviceId = P000A23_n1043SesDeviceId[0];
           A85BrwId = P000A23_A85BrwId[0];
           n85BrwId = P000A23_n85BrwId[0];
           A86OpeSysId = P000A23_A86OpeSysId[0];
           n86OpeSysId = P000A23_n86OpeSysId[0];
           A339SesLastURL = P000A23_A339SesLastURL[0];
           A90SesLogAtt = P000A23_A90SesLogAtt[0];
           A91SesLogDate = P000A23_A91SesLogDate[0];
           A1067SesExtToken2 = P000A23_A1067SesExtToken2[0];
           n1067SesExtToken2 = P000A23_n1067SesExtToken2[0];
           A1030SesRefreshToken = P000A23_A1030SesRefreshToken[0];
           n1030SesRefreshToken = P000A23_n1030SesRefreshToken[0];
           A1031SesAppId = P000A23_A1031SesAppId[0];
           n1031SesAppId = P000A23_n1031SesAppId[0];
           A1085SesOauthScope = P000A23_A1085SesOauthScope[0];
           n1085SesOauthScope = P000A23_n1085SesOauthScope[0];
           A287SesReload = P000A23_A287SesReload[0];
           A286UserGUID = P000A23_A286UserGUID[0];
           n286UserGUID = P000A23_n286UserGUID[0];
           // Both markers are set before the status checks, so a row that fails them still counts
           // as existing for the follow-up after the loop.
           AV119GXLvl1182 = 1;
           AV9isSessionExist = true;
           // Only statuses "A" and "T" pass this chain; "E", "F" and "R" map to errors 103, 21 and
           // 102, and any other value maps to error 16.
           if ( StringUtil.StrCmp(A82SesSts, "E") == 0 )
           {
              AV14Error = new SdtErrorSDT(context);
              AV14Error.gxTpr_Code = 103;
              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
              AV15Errors.Add(AV14Error, 0);
           }
           else if ( StringUtil.StrCmp(A82SesSts, "F") == 0 )
           {
              AV14Error = new SdtErrorSDT(context);
              AV14Error.gxTpr_Code = 21;
              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
              AV15Errors.Add(AV14Error, 0);
           }
           else if ( StringUtil.StrCmp(A82SesSts, "R") == 0 )
           {
              AV14Error = new SdtErrorSDT(context);
              AV14Error.gxTpr_Code = 102;
              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
              AV15Errors.Add(AV14Error, 0);
           }
           else if ( ! ( ( StringUtil.StrCmp(A82SesSts, "A") == 0 ) || ( StringUtil.StrCmp(A82SesSts, "T") == 0 ) ) )
           {
              AV14Error = new SdtErrorSDT(context);
              AV14Error.gxTpr_Code = 16;
              AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
              AV15Errors.Add(AV14Error, 0);
           }
           // The count covers errors added before S301 ran as well, so any earlier error skips
           // every check below and also the copy into AV39Session, although the row is still
           // written back.
           if ( AV15Errors.Count == 0 )
           {
              // AV64doCommit is raised whenever a row passes the status checks, whether or not the
              // later checks fail.
              AV64doCommit = true;
              // With AV63CheckAllType set, the stored row alone decides: status "T" is rejected
              // outright, and neither the caller's AV66SessionType nor its in-memory last access
              // is used.
              if ( AV63CheckAllType )
              {
                 if ( StringUtil.StrCmp(A82SesSts, "T") == 0 )
                 {
                    AV14Error = new SdtErrorSDT(context);
                    AV14Error.gxTpr_Code = 16;
                    AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                    AV15Errors.Add(AV14Error, 0);
                 }
                 else
                 {
                    // For type 1 rows the last-access check runs only for status "A". Any other
                    // type is checked only against the application token expiry, and that check
                    // adds error 103 without marking the row ended.
                    if ( A259SesType == 1 )
                    {
                       AV24LastAccessTime = A87SesLastAcc;
                       if ( StringUtil.StrCmp(A82SesSts, "A") == 0 )
                       {
                          AV48Timeout = A275SesTimeOut;
                          // S291 runs with AV24LastAccessTime and AV48Timeout set beforehand; an
                          // early return from it leaves the method at once and skips the
                          // write-back.
                          S291( ) ;
                          if ( returnInSub )
                          {
                             pr_default.close(21);
                             returnInSub = true;
                             if (true) return;
                          }
                          // An error from S291 turns into an ended row (status "E", end date now),
                          // and that is persisted by the update after the branches.
                          if ( AV15Errors.Count > 0 )
                          {
                             A94SesEndDate = AV27Now;
                             A82SesSts = "E";
                          }
                       }
                    }
                    else
                    {
                       if ( ( DateTime.MinValue != A892SesAppTokenExp ) && ( DateTime.MinValue != A892SesAppTokenExp ) && ( AV27Now > A892SesAppTokenExp ) )
                       {
                          AV14Error = new SdtErrorSDT(context);
                          AV14Error.gxTpr_Code = 103;
                          AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                          AV15Errors.Add(AV14Error, 0);
                       }
                    }
                 }
              }
              else
              {
                 // DateTime.MinValue means the in-memory session has no last access. Otherwise the
                 // later of the two times wins: a stored 10:00 and an in-memory 10:05 give 10:05
                 // for the S291 check.
                 if ( ! ( DateTime.MinValue == AV39Session.gxTpr_Lastaccess ) )
                 {
                    if ( A87SesLastAcc < AV39Session.gxTpr_Lastaccess )
                    {
                       A87SesLastAcc = AV39Session.gxTpr_Lastaccess;
                    }
                 }
                 if ( AV66SessionType == 1 )
                 {
                    // The IP check applies only when the cached repository turns it on, and it
                    // compares the row's stored address with AV20IPAddress exactly.
                    if ( AV13CacheRepository.gxTpr_Sessionexpiresonipchange )
                    {
                       if ( StringUtil.StrCmp(A84SesIPAdd, AV20IPAddress) != 0 )
                       {
                          AV14Error = new SdtErrorSDT(context);
                          AV14Error.gxTpr_Code = 119;
                          AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                          AV15Errors.Add(AV14Error, 0);
                       }
                    }
                    if ( AV15Errors.Count == 0 )
                    {
                       AV24LastAccessTime = A87SesLastAcc;
                       // A "T" session reaching this point gets a fixed timeout of 3 in place of
                       // its stored value; "A" sessions use the row's own timeout.
                       if ( StringUtil.StrCmp(A82SesSts, "A") == 0 )
                       {
                          AV48Timeout = A275SesTimeOut;
                       }
                       else
                       {
                          AV48Timeout = 3;
                       }
                       // S291 runs in this branch too; an early return from it again skips closing
                       // the query and the write-back.
                       S291( ) ;
                       if ( returnInSub )
                       {
                          pr_default.close(21);
                          returnInSub = true;
                          if (true) return;
                       }
                       // As in the all-types branch, an error from S291 ends the stored session.
                       if ( AV15Errors.Count > 0 )
                       {
                          A94SesEndDate = AV27Now;
                          A82SesSts = "E";
                       }
                    }
                 }
                 else
                 {
                    // For a caller session type other than 1, a "T" row is rejected with error 16,
                    // and no last-access check is made.
                    if ( StringUtil.StrCmp(A82SesSts, "T") == 0 )
                    {
                       AV14Error = new SdtErrorSDT(context);
                       AV14Error.gxTpr_Code = 16;
                       AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                       AV15Errors.Add(AV14Error, 0);
                    }
                    else
                    {
                       // An application token expiry that has passed ends the row here. This
                       // differs from the all-types branch, which only reports error 103.
                       if ( ( DateTime.MinValue != A892SesAppTokenExp ) && ( DateTime.MinValue != A892SesAppTokenExp ) && ( AV27Now > A892SesAppTokenExp ) )
                       {
                          A94SesEndDate = AV27Now;
                          A82SesSts = "E";
                          AV14Error = new SdtErrorSDT(context);
                          AV14Error.gxTpr_Code = 103;
                          AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                          AV15Errors.Add(AV14Error, 0);
                       }
                    }
                 }
              }
           }
           // Only a fully valid row refreshes the in-memory session; on error AV39Session keeps
           // whatever it held before.
           if ( AV15Errors.Count == 0 )
           {
              // Last access moves to now both in the row and in AV39Session, and Lastaccessdb
              // records the same instant.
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
              // The stored reload flag is handed to the caller through AV31ReloadSession and
              // cleared in the row, so it is reported once per reload request.
              AV31ReloadSession = A287SesReload;
              A287SesReload = false;
              AV54UserGUID = A286UserGUID;
           }
           // The update is keyed by repository and token and writes status, last access, end date
           // and reload flag. That covers the ended state set above and the raised last access
           // even when errors were found.
           pr_default.execute(22, new Object[] {A82SesSts, A87SesLastAcc, A94SesEndDate, A287SesReload, A1RepId, A276SesToken});
           pr_default.close(22);
           // The "Session" table is flagged as changed in the smart cache after each write, so
           // cached session reads see the change.
           dsDefault.SmartCacheProvider.SetUpdated("Session") ;
           break;
        }
        pr_default.close(21);
        // No row matched the repository and token, which gives error 112.
        if ( AV119GXLvl1182 == 0 )
        {
           AV14Error = new SdtErrorSDT(context);
           AV14Error.gxTpr_Code = 112;
           AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
           AV15Errors.Add(AV14Error, 0);
        }
        // A session that does not exist skips this block, so error 112 alone triggers no
        // close-out.
        if ( AV9isSessionExist && ( AV15Errors.Count > 0 ) )
        {
           if ( AV66SessionType == 1 )
           {
              // Only the first error in the list decides; the collection is 1-based, so Item(1) is
              // the earliest error added.
              if ( ((SdtErrorSDT)AV15Errors.Item(1)).gxTpr_Code == 13 )
              {
                 S311( ) ;
                 if (returnInSub) return;
              }
           }
           else
           {
              // The key parameters are set again before the second query, which re-reads the same
              // row only to close it.
              AV100Sessions_1_Repositoryid = AV35RepositoryId;
              AV101Sessions_2_Token = AV49Token;
              /* Using cursor P000A25 */
              pr_default.execute(23, new Object[] {AV100Sessions_1_Repositoryid, AV101Sessions_2_Token});
              while ( (pr_default.getStatus(23) != 101) )
              {
                 A82SesSts = P000A25_A82SesSts[0];
                 A276SesToken = P000A25_A276SesToken[0];
                 A1RepId = P000A25_A1RepId[0];
                 A94SesEndDate = P000A25_A94SesEndDate[0];
                 // The row is closed with status "R" and end date now. Like the first loop, only
                 // one row is handled.
                 AV64doCommit = true;
                 A94SesEndDate = AV27Now;
                 A82SesSts = "R";
                 pr_default.execute(24, new Object[] {A82SesSts, A94SesEndDate, A1RepId, A276SesToken});
                 pr_default.close(24);
                 dsDefault.SmartCacheProvider.SetUpdated("Session") ;
                 break;
              }
              pr_default.close(23);
              // S171 and S211 run after the row is closed; an early return from either stops S301.
              S171( ) ;
              if (returnInSub) return;
              S211( ) ;
              if (returnInSub) return;
           }
        }
     }

     /// <summary>
     /// Loads the user for AV54UserGUID, attaches it to AV39Session and sets the anonymous flag.
     /// Roles and the later steps run only if no error was raised.
     /// </summary>
     protected void S321( )
     {
        S331( ) ;
        if (returnInSub) return;
        // The user is attached even when S331 failed. If AV15Errors was already non-empty, S331
        // did not replace AV52User, so the earlier value is attached.
        AV39Session.gxTpr_User = AV52User;
        // Both GUIDs are trimmed before comparing. A session counts as anonymous for the
        // repository's anonymous user and also for any auto-registered user.
        if ( ( StringUtil.StrCmp(StringUtil.Trim(AV52User.gxTpr_Guid), StringUtil.Trim(AV13CacheRepository.gxTpr_Anonymoususerguid)) == 0 ) || AV52User.gxTpr_Isautoregistereduser )
        {
           AV39Session.gxTpr_Isanonymous = true;
        }
        else
        {
           AV39Session.gxTpr_Isanonymous = false;
        }
        // Roles (S341), then S231 and S161, run only when loading the user added no error; each
        // early return stops S321.
        if ( AV15Errors.Count == 0 )
        {
           S341( ) ;
           if (returnInSub) return;
           S231( ) ;
           if (returnInSub) return;
           S161( ) ;
           if (returnInSub) return;
        }
     }

     /// <summary>
     /// Reads the user through the user business component in "Display" mode and copies it into a
     /// fresh AV52User. It adds error 7 for an unusable or missing user, or passes on the
     /// component's own messages.
     /// </summary>
     protected void S331( )
     {
        if ( AV15Errors.Count == 0 )
        {
           // AV52User is created anew before the read, so a failed read leaves an empty user for
           // S321 to attach.
           AV52User = new SdtUserSDT(context);
           // Only the GUID is set on AV53UserBC before the call; the "Display" call is what fills
           // its other fields.
           AV53UserBC.gxTpr_Userguid = AV54UserGUID;
           GXt_char2 = "Display";
           new userbc(context ).execute(  ref  AV53UserBC, ref  GXt_char2, ref  AV26Messages, out  AV45StatusBC) ;
           // AV45StatusBC reports whether the component read succeeded; when it did not,
           // AV26Messages holds the reasons.
           if ( AV45StatusBC )
           {
              // A deleted, inactive or blocked user is turned away with error 7, the same code
              // used when no user is found.
              if ( ! ( AV53UserBC.gxTpr_Userisdlt || ! AV53UserBC.gxTpr_Userisact || AV53UserBC.gxTpr_Userisblk ) )
              {
                 AV52User.gxTpr_Guid = AV53UserBC.gxTpr_Userguid;
                 AV52User.gxTpr_Namespace = AV53UserBC.gxTpr_Usernamespace;
                 AV52User.gxTpr_Authenticationtypename = AV53UserBC.gxTpr_Userauttypename;
                 AV52User.gxTpr_Name = AV53UserBC.gxTpr_Username;
                 AV52User.gxTpr_Login = AV53UserBC.gxTpr_Userlogin;
                 AV52User.gxTpr_Externalid = AV53UserBC.gxTpr_Userextid;
                 AV52User.gxTpr_Email = AV53UserBC.gxTpr_Useremail;
                 AV52User.gxTpr_Firstname = AV53UserBC.gxTpr_Userfirstname;
                 AV52User.gxTpr_Lastname = AV53UserBC.gxTpr_Userlastname;
                 AV52User.gxTpr_Birthday = AV53UserBC.gxTpr_Userbirthday;
                 AV52User.gxTpr_Gender = AV53UserBC.gxTpr_Usergender;
                 AV52User.gxTpr_Urlimage = AV53UserBC.gxTpr_Userurlimage;
                 AV52User.gxTpr_Urlprofile = AV53UserBC.gxTpr_Userurlprof;
                 AV52User.gxTpr_Phone = AV53UserBC.gxTpr_Userphone;
                 AV52User.gxTpr_Address = AV53UserBC.gxTpr_Useraddress;
                 AV52User.gxTpr_Address2 = AV53UserBC.gxTpr_Useraddress2;
                 AV52User.gxTpr_City = AV53UserBC.gxTpr_Usercity;
                 AV52User.gxTpr_State = AV53UserBC.gxTpr_Userstate;
                 AV52User.gxTpr_Country.gxTpr_Id = AV53UserBC.gxTpr_Countryid;
                 AV52User.gxTpr_Postcode = AV53UserBC.gxTpr_Userpostcode;
                 AV52User.gxTpr_Language = AV53UserBC.gxTpr_Userlng;
                 AV52User.gxTpr_Timezone = AV53UserBC.gxTpr_Usertimezone;
                 AV52User.gxTpr_Dontreceiveinformation = AV53UserBC.gxTpr_Usernotrcvinf;
                 AV52User.gxTpr_Isblocked = AV53UserBC.gxTpr_Userisblk;
                 AV52User.gxTpr_Lastblockeddate = AV53UserBC.gxTpr_Userblklastdate;
                 AV52User.gxTpr_Isactive = AV53UserBC.gxTpr_Userisact;
                 AV52User.gxTpr_Activationdate = AV53UserBC.gxTpr_Useractdate;
                 AV52User.gxTpr_Cannotchangepassword = AV53UserBC.gxTpr_Usernotchgpwd;
                 AV52User.gxTpr_Mustchangepassword = AV53UserBC.gxTpr_Userchgpwdnexlog;
                 AV52User.gxTpr_Passwordneverexpires = AV53UserBC.gxTpr_Userpwdnevexp;
                 AV52User.gxTpr_Datelastchangepassword = AV53UserBC.gxTpr_Userdatelastchgpwd;
                 AV52User.gxTpr_Datelastauthentication = AV53UserBC.gxTpr_Userdatelastauth;
                 AV52User.gxTpr_Isdeleted = AV53UserBC.gxTpr_Userisdlt;
                 AV52User.gxTpr_Isautoregistereduser = AV53UserBC.gxTpr_Userisdevice;
                 AV52User.gxTpr_Datecreated = AV53UserBC.gxTpr_Usercredate;
                 AV52User.gxTpr_Usercreated = AV53UserBC.gxTpr_Usercreuser;
                 AV52User.gxTpr_Dateupdated = AV53UserBC.gxTpr_Userupddate;
                 AV52User.gxTpr_Userupdated = AV53UserBC.gxTpr_Userupduser;
                 // Attribute and multivalue collections are 1-based, so both loops run from 1 to
                 // Count inclusive.
                 AV121GXV5 = 1;
                 while ( AV121GXV5 <= AV53UserBC.gxTpr_Attribute.Count )
                 {
                    AV91UserAttBC = ((SdtUser_Attribute)AV53UserBC.gxTpr_Attribute.Item(AV121GXV5));
                    AV89Attribute = new SdtUserAttributeSDT(context);
                    AV89Attribute.gxTpr_Id = AV91UserAttBC.gxTpr_Userattid;
                    AV89Attribute.gxTpr_Ismultivalue = AV91UserAttBC.gxTpr_Userattismv;
                    AV89Attribute.gxTpr_Value = AV91UserAttBC.gxTpr_Userattval;
                    // Multivalue entries are copied only when the attribute is marked multivalue;
                    // otherwise only its single value is kept.
                    if ( AV89Attribute.gxTpr_Ismultivalue )
                    {
                       AV122GXV6 = 1;
                       while ( AV122GXV6 <= AV91UserAttBC.gxTpr_Multivalue.Count )
                       {
                          AV92UserAttMVBC = ((SdtUser_Attribute_MultiValue)AV91UserAttBC.gxTpr_Multivalue.Item(AV122GXV6));
                          AV90AttributeMV = new SdtUserAttributeSDT_MultiValue(context);
                          AV90AttributeMV.gxTpr_Id = AV92UserAttMVBC.gxTpr_Userattmvid;
                          AV90AttributeMV.gxTpr_Value = AV92UserAttMVBC.gxTpr_Userattmvval;
                          AV89Attribute.gxTpr_Multivalues.Add(AV90AttributeMV, 0);
                          AV122GXV6 = (int)(AV122GXV6+1);
                       }
                    }
                    // Each attribute is added after its multivalues are filled, so the copy keeps
                    // the component's attribute order.
                    AV52User.gxTpr_Attributes.Add(AV89Attribute, 0);
                    AV121GXV5 = (int)(AV121GXV5+1);
                 }
                 // The security policy is read for the same user GUID into AV38SecurityPolicy, and
                 // its errors are merged into AV15Errors.
                 new gamgetsecuritypolicy(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, out  AV38SecurityPolicy, out  AV16Errors2) ;
                 new gamconcaterrors(context ).execute(  ref AV15Errors,  AV16Errors2) ;
              }
              else
              {
                 AV14Error = new SdtErrorSDT(context);
                 AV14Error.gxTpr_Code = 7;
                 AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                 AV15Errors.Add(AV14Error, 0);
              }
           }
           else
           {
              // The failure is recognised by comparing the first message's id to the literal
              // not-found text. Only that case maps to error 7; other failures keep the
              // component's messages.
              if ( StringUtil.StrCmp(((GeneXus.Utils.SdtMessages_Message)AV26Messages.Item(1)).gxTpr_Id, "Data with the specified key could not be found.") == 0 )
              {
                 AV14Error = new SdtErrorSDT(context);
                 AV14Error.gxTpr_Code = 7;
                 AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV14Error.gxTpr_Code));
                 AV15Errors.Add(AV14Error, 0);
              }
              else
              {
                 new gamconcaterrorsmessagesbc(context ).execute(  ref AV15Errors,  AV26Messages) ;
              }
           }
        }
     }

     /// <summary>
     /// Fills AV37Roles for AV52User. An empty role list with no errors falls back to the
     /// repository's default role.
     /// </summary>
     protected void S341( )
     {
        // Auto-registered users get the roles of the repository's anonymous user and not their
        // own, matching how S321 treats them as anonymous.
        if ( AV52User.gxTpr_Isautoregistereduser )
        {
           new gamusergivenidgetroles(context ).execute(  AV13CacheRepository,  AV13CacheRepository.gxTpr_Anonymoususerguid, true, out  AV37Roles, out  AV16Errors2) ;
           new gamconcaterrors(context ).execute(  ref AV15Errors,  AV16Errors2) ;
        }
        else
        {
           new gamusergivenidgetroles(context ).execute(  AV13CacheRepository,  AV52User.gxTpr_Guid, true, out  AV37Roles, out  AV16Errors2) ;
           new gamconcaterrors(context ).execute(  ref AV15Errors,  AV16Errors2) ;
        }
        // The default role is used only when the lookup gave nothing without error, including
        // errors already in AV15Errors before S341. For example, a user with zero roles and no
        // errors gets the repository's Defaultroleid.
        if ( ( AV15Errors.Count == 0 ) && ( AV37Roles.Count == 0 ) )
        {
           new gamreturndefaultrepositoryroles(context ).execute(  AV13CacheRepository.gxTpr_Id,  AV13CacheRepository.gxTpr_Defaultroleid, out  AV37Roles, out  AV16Errors2) ;
           new gamconcaterrors(context ).execute(  ref AV15Errors,  AV16Errors2) ;
        }
     }
   }
}
