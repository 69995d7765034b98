/*
 * Fills one application record from an XML element by walking its child elements with the supplied
 * GXXMLReader and copying each recognised child into the matching private field. Numbers, flags
 * and timestamps are converted from text, and the three nested collections are created on demand
 * and left to read their own children. A single while loop runs a fixed, ordered series of name
 * checks per pass, so several consecutive children can be consumed in one pass. The reader
 * position, the pass counter and the success flag are shared by every branch. An unrecognised
 * child stops the walk, adds text to the context's SOAP error message and yields a negative return
 * value.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// SdtApplication
	/// </summary>
	public partial class SdtApplication : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Reads the children of the current element into this object and returns the last reader
		/// status. A positive value means the walk ended normally at the element's closing tag. A
		/// value of zero or below means the reader ran out of input or a child was not recognised;
		/// in the second case the value is minus the number of passes made. Children that do not
		/// appear in the XML leave their fields unchanged, because nothing is reset before reading.
		/// Any caller that reuses an instance therefore keeps the old values for absent elements.
		/// </summary>
		public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,  String sName )
		{
			// Starts at 1 so that an empty, self-closing element returns success without entering
			// the loop and without touching any field.
			short gxTags = 1 ;
			// The qualified name of the enclosing element is kept in a member, not a local of this
			// method, so the loop can recognise this element's closing tag. Children are matched
			// on LocalName instead, which ignores any namespace prefix.
			sTagName = oReader.Name;
			// Only an element with content is walked; for a self-closing element the reader is
			// left where it is and the method returns the initial 1.
			if ( oReader.IsSimple == 0 )
			{
				// Moves from the opening tag to the first child node. The loop condition checks
				// the status returned here before any child is examined.
				gxTags = oReader.Read();
				// Counts loop passes rather than fields, and is reset on each call so the error
				// code reflects only this element.
				nOutParmCount = 0;
				// The loop keeps going while the current node is not this element's closing tag,
				// meaning its name differs or it is a start element of the same name. It also
				// needs the last Read to have returned a positive status. It exits on the closing
				// tag, at end of input, or when an error sets gxTags to a negative value.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					// Cleared at the start of every pass and set by any branch that consumes a
					// child with a positive reader status. If it is still 0 after all checks, no
					// child was recognised in this pass and the walk fails.
					readOk = 0;
					// The checks below are independent ifs, not else-ifs, and each matching branch
					// advances the reader. The next check therefore sees the following sibling, so
					// children in this exact order are all read in one pass. For example, with
					// children in the order AppGUID then RepId, pass one skips the RepId check,
					// reads AppGUID and ends with the reader on RepId. Pass two then matches RepId
					// at the top. Reordering these checks changes how many passes a given document
					// takes.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepId") )
					{
						// NumberUtil.Val parses the text with "." as the decimal separator. The
						// cast to int drops any fraction, so a value of 12.7 is stored as 12.
						gxTv_SdtApplication_Repid = (int)(NumberUtil.Val( oReader.Value, "."));
						// A match only counts as a successful read if the status from the previous
						// Read is still positive. This guard repeats in every branch because an
						// earlier branch in the same pass may already have moved the reader.
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						// Advances past this child so that the next name check, or the loop
						// condition, sees the following node.
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppId") )
					{
						// Parsed in the same way as RepId but held as a long, which gives the
						// identifier fields a wider range than the int fields.
						gxTv_SdtApplication_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppGUID") )
					{
						// Text children are stored exactly as the reader returns them; this method
						// applies no trimming, length limit or null substitution.
						gxTv_SdtApplication_Appguid = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppVer") )
					{
						gxTv_SdtApplication_Appver = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppName") )
					{
						gxTv_SdtApplication_Appname = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDsc") )
					{
						gxTv_SdtApplication_Appdsc = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvId") )
					{
						gxTv_SdtApplication_Appcurenvid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvOrder") )
					{
						gxTv_SdtApplication_Appcurenvorder = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppComName") )
					{
						gxTv_SdtApplication_Appcomname = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCopyright") )
					{
						gxTv_SdtApplication_Appcopyright = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppParAppId") )
					{
						gxTv_SdtApplication_Appparappid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppBaseAppId") )
					{
						gxTv_SdtApplication_Appbaseappid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppRetMnuOptWithoutPrm") )
					{
						// A flag becomes true only when its text equals "true" or "1" under
						// StringUtil.StrCmp. Any other text, including "false", "0" or an empty
						// value, becomes false.
						gxTv_SdtApplication_Appretmnuoptwithoutprm = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppAccessReqPrm") )
					{
						gxTv_SdtApplication_Appaccessreqprm = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppOrder") )
					{
						gxTv_SdtApplication_Apporder = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppIsBaseApplication") )
					{
						gxTv_SdtApplication_Appisbaseapplication = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliId") )
					{
						gxTv_SdtApplication_Appcliid = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSecret") )
					{
						gxTv_SdtApplication_Appclisecret = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAccessUniqueByUser") )
					{
						gxTv_SdtApplication_Appcliaccessuniquebyuser = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliRevoked") )
					{
						// A timestamp of all zeros, or an element marked with the xsi:nil
						// attribute, is stored as DateTime.MinValue instead of being parsed. That
						// gives an empty date one fixed value that later code can test for.
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appclirevoked = DateTime.MinValue;
						}
						else
						{
							// Otherwise the text is read as fixed positions of the form
							// YYYY-MM-DDTHH:MM:SS. StringUtil.Substring is 1-based, so the year is
							// taken from characters 1–4, the month from 6–7, the day from 9–10,
							// the hour from 12–13, the minutes from 15–16 and the seconds from
							// 18–19. Each piece goes through Val, is rounded to even and cast to
							// short before the context's local utilities build the DateTime. Any
							// time-zone suffix after character 19 is ignored.
							gxTv_SdtApplication_Appclirevoked = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowRemoteAuth") )
					{
						gxTv_SdtApplication_Appcliallowremoteauth = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserRoles") )
					{
						gxTv_SdtApplication_Appcliallowgetuserroles = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserAdditionalData") )
					{
						gxTv_SdtApplication_Appcliallowgetuseradditionaldata = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliLocalLoginURL") )
					{
						gxTv_SdtApplication_Appclilocalloginurl = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteDomain") )
					{
						gxTv_SdtApplication_Appclisitedomain = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteURL") )
					{
						gxTv_SdtApplication_Appclisiteurl = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliImageURL") )
					{
						gxTv_SdtApplication_Appcliimageurl = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliEncKey") )
					{
						gxTv_SdtApplication_Appclienckey = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliUserGUID") )
					{
						gxTv_SdtApplication_Appcliuserguid = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAutoRegAnomymousUser") )
					{
						gxTv_SdtApplication_Appcliautoreganomymoususer = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliDefPrmGUID") )
					{
						gxTv_SdtApplication_Appclidefprmguid = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppType") )
					{
						// Parsed like the other numbers but narrowed to short; a fractional part
						// is dropped by the cast.
						gxTv_SdtApplication_Apptype = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeId") )
					{
						gxTv_SdtApplication_Apptypeid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Lng") )
					{
						// The nested collection is created only when its element is first met,
						// bound to the current context together with the item type names it needs
						// to build its rows. An instance that never sees this element keeps
						// whatever collection reference it already had.
						if ( gxTv_SdtApplication_Lng == null )
						{
							gxTv_SdtApplication_Lng = new GxSilentTrnGridCollection( context, "Application.Language", "jalnora.security", "SdtApplication_Language", "Jalnora.Security.API.MySQL");
						}
						// The collection reads its children only when the element has content or
						// carries attributes. An empty element with no attributes leaves the new
						// or existing collection unchanged, and gxTags keeps the positive status
						// from the previous Read, so the match still counts.
						if ( (oReader.IsSimple == 0) || (oReader.AttributeCount > 0) )
						{
							// The collection's own status replaces gxTags. If it is zero or below,
							// this match does not set readOk, and the loop condition stops the
							// walk after the pass.
							gxTags = ((GeneXus.Utils.GxSimpleCollection)gxTv_SdtApplication_Lng).readxml(oReader, "Lng");
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						// Moves on from wherever the collection's reading left the reader, so the
						// next checks see the following sibling.
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Prop") )
					{
						if ( gxTv_SdtApplication_Prop == null )
						{
							// Same lazy creation as the Lng collection, bound to the property item
							// type.
							gxTv_SdtApplication_Prop = new GxSilentTrnGridCollection( context, "Application.Property", "jalnora.security", "SdtApplication_Property", "Jalnora.Security.API.MySQL");
						}
						if ( (oReader.IsSimple == 0) || (oReader.AttributeCount > 0) )
						{
							gxTags = ((GeneXus.Utils.GxSimpleCollection)gxTv_SdtApplication_Prop).readxml(oReader, "Prop");
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Num") )
					{
						if ( gxTv_SdtApplication_Num == null )
						{
							// Same lazy creation as the other two collections, bound to the
							// numerator item type.
							gxTv_SdtApplication_Num = new GxSilentTrnGridCollection( context, "Application.Numerator", "jalnora.security", "SdtApplication_Numerator", "Jalnora.Security.API.MySQL");
						}
						if ( (oReader.IsSimple == 0) || (oReader.AttributeCount > 0) )
						{
							gxTags = ((GeneXus.Utils.GxSimpleCollection)gxTv_SdtApplication_Num).readxml(oReader, "Num");
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreDate") )
					{
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appcredate = DateTime.MinValue;
						}
						else
						{
							// Same fixed-position timestamp parsing as AppCliRevoked. A value
							// shorter than 19 characters yields shorter or empty substrings, and
							// what those become depends on Val and YMDHMSToT.
							gxTv_SdtApplication_Appcredate = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreUser") )
					{
						gxTv_SdtApplication_Appcreuser = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdDate") )
					{
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appupddate = DateTime.MinValue;
						}
						else
						{
							// Same zero-or-nil check and fixed-position parsing as the other
							// timestamps.
							gxTv_SdtApplication_Appupddate = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdUser") )
					{
						gxTv_SdtApplication_Appupduser = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
					{
						// Stored as raw text like the other string children; this method does not
						// check it against any set of allowed values.
						gxTv_SdtApplication_Mode = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
					{
						// Read as a number and narrowed to short, the same way as the _N children
						// further down.
						gxTv_SdtApplication_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					// From here a second group of children, each named with a _Z suffix, fills a
					// parallel set of fields. Each uses the same conversion as its unsuffixed
					// counterpart: int, long, short, string, flag or timestamp. These children
					// must also follow this order to be read in one pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepId_Z") )
					{
						gxTv_SdtApplication_Repid_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppId_Z") )
					{
						gxTv_SdtApplication_Appid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppGUID_Z") )
					{
						gxTv_SdtApplication_Appguid_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppVer_Z") )
					{
						gxTv_SdtApplication_Appver_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppName_Z") )
					{
						gxTv_SdtApplication_Appname_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDsc_Z") )
					{
						gxTv_SdtApplication_Appdsc_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvId_Z") )
					{
						gxTv_SdtApplication_Appcurenvid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvOrder_Z") )
					{
						gxTv_SdtApplication_Appcurenvorder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppComName_Z") )
					{
						gxTv_SdtApplication_Appcomname_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCopyright_Z") )
					{
						gxTv_SdtApplication_Appcopyright_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppParAppId_Z") )
					{
						gxTv_SdtApplication_Appparappid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppBaseAppId_Z") )
					{
						gxTv_SdtApplication_Appbaseappid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppRetMnuOptWithoutPrm_Z") )
					{
						// The flag conversion is the same as for the unsuffixed flags: only "true"
						// or "1" becomes true.
						gxTv_SdtApplication_Appretmnuoptwithoutprm_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppAccessReqPrm_Z") )
					{
						gxTv_SdtApplication_Appaccessreqprm_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppOrder_Z") )
					{
						gxTv_SdtApplication_Apporder_Z = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppIsBaseApplication_Z") )
					{
						gxTv_SdtApplication_Appisbaseapplication_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliId_Z") )
					{
						gxTv_SdtApplication_Appcliid_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSecret_Z") )
					{
						gxTv_SdtApplication_Appclisecret_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAccessUniqueByUser_Z") )
					{
						gxTv_SdtApplication_Appcliaccessuniquebyuser_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliRevoked_Z") )
					{
						// The empty-date rule is shared with the unsuffixed timestamps, so an
						// all-zero or nil value becomes DateTime.MinValue here too.
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appclirevoked_Z = DateTime.MinValue;
						}
						else
						{
							// Uses the same fixed character positions as the unsuffixed timestamp
							// parsing.
							gxTv_SdtApplication_Appclirevoked_Z = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowRemoteAuth_Z") )
					{
						gxTv_SdtApplication_Appcliallowremoteauth_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserRoles_Z") )
					{
						gxTv_SdtApplication_Appcliallowgetuserroles_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserAdditionalData_Z") )
					{
						gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliLocalLoginURL_Z") )
					{
						gxTv_SdtApplication_Appclilocalloginurl_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteDomain_Z") )
					{
						gxTv_SdtApplication_Appclisitedomain_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteURL_Z") )
					{
						gxTv_SdtApplication_Appclisiteurl_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliImageURL_Z") )
					{
						gxTv_SdtApplication_Appcliimageurl_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliEncKey_Z") )
					{
						gxTv_SdtApplication_Appclienckey_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliUserGUID_Z") )
					{
						gxTv_SdtApplication_Appcliuserguid_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAutoRegAnomymousUser_Z") )
					{
						gxTv_SdtApplication_Appcliautoreganomymoususer_Z = (bool)(Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliDefPrmGUID_Z") )
					{
						gxTv_SdtApplication_Appclidefprmguid_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppType_Z") )
					{
						gxTv_SdtApplication_Apptype_Z = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeId_Z") )
					{
						gxTv_SdtApplication_Apptypeid_Z = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreDate_Z") )
					{
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appcredate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtApplication_Appcredate_Z = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreUser_Z") )
					{
						gxTv_SdtApplication_Appcreuser_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdDate_Z") )
					{
						if ( (StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00")==0) || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_SdtApplication_Appupddate_Z = DateTime.MinValue;
						}
						else
						{
							gxTv_SdtApplication_Appupddate_Z = context.localUtil.YMDHMSToT( (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), "."), 18, MidpointRounding.ToEven)), (short)(Math.Round(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), "."), 18, MidpointRounding.ToEven)));
						}
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdUser_Z") )
					{
						gxTv_SdtApplication_Appupduser_Z = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					// A third group, with an _N suffix, follows. Every child in it is parsed with
					// Val and narrowed to short, whatever the type of the field it sits beside. A
					// text such as "1" is stored as 1, and a fraction is dropped by the cast.
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppName_N") )
					{
						gxTv_SdtApplication_Appname_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppDsc_N") )
					{
						gxTv_SdtApplication_Appdsc_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvId_N") )
					{
						gxTv_SdtApplication_Appcurenvid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCurEnvOrder_N") )
					{
						gxTv_SdtApplication_Appcurenvorder_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppComName_N") )
					{
						gxTv_SdtApplication_Appcomname_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCopyright_N") )
					{
						gxTv_SdtApplication_Appcopyright_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppParAppId_N") )
					{
						gxTv_SdtApplication_Appparappid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppBaseAppId_N") )
					{
						gxTv_SdtApplication_Appbaseappid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliId_N") )
					{
						gxTv_SdtApplication_Appcliid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSecret_N") )
					{
						gxTv_SdtApplication_Appclisecret_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliRevoked_N") )
					{
						gxTv_SdtApplication_Appclirevoked_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowRemoteAuth_N") )
					{
						gxTv_SdtApplication_Appcliallowremoteauth_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserRoles_N") )
					{
						gxTv_SdtApplication_Appcliallowgetuserroles_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliAllowGetUserAdditionalData_N") )
					{
						gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliLocalLoginURL_N") )
					{
						gxTv_SdtApplication_Appclilocalloginurl_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteDomain_N") )
					{
						gxTv_SdtApplication_Appclisitedomain_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliSiteURL_N") )
					{
						gxTv_SdtApplication_Appclisiteurl_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliImageURL_N") )
					{
						gxTv_SdtApplication_Appcliimageurl_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliUserGUID_N") )
					{
						gxTv_SdtApplication_Appcliuserguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCliDefPrmGUID_N") )
					{
						gxTv_SdtApplication_Appclidefprmguid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppTypeId_N") )
					{
						gxTv_SdtApplication_Apptypeid_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreDate_N") )
					{
						gxTv_SdtApplication_Appcredate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppCreUser_N") )
					{
						gxTv_SdtApplication_Appcreuser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdDate_N") )
					{
						gxTv_SdtApplication_Appupddate_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppUpdUser_N") )
					{
						gxTv_SdtApplication_Appupduser_N = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					// Counts this pass whether or not any child matched. The value is at least 1
					// before the error check, so the error code below is always negative.
					nOutParmCount = (short)(nOutParmCount+1);
					// No branch in this pass consumed a child with a positive status. This happens
					// when the current node's local name matches none of the checks, or when every
					// match came after the reader had already failed.
					if ( readOk == 0 )
					{
						// Error text is appended, never replaced, so messages from earlier
						// failures in the same context are kept. This first line names the
						// enclosing element by its qualified name.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						// Adds the raw XML at the reader's current position, which is the node
						// that could not be matched, to help locate the problem.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// Sets a negative status equal to minus the pass count. For example, a
						// failure on the third pass returns -3, and the loop condition ends the
						// walk at once.
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			// Returns 1 for a self-closing element, the last positive Read status after a normal
			// walk, and zero or a negative value when input ran out or a child was rejected.
			return gxTags ;
		}

	}
}
