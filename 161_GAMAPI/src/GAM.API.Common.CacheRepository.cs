namespace GAM.API
{
	#region Usings
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using System.Web;
	using System.Web.SessionState;
	using System.Security;
	using System.Security.Cryptography;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Runtime.Serialization;
	using System.IO;
	using System.Xml.Serialization;
	using GeneXus.Application;
	using GeneXus.Cache;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Http;
	using GeneXus.Http.Server;
	using GeneXus.Http.Client;
	using GeneXus.Mail;
	using GeneXus.Mail.Model;
	using GeneXus.Notifications;
	using GeneXus.Metadata;
	using GeneXus.Procedure;
	using GeneXus.Resources;
	using GeneXus.Security;
	using GeneXus.Services;
	using GeneXus.Services.OData;
	using GeneXus.Storage;
	using GeneXus.Utils;
	using GeneXus.XML;
	using GeneXus.Encryption;
	using GeneXus.WebControls;
	using System.ServiceModel;
	#endregion
	#region "GAM.API.SdtCacheRepository.Authentication", "GAM.API.SdtCacheRepository"
	/// <summary>
	/// SDT: SdtCacheRepository.Authentication
	/// </summary>
#if !GXFUNC
	[XmlRoot(ElementName="CacheRepository.Authentication")]
	[XmlType(TypeName="CacheRepository.Authentication" , Namespace="GAM")]
	[Serializable]
	[XmlInclude(typeof(SdtAuthenticationLDAPSDT))]
	[XmlInclude(typeof(SdtAuthenticationOpenIdSDT))]
	[XmlInclude(typeof(SdtAuthenticationWebServiceSDT))]
	[XmlSerializerFormat]
#endif
	public class SdtCacheRepository_Authentication : GxUserType
	{
		#region Constructors
		public SdtCacheRepository_Authentication( )
		{
			/* Constructor for serialization */
			gxTv_SdtCacheRepository_Authentication_Name = "";
			gxTv_SdtCacheRepository_Authentication_Id = "";
			gxTv_SdtCacheRepository_Authentication_Function = "";
		}

		public SdtCacheRepository_Authentication(IGxContext context)
		{
			this.context = context;
			initialize();
		}
		#endregion

		#region JSON
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion

		#region Tostring
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlWriter xmlWriter = null;
			XmlSerializerNamespaces ns;
			XmlSerializer mySerializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream mStr = new MemoryStream();
			XmlWriterSettings oSettings = new XmlWriterSettings();
			oSettings.OmitXmlDeclaration = !includeHeader;
			xmlWriter = XmlWriter.Create(mStr, oSettings);
			ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			mySerializer.Serialize(xmlWriter, this, ns);
			mStr.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(mStr);
			sXml = sr.ReadToEnd();
			mStr.Close();
			return sXml;

		}
		#endregion

		#region Stream
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtCacheRepository_Authentication obj;
			var ser = new XmlSerializer(this.GetType(), "GAM");
			StringReader sr = new StringReader(s);
			obj = (SdtCacheRepository_Authentication)ser.Deserialize(sr);
			sr.Close();
			SdtCacheRepository_Authentication sdt;
			sdt = this;
			sdt.gxTpr_Name = (string)(obj.gxTpr_Name);
			sdt.gxTpr_Id = (string)(obj.gxTpr_Id);
			sdt.gxTpr_Function = (string)(obj.gxTpr_Function);
			sdt.gxTpr_Externalwebservice = (SdtAuthenticationWebServiceSDT)(obj.gxTpr_Externalwebservice);
			sdt.gxTpr_Ldap = (SdtAuthenticationLDAPSDT)(obj.gxTpr_Ldap);
			sdt.gxTpr_Openid = (SdtAuthenticationOpenIdSDT)(obj.gxTpr_Openid);
			return;
		}

		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "Name"))
					{
						gxTv_SdtCacheRepository_Authentication_Name = (string)(oReader.Value);
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Id"))
					{
						gxTv_SdtCacheRepository_Authentication_Id = (string)(oReader.Value);
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Function"))
					{
						gxTv_SdtCacheRepository_Authentication_Function = (string)(oReader.Value);
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ExternalWebService"))
					{
						if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice == null )
						{
							gxTv_SdtCacheRepository_Authentication_Externalwebservice = new SdtAuthenticationWebServiceSDT(context);
						}
						if ( ! ( (oReader.IsSimple != 0) && ! (oReader.AttributeCount > 0) ) )
						{
							GXSoapError = gxTv_SdtCacheRepository_Authentication_Externalwebservice.readxml(oReader, "ExternalWebService");
						}
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "LDAP"))
					{
						if ( gxTv_SdtCacheRepository_Authentication_Ldap == null )
						{
							gxTv_SdtCacheRepository_Authentication_Ldap = new SdtAuthenticationLDAPSDT(context);
						}
						if ( ! ( (oReader.IsSimple != 0) && ! (oReader.AttributeCount > 0) ) )
						{
							GXSoapError = gxTv_SdtCacheRepository_Authentication_Ldap.readxml(oReader, "LDAP");
						}
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "OpenId"))
					{
						if ( gxTv_SdtCacheRepository_Authentication_Openid == null )
						{
							gxTv_SdtCacheRepository_Authentication_Openid = new SdtAuthenticationOpenIdSDT(context);
						}
						if ( ! ( (oReader.IsSimple != 0) && ! (oReader.AttributeCount > 0) ) )
						{
							GXSoapError = gxTv_SdtCacheRepository_Authentication_Openid.readxml(oReader, "OpenId");
						}
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "CacheRepository.Authentication";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Name));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Id));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Function", StringUtil.RTrim( gxTv_SdtCacheRepository_Authentication_Function));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if (gxTv_SdtCacheRepository_Authentication_Externalwebservice != null)
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{sNameSpace1= "[*:nosend]GAM";} else {sNameSpace1= "GAM";}
				gxTv_SdtCacheRepository_Authentication_Externalwebservice.writexml(oWriter, "ExternalWebService", sNameSpace1);
			}
			if (gxTv_SdtCacheRepository_Authentication_Ldap != null)
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{sNameSpace1= "[*:nosend]GAM";} else {sNameSpace1= "GAM";}
				gxTv_SdtCacheRepository_Authentication_Ldap.writexml(oWriter, "LDAP", sNameSpace1);
			}
			if (gxTv_SdtCacheRepository_Authentication_Openid != null)
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{sNameSpace1= "[*:nosend]GAM";} else {sNameSpace1= "GAM";}
				gxTv_SdtCacheRepository_Authentication_Openid.writexml(oWriter, "OpenId", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Name", gxTv_SdtCacheRepository_Authentication_Name, false);
			AddObjectProperty("Id", gxTv_SdtCacheRepository_Authentication_Id, false);
			AddObjectProperty("Function", gxTv_SdtCacheRepository_Authentication_Function, false);
			if (gxTv_SdtCacheRepository_Authentication_Externalwebservice != null)
			{
				AddObjectProperty("ExternalWebService", gxTv_SdtCacheRepository_Authentication_Externalwebservice, false);
			}
			if (gxTv_SdtCacheRepository_Authentication_Ldap != null)
			{
				AddObjectProperty("LDAP", gxTv_SdtCacheRepository_Authentication_Ldap, false);
			}
			if (gxTv_SdtCacheRepository_Authentication_Openid != null)
			{
				AddObjectProperty("OpenId", gxTv_SdtCacheRepository_Authentication_Openid, false);
			}
			return;
		}
		#endregion

		#region Properties
		[SoapElement(ElementName="Name")]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Name ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Name = (string)(value);
			}

		}

		[SoapElement(ElementName="Id")]
		[XmlElement(ElementName="Id")]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Id ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Id = (string)(value);
			}

		}

		[SoapElement(ElementName="Function")]
		[XmlElement(ElementName="Function")]
		public string gxTpr_Function
		{
			get {
				return gxTv_SdtCacheRepository_Authentication_Function ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Function = (string)(value);
			}

		}

		[SoapElement(ElementName="ExternalWebService")]
		[XmlElement(ElementName="ExternalWebService")]
		public SdtAuthenticationWebServiceSDT gxTpr_Externalwebservice
		{
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Externalwebservice == null )
				{
					gxTv_SdtCacheRepository_Authentication_Externalwebservice = new SdtAuthenticationWebServiceSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Externalwebservice ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Externalwebservice = value;
			}

		}

		public void gxTv_SdtCacheRepository_Authentication_Externalwebservice_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Externalwebservice = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Externalwebservice_IsNull()
		{
			if (gxTv_SdtCacheRepository_Authentication_Externalwebservice == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="LDAP")]
		[XmlElement(ElementName="LDAP")]
		public SdtAuthenticationLDAPSDT gxTpr_Ldap
		{
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Ldap == null )
				{
					gxTv_SdtCacheRepository_Authentication_Ldap = new SdtAuthenticationLDAPSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Ldap ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Ldap = value;
			}

		}

		public void gxTv_SdtCacheRepository_Authentication_Ldap_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Ldap = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Ldap_IsNull()
		{
			if (gxTv_SdtCacheRepository_Authentication_Ldap == null)
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="OpenId")]
		[XmlElement(ElementName="OpenId")]
		public SdtAuthenticationOpenIdSDT gxTpr_Openid
		{
			get {
				if ( gxTv_SdtCacheRepository_Authentication_Openid == null )
				{
					gxTv_SdtCacheRepository_Authentication_Openid = new SdtAuthenticationOpenIdSDT(context);
				}
				return gxTv_SdtCacheRepository_Authentication_Openid ;
			}

			set {
				gxTv_SdtCacheRepository_Authentication_Openid = value;
			}

		}

		public void gxTv_SdtCacheRepository_Authentication_Openid_SetNull()
		{
			gxTv_SdtCacheRepository_Authentication_Openid = null;
			return  ;
		}

		public bool gxTv_SdtCacheRepository_Authentication_Openid_IsNull()
		{
			if (gxTv_SdtCacheRepository_Authentication_Openid == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion

		#region Initialization

		public void initialize( )
		{
			gxTv_SdtCacheRepository_Authentication_Name = "";
			gxTv_SdtCacheRepository_Authentication_Id = "";
			gxTv_SdtCacheRepository_Authentication_Function = "";
			sTagName = "";
			return  ;
		}

		#endregion

		#region Declaration

		protected short readOk;
		protected short nOutParmCount ;
		protected string gxTv_SdtCacheRepository_Authentication_Name ;
		protected string gxTv_SdtCacheRepository_Authentication_Id ;
		protected string gxTv_SdtCacheRepository_Authentication_Function ;
		protected SdtAuthenticationWebServiceSDT gxTv_SdtCacheRepository_Authentication_Externalwebservice=null ;
		protected SdtAuthenticationLDAPSDT gxTv_SdtCacheRepository_Authentication_Ldap=null ;
		protected SdtAuthenticationOpenIdSDT gxTv_SdtCacheRepository_Authentication_Openid=null ;
		protected string sTagName;
		#endregion
	}
	#endregion
	#region "GAM.API.SdtCacheRepository_RESTInterface", "GAM.API.SdtCacheRepository"
	/// <summary>
	/// REST Interface for SDT CacheRepository
	/// </summary>
#if !GXFUNC
	[DataContract(Name="CacheRepository", Namespace = "GAM")]
#endif
	public class SdtCacheRepository_RESTInterface : GxGenericCollectionItem<SdtCacheRepository>, System.Web.SessionState.IRequiresSessionState
	{
		#region Constructors

		public SdtCacheRepository_RESTInterface(): base()
		{
		}

		public SdtCacheRepository_RESTInterface( SdtCacheRepository psdt ): base(psdt)
		{
		}
		#endregion

		#region Properties

		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="GUID", Order=1)]
		public  string gxTpr_Guid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Guid) ;
			}

			set {
				sdt.gxTpr_Guid = (string)(value);
			}

		}

		[DataMember(Name="Key", Order=2)]
		public  string gxTpr_Key
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Key) ;
			}

			set {
				sdt.gxTpr_Key = (string)(value);
			}

		}

		[DataMember(Name="NameSpace", Order=3)]
		public  string gxTpr_Namespace
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Namespace) ;
			}

			set {
				sdt.gxTpr_Namespace = (string)(value);
			}

		}

		[DataMember(Name="DefaultAuthenticationTypeName", Order=4)]
		public  string gxTpr_Defaultauthenticationtypename
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Defaultauthenticationtypename) ;
			}

			set {
				sdt.gxTpr_Defaultauthenticationtypename = (string)(value);
			}

		}

		[DataMember(Name="GenerateAuditory", Order=5)]
		public  string gxTpr_Generateauditory
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Generateauditory) ;
			}

			set {
				sdt.gxTpr_Generateauditory = (string)(value);
			}

		}

		[DataMember(Name="GenerateSessionStatistics", Order=6)]
		public  string gxTpr_Generatesessionstatistics
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Generatesessionstatistics) ;
			}

			set {
				sdt.gxTpr_Generatesessionstatistics = (string)(value);
			}

		}

		[DataMember(Name="UserAutomaticActivateType", Order=7)]
		public  string gxTpr_Userautomaticactivatetype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userautomaticactivatetype) ;
			}

			set {
				sdt.gxTpr_Userautomaticactivatetype = (string)(value);
			}

		}

		[DataMember(Name="UserAutomaticActivateTimeOut", Order=8)]
		public Nullable<short> gxTpr_Userautomaticactivatetimeout
		{
			get {
				return sdt.gxTpr_Userautomaticactivatetimeout ;
			}

			set {
				sdt.gxTpr_Userautomaticactivatetimeout =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="UserRememberMeType", Order=9)]
		public  string gxTpr_Userremembermetype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Userremembermetype) ;
			}

			set {
				sdt.gxTpr_Userremembermetype = (string)(value);
			}

		}

		[DataMember(Name="UserRememberMeTimeOut", Order=10)]
		public Nullable<short> gxTpr_Userremembermetimeout
		{
			get {
				return sdt.gxTpr_Userremembermetimeout ;
			}

			set {
				sdt.gxTpr_Userremembermetimeout =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="UserRecoveryPasswordKeyTimeOut", Order=11)]
		public Nullable<short> gxTpr_Userrecoverypasswordkeytimeout
		{
			get {
				return sdt.gxTpr_Userrecoverypasswordkeytimeout ;
			}

			set {
				sdt.gxTpr_Userrecoverypasswordkeytimeout =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="MinimumAmountCharactersInLogin", Order=12)]
		public Nullable<short> gxTpr_Minimumamountcharactersinlogin
		{
			get {
				return sdt.gxTpr_Minimumamountcharactersinlogin ;
			}

			set {
				sdt.gxTpr_Minimumamountcharactersinlogin =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="AttemptsLoginToLockUser", Order=13)]
		public Nullable<short> gxTpr_Attemptslogintolockuser
		{
			get {
				return sdt.gxTpr_Attemptslogintolockuser ;
			}

			set {
				sdt.gxTpr_Attemptslogintolockuser =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="AttemptsLoginToLockSession", Order=14)]
		public Nullable<short> gxTpr_Attemptslogintolocksession
		{
			get {
				return sdt.gxTpr_Attemptslogintolocksession ;
			}

			set {
				sdt.gxTpr_Attemptslogintolocksession =value.GetValueOrDefault();
			}

		}

		[DataMember(Name="AnonymousUserId", Order=15)]
		public  string gxTpr_Anonymoususerid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Anonymoususerid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Anonymoususerid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="CanRegisterUsers", Order=16)]
		public bool gxTpr_Canregisterusers
		{
			get {
				return sdt.gxTpr_Canregisterusers ;
			}

			set {
				sdt.gxTpr_Canregisterusers = value;
			}

		}

		[DataMember(Name="GiveAnonymousSession", Order=17)]
		public bool gxTpr_Giveanonymoussession
		{
			get {
				return sdt.gxTpr_Giveanonymoussession ;
			}

			set {
				sdt.gxTpr_Giveanonymoussession = value;
			}

		}

		[DataMember(Name="DefaultRoleId", Order=18)]
		public  string gxTpr_Defaultroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="DefaultSecurityPolicyId", Order=19)]
		public  string gxTpr_Defaultsecuritypolicyid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="RequiredPassword", Order=20)]
		public bool gxTpr_Requiredpassword
		{
			get {
				return sdt.gxTpr_Requiredpassword ;
			}

			set {
				sdt.gxTpr_Requiredpassword = value;
			}

		}

		[DataMember(Name="RequiredEmail", Order=21)]
		public bool gxTpr_Requiredemail
		{
			get {
				return sdt.gxTpr_Requiredemail ;
			}

			set {
				sdt.gxTpr_Requiredemail = value;
			}

		}

		[DataMember(Name="RequiredFirstName", Order=22)]
		public bool gxTpr_Requiredfirstname
		{
			get {
				return sdt.gxTpr_Requiredfirstname ;
			}

			set {
				sdt.gxTpr_Requiredfirstname = value;
			}

		}

		[DataMember(Name="RequiredLastName", Order=23)]
		public bool gxTpr_Requiredlastname
		{
			get {
				return sdt.gxTpr_Requiredlastname ;
			}

			set {
				sdt.gxTpr_Requiredlastname = value;
			}

		}

		[DataMember(Name="RequiredBirthday", Order=24)]
		public bool gxTpr_Requiredbirthday
		{
			get {
				return sdt.gxTpr_Requiredbirthday ;
			}

			set {
				sdt.gxTpr_Requiredbirthday = value;
			}

		}

		[DataMember(Name="RequiredGender", Order=25)]
		public bool gxTpr_Requiredgender
		{
			get {
				return sdt.gxTpr_Requiredgender ;
			}

			set {
				sdt.gxTpr_Requiredgender = value;
			}

		}

		[DataMember(Name="RequiredPhone", Order=26)]
		public bool gxTpr_Requiredphone
		{
			get {
				return sdt.gxTpr_Requiredphone ;
			}

			set {
				sdt.gxTpr_Requiredphone = value;
			}

		}

		[DataMember(Name="RequiredAddress", Order=27)]
		public bool gxTpr_Requiredaddress
		{
			get {
				return sdt.gxTpr_Requiredaddress ;
			}

			set {
				sdt.gxTpr_Requiredaddress = value;
			}

		}

		[DataMember(Name="RequiredCity", Order=28)]
		public bool gxTpr_Requiredcity
		{
			get {
				return sdt.gxTpr_Requiredcity ;
			}

			set {
				sdt.gxTpr_Requiredcity = value;
			}

		}

		[DataMember(Name="RequiredState", Order=29)]
		public bool gxTpr_Requiredstate
		{
			get {
				return sdt.gxTpr_Requiredstate ;
			}

			set {
				sdt.gxTpr_Requiredstate = value;
			}

		}

		[DataMember(Name="RequiredCountry", Order=30)]
		public bool gxTpr_Requiredcountry
		{
			get {
				return sdt.gxTpr_Requiredcountry ;
			}

			set {
				sdt.gxTpr_Requiredcountry = value;
			}

		}

		[DataMember(Name="RequiredPostCode", Order=31)]
		public bool gxTpr_Requiredpostcode
		{
			get {
				return sdt.gxTpr_Requiredpostcode ;
			}

			set {
				sdt.gxTpr_Requiredpostcode = value;
			}

		}

		[DataMember(Name="RequiredLanguage", Order=32)]
		public bool gxTpr_Requiredlanguage
		{
			get {
				return sdt.gxTpr_Requiredlanguage ;
			}

			set {
				sdt.gxTpr_Requiredlanguage = value;
			}

		}

		[DataMember(Name="RequiredTimeZone", Order=33)]
		public bool gxTpr_Requiredtimezone
		{
			get {
				return sdt.gxTpr_Requiredtimezone ;
			}

			set {
				sdt.gxTpr_Requiredtimezone = value;
			}

		}

		[DataMember(Name="RequiredPhoto", Order=34)]
		public bool gxTpr_Requiredphoto
		{
			get {
				return sdt.gxTpr_Requiredphoto ;
			}

			set {
				sdt.gxTpr_Requiredphoto = value;
			}

		}

		[DataMember(Name="Authentications", Order=35)]
		public GxGenericCollection<SdtCacheRepository_Authentication_RESTInterface> gxTpr_Authentications
		{
			get {
				return new GxGenericCollection<SdtCacheRepository_Authentication_RESTInterface>(sdt.gxTpr_Authentications);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Authentications);
			}

		}

		public SdtCacheRepository sdt
		{
			get { 
				return (SdtCacheRepository)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtCacheRepository() ;
			}
		}
		#endregion
	}
	#endregion
}
