/*
 * Holds one RepLogin record keyed by RepId and LogUser, with further string, bool, short and
 * DateTime fields and an AddressList. Constructing it with a context binds it to its business
 * component through initialize and leaves that component in insert mode. Load passes a key to that
 * component's LoadKey, and GetBCKey names the key fields and types in the same order. ToJSON
 * writes the sixteen data fields and adds the extra state fields only when asked.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RepLogin structure, bound to its business component replogin_bc:
	/// the fields its callers use, their JSON form and the key the component loads by.
	/// </summary>
	[XmlRoot(ElementName="RepLogin")]
	[XmlType(TypeName="RepLogin", Namespace="GAM")]
	[Serializable]
	public class SdtRepLogin : GxSilentTrnSdt
	{
		/// <summary>
		/// No initialize runs here, so no component is registered through setTransaction.
		/// </summary>
		public SdtRepLogin( )
		{
		}

		public SdtRepLogin( IGxContext context )
		{
			// The context and the calling assembly are set first, because initialize passes both
			// to FindInstance.
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public void Load( int AVRepId, string AVLogUser )
		{
			// The key array order matches GetBCKey, with RepId first and then LogUser. For
			// example, Load(7, "u1") passes {7, "u1"} to LoadKey.
			getTransaction().LoadKey(new Object[] {(int)AVRepId, (string)AVLogUser});
		}

		public override Object[][] GetBCKey( )
		{
			// Each of the two entries holds a field name and its CLR type: int first, then string,
			// the same order Load uses.
			return new Object[][] {new Object[] {"RepId", typeof(int)}, new Object[] {"LogUser", typeof(string)}};
		}

		public override void ToJSON( bool includeState )
		{
			// AddressList is written first and is read through its getter, so an unset list is
			// created empty before it is added.
			AddObjectProperty("AddressList", gxTpr_Addresslist, false);
			AddObjectProperty("LogUpdUser", gxTpr_Logupduser, false);
			AddObjectProperty("LogUpdDate", gxTpr_Logupddate, false);
			AddObjectProperty("RepGUID", gxTpr_Repguid, false);
			AddObjectProperty("LogPwd", gxTpr_Logpwd, false);
			AddObjectProperty("LogKey", gxTpr_Logkey, false);
			AddObjectProperty("LogSrvSpecify", gxTpr_Logsrvspecify, false);
			AddObjectProperty("LogName", gxTpr_Logname, false);
			AddObjectProperty("LogChaExpire", gxTpr_Logchaexpire, false);
			AddObjectProperty("LogChaSrv", gxTpr_Logchasrv, false);
			AddObjectProperty("LogChaDate", gxTpr_Logchadate, false);
			AddObjectProperty("LogCha", gxTpr_Logcha, false);
			AddObjectProperty("LogCreDate", gxTpr_Logcredate, false);
			AddObjectProperty("LogCreUser", gxTpr_Logcreuser, false);
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("LogUser", gxTpr_Loguser, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				// Mode leads the state block. The _Z fields follow the key and data fields, but
				// AddressList has no _Z copy.
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("RepId_Z", gxTpr_Repid_Z, false);
				AddObjectProperty("RepGUID_Z", gxTpr_Repguid_Z, false);
				AddObjectProperty("LogUser_Z", gxTpr_Loguser_Z, false);
				AddObjectProperty("LogPwd_Z", gxTpr_Logpwd_Z, false);
				AddObjectProperty("LogKey_Z", gxTpr_Logkey_Z, false);
				AddObjectProperty("LogSrvSpecify_Z", gxTpr_Logsrvspecify_Z, false);
				AddObjectProperty("LogName_Z", gxTpr_Logname_Z, false);
				AddObjectProperty("LogChaExpire_Z", gxTpr_Logchaexpire_Z, false);
				AddObjectProperty("LogChaSrv_Z", gxTpr_Logchasrv_Z, false);
				AddObjectProperty("LogChaDate_Z", gxTpr_Logchadate_Z, false);
				AddObjectProperty("LogCha_Z", gxTpr_Logcha_Z, false);
				AddObjectProperty("LogCreDate_Z", gxTpr_Logcredate_Z, false);
				AddObjectProperty("LogCreUser_Z", gxTpr_Logcreuser_Z, false);
				AddObjectProperty("LogUpdDate_Z", gxTpr_Logupddate_Z, false);
				AddObjectProperty("LogUpdUser_Z", gxTpr_Logupduser_Z, false);
				AddObjectProperty("Logchasrv_N", gxTpr_Logchasrv_N, false);
				AddObjectProperty("Logchadate_N", gxTpr_Logchadate_N, false);
				AddObjectProperty("Logcha_N", gxTpr_Logcha_N, false);
				AddObjectProperty("Logcredate_N", gxTpr_Logcredate_N, false);
				AddObjectProperty("Logcreuser_N", gxTpr_Logcreuser_N, false);
				AddObjectProperty("Logupddate_N", gxTpr_Logupddate_N, false);
				AddObjectProperty("Logupduser_N", gxTpr_Logupduser_N, false);
			}
		}

		[XmlElement(ElementName="AddressList")]
		public GXBaseCollection<SdtRepLogin_Address> gxTpr_Addresslist
		{
			get {
				// A null list, whether at the start or after the setter stored null, is replaced
				// on read by an empty collection of RepLogin_Address items in GAM, built with this
				// object's context.
				if ( gxTv_Addresslist == null )
				{
					gxTv_Addresslist = new GXBaseCollection<SdtRepLogin_Address>( context, "RepLogin_Address", "GAM");
				}
				return gxTv_Addresslist ;
			}
			set {
				gxTv_Addresslist = value;
			}
		}
		private GXBaseCollection<SdtRepLogin_Address> gxTv_Addresslist ;

		/// <summary>
		/// Mode is part of the XML output like any public property, but it enters JSON only with
		/// includeState.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="LogUpdUser")]
		public string gxTpr_Logupduser { get; set; } = "";

		[XmlElement(ElementName="LogUpdDate")]
		public DateTime gxTpr_Logupddate { get; set; }

		[XmlElement(ElementName="RepGUID")]
		public string gxTpr_Repguid { get; set; } = "";

		[XmlElement(ElementName="LogPwd")]
		public string gxTpr_Logpwd { get; set; } = "";

		[XmlElement(ElementName="LogKey")]
		public string gxTpr_Logkey { get; set; } = "";

		/// <summary>
		/// LogSrvSpecify is a bool and LogChaExpire is a short from -32768 to 32767. They start as
		/// false and 0, and neither has an _N flag.
		/// </summary>
		[XmlElement(ElementName="LogSrvSpecify")]
		public bool gxTpr_Logsrvspecify { get; set; }

		[XmlElement(ElementName="LogName")]
		public string gxTpr_Logname { get; set; } = "";

		[XmlElement(ElementName="LogChaExpire")]
		public short gxTpr_Logchaexpire { get; set; }

		[XmlElement(ElementName="LogChaSrv")]
		public string gxTpr_Logchasrv { get; set; } = "";

		[XmlElement(ElementName="LogChaDate")]
		public DateTime gxTpr_Logchadate { get; set; }

		[XmlElement(ElementName="LogCha")]
		public string gxTpr_Logcha { get; set; } = "";

		[XmlElement(ElementName="LogCreDate")]
		public DateTime gxTpr_Logcredate { get; set; }

		[XmlElement(ElementName="LogCreUser")]
		public string gxTpr_Logcreuser { get; set; } = "";

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="LogUser")]
		public string gxTpr_Loguser { get; set; } = "";

		/// <summary>
		/// Each _Z property has the same type as its data field, so a short or DateTime copy
		/// defaults the same way as the live value.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z { get; set; }

		[XmlElement(ElementName="RepGUID_Z")]
		public string gxTpr_Repguid_Z { get; set; } = "";

		[XmlElement(ElementName="LogUser_Z")]
		public string gxTpr_Loguser_Z { get; set; } = "";

		[XmlElement(ElementName="LogPwd_Z")]
		public string gxTpr_Logpwd_Z { get; set; } = "";

		[XmlElement(ElementName="LogKey_Z")]
		public string gxTpr_Logkey_Z { get; set; } = "";

		[XmlElement(ElementName="LogSrvSpecify_Z")]
		public bool gxTpr_Logsrvspecify_Z { get; set; }

		[XmlElement(ElementName="LogName_Z")]
		public string gxTpr_Logname_Z { get; set; } = "";

		[XmlElement(ElementName="LogChaExpire_Z")]
		public short gxTpr_Logchaexpire_Z { get; set; }

		[XmlElement(ElementName="LogChaSrv_Z")]
		public string gxTpr_Logchasrv_Z { get; set; } = "";

		[XmlElement(ElementName="LogChaDate_Z")]
		public DateTime gxTpr_Logchadate_Z { get; set; }

		[XmlElement(ElementName="LogCha_Z")]
		public string gxTpr_Logcha_Z { get; set; } = "";

		[XmlElement(ElementName="LogCreDate_Z")]
		public DateTime gxTpr_Logcredate_Z { get; set; }

		[XmlElement(ElementName="LogCreUser_Z")]
		public string gxTpr_Logcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="LogUpdDate_Z")]
		public DateTime gxTpr_Logupddate_Z { get; set; }

		[XmlElement(ElementName="LogUpdUser_Z")]
		public string gxTpr_Logupduser_Z { get; set; } = "";

		/// <summary>
		/// Seven short _N flags exist, for LogChaSrv, LogChaDate, LogCha and the four LogCre and
		/// LogUpd fields. No other field has one.
		/// </summary>
		[XmlElement(ElementName="Logchasrv_N")]
		public short gxTpr_Logchasrv_N { get; set; }

		[XmlElement(ElementName="Logchadate_N")]
		public short gxTpr_Logchadate_N { get; set; }

		[XmlElement(ElementName="Logcha_N")]
		public short gxTpr_Logcha_N { get; set; }

		[XmlElement(ElementName="Logcredate_N")]
		public short gxTpr_Logcredate_N { get; set; }

		[XmlElement(ElementName="Logcreuser_N")]
		public short gxTpr_Logcreuser_N { get; set; }

		[XmlElement(ElementName="Logupddate_N")]
		public short gxTpr_Logupddate_N { get; set; }

		[XmlElement(ElementName="Logupduser_N")]
		public short gxTpr_Logupduser_N { get; set; }

		public void initialize( )
		{
			// FindInstance looks up the component by class name, using the assembly recorded in
			// the constructor, and passes the context. A null result makes obj.initialize() throw
			// NullReferenceException, and a wrong type makes the cast throw InvalidCastException.
			IGxSilentTrn obj = (IGxSilentTrn)ClassLoader.FindInstance( "replogin", "GAM.API.replogin_bc", new Object[] {context}, constructorCallingAssembly);
			obj.initialize();
			obj.SetSDT(this, 1);
			setTransaction(obj);
			// Insert mode is set only after SetSDT and setTransaction, so it applies to the
			// component that now holds this object.
			obj.SetMode("INS");
		}
	}
}
