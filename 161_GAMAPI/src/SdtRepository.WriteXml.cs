/*
 * Writes a repository object as an XML element through a GXXMLWriter, one child element per field
 * in a fixed order. The caller chooses the root name, the namespace, and whether a second block of
 * state is added. A namespace that starts with the "[*:nosend]" marker suppresses the root's xmlns
 * declaration. When the effective namespace is anything other than "GAM", each child element is
 * tagged with its own xmlns of "GAM". Dates are either emitted as nil elements or built by hand as
 * zero-padded year-month-day T hour:minute:second text. When state is included, the nested Prop
 * and Num objects write themselves through their own writexml, followed by the _Z and _N groups.
 */
using System;
using System.Security;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.XML;
using GAM.API;
namespace GAM.API {
   public partial class SdtRepository : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Emits exactly one element, opened at the start and closed at the end, so the caller's
      /// writer stays balanced. Its children follow a fixed sequence: the plain fields, then the
      /// optional state block. The three strings may be blank, because the method supplies
      /// defaults. sIncludeState only decides whether the nested objects, Mode, Initialized and the
      /// _Z and _N groups are written.
      /// </summary>
      public override  void writexml( GXXMLWriter oWriter ,
                                      string sName ,
                                      string sNameSpace ,
                                      bool sIncludeState )
      {
         // RTrim runs before the comparison, so a name made only of blanks counts as empty and
         // falls back to the default root name.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "Repository";
         }
         // This default matters for everything below. Once sNameSpace is "GAM", none of the
         // per-element checks that follow add an xmlns attribute, so the default case produces the
         // plainest output.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "GAM";
         }
         // The root stays open until the final WriteEndElement. Every element and attribute
         // written in between belongs to it, and the xmlns attribute on the next line lands on it.
         oWriter.WriteStartElement(sName);
         // The first ten characters are compared against the marker "[*:nosend]". With the marker,
         // no xmlns attribute is written on the root, which lets a parent that already declared
         // the namespace call in without repeating it. Any other value, including the default
         // "GAM", is declared on the root as given.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // Drops the ten-character marker and keeps the rest, so "[*:nosend]GAM" becomes "GAM".
            // The stripped value drives every later namespace check, which means a nested call
            // made with the marker behaves like a "GAM" call without its own declaration.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Numeric fields pass through Str with a field width and zero decimals, and Trim then
         // removes the padding. For example, 42 rendered at width 9 comes out as plain "42". The
         // widths used here are 9, 4, 2 and 12, and the _N flags use 1.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repid), 9, 0)));
         // This check follows every child element. The attribute is issued right after the element
         // it belongs to, so when the root namespace is something else, such as "X", each child
         // carries xmlns "GAM". When the namespace is "GAM", it is skipped because the child
         // inherits it.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // String fields are only right-trimmed, so "abc  " is written as "abc" but leading blanks
         // are kept.
         oWriter.WriteElement("RepGUID", StringUtil.RTrim( gxTv_SdtRepository_Repguid));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepVer", StringUtil.RTrim( gxTv_SdtRepository_Repver));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUpg", StringUtil.RTrim( gxTv_SdtRepository_Repupg));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepNameSpace", StringUtil.RTrim( gxTv_SdtRepository_Repnamespace));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepDefAutTypeName", StringUtil.RTrim( gxTv_SdtRepository_Repdefauttypename));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepGenAud", StringUtil.RTrim( gxTv_SdtRepository_Repgenaud));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepGenSesSta", StringUtil.RTrim( gxTv_SdtRepository_Repgensessta));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserActType", StringUtil.RTrim( gxTv_SdtRepository_Repuseracttype));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Width 4 is used for the timeout-style counters here and for Initialized further down.
         // After Trim, the element holds just the digits.
         oWriter.WriteElement("RepUserActTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuseracttimeout), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserRemMeType", StringUtil.RTrim( gxTv_SdtRepository_Repuserremmetype));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserRemMeTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserremmetimeout), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserRecPwdKeyTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserrecpwdkeytimeout), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Width 2 is used for this and the two lock counters that follow. After trimming, a value
         // of 5 is written as "5".
         oWriter.WriteElement("RepUserChrMinLog", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserchrminlog), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserAttLogLockUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglockuser), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserAttLogLockSession", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglocksession), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Boolean fields are turned into text by BoolToStr and then right-trimmed. The same
         // pattern repeats for every flag down to RepUserReqPhoto.
         oWriter.WriteElement("RepCanRegUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repcanreguser)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepGiveAnoSes", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repgiveanoses)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // The three id fields use width 12, while RepDefSecPolId and RepId use width 9. Trim
         // removes the leading padding either way.
         oWriter.WriteElement("RepAnoUserId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanouserid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepDefRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepDefSecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqPwd", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpwd)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqEmail", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqemail)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqFirstName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqfirstname)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqLastName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlastname)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqBir", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqbir)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqGen", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqgen)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqPhone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphone)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqAddress", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqaddress)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqCity", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcity)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqState", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqstate)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqCountry", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcountry)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqPostCode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpostcode)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqLng", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlng)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqTimeZone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqtimezone)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepUserReqPhoto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphoto)));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepDsc", StringUtil.RTrim( gxTv_SdtRepository_Repdsc));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("RepDscLocalized", StringUtil.RTrim( gxTv_SdtRepository_Repdsclocalized));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // DateTime.MinValue marks an unset date. Such a date is written as an empty element that
         // declares the XML Schema instance prefix and carries xsi:nil="true", instead of
         // formatted text.
         if ( DateTime.MinValue == gxTv_SdtRepository_Repcredate )
         {
            oWriter.WriteStartElement("RepCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // sDateCnv and sNumToPad are class members reused by all four date blocks. That is why
            // sDateCnv is reset to empty first, so text from an earlier date cannot leak into this
            // one.
            sDateCnv = "";
            // Each component is rendered at width 10, trimmed, then left-padded with zeros.
            // Substring("0000", 1, 4 - length) takes the missing number of zeros. For year 987
            // that is one zero, giving "0987". A four-digit year takes none.
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            // Month, day, hour, minute and second use the two-character pad. For example, 3 takes
            // one zero from "00" and becomes "03", while 11 takes none and stays "11".
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            // The separators produce the shape YYYY-MM-DDTHH:MM:SS. No fractional seconds or
            // time-zone suffix are added, so only whole-second precision reaches the XML.
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            // The finished text is written as a normal element. Only this branch is followed by
            // the xmlns check, while the nil branch above writes no xmlns "GAM" attribute.
            oWriter.WriteElement("RepCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
         }
         // RepCreUser sits between the two dates, so the order of fields is preserved even though
         // the date blocks are longer. Any reader of this XML that depends on order expects
         // exactly this sequence.
         oWriter.WriteElement("RepCreUser", StringUtil.RTrim( gxTv_SdtRepository_Repcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Same nil-or-formatted rule as RepCreDate, applied to the update date, reusing the same
         // scratch members.
         if ( DateTime.MinValue == gxTv_SdtRepository_Repupddate )
         {
            oWriter.WriteStartElement("RepUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv = sDateCnv + ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("RepUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
         }
         oWriter.WriteElement("RepUpdUser", StringUtil.RTrim( gxTv_SdtRepository_Repupduser));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Everything in this block is written only on request. Without it, the output ends after
         // RepUpdUser and contains none of the nested objects, Mode, Initialized, _Z or _N
         // elements.
         if ( sIncludeState )
         {
            // A null nested object is left out entirely rather than written as an empty or nil
            // element.
            if ( gxTv_SdtRepository_Prop != null )
            {
               // When this object is in "GAM", the nested object is called with the marker so it
               // omits its own xmlns declaration and inherits the one already in scope. Its
               // element name is fixed as "Prop".
               if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
               {
                  gxTv_SdtRepository_Prop.writexml(oWriter, "Prop", "[*:nosend]GAM");
               }
               else
               {
                  // Under any other namespace, the nested object is given plain "GAM" and declares
                  // it on its own root element.
                  gxTv_SdtRepository_Prop.writexml(oWriter, "Prop", "GAM");
               }
            }
            // Num follows the same rules as Prop: it is skipped when null, and the marker is
            // passed only when the current namespace is "GAM".
            if ( gxTv_SdtRepository_Num != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
               {
                  gxTv_SdtRepository_Num.writexml(oWriter, "Num", "[*:nosend]GAM");
               }
               else
               {
                  gxTv_SdtRepository_Num.writexml(oWriter, "Num", "GAM");
               }
            }
            // Mode is written as right-trimmed text, like the other string fields.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepository_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // Initialized uses width 4 and the same Str-then-Trim formatting as the other
            // counters.
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // The _Z group repeats the main field list in the same order and with the same widths,
            // trimming and boolean conversion. It reads from the matching _Z members, so the two
            // groups line up one to one.
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepGUID_Z", StringUtil.RTrim( gxTv_SdtRepository_Repguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepVer_Z", StringUtil.RTrim( gxTv_SdtRepository_Repver_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUpg_Z", StringUtil.RTrim( gxTv_SdtRepository_Repupg_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepNameSpace_Z", StringUtil.RTrim( gxTv_SdtRepository_Repnamespace_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDefAutTypeName_Z", StringUtil.RTrim( gxTv_SdtRepository_Repdefauttypename_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepGenAud_Z", StringUtil.RTrim( gxTv_SdtRepository_Repgenaud_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepGenSesSta_Z", StringUtil.RTrim( gxTv_SdtRepository_Repgensessta_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserActType_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuseracttype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserActTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuseracttimeout_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserRemMeType_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuserremmetype_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserRemMeTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserremmetimeout_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserRecPwdKeyTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserChrMinLog_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserchrminlog_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserAttLogLockUser_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglockuser_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserAttLogLockSession_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglocksession_Z), 2, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // The _Z boolean flags go through BoolToStr and RTrim, exactly like their counterparts
            // in the main list.
            oWriter.WriteElement("RepCanRegUser_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repcanreguser_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepGiveAnoSes_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repgiveanoses_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepAnoUserId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanouserid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDefRoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDefSecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqPwd_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpwd_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqEmail_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqemail_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqFirstName_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqfirstname_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqLastName_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlastname_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqBir_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqbir_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqGen_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqgen_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqPhone_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphone_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqAddress_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqaddress_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqCity_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcity_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqState_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqstate_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqCountry_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcountry_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqPostCode_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpostcode_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqLng_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlng_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqTimeZone_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqtimezone_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUserReqPhoto_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphoto_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDsc_Z", StringUtil.RTrim( gxTv_SdtRepository_Repdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDscLocalized_Z", StringUtil.RTrim( gxTv_SdtRepository_Repdsclocalized_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // The _Z dates follow the same rule as the main dates: MinValue gives a nil element,
            // and anything else gives padded YYYY-MM-DDTHH:MM:SS text built in the shared scratch
            // members.
            if ( DateTime.MinValue == gxTv_SdtRepository_Repcredate_Z )
            {
               oWriter.WriteStartElement("RepCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("RepCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "GAM");
               }
            }
            oWriter.WriteElement("RepCreUser_Z", StringUtil.RTrim( gxTv_SdtRepository_Repcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // The last _Z date is handled the same way, and sDateCnv is cleared again before it is
            // built.
            if ( DateTime.MinValue == gxTv_SdtRepository_Repupddate_Z )
            {
               oWriter.WriteStartElement("RepUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv = sDateCnv + ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("RepUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "GAM");
               }
            }
            // RepUpdUser_Z closes the _Z group. Its order matches RepUpdUser at the end of the
            // main list.
            oWriter.WriteElement("RepUpdUser_Z", StringUtil.RTrim( gxTv_SdtRepository_Repupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // The _N values are formatted at width 1 with zero decimals and then trimmed, so each
            // is written as a single digit such as "0" or "1". Eight of them are written, covering
            // only the fields listed here.
            oWriter.WriteElement("RepDefAutTypeName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefauttypename_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepAnoUserId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanouserid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDefRoleId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepDefSecPolId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            oWriter.WriteElement("RepUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
            // RepUpdUser_N is the last element of the optional state block.
            oWriter.WriteElement("RepUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "GAM");
            }
         }
         // Closes the root opened at the start. Because nested writexml calls open and close their
         // own elements, the writer is back at the caller's level when this method returns.
         oWriter.WriteEndElement();
      }

   }

}
