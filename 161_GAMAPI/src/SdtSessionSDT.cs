/*
 * Holds one session record as plain properties that XmlSerializer maps by their XmlElement names
 * and that ToJSON writes under the same names. Most members are simple values. Three are nested: a
 * user, a security policy and a list of login attempts. Each of these is built lazily on first
 * read, using the instance's context, and then cached in a private field. Unlike the
 * transaction-bound types beside it, nothing is attached at construction, so the type only carries
 * data between its callers.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The SessionSDT structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="SessionSDT")]
	[XmlType(TypeName="SessionSDT", Namespace="GAM")]
	[Serializable]
	public class SdtSessionSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs a parameterless constructor to rebuild instances. This form sets no
		/// context and runs no initialize, so children built lazily later receive whatever context
		/// holds at that time.
		/// </summary>
		public SdtSessionSDT( )
		{
		}

		public SdtSessionSDT( IGxContext context )
		{
			this.context = context;
			// Taken before initialize runs, so it records the assembly that called this
			// constructor. In this type the empty initialize does not read it.
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// Writes every property in a fixed order and ignores includeState, so both calls give the
		/// same output. Reading User, SecurityPolicy and LoginAttemptsDetail here creates them when
		/// absent, so a fresh object serializes empty nested values rather than nulls.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Token", gxTpr_Token, false);
			AddObjectProperty("User", gxTpr_User, false);
			AddObjectProperty("Date", gxTpr_Date, false);
			AddObjectProperty("Status", gxTpr_Status, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("URL", gxTpr_Url, false);
			AddObjectProperty("IPAddress", gxTpr_Ipaddress, false);
			AddObjectProperty("BrowserId", gxTpr_Browserid, false);
			AddObjectProperty("OperatingSystemId", gxTpr_Operatingsystemid, false);
			AddObjectProperty("IsAnonymous", gxTpr_Isanonymous, false);
			AddObjectProperty("LastAccess", gxTpr_Lastaccess, false);
			AddObjectProperty("LastURL", gxTpr_Lasturl, false);
			AddObjectProperty("SecurityPolicy", gxTpr_Securitypolicy, false);
			AddObjectProperty("LoginAttempts", gxTpr_Loginattempts, false);
			AddObjectProperty("LoginDate", gxTpr_Logindate, false);
			AddObjectProperty("SessionInDB", gxTpr_Sessionindb, false);
			AddObjectProperty("ExternalToken", gxTpr_Externaltoken, false);
			AddObjectProperty("IsEnded", gxTpr_Isended, false);
			AddObjectProperty("LoginAttemptsDetail", gxTpr_Loginattemptsdetail, false);
		}

		[XmlElement(ElementName="Token")]
		public string gxTpr_Token { get; set; } = "";

		[XmlElement(ElementName="User")]
		public SdtUserSDT gxTpr_User
		{
			// Never returns null. The first read builds an SdtUserSDT on the current context and
			// caches it in gxTv_User. Assigning null only clears the cache, and the next read
			// builds a new empty one.
			get {
				if ( gxTv_User == null )
				{
					gxTv_User = new SdtUserSDT( context);
				}
				return gxTv_User ;
			}
			set {
				gxTv_User = value;
			}
		}
		private SdtUserSDT gxTv_User ;

		[XmlElement(ElementName="Date")]
		public DateTime gxTpr_Date { get; set; }

		[XmlElement(ElementName="Status")]
		public string gxTpr_Status { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName="URL")]
		public string gxTpr_Url { get; set; } = "";

		[XmlElement(ElementName="IPAddress")]
		public string gxTpr_Ipaddress { get; set; } = "";

		[XmlElement(ElementName="BrowserId")]
		public short gxTpr_Browserid { get; set; }

		[XmlElement(ElementName="OperatingSystemId")]
		public short gxTpr_Operatingsystemid { get; set; }

		[XmlElement(ElementName="IsAnonymous")]
		public bool gxTpr_Isanonymous { get; set; }

		[XmlElement(ElementName="LastAccess")]
		public DateTime gxTpr_Lastaccess { get; set; }

		[XmlElement(ElementName="LastURL")]
		public string gxTpr_Lasturl { get; set; } = "";

		[XmlElement(ElementName="SecurityPolicy")]
		public SdtSecurityPolicySDT gxTpr_Securitypolicy
		{
			get {
				// Same lazy rule as User: the first read, including the one from ToJSON, creates
				// and caches an empty policy.
				if ( gxTv_Securitypolicy == null )
				{
					gxTv_Securitypolicy = new SdtSecurityPolicySDT( context);
				}
				return gxTv_Securitypolicy ;
			}
			set {
				gxTv_Securitypolicy = value;
			}
		}
		private SdtSecurityPolicySDT gxTv_Securitypolicy ;

		/// <summary>
		/// The only nullable number here, so a missing attempt count stays distinct from a count of
		/// 0.
		/// </summary>
		[XmlElement(ElementName="LoginAttempts")]
		public Nullable<int> gxTpr_Loginattempts { get; set; }

		[XmlElement(ElementName="LoginDate")]
		public DateTime gxTpr_Logindate { get; set; }

		[XmlElement(ElementName="SessionInDB")]
		public bool gxTpr_Sessionindb { get; set; }

		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken { get; set; } = "";

		[XmlElement(ElementName="IsEnded")]
		public bool gxTpr_Isended { get; set; }

		[XmlElement(ElementName="LoginAttemptsDetail")]
		public GXBaseCollection<SdtSessionSDT_LoginAttempt> gxTpr_Loginattemptsdetail
		{
			get {
				// Built empty on first read, tagged with item name SessionSDT_LoginAttempt and
				// namespace GAM. Every later read returns that same instance until a setter
				// replaces it.
				if ( gxTv_Loginattemptsdetail == null )
				{
					gxTv_Loginattemptsdetail = new GXBaseCollection<SdtSessionSDT_LoginAttempt>( context, "SessionSDT_LoginAttempt", "GAM");
				}
				return gxTv_Loginattemptsdetail ;
			}
			set {
				gxTv_Loginattemptsdetail = value;
			}
		}
		private GXBaseCollection<SdtSessionSDT_LoginAttempt> gxTv_Loginattemptsdetail ;

		/// <summary>
		/// Empty on purpose: no component is looked up, so constructing a session loads no other
		/// class.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
