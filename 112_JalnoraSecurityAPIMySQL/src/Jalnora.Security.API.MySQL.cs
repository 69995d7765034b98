/*
 * Defines two data structures and their serialization wrappers: a user's permission within an
 * application, and the parameters of a login request. SdtGAMAuthenticationLoginParSDT keeps its
 * values in protected fields and can write them four ways: through .NET XmlSerializer
 * (ToXml/FromXml), through the GeneXus reader and writer (readxml/writexml), and as JSON (ToJSON).
 * Each _RESTInterface class wraps one structure in the base class's Sdt slot and exposes every
 * field as a DataMember, turning numbers and dates into strings. Properties that return the
 * custom-parameter collection create it when it is null, so callers always get an object back.
 */
namespace Jalnora.Security.API.MySQL {
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using GeneXus.Application;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Http.Client;
	using GeneXus.Http.Server;
	using GeneXus.Mail;
	using GeneXus.Metadata;
	using GeneXus.Procedure;
	using GeneXus.Resources;
	using GeneXus.Security;
	using GeneXus.Services;
	using GeneXus.Storage;
	using GeneXus.Utils;
	using GeneXus.Web.Security;
	using GeneXus.XML;
	using GeneXus.Management;
	using GeneXus.WebControls;
	using GeneXus.Encryption;
	using Jalnora.Security.API.OAuthLib;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Web.Services;
	using GeneXus.Reorg;
	using GeneX = Jalnora.Security.API.DynamicCall.GAM280;
	using Jalnora.Security.API.Cryptography;
	using GeneXus.Cache;
	using Jalnora.Security.API.Cache.Common;
	/// <summary>
	/// Data-contract view of SdtUserApplicationPermissionSDT. Every property reads or writes
	/// straight through sdt, so the wrapper keeps no values of its own beyond the base class's Sdt
	/// reference.
	/// </summary>
	[DataContractAttribute(Name = @"UserApplicationPermissionSDT", Namespace = "jalnora.security")]
	public class SdtUserApplicationPermissionSDT_RESTInterface : GxGenericCollectionItem<SdtUserApplicationPermissionSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtUserApplicationPermissionSDT_RESTInterface( ) : base()
		{
		}

