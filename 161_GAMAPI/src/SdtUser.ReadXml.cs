/*
 * Fills an SdtUser instance from an XML element by walking the element's children with a
 * GXXMLReader and copying each recognised child's value into the matching gxTv_SdtUser_ field.
 * Each pass of the loop runs through one fixed sequence of name checks. Every check that matches
 * stores the value and advances the reader, so children written in the same order as the checks
 * are all consumed in one pass, and children in another order are picked up on later passes. Text
 * is stored as it comes, while numbers, flags, dates, timestamps and the photo are converted
 * first. A pass that matches nothing appends to context.sSOAPErrMsg and ends the read with a
 * negative count, using the sTagName, nOutParmCount and readOk members rather than locals.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server ;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GAM.API;
using GeneXus.Web.Security;

namespace GAM.API
{
   public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Returns 1 when IsSimple is not 0 and nothing is read. After a normal end it returns the
      /// result of the last Read. When a pass recognises no child it returns minus the number of
      /// passes made. The loop itself treats a Count of zero or below as the signal to stop, and
      /// that same value is what comes back.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         // Starts at 1 so that, when the element is simple and the loop is skipped entirely, the
         // method still returns a positive value rather than zero.
         short Count = 1 ;
         // The outer element's name is kept so the loop can tell when it has reached the node that
         // ends this element. It is stored on a member rather than a local, so it keeps its value
         // after the method returns.
         sTagName = oReader.Name ;
         // Children are read only when IsSimple is 0. Any other value leaves every field exactly
         // as it was before the call and returns the initial 1.
         if ( oReader.IsSimple == 0 )
         {
            // Moves from the outer element onto its first child. If this Read returns zero or
            // less, the while condition fails at once, no field is touched, and that value is
            // returned unchanged.
            Count = oReader.Read() ;
            // Counts loop passes for this call only. It is reset here so that the negative error
            // code built at the end reflects the passes of this read and not of an earlier one.
            nOutParmCount = 0 ;
            // Keeps looping while the current node's name differs from the outer tag, or while the
            // node has that name but a node type of 1. So only a same-named node whose type is not
            // 1 ends the loop, and a nested child that happens to share the outer name does not
            // stop it early. A Count of zero or below also ends the loop, which is how both
            // exhaustion of the reader and the error branch at the bottom stop it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( Count > 0 ) )
            {
               // Cleared at the start of every pass. If none of the checks below matches the
               // current node, it is still 0 after the last check, and the pass is reported as an
               // error.
               readOk = (short)(0) ;
               // The checks are separate ifs, not an else-if chain. Each matching block calls
               // Read, and the next check then tests the new current node. With children in this
               // same order, one pass can consume many of them. A child that appears before the
               // check that handles it is only handled on a later pass, once the sequence starts
               // over from the top.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserId") )
               {
                  // NumberUtil.Val parses the text using "." as the decimal separator, and the
                  // cast to long drops any fractional part. For example, a value of 42.9 would be
                  // stored as 42.
                  gxTv_SdtUser_Userid = (long)(NumberUtil.Val( oReader.Value, ".")) ;
                  // Count here holds the result of the previous Read. The guard cannot fail for
                  // the first match of a pass, because the loop is only entered with Count above
                  // zero. A later match in the same pass, however, follows a Read that may have
                  // returned zero, and then that match does not set readOk.
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  // Advancing after each matched child lets the next check see the following
                  // sibling. Without this Read, every later check in the pass would test the same
                  // node again, and the loop would never move past it.
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGUID") )
               {
                  // UserGUID is kept as the raw text value. No format or length check is made on
                  // it in this method, so any text the element carries is accepted.
                  gxTv_SdtUser_Userguid = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserNameSpace") )
               {
                  // Like every plain text child, this field takes whatever Value the reader
                  // reports, including an empty one. If the same child appears twice, only the
                  // later value survives, because each match simply overwrites the field.
                  gxTv_SdtUser_Usernamespace = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAutTypeName") )
               {
                  gxTv_SdtUser_Userauttypename = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
               {
                  gxTv_SdtUser_Username = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserEMail") )
               {
                  // No format check is done on the e-mail text here. It is stored exactly as read,
                  // and an empty element simply gives an empty field.
                  gxTv_SdtUser_Useremail = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserExtId") )
               {
                  // UserExtId has a companion UserExtId_N element further down. This block reads
                  // only the text, and the _N value is set solely by its own block, so either
                  // element can be present without the other.
                  gxTv_SdtUser_Userextid = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPwd") )
               {
                  // The value is copied into gxTv_SdtUser_Userpwd exactly as it appears in the
                  // XML. No transformation of any kind happens to it in this method.
                  gxTv_SdtUser_Userpwd = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserFirstName") )
               {
                  gxTv_SdtUser_Userfirstname = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLastName") )
               {
                  gxTv_SdtUser_Userlastname = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserBir") )
               {
                  // Both the all-zero text "0000-00-00" and an xsi:nil attribute on the element
                  // map to DateTime.MinValue. Any other text goes through the positional parse
                  // below, even when it is empty.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     // Every date and timestamp block in this method uses DateTime.MinValue for
                     // these two cases. A nil element and the all-zero text therefore end up with
                     // the same stored value and cannot be told apart afterwards.
                     gxTv_SdtUser_Userbir = DateTime.MinValue;
                  }
                  else
                  {
                     // The text is cut at fixed 1-based positions of a YYYY-MM-DD layout:
                     // characters 1 to 4 give the year, 6 to 7 the month and 9 to 10 the day.
                     // Positions 5 and 8, which hold the dashes, are skipped. Each part goes
                     // through Val with "." and a cast to int before YMDToD builds the date.
                     // Anything after the tenth character, such as a time part, is never read.
                     gxTv_SdtUser_Userbir = context.localUtil.YMDToD( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")));
                  }
                  // The same guard and advance follow the conversion, so a date child is consumed
                  // exactly like a text child once its value has been stored.
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGen") )
               {
                  gxTv_SdtUser_Usergen = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPhone") )
               {
                  // Kept as a string, so leading zeros or a plus sign in the phone value survive
                  // unchanged.
                  gxTv_SdtUser_Userphone = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress") )
               {
                  gxTv_SdtUser_Useraddress = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress2") )
               {
                  // UserAddress2 has its own check right after UserAddress. When both address
                  // lines arrive in that order, they are consumed in the same pass.
                  gxTv_SdtUser_Useraddress2 = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCity") )
               {
                  gxTv_SdtUser_Usercity = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserState") )
               {
                  gxTv_SdtUser_Userstate = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCountry") )
               {
                  gxTv_SdtUser_Usercountry = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPostCode") )
               {
                  // Stored as text rather than parsed as a number, so a postcode with leading
                  // zeros or letters is preserved as written.
                  gxTv_SdtUser_Userpostcode = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLng") )
               {
                  gxTv_SdtUser_Userlng = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserTimeZone") )
               {
                  // The time zone arrives and stays as text. It is not applied to any of the
                  // timestamps parsed in this method, all of which are built from their own digits
                  // alone.
                  gxTv_SdtUser_Usertimezone = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPhoto") )
               {
                  // The photo arrives as Base64 text. context.FileFromBase64 converts it, and the
                  // field holds that call's result rather than the raw text from the element.
                  gxTv_SdtUser_Userphoto = context.FileFromBase64( oReader.Value) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsBlk") )
               {
                  // Only the strings "true" and "1" give true. "false", "0", an empty value or any
                  // other text gives false, and no error is raised for unexpected text. The
                  // conditional yields 1 or 0, and Convert.ToBoolean turns 1 into true and 0 into
                  // false.
                  gxTv_SdtUser_Userisblk = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserBlkLastDate") )
               {
                  // Timestamps use the longer sentinel "0000-00-00T00:00:00", or an xsi:nil
                  // attribute, to mean DateTime.MinValue. The date-only sentinel "0000-00-00" does
                  // not match this test.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
                  }
                  else
                  {
                     // The text is cut into six fixed 1-based slices of a YYYY-MM-DDTHH:MM:SS
                     // layout: 1 to 4 year, 6 to 7 month, 9 to 10 day, 12 to 13 hour, 15 to 16
                     // minute and 18 to 19 second. Positions 5, 8, 11, 14 and 17 hold separators
                     // and are skipped. Each part goes through Val and a cast to short. Fractional
                     // seconds or an offset after position 19 are not read.
                     gxTv_SdtUser_Userblklastdate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsAct") )
               {
                  // Same rule as UserIsBlk: only "true" or "1" set this flag, and every other
                  // value clears it.
                  gxTv_SdtUser_Userisact = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActKey") )
               {
                  // UserActKey is copied as text. Its _Z and _N companions further down are
                  // separate fields, each set only by its own block.
                  gxTv_SdtUser_Useractkey = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActDate") )
               {
                  // The sentinel here is the timestamp form. A value of "0000-00-00" without a
                  // time part does not match it and goes through the positional parse instead.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Useractdate = DateTime.MinValue;
                  }
                  else
                  {
                     // Uses the same slices as the other timestamps: hour at 12 to 13, minute at
                     // 15 to 16 and second at 18 to 19. No range check is made on any part before
                     // YMDHMSToT is called.
                     gxTv_SdtUser_Useractdate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserNotChgPwd") )
               {
                  // UserNotChgPwd, UserChgPwdNexLog and UserPwdNevExp are checked one after
                  // another. When they arrive in this order, a single pass stores all three flags,
                  // each by the true/1 rule.
                  gxTv_SdtUser_Usernotchgpwd = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserChgPwdNexLog") )
               {
                  gxTv_SdtUser_Userchgpwdnexlog = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPwdNevExp") )
               {
                  gxTv_SdtUser_Userpwdnevexp = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdKey") )
               {
                  // UserRecPwdKeyExp has its own check directly after this one. A key element
                  // followed by its expiry element is therefore handled within one pass.
                  gxTv_SdtUser_Userrecpwdkey = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdKeyExp") )
               {
                  // The xsi:nil test looks at the current element's attributes. A nil element that
                  // still carries text is stored as DateTime.MinValue, whatever that text says.
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
                  }
                  else
                  {
                     // A slice holding non-digits is passed to Val as it stands. This block, like
                     // the other timestamp blocks, leaves any validation of the six parts to Val
                     // and YMDHMSToT.
                     gxTv_SdtUser_Userrecpwdkeyexp = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdQst") )
               {
                  // UserRecPwdQst and the UserRecPwdAns element after it are plain text and are
                  // stored without any change.
                  gxTv_SdtUser_Userrecpwdqst = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdAns") )
               {
                  gxTv_SdtUser_Userrecpwdans = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserDateLastChgPwd") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userdatelastchgpwd = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsDlt") )
               {
                  // UserIsDlt uses the same true/1 rule as the other flags. An element that is
                  // empty or missing from a pass leaves the field false only if it was already
                  // false.
                  gxTv_SdtUser_Userisdlt = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // UserCreDate here and UserUpdDate below use the same sentinel and the same slice
               // positions as UserBlkLastDate.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreDate") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Usercredate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Usercredate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreUser") )
               {
                  // UserCreUser and UserUpdUser are kept as text. This method does not check them
                  // against any user record.
                  gxTv_SdtUser_Usercreuser = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdDate") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userupddate = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userupddate = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdUser") )
               {
                  gxTv_SdtUser_Userupduser = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  // Mode is stored as text. This method does not compare it against any set of
                  // allowed values.
                  gxTv_SdtUser_Mode = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  // Initialized is read with Val and cast to short, so a value with a fraction,
                  // such as 1.7, is stored as 1.
                  gxTv_SdtUser_Initialized = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // From here on, the _Z elements are handled. Each is parsed with the same rule as
               // the unsuffixed element of the same base name, but written to its own _Z field, so
               // an element and its _Z partner never overwrite each other.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserId_Z") )
               {
                  // Parsed exactly as UserId is: Val with "." followed by a cast to long, which
                  // drops any fraction.
                  gxTv_SdtUser_Userid_Z = (long)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGUID_Z") )
               {
                  gxTv_SdtUser_Userguid_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // When a document lists all unsuffixed children first and then the _Z ones in this
               // order, the first pass can run through both groups without starting over.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserNameSpace_Z") )
               {
                  gxTv_SdtUser_Usernamespace_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAutTypeName_Z") )
               {
                  gxTv_SdtUser_Userauttypename_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserName_Z") )
               {
                  gxTv_SdtUser_Username_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserEMail_Z") )
               {
                  gxTv_SdtUser_Useremail_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserExtId_Z") )
               {
                  gxTv_SdtUser_Userextid_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPwd_Z") )
               {
                  gxTv_SdtUser_Userpwd_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserFirstName_Z") )
               {
                  gxTv_SdtUser_Userfirstname_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLastName_Z") )
               {
                  gxTv_SdtUser_Userlastname_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // The date-only sentinel applies here just as it does for UserBir, and the same
               // three fixed slices at 1, 6 and 9 build the value.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserBir_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userbir_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userbir_Z = context.localUtil.YMDToD( (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGen_Z") )
               {
                  gxTv_SdtUser_Usergen_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPhone_Z") )
               {
                  gxTv_SdtUser_Userphone_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress_Z") )
               {
                  gxTv_SdtUser_Useraddress_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress2_Z") )
               {
                  gxTv_SdtUser_Useraddress2_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCity_Z") )
               {
                  gxTv_SdtUser_Usercity_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserState_Z") )
               {
                  gxTv_SdtUser_Userstate_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCountry_Z") )
               {
                  gxTv_SdtUser_Usercountry_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPostCode_Z") )
               {
                  gxTv_SdtUser_Userpostcode_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLng_Z") )
               {
                  gxTv_SdtUser_Userlng_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserTimeZone_Z") )
               {
                  gxTv_SdtUser_Usertimezone_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // The _Z sequence goes from UserTimeZone_Z straight to UserIsBlk_Z. A child named
               // UserPhoto_Z has no check anywhere in this method, so a pass that meets only that
               // child ends in the error branch.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsBlk_Z") )
               {
                  gxTv_SdtUser_Userisblk_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // The timestamp _Z fields share the sentinel, the xsi:nil test and the slice
               // positions of the unsuffixed timestamps.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserBlkLastDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userblklastdate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsAct_Z") )
               {
                  gxTv_SdtUser_Userisact_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActKey_Z") )
               {
                  gxTv_SdtUser_Useractkey_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // Like UserActDate, this uses the timestamp sentinel. A nil attribute gives
               // DateTime.MinValue even when the element carries text.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Useractdate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserNotChgPwd_Z") )
               {
                  gxTv_SdtUser_Usernotchgpwd_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserChgPwdNexLog_Z") )
               {
                  gxTv_SdtUser_Userchgpwdnexlog_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPwdNevExp_Z") )
               {
                  gxTv_SdtUser_Userpwdnevexp_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdKey_Z") )
               {
                  gxTv_SdtUser_Userrecpwdkey_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdKeyExp_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userrecpwdkeyexp_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdQst_Z") )
               {
                  gxTv_SdtUser_Userrecpwdqst_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdAns_Z") )
               {
                  gxTv_SdtUser_Userrecpwdans_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserDateLastChgPwd_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userdatelastchgpwd_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // Same flag rule as UserIsDlt: only "true" or "1" give true.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserIsDlt_Z") )
               {
                  gxTv_SdtUser_Userisdlt_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0?1:0))) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Usercredate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreUser_Z") )
               {
                  gxTv_SdtUser_Usercreuser_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdDate_Z") )
               {
                  if ( ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 ) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
                  {
                     gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
                  }
                  else
                  {
                     gxTv_SdtUser_Userupddate_Z = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
                  }
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // This is the last of the _Z checks. When children follow the order of the checks,
               // the next node is an _N child or the node that ends the element.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdUser_Z") )
               {
                  gxTv_SdtUser_Userupduser_Z = oReader.Value ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // The _N elements are read with Val and cast to short, dropping any fraction. Only
               // the fields listed from here on have an _N check, so a child such as UserName_N
               // matches nothing and, on a pass of its own, leads to the error branch.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserExtId_N") )
               {
                  gxTv_SdtUser_Userextid_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPwd_N") )
               {
                  gxTv_SdtUser_Userpwd_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserFirstName_N") )
               {
                  gxTv_SdtUser_Userfirstname_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLastName_N") )
               {
                  gxTv_SdtUser_Userlastname_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // UserBir_N is read as a number even though UserBir is a date. It uses Val like
               // every other _N element, not the date slices.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserBir_N") )
               {
                  gxTv_SdtUser_Userbir_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPhone_N") )
               {
                  gxTv_SdtUser_Userphone_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress_N") )
               {
                  gxTv_SdtUser_Useraddress_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAddress2_N") )
               {
                  gxTv_SdtUser_Useraddress2_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCity_N") )
               {
                  gxTv_SdtUser_Usercity_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserState_N") )
               {
                  gxTv_SdtUser_Userstate_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCountry_N") )
               {
                  gxTv_SdtUser_Usercountry_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPostCode_N") )
               {
                  gxTv_SdtUser_Userpostcode_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserLng_N") )
               {
                  gxTv_SdtUser_Userlng_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserTimeZone_N") )
               {
                  gxTv_SdtUser_Usertimezone_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserPhoto_N") )
               {
                  // UserPhoto_N is read as a number and, unlike UserPhoto, does not go through
                  // FileFromBase64.
                  gxTv_SdtUser_Userphoto_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActKey_N") )
               {
                  gxTv_SdtUser_Useractkey_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserActDate_N") )
               {
                  gxTv_SdtUser_Useractdate_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdKey_N") )
               {
                  gxTv_SdtUser_Userrecpwdkey_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdQst_N") )
               {
                  gxTv_SdtUser_Userrecpwdqst_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserRecPwdAns_N") )
               {
                  gxTv_SdtUser_Userrecpwdans_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserDateLastChgPwd_N") )
               {
                  gxTv_SdtUser_Userdatelastchgpwd_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreDate_N") )
               {
                  gxTv_SdtUser_Usercredate_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserCreUser_N") )
               {
                  gxTv_SdtUser_Usercreuser_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdDate_N") )
               {
                  gxTv_SdtUser_Userupddate_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // This is the final check of a pass. Once it has run, the pass has either matched
               // at least one child or is reported as an error below.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserUpdUser_N") )
               {
                  gxTv_SdtUser_Userupduser_N = (short)(NumberUtil.Val( oReader.Value, ".")) ;
                  if ( Count > 0 )
                  {
                     readOk = 1 ;
                  }
                  Count = oReader.Read();
               }
               // Counted once per pass, whether or not anything matched. After three passes it is
               // 3, which becomes the size of the error code if the third pass fails.
               nOutParmCount = (short)(nOutParmCount+1) ;
               // readOk is still 0 only when no check in this pass matched the current node,
               // because the first match of a pass always sees a positive Count.
               if ( readOk == 0 )
               {
                  // The message names the outer tag, not the unknown child, and ends with
                  // StringUtil.NewLine. Text from earlier failures is kept, since the message is
                  // appended to context.sSOAPErrMsg rather than replacing it.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
                  // ReadRawXML appends the raw markup at the reader's current position, so the
                  // unrecognised child appears in the message after the outer tag name.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  // Setting Count to minus the pass count ends the while loop, which needs Count
                  // above zero, and also becomes the return value. A failure on the first pass
                  // returns -1, and one on the fifth returns -5.
                  Count = (short)(nOutParmCount*-1) ;
               }
            }
         }
         // The result is 1 for a simple element, the last Read result after a normal end, or the
         // negative pass count after an unrecognised child.
         return Count ;
      }
   }

}
