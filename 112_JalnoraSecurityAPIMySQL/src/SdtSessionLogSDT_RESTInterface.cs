/*
 * Wraps a session log object as a data contract for REST serialization, and every serialized
 * property reads from or writes to that wrapped object through the sdt accessor. Getters convert
 * values for the wire: they right-trim some strings, turn date-times into text, and wrap the
 * nested user and login-retry data in their own REST types. Setters convert the incoming values
 * back into the wrapped object's types. Before deserialization fills the properties, checkSdt
 * creates the wrapped object, because every setter writes through it.
 */
using System;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The contract name and namespace set the serialized element, and each DataMember Order fixes
	/// the position of its field, from 0 to 25.
	/// </summary>
	[DataContract(Name = @"SessionLogSDT", Namespace = "jalnora.security")]
	public class SdtSessionLogSDT_RESTInterface : GxGenericCollectionItem<Jalnora.Security.API.MySQL.SdtSessionLogSDT>, IRequiresSessionState
	{
		public SdtSessionLogSDT_RESTInterface(): base()
		{
		}

		public SdtSessionLogSDT_RESTInterface(Jalnora.Security.API.MySQL.SdtSessionLogSDT psdt):base(psdt)
		{
		}

		[DataMember(Name = "Token", Order = 0)]
		public string gxTpr_Token
		{
			get {
					// Trailing blanks are removed on output, so a stored "abc  " is sent as "abc".
					// The setter stores the incoming text without trimming it.
					return StringUtil.RTrim( sdt.gxTpr_Token);
				}

			set {
					sdt.gxTpr_Token = value;
				}

		}

		[DataMember(Name = "User", Order = 1)]
		public SdtUserSDT_RESTInterface gxTpr_User
		{
			get {
				// Each read builds a new wrapper around the current user object. The setter reads
				// value.sdt, so it needs a non-null value.
				return new SdtUserSDT_RESTInterface(sdt.gxTpr_User);
			}
			set
			{
				sdt.gxTpr_User = value.sdt;
			}
		}

		[DataMember(Name = "Date", Order = 2)]
		public string gxTpr_Date
		{
			get {
					// The date-time is sent as text from TToC2, and the setter parses that text
					// back with CToT2. The other date fields follow the same pattern.
					return DateTimeUtil.TToC2( sdt.gxTpr_Date);
				}

			set {
					sdt.gxTpr_Date = DateTimeUtil.CToT2( value);
				}

		}

		[DataMember(Name = "Status", Order = 3)]
		public string gxTpr_Status
		{
			get {
					return StringUtil.RTrim( sdt.gxTpr_Status);
				}

			set {
					sdt.gxTpr_Status = value;
				}

		}

		[DataMember(Name = "Type", Order = 4)]
		public short? gxTpr_Type
		{
			get {
					return sdt.gxTpr_Type;
				}

			set {
					// A null from the client is stored as 0, so a later read returns 0, not null.
					// BrowserId, OperatingSystemId, Timeout and TokenMaximumRenovations handle
					// null the same way.
					sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "InitialURL", Order = 5)]
		public string gxTpr_Initialurl
		{
			get {
					// Unlike Token or Status, the URL is returned as stored, with no trimming.
					return sdt.gxTpr_Initialurl;
				}

			set {
					sdt.gxTpr_Initialurl = value;
				}

		}

		[DataMember(Name = "InitialIPAddress", Order = 6)]
		public string gxTpr_Initialipaddress
		{
			get {
					return StringUtil.RTrim( sdt.gxTpr_Initialipaddress);
				}

			set {
					sdt.gxTpr_Initialipaddress = value;
				}

		}

		[DataMember(Name = "InitialDeviceId", Order = 7)]
		public string gxTpr_Initialdeviceid
		{
			get {
					return StringUtil.RTrim( sdt.gxTpr_Initialdeviceid);
				}

			set {
					sdt.gxTpr_Initialdeviceid = value;
				}

		}

		[DataMember(Name = "BrowserId", Order = 8)]
		public short? gxTpr_Browserid
		{
			get {
					return sdt.gxTpr_Browserid;
				}

			set {
					sdt.gxTpr_Browserid = (short)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "OperatingSystemId", Order = 9)]
		public short? gxTpr_Operatingsystemid
		{
			get {
					return sdt.gxTpr_Operatingsystemid;
				}

			set {
					sdt.gxTpr_Operatingsystemid = (short)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "LastAccess", Order = 10)]
		public string gxTpr_Lastaccess
		{
			get {
					return DateTimeUtil.TToC2( sdt.gxTpr_Lastaccess);
				}

			set {
					sdt.gxTpr_Lastaccess = DateTimeUtil.CToT2( value);
				}

		}

		[DataMember(Name = "LastURL", Order = 11)]
		public string gxTpr_Lasturl
		{
			get {
					return sdt.gxTpr_Lasturl;
				}

			set {
					sdt.gxTpr_Lasturl = value;
				}

		}

		[DataMember(Name = "LoginDate", Order = 12)]
		public string gxTpr_Logindate
		{
			get {
					return DateTimeUtil.TToC2( sdt.gxTpr_Logindate);
				}

			set {
					sdt.gxTpr_Logindate = DateTimeUtil.CToT2( value);
				}

		}

		[DataMember(Name = "AuthenticatedLogin", Order = 13)]
		public string gxTpr_Authenticatedlogin
		{
			get {
					return sdt.gxTpr_Authenticatedlogin;
				}

			set {
					sdt.gxTpr_Authenticatedlogin = value;
				}

		}

		[DataMember(Name = "LoginRetryCount", Order = 14)]
		public int? gxTpr_Loginretrycount
		{
			get {
					return sdt.gxTpr_Loginretrycount;
				}

			set {
					// A missing retry count becomes 0, and the (int) cast keeps the property's
					// integer type.
					sdt.gxTpr_Loginretrycount = (int)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "IsAnonymous", Order = 15)]
		public bool gxTpr_Isanonymous
		{
			get {
					return sdt.gxTpr_Isanonymous;
				}

			set {
					sdt.gxTpr_Isanonymous = value;
				}

		}

		[DataMember(Name = "Timeout", Order = 16)]
		public short? gxTpr_Timeout
		{
			get {
					return sdt.gxTpr_Timeout;
				}

			set {
					sdt.gxTpr_Timeout = (short)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "ExternalToken", Order = 17)]
		public string gxTpr_Externaltoken
		{
			get {
					return StringUtil.RTrim( sdt.gxTpr_Externaltoken);
				}

			set {
					sdt.gxTpr_Externaltoken = value;
				}

		}

		[DataMember(Name = "Ended", Order = 18)]
		public string gxTpr_Ended
		{
			get {
					return DateTimeUtil.TToC2( sdt.gxTpr_Ended);
				}

			set {
					sdt.gxTpr_Ended = DateTimeUtil.CToT2( value);
				}

		}

		[DataMember(Name = "ApplicationId", Order = 19)]
		public String gxTpr_Applicationid
		{
			get {
					// The long id is formatted with length 12 and no decimals, then LTrim strips
					// the leading padding, so 42 is sent as "42". The setter parses the text with
					// "." as the decimal separator and casts the result to long.
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
				}

			set {
					sdt.gxTpr_Applicationid =(long) NumberUtil.Val( value, ".");
				}

		}

		[DataMember(Name = "ApplicationData", Order = 20)]
		public string gxTpr_Applicationdata
		{
			get {
					return sdt.gxTpr_Applicationdata;
				}

			set {
					sdt.gxTpr_Applicationdata = value;
				}

		}

		[DataMember(Name = "TokenExpires", Order = 21)]
		public string gxTpr_Tokenexpires
		{
			get {
					return DateTimeUtil.TToC2( sdt.gxTpr_Tokenexpires);
				}

			set {
					sdt.gxTpr_Tokenexpires = DateTimeUtil.CToT2( value);
				}

		}

		[DataMember(Name = "RefreshToken", Order = 22)]
		public string gxTpr_Refreshtoken
		{
			get {
					return StringUtil.RTrim( sdt.gxTpr_Refreshtoken);
				}

			set {
					sdt.gxTpr_Refreshtoken = value;
				}

		}

		[DataMember(Name = "TokenMaximumRenovations", Order = 23)]
		public short? gxTpr_Tokenmaximumrenovations
		{
			get {
					return sdt.gxTpr_Tokenmaximumrenovations;
				}

			set {
					sdt.gxTpr_Tokenmaximumrenovations = (short)(value.HasValue ? value.Value : 0);
				}

		}

		[DataMember(Name = "Scope", Order = 24)]
		public string gxTpr_Scope
		{
			get {
					return sdt.gxTpr_Scope;
				}

			set {
					sdt.gxTpr_Scope = value;
				}

		}

		[DataMember(Name = "LoginRetries", Order = 25)]
		public GxGenericCollection<SdtSessionLogLoginRetrySDT_RESTInterface> gxTpr_Loginretries
		{
			get {
				// Reads wrap the current retry collection. Writes do not replace the collection;
				// they pass the wrapped object's existing collection to LoadCollection on the
				// incoming one.
				return new GxGenericCollection<SdtSessionLogLoginRetrySDT_RESTInterface>(sdt.gxTpr_Loginretries);
			}
			set
			{
				value.LoadCollection(sdt.gxTpr_Loginretries);
			}
		}


		/// <summary>
		/// This casts the base Sdt to the session log type. The cast throws if Sdt holds an object
		/// of any other type.
		/// </summary>
		public Jalnora.Security.API.MySQL.SdtSessionLogSDT sdt
		{
			get { 
				return (Jalnora.Security.API.MySQL.SdtSessionLogSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so without this hook sdt would be null
		/// when deserialization starts and the first property setter would throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Jalnora.Security.API.MySQL.SdtSessionLogSDT() ;
			}
		}
	}
}
