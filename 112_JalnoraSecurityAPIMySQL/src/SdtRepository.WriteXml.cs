/*
 * Serializes one SdtRepository instance to XML through a GXXMLWriter. It opens a root element,
 * writes the fields as child elements in a fixed order, and closes the root at the end. The root
 * name and namespace come from the caller, with defaults when blank. A "[*:nosend]" prefix on the
 * namespace suppresses the root's xmlns, and each child then gets xmlns="jalnora.security"
 * whenever the effective namespace differs from it. Values become text by type: numbers through
 * Str and Trim, strings through RTrim, booleans through BoolToStr, and dates through a hand-built
 * year-month-dayThour:minute:second string, or an xsi:nil element when the value is
 * DateTime.MinValue. When sIncludeState is true, the Lng, Prop and Num collections follow through
 * their own writexml, then Mode, Initialized and the _Z and _N groups; the scratch strings
 * sDateCnv and sNumToPad are not declared in the method, so they are class members that each date
 * block overwrites in turn.
 */
using System;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
	{
		/// <summary>
		/// Writes this object as one XML element named sName into oWriter, opening and closing that
		/// element itself. The sequence of WriteElement calls fixes the child order in the output,
		/// so inserting, moving or removing a call changes the XML produced. sIncludeState only
		/// adds the state block near the end; with it false, just the plain field elements are
		/// written.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace , bool sIncludeState)
		{
			// Holds the namespace passed to each nested collection's writexml. It is reassigned
			// right before every use, so its value never carries over from one collection to the
			// next.
			string sEventNS;
			// RTrim before the emptiness test makes an all-blank name count as empty, so "   "
			// becomes "Repository" just as "" does.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "Repository";
			}
			// An empty or all-blank namespace falls back to "jalnora.security". The root then
			// gets that xmlns, and the children need no per-element attribute.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			// Opens the root element, whose matching WriteEndElement is the last call of the
			// method. Attributes written next belong to this start tag, so the namespace test
			// below has to run before the first child element is written.
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" means the caller
			// has already declared it. In that case no xmlns attribute goes on this element, and
			// only the text after the marker is kept for the comparisons below. For example,
			// "[*:nosend]jalnora.security" becomes "jalnora.security", so no child gets a
			// per-element xmlns either.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				// Declares the caller's namespace on the root element, either the
				// "jalnora.security" default or whatever string was passed in.
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Drops exactly the 10 marker characters. The remainder must be the real
				// namespace, because every later StrCmp against "jalnora.security" uses it.
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			// Str formats the integer with a length of 9 and no decimals, and Trim removes the
			// padding around it, so 42 is written as "42" rather than as a space-padded field.
			// Every numeric element below uses the same Str-then-Trim pattern; only the length
			// argument changes.
			oWriter.WriteElement("RepId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repid), 9, 0)));
			// This check follows every child element. When the effective namespace is not
			// "jalnora.security", the writer adds xmlns="jalnora.security" right after that
			// element is written, so the child fields stay in the fixed namespace whatever the
			// root uses. The attribute call must stay directly after its WriteElement.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// String fields pass through RTrim, so trailing blanks are dropped while leading
			// blanks stay; "abc  " is written as "abc".
			oWriter.WriteElement("RepGUID", StringUtil.RTrim( gxTv_SdtRepository_Repguid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepVer", StringUtil.RTrim( gxTv_SdtRepository_Repver));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUpg", StringUtil.RTrim( gxTv_SdtRepository_Repupg));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// RepNameSpace is an ordinary string field of this object and has no effect on the
			// sNameSpace used for the xmlns attributes.
			oWriter.WriteElement("RepNameSpace", StringUtil.RTrim( gxTv_SdtRepository_Repnamespace));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepName", StringUtil.RTrim( gxTv_SdtRepository_Repname));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// RepDsc is one of the fields that also gets an _N element in the state block; here it
			// is written like the other strings.
			oWriter.WriteElement("RepDsc", StringUtil.RTrim( gxTv_SdtRepository_Repdsc));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepDefAutTypeName", StringUtil.RTrim( gxTv_SdtRepository_Repdefauttypename));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserIdentification", StringUtil.RTrim( gxTv_SdtRepository_Repuseridentification));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Booleans are turned into text by BoolToStr and then right-trimmed, so the element
			// holds the library's textual form of the flag rather than a number.
			oWriter.WriteElement("RepAllowOauthAccess", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repallowoauthaccess)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepGenAud", StringUtil.RTrim( gxTv_SdtRepository_Repgenaud));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepGenSesSta", StringUtil.RTrim( gxTv_SdtRepository_Repgensessta));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserEmailUnique", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuseremailunique)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepKeepSesOnlyOriIP", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repkeepsesonlyoriip)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserActType", StringUtil.RTrim( gxTv_SdtRepository_Repuseracttype));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Length 4 with no decimals; a value such as 30 is written as "30" after Trim.
			oWriter.WriteElement("RepUserActTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuseracttimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserRemMeType", StringUtil.RTrim( gxTv_SdtRepository_Repuserremmetype));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserRemMeTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserremmetimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserRecPwdKeyTimeOut", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserrecpwdkeytimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// This count uses length 2, the narrowest width among the main fields; a value of 8 is
			// written as "8".
			oWriter.WriteElement("RepUserChrMinLog", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserchrminlog), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserAttLogLockUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglockuser), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserAttLogLockSession", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglocksession), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Length 4, like the other timeout values written above.
			oWriter.WriteElement("RepUserSessionCacheTimeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repusersessioncachetimeout), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserEmailSecAdm", StringUtil.RTrim( gxTv_SdtRepository_Repuseremailsecadm));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserTimeToUnblock", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repusertimetounblock), 4, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Same BoolToStr and RTrim conversion as the earlier flags, followed by the namespace
			// check.
			oWriter.WriteElement("RepCanRegUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repcanreguser)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepGiveAnoSes", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repgiveanoses)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Written as a string with RTrim, the same way as RepGUID.
			oWriter.WriteElement("RepAnoUserGUID", StringUtil.RTrim( gxTv_SdtRepository_Repanouserguid));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Length 12 is the widest numeric format in this method and is also used for
			// RepDefRoleId; a twelve-digit value such as 100000000001 keeps all of its digits.
			oWriter.WriteElement("RepAnoUserSDRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanousersdroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepDefRoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Back to length 9, matching RepId.
			oWriter.WriteElement("RepDefSecPolId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid), 9, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The RepUserReq booleans from here to RepUserReqPhoto are written one per element in
			// the same BoolToStr and RTrim way, each followed by the namespace check.
			oWriter.WriteElement("RepUserReqPwd", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpwd)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqEmail", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqemail)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqFirstName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqfirstname)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqLastName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlastname)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqBir", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqbir)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqGen", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqgen)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqPhone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphone)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqAddress", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqaddress)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqCity", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcity)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqState", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqstate)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqCountry", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcountry)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqPostCode", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpostcode)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqLng", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlng)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqTimeZone", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqtimezone)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepUserReqPhoto", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphoto)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// DateTime.MinValue stands for "no date". It is written as an empty element with
			// xsi:nil="true" and its own xsi namespace declaration, so readers can tell it apart
			// from a real date. No per-element jalnora xmlns is added on this branch.
			if (DateTime.MinValue == gxTv_SdtRepository_Repcredate )
			{
				// The nil case cannot use WriteElement because it needs attributes on an element
				// with no content. It therefore opens the element, adds the attributes and closes
				// it with WriteEndElement.
				oWriter.WriteStartElement("RepCreDate");
				// Declares the xsi prefix on this element only. Nothing earlier in the method
				// binds that prefix, so without this line the xsi:nil attribute would use an
				// undeclared prefix.
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				// Closes only RepCreDate; the root element stays open for the fields that follow.
				oWriter.WriteEndElement();
			}
			else
			{
				// sDateCnv is shared by all four date blocks, so it is cleared first. Otherwise
				// this date would be appended to text left over from an earlier block or call.
				sDateCnv = "";
				// Each component is first turned into trimmed digits and then left-padded with
				// zeros taken from a constant. For a year of 987, Len is 3, Substring("0000", 1,
				// 1) adds "0", and the text starts "0987"; a four-digit year asks for length 0 and
				// gets no padding.
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += "-";
				// Month, day, hour, minute and second are padded to two digits the same way. A
				// month of 7 gives Len 1, one "0" from "00", and the result "07".
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				// The date part and the time part are joined with "T", and the time fields with
				// ":", giving the layout year-month-dayThour:minute:second.
				sDateCnv += "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += ":";
				// Second is the last component appended, so any fraction of a second is not
				// written and no time-zone suffix is added.
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repcredate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				// The finished text goes out as an ordinary element. Only this branch adds the
				// per-element namespace afterwards; the nil branch above does not.
				oWriter.WriteElement("RepCreDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// RepCreUser sits between the two date blocks and is written after RepCreDate
			// whichever branch ran.
			oWriter.WriteElement("RepCreUser", StringUtil.RTrim( gxTv_SdtRepository_Repcreuser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// RepUpdDate follows the same nil-or-formatted rule as RepCreDate.
			if (DateTime.MinValue == gxTv_SdtRepository_Repupddate )
			{
				oWriter.WriteStartElement("RepUpdDate");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				// Cleared again because it still holds the RepCreDate text whenever that date was
				// set.
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += "T";
				// An hour of 0 gives "0" after Trim, Len 1, one padding zero, and "00".
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				sDateCnv += ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repupddate)), 10, 0));
				sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
				sDateCnv += sNumToPad;
				// Written only when the date was not DateTime.MinValue, so it always has the full
				// 19-character layout for four-digit years.
				oWriter.WriteElement("RepUpdDate", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// RepUpdUser is the last plain field; without sIncludeState, the next call to run is
			// the final WriteEndElement.
			oWriter.WriteElement("RepUpdUser", StringUtil.RTrim( gxTv_SdtRepository_Repupduser));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The state block writes the nested collections, Mode, Initialized and the _Z and _N
			// groups, all inside the same root element.
			if (sIncludeState)
			{
				// A null collection is skipped entirely, so the output has no Lng element at all
				// rather than an empty one.
				if ( gxTv_SdtRepository_Lng != null)
				{
					// A child list written under the default namespace gets the "[*:nosend]"
					// marker, so it does not repeat an xmlns the parent already declared. Under
					// any other namespace the child declares "jalnora.security" itself.
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
					{
						// The test uses sNameSpace after the marker was stripped, so a caller that
						// passed "[*:nosend]jalnora.security" also lands in this branch.
						sEventNS = "[*:nosend]jalnora.security";
					}
					else
					{
						sEventNS = "jalnora.security";
					}
					// The collection writes its own element named "Lng" inside the root, through a
					// three-argument writexml call that takes no state flag.
					gxTv_SdtRepository_Lng.writexml(oWriter, "Lng", sEventNS);
				}
				if ( gxTv_SdtRepository_Prop != null)
				{
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
					{
						sEventNS = "[*:nosend]jalnora.security";
					}
					else
					{
						sEventNS = "jalnora.security";
					}
					// Prop gets the same null check and namespace choice as Lng, and is written
					// after it.
					gxTv_SdtRepository_Prop.writexml(oWriter, "Prop", sEventNS);
				}
				if ( gxTv_SdtRepository_Num != null)
				{
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
					{
						sEventNS = "[*:nosend]jalnora.security";
					}
					else
					{
						sEventNS = "jalnora.security";
					}
					// Num is the third collection. When they are not null, the three always appear
					// in the order Lng, Prop, Num.
					gxTv_SdtRepository_Num.writexml(oWriter, "Num", sEventNS);
				}
				// Mode is written as a right-trimmed string after the collections and before
				// Initialized.
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepository_Mode));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Initialized uses length 4 with no decimals.
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Initialized), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// From here the _Z elements repeat the main fields in the same order with a _Z
				// suffix. Each is formatted exactly like its counterpart: the same Str length for
				// numbers, RTrim for strings, and BoolToStr for booleans.
				oWriter.WriteElement("RepId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepGUID_Z", StringUtil.RTrim( gxTv_SdtRepository_Repguid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepVer_Z", StringUtil.RTrim( gxTv_SdtRepository_Repver_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUpg_Z", StringUtil.RTrim( gxTv_SdtRepository_Repupg_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepNameSpace_Z", StringUtil.RTrim( gxTv_SdtRepository_Repnamespace_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepName_Z", StringUtil.RTrim( gxTv_SdtRepository_Repname_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepDsc_Z", StringUtil.RTrim( gxTv_SdtRepository_Repdsc_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepDefAutTypeName_Z", StringUtil.RTrim( gxTv_SdtRepository_Repdefauttypename_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserIdentification_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuseridentification_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Boolean, written the same way as RepAllowOauthAccess.
				oWriter.WriteElement("RepAllowOauthAccess_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repallowoauthaccess_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepGenAud_Z", StringUtil.RTrim( gxTv_SdtRepository_Repgenaud_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepGenSesSta_Z", StringUtil.RTrim( gxTv_SdtRepository_Repgensessta_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserEmailUnique_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuseremailunique_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepKeepSesOnlyOriIP_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repkeepsesonlyoriip_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserActType_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuseracttype_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Length 4, matching RepUserActTimeOut.
				oWriter.WriteElement("RepUserActTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuseracttimeout_Z), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserRemMeType_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuserremmetype_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserRemMeTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserremmetimeout_Z), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserRecPwdKeyTimeOut_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Length 2, matching RepUserChrMinLog.
				oWriter.WriteElement("RepUserChrMinLog_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserchrminlog_Z), 2, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserAttLogLockUser_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglockuser_Z), 2, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserAttLogLockSession_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuserattloglocksession_Z), 2, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserSessionCacheTimeout_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repusersessioncachetimeout_Z), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserEmailSecAdm_Z", StringUtil.RTrim( gxTv_SdtRepository_Repuseremailsecadm_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserTimeToUnblock_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repusertimetounblock_Z), 4, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepCanRegUser_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repcanreguser_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepGiveAnoSes_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repgiveanoses_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepAnoUserGUID_Z", StringUtil.RTrim( gxTv_SdtRepository_Repanouserguid_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Length 12 again, matching RepAnoUserSDRoleId above, so its twelve-digit values
				// are written in full.
				oWriter.WriteElement("RepAnoUserSDRoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanousersdroleid_Z), 12, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepDefRoleId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid_Z), 12, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepDefSecPolId_Z", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid_Z), 9, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _Z copies of the RepUserReq booleans follow in the same order as the main
				// list, from RepUserReqPwd_Z to RepUserReqPhoto_Z.
				oWriter.WriteElement("RepUserReqPwd_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpwd_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqEmail_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqemail_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqFirstName_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqfirstname_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqLastName_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlastname_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqBir_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqbir_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqGen_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqgen_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqPhone_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphone_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqAddress_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqaddress_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqCity_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcity_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqState_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqstate_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqCountry_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqcountry_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqPostCode_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqpostcode_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqLng_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqlng_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqTimeZone_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqtimezone_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserReqPhoto_Z", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtRepository_Repuserreqphoto_Z)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// RepCreDate_Z uses the same DateTime.MinValue test as RepCreDate, so an unset
				// value becomes an xsi:nil element with its own xsi declaration.
				if (DateTime.MinValue == gxTv_SdtRepository_Repcredate_Z )
				{
					oWriter.WriteStartElement("RepCreDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					// Clears the shared buffer before building this date, since it may still hold
					// the RepUpdDate text from the main block.
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "-";
					// Same padding as the main dates: a day of 3 becomes "03".
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repcredate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					// As in the main date blocks, the jalnora namespace check follows only on the
					// formatted branch.
					oWriter.WriteElement("RepCreDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				// Written after RepCreDate_Z whichever branch ran above.
				oWriter.WriteElement("RepCreUser_Z", StringUtil.RTrim( gxTv_SdtRepository_Repcreuser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Same nil rule, applied to RepUpdDate_Z.
				if (DateTime.MinValue == gxTv_SdtRepository_Repupddate_Z )
				{
					oWriter.WriteStartElement("RepUpdDate_Z");
					oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
					oWriter.WriteAttribute("xsi:nil", "true");
					oWriter.WriteEndElement();
				}
				else
				{
					// Reset because the buffer may still hold the RepCreDate_Z text.
					sDateCnv = "";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "-";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += "T";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					sDateCnv += ":";
					sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( gxTv_SdtRepository_Repupddate_Z)), 10, 0));
					sDateCnv += StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad));
					sDateCnv += sNumToPad;
					// Written as an ordinary element once all six components have been appended.
					oWriter.WriteElement("RepUpdDate_Z", sDateCnv);
					if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
					{
						oWriter.WriteAttribute("xmlns", "jalnora.security");
					}
				}
				// RepUpdUser_Z is the last _Z element; the _N group follows.
				oWriter.WriteElement("RepUpdUser_Z", StringUtil.RTrim( gxTv_SdtRepository_Repupduser_Z));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _N elements use length 1 and no decimals, so each holds a single digit after
				// Trim; a value of 1 is written as "1".
				oWriter.WriteElement("RepDsc_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdsc_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// The _N group covers seven fields: RepDsc, RepDefAutTypeName, RepUserEmailSecAdm,
				// RepAnoUserGUID, RepAnoUserSDRoleId, RepDefRoleId and RepDefSecPolId.
				oWriter.WriteElement("RepDefAutTypeName_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefauttypename_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepUserEmailSecAdm_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repuseremailsecadm_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepAnoUserGUID_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanouserguid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepAnoUserSDRoleId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repanousersdroleid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepDefRoleId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefroleid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Last element of the state block; the namespace check after it is the last one in
				// the method.
				oWriter.WriteElement("RepDefSecPolId_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepository_Repdefsecpolid_N), 1, 0)));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			// Closes the root opened by WriteStartElement(sName). Every child before it, including
			// the nil date elements, has already been closed, so this call ends only the root
			// element.
			oWriter.WriteEndElement();
		}
	}
}
