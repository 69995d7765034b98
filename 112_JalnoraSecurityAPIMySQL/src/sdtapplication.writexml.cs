/*
 * Writes one SdtApplication record as XML through a GXXMLWriter. The method first defaults a blank
 * element name and namespace, then opens an element and writes each field as a child element in a
 * fixed order. Numbers are printed at a fixed width and trimmed, booleans go through BoolToStr,
 * text is right-trimmed, and dates become year-month-dayThour:minute:second text, or an xsi:nil
 * element when the date is DateTime.MinValue. When asked, it then writes a state section: the
 * nested Lng, Prop and Num objects, Mode, Initialized, and every _Z and _N field. The scratch
 * members sDateCnv and sNumToPad are shared across all the date blocks.
 */
using System;
using System.Xml.Serialization;
using System.Security;
using GeneXus.Application;
using GxEncryptionLib;
using GeneXus;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mime;
using GeneXus.Config;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Storage;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.ServiceModel;
using System.ServiceModel.Activation;
using GeneXus.XML;
using System.Xml.Schema;
using System.Xml.Serialization;
using Jalnora.Security.API;

namespace Jalnora.Security.API.MySQL
{
   public partial class SdtApplication : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Serializes this object as one XML element named sName, and everything between the start
      /// call and the final WriteEndElement becomes its content. sNameSpace may carry a leading
      /// "[*:nosend]" marker. That marker asks for the namespace to be used in comparisons without
      /// being declared on this element. sIncludeState adds the nested objects, Mode, Initialized,
      /// and the _Z and _N values after the plain fields. The order of the calls below sets the
      /// order of elements in the output, so moving a block moves its element in every document
      /// this method produces.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // Holds the namespace string handed to each nested writer in the state section. Every
         // branch that uses it assigns it just before the call, so no value carries over from one
         // nested object to the next.
         string sNameSpace1 ;
         // RTrim runs before the comparison, so a name made only of blanks counts as empty. For
         // example, "   " trims to "" and the element is named "Application". Any other name,
         // including one with trailing blanks, is used exactly as passed.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "Application";
         }
         // With the default namespace in place, every later comparison against "jalnora.security"
         // is equal. The per-child xmlns attributes are then skipped, and the children rely on the
         // declaration made on this element.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "jalnora.security";
         }
         // Opens the outer element that every later call writes into. It stays open until the
         // WriteEndElement at the very end, which closes it on both the state and no-state paths.
         oWriter.WriteStartElement(sName);
         // Only the first 10 characters are compared. A namespace such as "other.ns" has no
         // marker, so the element gets xmlns="other.ns". With the marker present, no xmlns is
         // written here, and the branch below strips the marker so later comparisons see the bare
         // namespace.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // The marker is exactly 10 characters long, so Right keeps everything after it. For
            // example, "[*:nosend]jalnora.security" is 27 characters, and Right with 27-10=17
            // characters gives "jalnora.security". Changing the marker text means changing both
            // the 10 here and the 10 in the Left call above.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Str formats the integer right-aligned in a field 9 characters wide with 0 decimals, and
         // Trim removes the padding. For example, a RepId of 42 becomes "       42" and then "42".
         // The same two-step pattern, with widths chosen per field, is used for every numeric
         // element below.
         oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Repid), 9, 0)));
         // This check follows every child element written in the no-state and state sections. When
         // the outer namespace is something other than "jalnora.security", an
         // xmlns="jalnora.security" attribute is written right after the child, so that child is
         // tied to jalnora.security explicitly. If the caller passed "[*:nosend]jalnora.security",
         // the stripped value equals "jalnora.security" and no attribute is written.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // AppId uses a width of 12 where RepId uses 9. The width only sets the padding before
         // Trim, so for example an AppId of 1234 still comes out as "1234".
         oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Text fields are only right-trimmed. "abc   " is written as "abc", while leading blanks,
         // as in "  abc", stay in the output. The writer receives the text as is, and any XML
         // escaping is left to GXXMLWriter.
         oWriter.WriteElement("AppGUID", StringUtil.RTrim( gxTv_SdtApplication_Appguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppVer", StringUtil.RTrim( gxTv_SdtApplication_Appver));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppName", StringUtil.RTrim( gxTv_SdtApplication_Appname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppDsc", StringUtil.RTrim( gxTv_SdtApplication_Appdsc));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCurEnvId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCurEnvOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvorder), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppComName", StringUtil.RTrim( gxTv_SdtApplication_Appcomname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCopyright", StringUtil.RTrim( gxTv_SdtApplication_Appcopyright));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppParAppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appparappid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppBaseAppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appbaseappid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Boolean fields pass through BoolToStr and then RTrim, so the element holds BoolToStr's
         // text form with any trailing blanks removed. The same pair of calls is used for every
         // boolean element, including the _Z copies in the state section.
         oWriter.WriteElement("AppRetMnuOptWithoutPrm", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appretmnuoptwithoutprm)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppAccessReqPrm", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appaccessreqprm)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppOrder", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apporder), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppIsBaseApplication", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appisbaseapplication)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliId", StringUtil.RTrim( gxTv_SdtApplication_Appcliid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliSecret", StringUtil.RTrim( gxTv_SdtApplication_Appclisecret));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliAccessUniqueByUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliaccessuniquebyuser)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // DateTime.MinValue is treated as the empty date and written as a self-closing element
         // that declares its own xsi prefix and sets xsi:nil="true". Declaring xmlns:xsi on the
         // element itself keeps it valid without any declaration on the outer element. In this
         // branch only those two attributes are written.
         if ( ( DateTime.MinValue == gxTv_SdtApplication_Appclirevoked ) )
         {
            oWriter.WriteStartElement("AppCliRevoked");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            // sDateCnv and sNumToPad are class members rather than locals, and all the date blocks
            // reuse them. Resetting sDateCnv to "" here keeps text from an earlier date out of
            // this one.
            sDateCnv = "";
            // The year is formatted with width 10 and trimmed, then padded to four digits on the
            // next line. Month, day, hour, minute and second are padded to two digits the same
            // way.
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            // Substring of "0000" from position 1 with length 4 minus the digit count supplies the
            // leading zeros. A year of 987 has 3 digits, so Substring("0000",1,1) gives "0" and
            // the result is "0987". A four-digit year gets a length of 0, so nothing is added.
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            // Two-digit padding works the same way. Month 3 gives Substring("00",1,1) = "0" and
            // then "03", while month 11 gives a length of 0 and stays "11". Day, hour, minute and
            // second each go through this same step below.
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            // The date and time parts are joined with "T", and the time parts with ":". This
            // produces the fixed shape YYYY-MM-DDTHH:MM:SS. Only whole seconds are written:
            // anything below a second and any time zone or offset are dropped.
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appclirevoked)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            // The finished text is written as the element value. For hour 7, minute 5 and second
            // 30, the time part reads "07:05:30".
            oWriter.WriteElement("AppCliRevoked", sDateCnv);
            // In the non-empty branch the namespace check follows the element as it does for the
            // other children.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppCliAllowRemoteAuth", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowremoteauth)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliAllowGetUserRoles", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowgetuserroles)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliAllowGetUserAdditionalData", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowgetuseradditionaldata)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliLocalLoginURL", StringUtil.RTrim( gxTv_SdtApplication_Appclilocalloginurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliSiteDomain", StringUtil.RTrim( gxTv_SdtApplication_Appclisitedomain));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliSiteURL", StringUtil.RTrim( gxTv_SdtApplication_Appclisiteurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliImageURL", StringUtil.RTrim( gxTv_SdtApplication_Appcliimageurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliEncKey", StringUtil.RTrim( gxTv_SdtApplication_Appclienckey));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliUserGUID", StringUtil.RTrim( gxTv_SdtApplication_Appcliuserguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliAutoRegAnomymousUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliautoreganomymoususer)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppCliDefPrmGUID", StringUtil.RTrim( gxTv_SdtApplication_Appclidefprmguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // AppType is formatted with width 1, so it is expected to be a single digit. A value of 4
         // becomes "4".
         oWriter.WriteElement("AppType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apptype), 1, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppTypeId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apptypeid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // AppCreDate uses the same rule: MinValue gives a nil element, and any other value goes
         // through the same padded conversion as AppCliRevoked. sDateCnv is cleared again before
         // use, so no text from the previous date remains.
         if ( ( DateTime.MinValue == gxTv_SdtApplication_Appcredate ) )
         {
            oWriter.WriteStartElement("AppCreDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appcredate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppCreDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppCreUser", StringUtil.RTrim( gxTv_SdtApplication_Appcreuser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // AppUpdDate is the last date in the plain section and follows the same nil-or-padded
         // rule.
         if ( ( DateTime.MinValue == gxTv_SdtApplication_Appupddate ) )
         {
            oWriter.WriteStartElement("AppUpdDate");
            oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oWriter.WriteAttribute("xsi:nil", "true");
            oWriter.WriteEndElement();
         }
         else
         {
            sDateCnv = "";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "-";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += "T";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            sDateCnv += ":";
            sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appupddate)), 10, 0));
            sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
            oWriter.WriteElement("AppUpdDate", sDateCnv);
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteElement("AppUpdUser", StringUtil.RTrim( gxTv_SdtApplication_Appupduser));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The state section is written only when sIncludeState is true. When it is false, the
         // output ends after AppUpdUser, with no nested objects, no Mode or Initialized, and no _Z
         // or _N elements.
         if ( sIncludeState )
         {
            // A null nested object is left out completely. No element or nil marker is written for
            // it, so an absent Lng element means the field was null.
            if ( gxTv_SdtApplication_Lng != null )
            {
               // When the outer namespace is already "jalnora.security", the nested writer
               // receives the marker-prefixed form. By the rule this method applies to that
               // prefix, the nested element then gets no xmlns declaration of its own. In every
               // other case the bare "jalnora.security" is passed.
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               // The nested writer is called with a fixed element name and namespace but no
               // include-state flag, so its output depends on its own writexml overload.
               gxTv_SdtApplication_Lng.writexml(oWriter, "Lng", sNameSpace1);
            }
            // Prop follows the same null check and namespace choice as Lng and is written after
            // it.
            if ( gxTv_SdtApplication_Prop != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               gxTv_SdtApplication_Prop.writexml(oWriter, "Prop", sNameSpace1);
            }
            // Num is the last nested object. The three nested objects always appear in the order
            // Lng, Prop, Num, after AppUpdUser and before Mode, whichever of them are non-null.
            if ( gxTv_SdtApplication_Num != null )
            {
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
               {
                  sNameSpace1 = "[*:nosend]jalnora.security";
               }
               else
               {
                  sNameSpace1 = "jalnora.security";
               }
               gxTv_SdtApplication_Num.writexml(oWriter, "Num", sNameSpace1);
            }
            // Mode is written as right-trimmed text, so a Mode with trailing blanks is written
            // without them.
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtApplication_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Initialized uses a width of 4 before trimming. A value of 1 gives "   1" and then
            // "1".
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // From here the _Z fields are written in the same order and with the same widths and
            // conversions as the plain fields above. For example, RepId_Z uses width 9 like RepId,
            // and AppId_Z uses width 12 like AppId.
            oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Repid_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppGUID_Z", StringUtil.RTrim( gxTv_SdtApplication_Appguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppVer_Z", StringUtil.RTrim( gxTv_SdtApplication_Appver_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppName_Z", StringUtil.RTrim( gxTv_SdtApplication_Appname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppDsc_Z", StringUtil.RTrim( gxTv_SdtApplication_Appdsc_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCurEnvId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCurEnvOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvorder_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppComName_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcomname_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCopyright_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcopyright_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppParAppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appparappid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppBaseAppId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appbaseappid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppRetMnuOptWithoutPrm_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appretmnuoptwithoutprm_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppAccessReqPrm_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appaccessreqprm_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppOrder_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apporder_Z), 9, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppIsBaseApplication_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appisbaseapplication_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliId_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcliid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSecret_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclisecret_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAccessUniqueByUser_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliaccessuniquebyuser_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _Z dates are checked for MinValue on their own. AppCliRevoked_Z can therefore be
            // nil while AppCliRevoked has a value, or the other way round.
            if ( ( DateTime.MinValue == gxTv_SdtApplication_Appclirevoked_Z ) )
            {
               oWriter.WriteStartElement("AppCliRevoked_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               // This block reuses the shared scratch members, so sDateCnv is reset again. Without
               // the reset, the text would continue from AppCliRevoked or from whichever date was
               // converted last.
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appclirevoked_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppCliRevoked_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppCliAllowRemoteAuth_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowremoteauth_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAllowGetUserRoles_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowgetuserroles_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAllowGetUserAdditionalData_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliLocalLoginURL_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclilocalloginurl_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSiteDomain_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclisitedomain_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSiteURL_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclisiteurl_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliImageURL_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcliimageurl_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliEncKey_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclienckey_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliUserGUID_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcliuserguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAutoRegAnomymousUser_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtApplication_Appcliautoreganomymoususer_Z)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliDefPrmGUID_Z", StringUtil.RTrim( gxTv_SdtApplication_Appclidefprmguid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppType_Z uses width 1 like AppType, so it is also written as a single digit.
            oWriter.WriteElement("AppType_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apptype_Z), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppTypeId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apptypeid_Z), 12, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppCreDate_Z uses the same nil-or-padded conversion as AppCreDate.
            if ( ( DateTime.MinValue == gxTv_SdtApplication_Appcredate_Z ) )
            {
               oWriter.WriteStartElement("AppCreDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appcredate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppCreDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            oWriter.WriteElement("AppCreUser_Z", StringUtil.RTrim( gxTv_SdtApplication_Appcreuser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppUpdDate_Z is the last _Z date and goes through the same steps, including
            // resetting sDateCnv.
            if ( ( DateTime.MinValue == gxTv_SdtApplication_Appupddate_Z ) )
            {
               oWriter.WriteStartElement("AppUpdDate_Z");
               oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
               oWriter.WriteAttribute("xsi:nil", "true");
               oWriter.WriteEndElement();
            }
            else
            {
               sDateCnv = "";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "-";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += "T";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               sDateCnv += ":";
               sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtApplication_Appupddate_Z)), 10, 0));
               sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
               oWriter.WriteElement("AppUpdDate_Z", sDateCnv);
               if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
               {
                  oWriter.WriteAttribute("xmlns", "jalnora.security");
               }
            }
            // AppUpdUser_Z closes the _Z run, and the _N values begin on the next element.
            oWriter.WriteElement("AppUpdUser_Z", StringUtil.RTrim( gxTv_SdtApplication_Appupduser_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N values are formatted with width 1 and trimmed, so each one is a single digit.
            // For example, 0 is written as "0" and 1 as "1". They follow a fixed order of their
            // own, and only the fields listed here get an _N element.
            oWriter.WriteElement("AppName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appdsc_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCurEnvId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCurEnvOrder_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcurenvorder_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppComName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcomname_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCopyright_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcopyright_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppParAppId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appparappid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppBaseAppId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appbaseappid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSecret_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclisecret_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppCliRevoked_N is always written as a digit, even when AppCliRevoked was written
            // above as an xsi:nil element. The nil element depends only on the date being
            // DateTime.MinValue, not on this value.
            oWriter.WriteElement("AppCliRevoked_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclirevoked_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAllowRemoteAuth_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliallowremoteauth_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAllowGetUserRoles_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliallowgetuserroles_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliAllowGetUserAdditionalData_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliLocalLoginURL_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclilocalloginurl_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSiteDomain_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclisitedomain_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliSiteURL_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclisiteurl_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliImageURL_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliimageurl_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliUserGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcliuserguid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCliDefPrmGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appclidefprmguid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppTypeId_N uses the same width-1 format as the other _N values.
            oWriter.WriteElement("AppTypeId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Apptypeid_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCreDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcredate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppCreUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appcreuser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppUpdDate_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appupddate_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // AppUpdUser_N is the last element of the state section, and no further children
            // follow it.
            oWriter.WriteElement("AppUpdUser_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtApplication_Appupduser_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened at the start. This runs on both paths, so a call produces
         // exactly one complete element on every run that finishes without an exception.
         oWriter.WriteEndElement();
      }
   }

}
