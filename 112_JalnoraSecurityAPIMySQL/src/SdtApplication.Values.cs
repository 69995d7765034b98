/*
 * Exposes the fields of an application record as properties that are serialized under fixed XML
 * and SOAP element names, on top of the GeneXus silent-transaction base class. Setting RepId or
 * AppId to a different value moves the record into insert mode. It also clears every stored _Z
 * value and marks each row of the Lng, Prop and Num child collections for insert and as modified.
 * Many attributes carry an _N flag: their setter clears it, SetNull sets it to 1 and resets the
 * value to its type's default, and IsNull tests it. AppCliRevoked is offered both as a
 * serializable string and as a DateTime that the serializers skip.
 */
using System;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	public partial class SdtApplication : GxSilentTrnSdt, IRequiresSessionState
    {
		/// <summary>
		/// Serialized as element "RepId" in both XML and SOAP output; the value is one of the two
		/// key fields whose change resets the record.
		/// </summary>
		[XmlElement(ElementName = "RepId")]
		[SoapElement(ElementName = "RepId")]
		public int gxTpr_Repid
		{
			get
			{
				return gxTv_SdtApplication_Repid;
			}
			set
			{
				// The reset runs only on a real change, so assigning the current value again (for
				// example 5 over 5) leaves the mode, the _Z values and the child rows untouched,
				// while 5 to 7 triggers all of it.
				if (gxTv_SdtApplication_Repid != value)
				{
					// The mode string is set before anything else, so the record is treated as a
					// new row to insert under the new key rather than an update of the old one.
					gxTv_SdtApplication_Mode = "INS";
					// Clears the _Z counterpart of every attribute in turn, including the two key
					// fields, so none of them still holds a value taken while the record had its
					// previous key.
					this.gxTv_SdtApplication_Repid_Z_SetNull();
					this.gxTv_SdtApplication_Appid_Z_SetNull();
					this.gxTv_SdtApplication_Appguid_Z_SetNull();
					this.gxTv_SdtApplication_Appver_Z_SetNull();
					this.gxTv_SdtApplication_Appname_Z_SetNull();
					this.gxTv_SdtApplication_Appdsc_Z_SetNull();
					this.gxTv_SdtApplication_Appcurenvid_Z_SetNull();
					this.gxTv_SdtApplication_Appcurenvorder_Z_SetNull();
					this.gxTv_SdtApplication_Appcomname_Z_SetNull();
					this.gxTv_SdtApplication_Appcopyright_Z_SetNull();
					this.gxTv_SdtApplication_Appparappid_Z_SetNull();
					this.gxTv_SdtApplication_Appbaseappid_Z_SetNull();
					this.gxTv_SdtApplication_Appretmnuoptwithoutprm_Z_SetNull();
					this.gxTv_SdtApplication_Appaccessreqprm_Z_SetNull();
					this.gxTv_SdtApplication_Apporder_Z_SetNull();
					this.gxTv_SdtApplication_Appisbaseapplication_Z_SetNull();
					this.gxTv_SdtApplication_Appcliid_Z_SetNull();
					this.gxTv_SdtApplication_Appclisecret_Z_SetNull();
					this.gxTv_SdtApplication_Appcliaccessuniquebyuser_Z_SetNull();
					this.gxTv_SdtApplication_Appclirevoked_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowremoteauth_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowgetuserroles_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z_SetNull();
					this.gxTv_SdtApplication_Appclilocalloginurl_Z_SetNull();
					this.gxTv_SdtApplication_Appclisitedomain_Z_SetNull();
					this.gxTv_SdtApplication_Appclisiteurl_Z_SetNull();
					this.gxTv_SdtApplication_Appcliimageurl_Z_SetNull();
					this.gxTv_SdtApplication_Appclienckey_Z_SetNull();
					this.gxTv_SdtApplication_Appcliuserguid_Z_SetNull();
					this.gxTv_SdtApplication_Appcliautoreganomymoususer_Z_SetNull();
					this.gxTv_SdtApplication_Appclidefprmguid_Z_SetNull();
					this.gxTv_SdtApplication_Apptype_Z_SetNull();
					this.gxTv_SdtApplication_Apptypeid_Z_SetNull();
					this.gxTv_SdtApplication_Appcredate_Z_SetNull();
					this.gxTv_SdtApplication_Appcreuser_Z_SetNull();
					this.gxTv_SdtApplication_Appupddate_Z_SetNull();
					this.gxTv_SdtApplication_Appupduser_Z_SetNull();
					// A child collection may not have been created yet; a null collection is
					// skipped rather than walked.
					if (gxTv_SdtApplication_Lng != null)
					{
						GxSilentTrnGridCollection lng = gxTv_SdtApplication_Lng;
						// Items are fetched by a 1-based position from 1 through Count inclusive,
						// so an empty collection runs the body zero times.
						for (short num1 = 1; num1 <= lng.Count; num1++)
						{
							// The cast expects every item in this collection to be a
							// SdtApplication_Language; any other item type would throw
							// InvalidCastException here.
							SdtApplication_Language language1 = (SdtApplication_Language)lng.Item(num1);
							// Each language row is marked for insert and flagged as modified, so
							// it follows the parent as a new row under the new key.
							language1.gxTpr_Mode = "INS";
							language1.gxTpr_Modified = 1;
						}
					}
					// Same treatment for the property rows: null collection skipped, every
					// existing row switched to insert and marked modified.
					if (gxTv_SdtApplication_Prop != null)
					{
						GxSilentTrnGridCollection prop = gxTv_SdtApplication_Prop;
						for (short num2 = 1; num2 <= prop.Count; num2++)
						{
							SdtApplication_Property property1 = (SdtApplication_Property)prop.Item(num2);
							property1.gxTpr_Mode = "INS";
							property1.gxTpr_Modified = 1;
						}
					}
					// Same treatment for the numerator rows, walked by 1-based position like the
					// other two collections.
					if (gxTv_SdtApplication_Num != null)
					{
						GxSilentTrnGridCollection num = gxTv_SdtApplication_Num;
						for (short num3 = 1; num3 <= num.Count; num3++)
						{
							SdtApplication_Numerator numerator1 = (SdtApplication_Numerator)num.Item(num3);
							numerator1.gxTpr_Mode = "INS";
							numerator1.gxTpr_Modified = 1;
						}
					}
				}
				// The new value is stored in both branches, after the reset, so an unchanged value
				// is simply written back.
				gxTv_SdtApplication_Repid = value;
			}
		}
		
		/// <summary>
		/// AppId behaves exactly like RepId: it is the second key field, and a change to it causes
		/// the same reset of mode, _Z values and child rows.
		/// </summary>
		[XmlElement(ElementName = "AppId")]
		[SoapElement(ElementName = "AppId")]
		public long gxTpr_Appid
		{
			get
			{
				return gxTv_SdtApplication_Appid;
			}
			set
			{
				// Comparison is on the long value, so changing AppId from 10 to 11 resets the
				// record, while setting 10 again does nothing but store it.
				if (gxTv_SdtApplication_Appid != value)
				{
					gxTv_SdtApplication_Mode = "INS";
					this.gxTv_SdtApplication_Repid_Z_SetNull();
					this.gxTv_SdtApplication_Appid_Z_SetNull();
					this.gxTv_SdtApplication_Appguid_Z_SetNull();
					this.gxTv_SdtApplication_Appver_Z_SetNull();
					this.gxTv_SdtApplication_Appname_Z_SetNull();
					this.gxTv_SdtApplication_Appdsc_Z_SetNull();
					this.gxTv_SdtApplication_Appcurenvid_Z_SetNull();
					this.gxTv_SdtApplication_Appcurenvorder_Z_SetNull();
					this.gxTv_SdtApplication_Appcomname_Z_SetNull();
					this.gxTv_SdtApplication_Appcopyright_Z_SetNull();
					this.gxTv_SdtApplication_Appparappid_Z_SetNull();
					this.gxTv_SdtApplication_Appbaseappid_Z_SetNull();
					this.gxTv_SdtApplication_Appretmnuoptwithoutprm_Z_SetNull();
					this.gxTv_SdtApplication_Appaccessreqprm_Z_SetNull();
					this.gxTv_SdtApplication_Apporder_Z_SetNull();
					this.gxTv_SdtApplication_Appisbaseapplication_Z_SetNull();
					this.gxTv_SdtApplication_Appcliid_Z_SetNull();
					this.gxTv_SdtApplication_Appclisecret_Z_SetNull();
					this.gxTv_SdtApplication_Appcliaccessuniquebyuser_Z_SetNull();
					this.gxTv_SdtApplication_Appclirevoked_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowremoteauth_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowgetuserroles_Z_SetNull();
					this.gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z_SetNull();
					this.gxTv_SdtApplication_Appclilocalloginurl_Z_SetNull();
					this.gxTv_SdtApplication_Appclisitedomain_Z_SetNull();
					this.gxTv_SdtApplication_Appclisiteurl_Z_SetNull();
					this.gxTv_SdtApplication_Appcliimageurl_Z_SetNull();
					this.gxTv_SdtApplication_Appclienckey_Z_SetNull();
					this.gxTv_SdtApplication_Appcliuserguid_Z_SetNull();
					this.gxTv_SdtApplication_Appcliautoreganomymoususer_Z_SetNull();
					this.gxTv_SdtApplication_Appclidefprmguid_Z_SetNull();
					this.gxTv_SdtApplication_Apptype_Z_SetNull();
					this.gxTv_SdtApplication_Apptypeid_Z_SetNull();
					this.gxTv_SdtApplication_Appcredate_Z_SetNull();
					this.gxTv_SdtApplication_Appcreuser_Z_SetNull();
					this.gxTv_SdtApplication_Appupddate_Z_SetNull();
					this.gxTv_SdtApplication_Appupduser_Z_SetNull();
					if (gxTv_SdtApplication_Lng != null)
					{
						GxSilentTrnGridCollection lng = gxTv_SdtApplication_Lng;
						for (short num1 = 1; num1 <= lng.Count; num1++)
						{
							SdtApplication_Language language1 = (SdtApplication_Language)lng.Item(num1);
							language1.gxTpr_Mode = "INS";
							language1.gxTpr_Modified = 1;
						}
					}
					if (gxTv_SdtApplication_Prop != null)
					{
						GxSilentTrnGridCollection prop = gxTv_SdtApplication_Prop;
						for (short num2 = 1; num2 <= prop.Count; num2++)
						{
							SdtApplication_Property property1 = (SdtApplication_Property)prop.Item(num2);
							property1.gxTpr_Mode = "INS";
							property1.gxTpr_Modified = 1;
						}
					}
					if (gxTv_SdtApplication_Num != null)
					{
						GxSilentTrnGridCollection num = gxTv_SdtApplication_Num;
						for (short num3 = 1; num3 <= num.Count; num3++)
						{
							SdtApplication_Numerator numerator1 = (SdtApplication_Numerator)num.Item(num3);
							numerator1.gxTpr_Mode = "INS";
							numerator1.gxTpr_Modified = 1;
						}
					}
				}
				// Stored after the reset, as in the RepId setter.
				gxTv_SdtApplication_Appid = value;
			}
		}
		
		/// <summary>
		/// AppGUID is a plain pass-through with no null flag, and changing it does not alter the
		/// mode or the child rows, unlike the two key fields.
		/// </summary>
		[XmlElement(ElementName = "AppGUID")]
		[SoapElement(ElementName = "AppGUID")]
		public string gxTpr_Appguid
		{
			get
			{
				return gxTv_SdtApplication_Appguid;
			}
			set
			{
				gxTv_SdtApplication_Appguid = value;
			}
		}
		
		/// <summary>
		/// AppVer is also a plain pass-through without a null flag.
		/// </summary>
		[XmlElement(ElementName = "AppVer")]
		[SoapElement(ElementName = "AppVer")]
		public string gxTpr_Appver
		{
			get
			{
				return gxTv_SdtApplication_Appver;
			}
			set
			{
				gxTv_SdtApplication_Appver = value;
			}
		}
		
		/// <summary>
		/// AppName is a nullable attribute: its null state is kept in the _N flag, not in the
		/// string itself.
		/// </summary>
		[XmlElement(ElementName = "AppName")]
		[SoapElement(ElementName = "AppName")]
		public string gxTpr_Appname
		{
			get
			{
				return gxTv_SdtApplication_Appname;
			}
			set
			{
				// Any assignment, even an empty string, clears the flag, so the value then counts
				// as present.
				gxTv_SdtApplication_Appname_N = 0;
				gxTv_SdtApplication_Appname = value;
			}
		}
		
		/// <summary>
		/// Marks AppName as null and empties the string; after this IsNull returns true, and
		/// assigning "" afterwards makes it false again although the text is the same.
		/// </summary>
		public void gxTv_SdtApplication_Appname_SetNull()
		{
			gxTv_SdtApplication_Appname_N = 1;
			gxTv_SdtApplication_Appname = "";
		}
		
		/// <summary>
		/// Reports only the flag; an empty string set through the property still reports false.
		/// </summary>
		public bool gxTv_SdtApplication_Appname_IsNull()
		{
			return (gxTv_SdtApplication_Appname_N==1);
		}
		
		/// <summary>
		/// AppDsc follows the same flag pattern as AppName.
		/// </summary>
		[XmlElement(ElementName = "AppDsc")]
		[SoapElement(ElementName = "AppDsc")]
		public string gxTpr_Appdsc
		{
			get
			{
				return gxTv_SdtApplication_Appdsc;
			}
			set
			{
				gxTv_SdtApplication_Appdsc_N = 0;
				gxTv_SdtApplication_Appdsc = value;
			}
		}
		
		public void gxTv_SdtApplication_Appdsc_SetNull()
		{
			// Null for a string attribute means flag 1 plus an empty string.
			gxTv_SdtApplication_Appdsc_N = 1;
			gxTv_SdtApplication_Appdsc = "";
		}
		
		public bool gxTv_SdtApplication_Appdsc_IsNull()
		{
			return (gxTv_SdtApplication_Appdsc_N==1);
		}
		
		/// <summary>
		/// AppCurEnvId is a nullable long; the flag tells a real 0 apart from null.
		/// </summary>
		[XmlElement(ElementName = "AppCurEnvId")]
		[SoapElement(ElementName = "AppCurEnvId")]
		public long gxTpr_Appcurenvid
		{
			get
			{
				return gxTv_SdtApplication_Appcurenvid;
			}
			set
			{
				gxTv_SdtApplication_Appcurenvid_N = 0;
				gxTv_SdtApplication_Appcurenvid = value;
			}
		}
		
		/// <summary>
		/// Null is stored as flag 1 and value 0L, so reading the property after this returns 0 and
		/// only IsNull shows the difference.
		/// </summary>
		public void gxTv_SdtApplication_Appcurenvid_SetNull()
		{
			gxTv_SdtApplication_Appcurenvid_N = 1;
			gxTv_SdtApplication_Appcurenvid = 0L;
		}
		
		public bool gxTv_SdtApplication_Appcurenvid_IsNull()
		{
			return (gxTv_SdtApplication_Appcurenvid_N==1);
		}
		
		/// <summary>
		/// AppCurEnvOrder is a nullable int following the same flag pattern, with 0 as its null
		/// value.
		/// </summary>
		[XmlElement(ElementName = "AppCurEnvOrder")]
		[SoapElement(ElementName = "AppCurEnvOrder")]
		public int gxTpr_Appcurenvorder
		{
			get
			{
				return gxTv_SdtApplication_Appcurenvorder;
			}
			set
			{
				gxTv_SdtApplication_Appcurenvorder_N = 0;
				gxTv_SdtApplication_Appcurenvorder = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcurenvorder_SetNull()
		{
			gxTv_SdtApplication_Appcurenvorder_N = 1;
			gxTv_SdtApplication_Appcurenvorder = 0;
		}
		
		public bool gxTv_SdtApplication_Appcurenvorder_IsNull()
		{
			return (gxTv_SdtApplication_Appcurenvorder_N==1);
		}
		
		/// <summary>
		/// AppComName is a nullable string with the same flag handling as AppName.
		/// </summary>
		[XmlElement(ElementName = "AppComName")]
		[SoapElement(ElementName = "AppComName")]
		public string gxTpr_Appcomname
		{
			get
			{
				return gxTv_SdtApplication_Appcomname;
			}
			set
			{
				gxTv_SdtApplication_Appcomname_N = 0;
				gxTv_SdtApplication_Appcomname = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcomname_SetNull()
		{
			gxTv_SdtApplication_Appcomname_N = 1;
			gxTv_SdtApplication_Appcomname = "";
		}
		
		public bool gxTv_SdtApplication_Appcomname_IsNull()
		{
			return (gxTv_SdtApplication_Appcomname_N==1);
		}
		
		/// <summary>
		/// AppCopyright is a nullable string with the same flag handling.
		/// </summary>
		[XmlElement(ElementName = "AppCopyright")]
		[SoapElement(ElementName = "AppCopyright")]
		public string gxTpr_Appcopyright
		{
			get
			{
				return gxTv_SdtApplication_Appcopyright;
			}
			set
			{
				gxTv_SdtApplication_Appcopyright_N = 0;
				gxTv_SdtApplication_Appcopyright = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcopyright_SetNull()
		{
			gxTv_SdtApplication_Appcopyright_N = 1;
			gxTv_SdtApplication_Appcopyright = "";
		}
		
		public bool gxTv_SdtApplication_Appcopyright_IsNull()
		{
			return (gxTv_SdtApplication_Appcopyright_N==1);
		}
		
		/// <summary>
		/// AppParAppId is a nullable long; null reads back as 0L with the flag at 1.
		/// </summary>
		[XmlElement(ElementName = "AppParAppId")]
		[SoapElement(ElementName = "AppParAppId")]
		public long gxTpr_Appparappid
		{
			get
			{
				return gxTv_SdtApplication_Appparappid;
			}
			set
			{
				gxTv_SdtApplication_Appparappid_N = 0;
				gxTv_SdtApplication_Appparappid = value;
			}
		}
		
		public void gxTv_SdtApplication_Appparappid_SetNull()
		{
			gxTv_SdtApplication_Appparappid_N = 1;
			gxTv_SdtApplication_Appparappid = 0L;
		}
		
		public bool gxTv_SdtApplication_Appparappid_IsNull()
		{
			return (gxTv_SdtApplication_Appparappid_N==1);
		}
		
		/// <summary>
		/// AppBaseAppId is a nullable long handled the same way as AppParAppId.
		/// </summary>
		[XmlElement(ElementName = "AppBaseAppId")]
		[SoapElement(ElementName = "AppBaseAppId")]
		public long gxTpr_Appbaseappid
		{
			get
			{
				return gxTv_SdtApplication_Appbaseappid;
			}
			set
			{
				gxTv_SdtApplication_Appbaseappid_N = 0;
				gxTv_SdtApplication_Appbaseappid = value;
			}
		}
		
		public void gxTv_SdtApplication_Appbaseappid_SetNull()
		{
			gxTv_SdtApplication_Appbaseappid_N = 1;
			gxTv_SdtApplication_Appbaseappid = 0L;
		}
		
		public bool gxTv_SdtApplication_Appbaseappid_IsNull()
		{
			return (gxTv_SdtApplication_Appbaseappid_N==1);
		}
		
		/// <summary>
		/// This flag has no null state: false is both its default and a stored value, and there is
		/// no SetNull or IsNull for it.
		/// </summary>
		[XmlElement(ElementName = "AppRetMnuOptWithoutPrm")]
		[SoapElement(ElementName = "AppRetMnuOptWithoutPrm")]
		public bool gxTpr_Appretmnuoptwithoutprm
		{
			get
			{
				return gxTv_SdtApplication_Appretmnuoptwithoutprm;
			}
			set
			{
				gxTv_SdtApplication_Appretmnuoptwithoutprm = value;
			}
		}
		
		/// <summary>
		/// AppAccessReqPrm is a plain bool with no null flag.
		/// </summary>
		[XmlElement(ElementName = "AppAccessReqPrm")]
		[SoapElement(ElementName = "AppAccessReqPrm")]
		public bool gxTpr_Appaccessreqprm
		{
			get
			{
				return gxTv_SdtApplication_Appaccessreqprm;
			}
			set
			{
				gxTv_SdtApplication_Appaccessreqprm = value;
			}
		}
		
		/// <summary>
		/// AppOrder is a plain int with no null flag, so 0 cannot be told apart from unset.
		/// </summary>
		[XmlElement(ElementName = "AppOrder")]
		[SoapElement(ElementName = "AppOrder")]
		public int gxTpr_Apporder
		{
			get
			{
				return gxTv_SdtApplication_Apporder;
			}
			set
			{
				gxTv_SdtApplication_Apporder = value;
			}
		}
		
		/// <summary>
		/// AppIsBaseApplication is a plain bool with no null flag.
		/// </summary>
		[XmlElement(ElementName = "AppIsBaseApplication")]
		[SoapElement(ElementName = "AppIsBaseApplication")]
		public bool gxTpr_Appisbaseapplication
		{
			get
			{
				return gxTv_SdtApplication_Appisbaseapplication;
			}
			set
			{
				gxTv_SdtApplication_Appisbaseapplication = value;
			}
		}
		
		/// <summary>
		/// AppCliId is a nullable string with the same _N flag handling as the other nullable text
		/// fields.
		/// </summary>
		[XmlElement(ElementName = "AppCliId")]
		[SoapElement(ElementName = "AppCliId")]
		public string gxTpr_Appcliid
		{
			get
			{
				return gxTv_SdtApplication_Appcliid;
			}
			set
			{
				gxTv_SdtApplication_Appcliid_N = 0;
				gxTv_SdtApplication_Appcliid = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcliid_SetNull()
		{
			gxTv_SdtApplication_Appcliid_N = 1;
			gxTv_SdtApplication_Appcliid = "";
		}
		
		public bool gxTv_SdtApplication_Appcliid_IsNull()
		{
			return (gxTv_SdtApplication_Appcliid_N==1);
		}
		
		/// <summary>
		/// AppCliSecret follows the same flag pattern; null is flag 1 with an empty string.
		/// </summary>
		[XmlElement(ElementName = "AppCliSecret")]
		[SoapElement(ElementName = "AppCliSecret")]
		public string gxTpr_Appclisecret
		{
			get
			{
				return gxTv_SdtApplication_Appclisecret;
			}
			set
			{
				gxTv_SdtApplication_Appclisecret_N = 0;
				gxTv_SdtApplication_Appclisecret = value;
			}
		}
		
		public void gxTv_SdtApplication_Appclisecret_SetNull()
		{
			gxTv_SdtApplication_Appclisecret_N = 1;
			gxTv_SdtApplication_Appclisecret = "";
		}
		
		public bool gxTv_SdtApplication_Appclisecret_IsNull()
		{
			return (gxTv_SdtApplication_Appclisecret_N==1);
		}
		
		/// <summary>
		/// AppCliAccessUniqueByUser is a plain bool with no null flag.
		/// </summary>
		[XmlElement(ElementName = "AppCliAccessUniqueByUser")]
		[SoapElement(ElementName = "AppCliAccessUniqueByUser")]
		public bool gxTpr_Appcliaccessuniquebyuser
		{
			get
			{
				return gxTv_SdtApplication_Appcliaccessuniquebyuser;
			}
			set
			{
				gxTv_SdtApplication_Appcliaccessuniquebyuser = value;
			}
		}
		
		/// <summary>
		/// String view of AppCliRevoked used for XML and SOAP; IsNullable lets the XML serializer
		/// write an explicit nil element when the getter returns null.
		/// </summary>
		[XmlElement(ElementName = "AppCliRevoked", IsNullable = true)]
		[SoapElement(ElementName = "AppCliRevoked")]
		public string gxTpr_Appclirevoked_Nullable
		{
			get
			{
				// DateTime.MinValue stands for "no date", so it is serialized as null instead of
				// as a formatted date.
				if (gxTv_SdtApplication_Appclirevoked == DateTime.MinValue)
					 return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtApplication_Appclirevoked).value ;
			}
			set
			{
				// The flag is cleared before the branch, so even a null input leaves IsNull false
				// while the stored date becomes MinValue.
				gxTv_SdtApplication_Appclirevoked_N = 0;
				// Null and the library's null-datetime string both map to MinValue; any other text
				// goes through DateTime.Parse, which uses the current culture and throws
				// FormatException on text it cannot read.
				if (value == null || value == GeneXus.Utils.GxDatetimeString.NullValue )
					gxTv_SdtApplication_Appclirevoked = DateTime.MinValue;
				else
					gxTv_SdtApplication_Appclirevoked = DateTime.Parse( value);
			}
		}
		
		/// <summary>
		/// DateTime view of the same field for code use; the serializers ignore it and use the
		/// string view above.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public DateTime gxTpr_Appclirevoked
		{
			get
			{
				return gxTv_SdtApplication_Appclirevoked;
			}
			set
			{
				gxTv_SdtApplication_Appclirevoked_N = 0;
				gxTv_SdtApplication_Appclirevoked = value;
			}
		}
		
		/// <summary>
		/// Null is flag 1 plus MinValue, which the string view then reports as null.
		/// </summary>
		public void gxTv_SdtApplication_Appclirevoked_SetNull()
		{
			gxTv_SdtApplication_Appclirevoked_N = 1;
			gxTv_SdtApplication_Appclirevoked = DateTime.MinValue;
		}
		
		public bool gxTv_SdtApplication_Appclirevoked_IsNull()
		{
			return (gxTv_SdtApplication_Appclirevoked_N==1);
		}
		
		/// <summary>
		/// Unlike the plain flags above, this bool has a null flag, so false and null are distinct
		/// states.
		/// </summary>
		[XmlElement(ElementName = "AppCliAllowRemoteAuth")]
		[SoapElement(ElementName = "AppCliAllowRemoteAuth")]
		public bool gxTpr_Appcliallowremoteauth
		{
			get
			{
				return gxTv_SdtApplication_Appcliallowremoteauth;
			}
			set
			{
				gxTv_SdtApplication_Appcliallowremoteauth_N = 0;
				gxTv_SdtApplication_Appcliallowremoteauth = value;
			}
		}
		
		/// <summary>
		/// Null is stored as flag 1 with the value false.
		/// </summary>
		public void gxTv_SdtApplication_Appcliallowremoteauth_SetNull()
		{
			gxTv_SdtApplication_Appcliallowremoteauth_N = 1;
			gxTv_SdtApplication_Appcliallowremoteauth = false;
		}
		
		public bool gxTv_SdtApplication_Appcliallowremoteauth_IsNull()
		{
			return (gxTv_SdtApplication_Appcliallowremoteauth_N==1);
		}
		
		/// <summary>
		/// AppCliAllowGetUserRoles is a nullable bool with the same handling as
		/// AppCliAllowRemoteAuth.
		/// </summary>
		[XmlElement(ElementName = "AppCliAllowGetUserRoles")]
		[SoapElement(ElementName = "AppCliAllowGetUserRoles")]
		public bool gxTpr_Appcliallowgetuserroles
		{
			get
			{
				return gxTv_SdtApplication_Appcliallowgetuserroles;
			}
			set
			{
				gxTv_SdtApplication_Appcliallowgetuserroles_N = 0;
				gxTv_SdtApplication_Appcliallowgetuserroles = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcliallowgetuserroles_SetNull()
		{
			gxTv_SdtApplication_Appcliallowgetuserroles_N = 1;
			gxTv_SdtApplication_Appcliallowgetuserroles = false;
		}
		
		public bool gxTv_SdtApplication_Appcliallowgetuserroles_IsNull()
		{
			return (gxTv_SdtApplication_Appcliallowgetuserroles_N==1);
		}
		
		/// <summary>
		/// AppCliAllowGetUserAdditionalData is a nullable bool with the same handling.
		/// </summary>
		[XmlElement(ElementName = "AppCliAllowGetUserAdditionalData")]
		[SoapElement(ElementName = "AppCliAllowGetUserAdditionalData")]
		public bool gxTpr_Appcliallowgetuseradditionaldata
		{
			get
			{
				return gxTv_SdtApplication_Appcliallowgetuseradditionaldata;
			}
			set
			{
				gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N = 0;
				gxTv_SdtApplication_Appcliallowgetuseradditionaldata = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcliallowgetuseradditionaldata_SetNull()
		{
			gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N = 1;
			gxTv_SdtApplication_Appcliallowgetuseradditionaldata = false;
		}
		
		public bool gxTv_SdtApplication_Appcliallowgetuseradditionaldata_IsNull()
		{
			return (gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N==1);
		}
		
		/// <summary>
		/// AppCliLocalLoginURL is a nullable string; null is flag 1 with an empty string.
		/// </summary>
		[XmlElement(ElementName = "AppCliLocalLoginURL")]
		[SoapElement(ElementName = "AppCliLocalLoginURL")]
		public string gxTpr_Appclilocalloginurl
		{
			get
			{
				return gxTv_SdtApplication_Appclilocalloginurl;
			}
			set
			{
				gxTv_SdtApplication_Appclilocalloginurl_N = 0;
				gxTv_SdtApplication_Appclilocalloginurl = value;
			}
		}
		
		public void gxTv_SdtApplication_Appclilocalloginurl_SetNull()
		{
			gxTv_SdtApplication_Appclilocalloginurl_N = 1;
			gxTv_SdtApplication_Appclilocalloginurl = "";
		}
		
		public bool gxTv_SdtApplication_Appclilocalloginurl_IsNull()
		{
			return (gxTv_SdtApplication_Appclilocalloginurl_N==1);
		}
		
		/// <summary>
		/// AppCliSiteDomain is a nullable string with the same handling.
		/// </summary>
		[XmlElement(ElementName = "AppCliSiteDomain")]
		[SoapElement(ElementName = "AppCliSiteDomain")]
		public string gxTpr_Appclisitedomain
		{
			get
			{
				return gxTv_SdtApplication_Appclisitedomain;
			}
			set
			{
				gxTv_SdtApplication_Appclisitedomain_N = 0;
				gxTv_SdtApplication_Appclisitedomain = value;
			}
		}
		
		public void gxTv_SdtApplication_Appclisitedomain_SetNull()
		{
			gxTv_SdtApplication_Appclisitedomain_N = 1;
			gxTv_SdtApplication_Appclisitedomain = "";
		}
		
		public bool gxTv_SdtApplication_Appclisitedomain_IsNull()
		{
			return (gxTv_SdtApplication_Appclisitedomain_N==1);
		}
		
		/// <summary>
		/// AppCliSiteURL is a nullable string with the same handling.
		/// </summary>
		[XmlElement(ElementName = "AppCliSiteURL")]
		[SoapElement(ElementName = "AppCliSiteURL")]
		public string gxTpr_Appclisiteurl
		{
			get
			{
				return gxTv_SdtApplication_Appclisiteurl;
			}
			set
			{
				gxTv_SdtApplication_Appclisiteurl_N = 0;
				gxTv_SdtApplication_Appclisiteurl = value;
			}
		}
		
		public void gxTv_SdtApplication_Appclisiteurl_SetNull()
		{
			gxTv_SdtApplication_Appclisiteurl_N = 1;
			gxTv_SdtApplication_Appclisiteurl = "";
		}
		
		public bool gxTv_SdtApplication_Appclisiteurl_IsNull()
		{
			return (gxTv_SdtApplication_Appclisiteurl_N==1);
		}
		
		/// <summary>
		/// AppCliImageURL is a nullable string with the same handling.
		/// </summary>
		[XmlElement(ElementName = "AppCliImageURL")]
		[SoapElement(ElementName = "AppCliImageURL")]
		public string gxTpr_Appcliimageurl
		{
			get
			{
				return gxTv_SdtApplication_Appcliimageurl;
			}
			set
			{
				gxTv_SdtApplication_Appcliimageurl_N = 0;
				gxTv_SdtApplication_Appcliimageurl = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcliimageurl_SetNull()
		{
			gxTv_SdtApplication_Appcliimageurl_N = 1;
			gxTv_SdtApplication_Appcliimageurl = "";
		}
		
		public bool gxTv_SdtApplication_Appcliimageurl_IsNull()
		{
			return (gxTv_SdtApplication_Appcliimageurl_N==1);
		}
		
		/// <summary>
		/// AppCliEncKey has no null flag and is stored exactly as given.
		/// </summary>
		[XmlElement(ElementName = "AppCliEncKey")]
		[SoapElement(ElementName = "AppCliEncKey")]
		public string gxTpr_Appclienckey
		{
			get
			{
				return gxTv_SdtApplication_Appclienckey;
			}
			set
			{
				gxTv_SdtApplication_Appclienckey = value;
			}
		}
		
		/// <summary>
		/// AppCliUserGUID is a nullable string; assigning any value clears its flag.
		/// </summary>
		[XmlElement(ElementName = "AppCliUserGUID")]
		[SoapElement(ElementName = "AppCliUserGUID")]
		public string gxTpr_Appcliuserguid
		{
			get
			{
				return gxTv_SdtApplication_Appcliuserguid;
			}
			set
			{
				gxTv_SdtApplication_Appcliuserguid_N = 0;
				gxTv_SdtApplication_Appcliuserguid = value;
			}
		}
		
		public void gxTv_SdtApplication_Appcliuserguid_SetNull()
		{
			gxTv_SdtApplication_Appcliuserguid_N = 1;
			gxTv_SdtApplication_Appcliuserguid = "";
		}
		
		public bool gxTv_SdtApplication_Appcliuserguid_IsNull()
		{
			return (gxTv_SdtApplication_Appcliuserguid_N==1);
		}
		
		/// <summary>
		/// AppCliAutoRegAnomymousUser is a plain bool with no null flag; the element name keeps the
		/// spelling used by the serialized form.
		/// </summary>
		[XmlElement(ElementName = "AppCliAutoRegAnomymousUser")]
		[SoapElement(ElementName = "AppCliAutoRegAnomymousUser")]
		public bool gxTpr_Appcliautoreganomymoususer
		{
			get
			{
				return gxTv_SdtApplication_Appcliautoreganomymoususer;
			}
			set
			{
				gxTv_SdtApplication_Appcliautoreganomymoususer = value;
			}
		}
		
		/// <summary>
		/// AppCliDefPrmGUID is a nullable string with the usual flag handling.
		/// </summary>
		[XmlElement(ElementName = "AppCliDefPrmGUID")]
		[SoapElement(ElementName = "AppCliDefPrmGUID")]
		public string gxTpr_Appclidefprmguid
		{
			get
			{
				return gxTv_SdtApplication_Appclidefprmguid;
			}
			set
			{
				gxTv_SdtApplication_Appclidefprmguid_N = 0;
				gxTv_SdtApplication_Appclidefprmguid = value;
			}
		}
		
		public void gxTv_SdtApplication_Appclidefprmguid_SetNull()
		{
			gxTv_SdtApplication_Appclidefprmguid_N = 1;
			gxTv_SdtApplication_Appclidefprmguid = "";
		}
		
		public bool gxTv_SdtApplication_Appclidefprmguid_IsNull()
		{
			return (gxTv_SdtApplication_Appclidefprmguid_N==1);
		}
		
		/// <summary>
		/// AppType is a plain short with no null flag, stored as given.
		/// </summary>
		[XmlElement(ElementName = "AppType")]
		[SoapElement(ElementName = "AppType")]
		public short gxTpr_Apptype
		{
			get
			{
				return gxTv_SdtApplication_Apptype;
			}
			set
			{
				gxTv_SdtApplication_Apptype = value;
			}
		}
		
		/// <summary>
		/// AppTypeId is a nullable long, unlike AppType, so 0 and null stay distinct through the
		/// flag.
		/// </summary>
		[XmlElement(ElementName = "AppTypeId")]
		[SoapElement(ElementName = "AppTypeId")]
		public long gxTpr_Apptypeid
		{
			get
			{
				return gxTv_SdtApplication_Apptypeid;
			}
			set
			{
				gxTv_SdtApplication_Apptypeid_N = 0;
				gxTv_SdtApplication_Apptypeid = value;
			}
		}
		
		/// <summary>
		/// Null is flag 1 with value 0L; reading the property then returns 0, and only IsNull tells
		/// it from a stored 0.
		/// </summary>
		public void gxTv_SdtApplication_Apptypeid_SetNull()
		{
			gxTv_SdtApplication_Apptypeid_N = 1;
			gxTv_SdtApplication_Apptypeid = 0L;
		}
		
		public bool gxTv_SdtApplication_Apptypeid_IsNull()
		{
			return (gxTv_SdtApplication_Apptypeid_N==1);
		}
    }
}