		public SdtUserApplicationPermissionSDT_RESTInterface( SdtUserApplicationPermissionSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name = "UserGUID", Order = 0 )]
		public  string gxTpr_Userguid
		{
			get { 
				// RTrim drops trailing spaces on the way out. The setter stores the value as
				// given, so "abc  " written in comes back as "abc".
				return StringUtil.RTrim( sdt.gxTpr_Userguid);
			}

			set { 
				 sdt.gxTpr_Userguid = (string)(value);
			}
		}

		[DataMember( Name = "ApplicationId", Order = 1 )]
		public  string gxTpr_Applicationid
		{
			get { 
				// Str formats the id right-aligned in a 12-character field with no decimals, and
				// LTrim removes the padding, so 42 goes out as "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}

			set { 
				 // Val parses with "." as the decimal separator, and the cast to long drops any
				 // fractional part, so "42" becomes 42.
				 sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "PermissionGUID", Order = 2 )]
		public  string gxTpr_Permissionguid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissionguid);
			}

			set { 
				 sdt.gxTpr_Permissionguid = (string)(value);
			}
		}

		[DataMember( Name = "PermissionName", Order = 3 )]
		public  string gxTpr_Permissionname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissionname);
			}

			set { 
				 sdt.gxTpr_Permissionname = (string)(value);
			}
		}

		[DataMember( Name = "PermissionToken", Order = 4 )]
		public  string gxTpr_Permissiontoken
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissiontoken);
			}

			set { 
				 sdt.gxTpr_Permissiontoken = (string)(value);
			}
		}

		[DataMember( Name = "PermissionType", Order = 5 )]
		public  string gxTpr_Permissiontype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissiontype);
			}

			set { 
				 sdt.gxTpr_Permissiontype = (string)(value);
			}
		}

		[DataMember( Name = "PermissionInherit", Order = 6 )]
		public  bool gxTpr_Permissioninherit
		{

			get { 
				return sdt.gxTpr_Permissioninherit;
			}

			set { 
				 sdt.gxTpr_Permissioninherit = (bool)(value);
			}
		}

		[DataMember( Name = "DateCreated", Order = 7 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// Dates travel as text. TToC2 formats the stored datetime and CToT2 parses the
				// incoming string, so a value only survives a round trip if both use the same
				// format.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set { 
				sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "UserCreated", Order = 8 )]
		public  string gxTpr_Usercreated
		{
			get { 
				// UserCreated is returned as stored, without RTrim, so any trailing spaces reach
				// the client.
				return sdt.gxTpr_Usercreated;
			}

			set { 
				 sdt.gxTpr_Usercreated = (string)(value);
			}
		}

		[DataMember( Name = "DateUpdated", Order = 9 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}

			set { 
				sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = "UserUpdated", Order = 10 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}

			set { 
				 sdt.gxTpr_Userupdated = (string)(value);
			}
		}

		[DataMember( Name = "Properties", Order = 11 )]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
		{
			get { 
				// Each read builds a new GxGenericCollection over the structure's own collection.
				// The setter loads the incoming items into the existing collection instead of
				// replacing the reference.
				return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
			}

			set {
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}


		#endregion

		#region Sdt
		/// <summary>
		/// Typed view of the base class's untyped Sdt slot. Every REST property goes through this
		/// cast.
		/// </summary>
		public SdtUserApplicationPermissionSDT sdt
		{
			get { 
				return (SdtUserApplicationPermissionSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors. This hook runs before any member is
		/// set, so a wrapped structure exists by then; without it the first property setter would
		/// dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtUserApplicationPermissionSDT() ;
			}
		}
		#endregion
	}
	/// <summary>
	/// Login-request parameters. The XmlSerializer attributes on the properties drive
	/// ToXml/FromXml, and readxml/writexml give a separate hand-written path using the GeneXus
	/// reader and writer.
	/// </summary>
	[XmlRoot(ElementName = "GAMAuthenticationLoginParSDT")]
	[XmlType(TypeName = "GAMAuthenticationLoginParSDT" , Namespace = "jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	[XmlInclude(typeof(SdtPropertySDT))]
	public class SdtGAMAuthenticationLoginParSDT : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer. The string fields start as "", the numeric fields stay 0, and
		/// both context and the custom-parameter collection stay null.
		/// </summary>
		public SdtGAMAuthenticationLoginParSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename = "";

			gxTv_SdtGAMAuthenticationLoginParSDT_Username = "";
			gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword = "";
			gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata = "";
		}
		/// <summary>
		/// Runtime constructor. It keeps the context that later lazy collection creation and
		/// readxml error reporting depend on.
		/// </summary>
		public SdtGAMAuthenticationLoginParSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}
		/// <summary>
		/// Shared by every instance. A Hashtable returns null for a missing key, and no code here
		/// adds entries, so JsonMap yields null for every name.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer into a memory stream, then rewinds the
		/// stream and reads it back as text. includeHeader only controls whether the XML
		/// declaration is written.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{

			string sXMLRet;
			XmlSerializer ser = new XmlSerializer(GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			System.IO.Stream streamToWrite = stream;
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter xmlWriter = XmlWriter.Create(streamToWrite, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so the
			// elements come out without a prefix.
			ns.Add("", sNameSpace);
			ser.Serialize(xmlWriter, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			sXMLRet = reader.ReadToEnd();
			stream.Close();
			return sXMLRet;
		}

		/// <summary>
		/// Empty or whitespace-only input leaves the object unchanged. Otherwise the XML is parsed
		/// into a temporary instance in the fixed "jalnora.security" namespace, and each property
		/// is then copied onto this one.
		/// </summary>
		public override void FromXml(string xml, string name)
		{
			if (string.IsNullOrWhiteSpace(xml)) return ;
			Jalnora.Security.API.MySQL.SdtGAMAuthenticationLoginParSDT obj ;
			XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security");
			StringReader stringReader = new StringReader(xml);
			obj = (Jalnora.Security.API.MySQL.SdtGAMAuthenticationLoginParSDT)ser.Deserialize(stringReader
						);
			stringReader.Close();
			this.gxTpr_Sessiontype = (short)(obj.gxTpr_Sessiontype);
			this.gxTpr_Applicationid = (long)(obj.gxTpr_Applicationid);
			this.gxTpr_Userauthtypename = (string)(obj.gxTpr_Userauthtypename);
			this.gxTpr_Username = (string)(obj.gxTpr_Username);
			this.gxTpr_Userpassword = (string)(obj.gxTpr_Userpassword);
			this.gxTpr_Rememberusertype = (short)(obj.gxTpr_Rememberusertype);
			// The collection reference is taken over from the temporary object, not copied item by
			// item.
			this.gxTpr_Customparin = obj.gxTpr_Customparin;
			this.gxTpr_Applicationdata = (string)(obj.gxTpr_Applicationdata);
		}

		/// <summary>
		/// Pull-style reader. It remembers the opening tag name and, unless the element is empty,
		/// reads children until the matching end tag. The result stays positive while reading
		/// succeeds and turns negative when an unrecognised child is met.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short RETURN_PARM = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				RETURN_PARM = oReader.Read();
				nOutParmCount = 0;
				// Keeps reading while the current node is not the closing tag of sTagName, or
				// while it is a start element (NodeType 1), so that a nested element with the same
				// name does not end the loop. Reading also stops once a Read returns zero or less.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && ( RETURN_PARM > 0 ))
				{
					// readOk is reset on every pass. The field tests below are separate ifs, not
					// else-ifs, so after one field is read and the reader advances, a later test
					// can match the next sibling in the same pass.
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "SessionType"))
					{
						// Numbers are parsed with Val using "." as the decimal separator, then
						// cast down to short.
						gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype = (short)(NumberUtil.Val(oReader.Value, "."));
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ApplicationId"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid = (long)(NumberUtil.Val(oReader.Value, "."));
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "UserAuthTypeName"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename = (string)(oReader.Value);
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "UserName"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Username = (string)(oReader.Value);
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "UserPassword"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword = (string)(oReader.Value);
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "RememberUserType"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype = (short)(NumberUtil.Val(oReader.Value, "."));
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "CustomParIN"))
					{
						// The collection is created before its items are read. For an empty
						// <CustomParIN/> element readxmlcollection is skipped, and RETURN_PARM
						// keeps its previous value.
						if ( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin == null )
						{
							gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
						}
						if (oReader.IsSimple == 0)
						{
							RETURN_PARM = gxTv_SdtGAMAuthenticationLoginParSDT_Customparin.readxmlcollection(oReader, "CustomParIN", "Item");
						}
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ApplicationData"))
					{
						gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata = (string)(oReader.Value);
						if ( RETURN_PARM > 0 )
						{
							readOk = 1;
						}
						RETURN_PARM = oReader.Read();
					}
					// nOutParmCount counts loop passes. If nothing matched on a pass, a message
					// plus the raw XML is appended to context.sSOAPErrMsg and the result becomes
					// minus the pass count. For example, an unknown element on the third pass
					// returns -3, which also ends the loop because the result is no longer
					// positive.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						RETURN_PARM = (short)(nOutParmCount*-1);
					}
				}
			}
			return RETURN_PARM ;
		}

		/// <summary>
		/// Shortcut that writes with includeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Blank names fall back to the type's own element name and namespace. A "[*:nosend]"
		/// prefix (10 characters) suppresses the root xmlns attribute: "[*:nosend]jalnora.security"
		/// writes no xmlns and leaves sNameSpace as "jalnora.security", so the children below omit
		/// theirs too.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMAuthenticationLoginParSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Str formats in a 2-character field and Trim strips the padding, so a session type of
			// 1 is written as "1".
			oWriter.WriteElement("SessionType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype), 2, 0)));
			// Each child element gets its own xmlns attribute only when the caller's namespace
			// differs from "jalnora.security", so children stay in that namespace even under a
			// foreign root.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid), 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteElement("UserAuthTypeName", StringUtil.RTrim( gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtGAMAuthenticationLoginParSDT_Username));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteElement("UserPassword", StringUtil.RTrim( gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteElement("RememberUserType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype), 2, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			// When the collection is null the whole CustomParIN element is left out, while every
			// scalar field is always written.
			if ( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin != null)
			{
				String sOriginalNamespace;
				// When already in "jalnora.security" the collection gets the "[*:nosend]" prefix
				// so its elements do not repeat the xmlns attribute; otherwise the namespace is
				// written out explicitly.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0)
				{
					sOriginalNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					sOriginalNamespace = "jalnora.security";
				}
				// Each entry is written as an "Item" element inside CustomParIN.
				gxTv_SdtGAMAuthenticationLoginParSDT_Customparin.writexmlcollection(oWriter, "CustomParIN", sOriginalNamespace, "Item", sOriginalNamespace);
			}
			// ApplicationData is written after the collection, which keeps the same element order
			// that readxml and the XmlSerializer path expect.
			oWriter.WriteElement("ApplicationData", StringUtil.RTrim( gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}

			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds each field to the base class's JSON object in declaration order. CustomParIN is
		/// added only when it is not null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("SessionType", gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype, false);


			AddObjectProperty("ApplicationId", gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid, false);


			AddObjectProperty("UserAuthTypeName", gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename, false);


			AddObjectProperty("UserName", gxTv_SdtGAMAuthenticationLoginParSDT_Username, false);


			AddObjectProperty("UserPassword", gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword, false);


			AddObjectProperty("RememberUserType", gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype, false);

			if (gxTv_SdtGAMAuthenticationLoginParSDT_Customparin != null)
			{
				AddObjectProperty("CustomParIN", gxTv_SdtGAMAuthenticationLoginParSDT_Customparin, false);
			}

			AddObjectProperty("ApplicationData", gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata, false);
		}

		[SoapElement(ElementName = "SessionType" )]
		[XmlElement(ElementName = "SessionType"   )]
		public short gxTpr_Sessiontype
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype ;
			}

			set {
				gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype = (short)(value);
			}

		}

		[SoapElement(ElementName = "ApplicationId" )]
		[XmlElement(ElementName = "ApplicationId"   )]
		public long gxTpr_Applicationid
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid ;
			}

			set {
				gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid = (long)(value);
			}

		}

		[SoapElement(ElementName = "UserAuthTypeName" )]
		[XmlElement(ElementName = "UserAuthTypeName"   )]
		   
		public  string gxTpr_Userauthtypename
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename ;
			}

			set {
				 gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename = (string)(value);
			}
		}

		[SoapElement(ElementName = "UserName" )]
		[XmlElement(ElementName = "UserName"   )]
		   
		public  string gxTpr_Username
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Username ;
			}

			set {
				 gxTv_SdtGAMAuthenticationLoginParSDT_Username = (string)(value);
			}
		}

		[SoapElement(ElementName = "UserPassword" )]
		[XmlElement(ElementName = "UserPassword"   )]
		   
		public  string gxTpr_Userpassword
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword ;
			}

			set {
				 gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword = (string)(value);
			}
		}

		[SoapElement(ElementName = "RememberUserType" )]
		[XmlElement(ElementName = "RememberUserType"   )]
		public short gxTpr_Rememberusertype
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype ;
			}

			set {
				gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype = (short)(value);
			}

		}

		/// <summary>
		/// XmlSerializer accepts items named either "Item" or "PropertySDT". When writing, it picks
		/// the name from each item's runtime type: a plain SdtPropertySDT is written as "Item", and
		/// the nested subclass as "PropertySDT".
		/// </summary>
		[SoapElement(ElementName = "CustomParIN" )]
		[XmlArray(ElementName = "CustomParIN"  )]
		[XmlArrayItemAttribute(Type= typeof( SdtPropertySDT ), ElementName= "Item"  , IsNullable=false, Namespace = "jalnora.security")]
		[XmlArrayItemAttribute(Type= typeof( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin_SdtPropertySDT_80compatibility ), ElementName= "PropertySDT"  , IsNullable=false, Namespace = "jalnora.security")]
		public GxObjectCollection gxTpr_Customparin_GxObjectCollection
		{
			// Created on first read, so XmlSerializer and other callers never receive a null
			// collection from this getter.
			get {
				if ( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin == null )
				{
					gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMAuthenticationLoginParSDT_Customparin ;
			}

			set {
				if ( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin == null )
				{
					gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMAuthenticationLoginParSDT_Customparin =  value;
				
			}
		}

		/// <summary>
		/// Hidden from XML so that the collection is serialized only once, through the
		/// GxObjectCollection property above.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Customparin
		{
			get
			{
				if ( gxTv_SdtGAMAuthenticationLoginParSDT_Customparin == null )
				{
					gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = new GxObjectCollection(context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMAuthenticationLoginParSDT_Customparin ;
			}
			// Accepts null. writexml and ToJSON then leave the collection out until one of the
			// getters creates a new one.
			set {
				gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = value;
				
			}
		}
		public void gxTv_SdtGAMAuthenticationLoginParSDT_Customparin_SetNull()
		{
			gxTv_SdtGAMAuthenticationLoginParSDT_Customparin = null;
		}
		/// <summary>
		/// Both collection getters recreate the collection when it is null, so this check has to be
		/// made before reading them to tell whether it was really absent.
		/// </summary>
		public bool gxTv_SdtGAMAuthenticationLoginParSDT_Customparin_IsNull()
		{
			if (gxTv_SdtGAMAuthenticationLoginParSDT_Customparin == null)
			{
				return true;
			}
			return false;
		}

		[SoapElement(ElementName = "ApplicationData" )]
		[XmlElement(ElementName = "ApplicationData"   )]
		   
		public  string gxTpr_Applicationdata
		{
			get {
				return gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata ;
			}

			set {
				 gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata = (string)(value);
			}
		}

		/// <summary>
		/// Resets the strings, including the readxml tag name. It does not clear the numeric fields
		/// or the collection.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename = "";

			gxTv_SdtGAMAuthenticationLoginParSDT_Username = "";
			gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword = "";
			gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata = "";
			sTagName = "";
		}

		protected short gxTv_SdtGAMAuthenticationLoginParSDT_Sessiontype;
		protected short gxTv_SdtGAMAuthenticationLoginParSDT_Rememberusertype;
		/// <summary>
		/// readOk, nOutParmCount and sTagName hold readxml's working state. They live on the
		/// instance rather than as locals, so a reader in progress shares them with any other
		/// readxml call on the same object.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtGAMAuthenticationLoginParSDT_Applicationid;
		protected string gxTv_SdtGAMAuthenticationLoginParSDT_Userauthtypename;
		protected string gxTv_SdtGAMAuthenticationLoginParSDT_Userpassword;
		protected string sTagName;
		[ObjectCollectionAttribute( ItemType=typeof( SdtPropertySDT ) )]
		protected IGxCollection gxTv_SdtGAMAuthenticationLoginParSDT_Customparin=null ;
		protected string gxTv_SdtGAMAuthenticationLoginParSDT_Applicationdata;
		protected string gxTv_SdtGAMAuthenticationLoginParSDT_Username;
		/// <summary>
		/// Adds nothing to SdtPropertySDT. It exists as a separate type so XmlSerializer can map
		/// "PropertySDT" item elements to it, as set by the attributes on
		/// gxTpr_Customparin_GxObjectCollection.
		/// </summary>
		public class gxTv_SdtGAMAuthenticationLoginParSDT_Customparin_SdtPropertySDT_80compatibility : SdtPropertySDT
		{
			public gxTv_SdtGAMAuthenticationLoginParSDT_Customparin_SdtPropertySDT_80compatibility( ) : base()
			{}
		}
	}
	#region Rest interface
	/// <summary>
	/// Data-contract view of the login parameters. It keeps no values itself and forwards every
	/// member to the wrapped sdt.
	/// </summary>
	[DataContractAttribute(Name = @"GAMAuthenticationLoginParSDT", Namespace = "jalnora.security")]
	public class SdtGAMAuthenticationLoginParSDT_RESTInterface : GxGenericCollectionItem<SdtGAMAuthenticationLoginParSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMAuthenticationLoginParSDT_RESTInterface( ) : base()
		{
		}

		public SdtGAMAuthenticationLoginParSDT_RESTInterface( SdtGAMAuthenticationLoginParSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		/// <summary>
		/// Exposed as nullable so that JSON clients may omit the value. The getter always returns a
		/// number, and the setter stores 0 when null arrives.
		/// </summary>
		[DataMember( Name = "SessionType", Order = 0 )]
		public Nullable<short> gxTpr_Sessiontype
		{
			get { 
				return sdt.gxTpr_Sessiontype;
			}

			set { 
				sdt.gxTpr_Sessiontype = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember( Name = "ApplicationId", Order = 1 )]
		public  string gxTpr_Applicationid
		{
			get { 
				// Same conversion as in the permission wrapper: 12-character fixed formatting with
				// the left padding trimmed, so 7 goes out as "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
			}

			set { 
				 sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "UserAuthTypeName", Order = 2 )]
		public  string gxTpr_Userauthtypename
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userauthtypename);
			}

			set { 
				 sdt.gxTpr_Userauthtypename = (string)(value);
			}
		}

		[DataMember( Name = "UserName", Order = 3 )]
		public  string gxTpr_Username
		{
			get { 
				// UserName is passed through untrimmed, unlike UserAuthTypeName and UserPassword,
				// so trailing spaces are kept.
				return sdt.gxTpr_Username;
			}

			set { 
				 sdt.gxTpr_Username = (string)(value);
			}
		}

		[DataMember( Name = "UserPassword", Order = 4 )]
		public  string gxTpr_Userpassword
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Userpassword);
			}

			set { 
				 sdt.gxTpr_Userpassword = (string)(value);
			}
		}

		[DataMember( Name = "RememberUserType", Order = 5 )]
		public Nullable<short> gxTpr_Rememberusertype
		{
			get { 
				return sdt.gxTpr_Rememberusertype;
			}

			set { 
				sdt.gxTpr_Rememberusertype = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[DataMember( Name = "CustomParIN", Order = 6 )]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Customparin
		{
			get { 
				// sdt.gxTpr_Customparin creates the collection when it is null, so this getter
				// never wraps a null collection.
				return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Customparin);
			}

			set {
				// The incoming items are loaded into the structure's collection, which the getter
				// creates first if needed.
				value.LoadCollection(sdt.gxTpr_Customparin);
			}
		}


		[DataMember( Name = "ApplicationData", Order = 7 )]
		public  string gxTpr_Applicationdata
		{
			get { 
				// ApplicationData is returned as stored, without trimming.
				return sdt.gxTpr_Applicationdata;
			}

			set { 
				 sdt.gxTpr_Applicationdata = (string)(value);
			}
		}


		#endregion

		#region Sdt
		public SdtGAMAuthenticationLoginParSDT sdt
		{
			get { 
				return (SdtGAMAuthenticationLoginParSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The same guard as in the permission wrapper: it creates the wrapped structure before the
		/// data-contract serializer starts calling setters.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMAuthenticationLoginParSDT() ;
			}
		}
		#endregion
	}
	#endregion
}
