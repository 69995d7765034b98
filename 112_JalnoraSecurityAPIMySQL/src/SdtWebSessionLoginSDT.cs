/*
 * Holds the fields of a web-session login request and moves them in and out of XML and JSON. ToXml
 * and FromXml use XmlSerializer through the attributed gxTpr_ properties, and FromXml copies the
 * result into this instance. readxml and writexml instead walk a GeneXus XML reader or writer by
 * hand, using the same element names in the same order. ToJSON adds the same fields as object
 * properties. readxml reports unknown elements through the context, so it needs an instance built
 * with the context-taking constructor.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Encryption;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[XmlType(TypeName ="WebSessionLoginSDT", Namespace ="jalnora.security")]
[System.ServiceModel.XmlSerializerFormat]
#pragma warning disable AV1906
	[Serializable]	[XmlRoot("WebSessionLoginSDT")]
	public class SdtWebSessionLoginSDT : GxUserType
	{
		/// <summary>
		/// Shared by all instances; JsonMap creates it on first use and looks names up in it,
		/// getting null for a name with no entry.
		/// </summary>
		static System.Collections.Hashtable mapper;
		protected short gxTv_SdtWebSessionLoginSDT_Sessiontype;
		protected short gxTv_SdtWebSessionLoginSDT_Rememberuser;
		/// <summary>
		/// Set to 1 when a known element is read during the current loop pass; still 0 at the end
		/// of a pass means the element was not recognised.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Counts readxml loop passes; on failure its negative becomes the returned error code.
		/// </summary>
		protected short nOutParmCount;
		protected long gxTv_SdtWebSessionLoginSDT_Applicationid;
		protected String gxTv_SdtWebSessionLoginSDT_Namespace;
		protected String gxTv_SdtWebSessionLoginSDT_Authenticationtype;
		protected String gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate;
		protected String gxTv_SdtWebSessionLoginSDT_Userguid;
		/// <summary>
		/// Name of the element readxml started on; the loop stops when the reader returns to this
		/// element's closing tag.
		/// </summary>
		protected String sTagName;
		protected bool gxTv_SdtWebSessionLoginSDT_Needusername;
		protected string gxTv_SdtWebSessionLoginSDT_Username;
		protected string gxTv_SdtWebSessionLoginSDT_Userexternalid;
		protected string gxTv_SdtWebSessionLoginSDT_Fromurl;
		protected string gxTv_SdtWebSessionLoginSDT_Toexternalserver;
		protected string gxTv_SdtWebSessionLoginSDT_Externaltoken;
		/// <summary>
		/// XmlSerializer needs this parameterless constructor; it leaves context unset and sTagName
		/// null, unlike the context-taking constructor.
		/// </summary>
		public SdtWebSessionLoginSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtWebSessionLoginSDT_Namespace = "";

			gxTv_SdtWebSessionLoginSDT_Authenticationtype = "";

			gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate = "";

			gxTv_SdtWebSessionLoginSDT_Username = "";

			gxTv_SdtWebSessionLoginSDT_Userguid = "";

			gxTv_SdtWebSessionLoginSDT_Userexternalid = "";

			gxTv_SdtWebSessionLoginSDT_Fromurl = "";

			gxTv_SdtWebSessionLoginSDT_Toexternalserver = "";

			gxTv_SdtWebSessionLoginSDT_Externaltoken = "";

		}

		/// <summary>
		/// Stores the context first, because readxml writes its error messages to it, then resets
		/// the string fields.
		/// </summary>
		public SdtWebSessionLoginSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}
		/// <summary>
		/// Returns the JSON name mapped to value, or null when the table has no entry for it.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// The given namespace becomes the default namespace, and mapping the empty prefix to it
		/// keeps prefixes off the elements; includeHeader decides whether the XML declaration is
		/// written.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string oXmlString;
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			System.Xml.XmlWriter writer;
			System.Xml.Serialization.XmlSerializerNamespaces ns;
			StreamReader streamReader;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			writer = System.Xml.XmlWriter.Create(stream, settings);
			ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(writer, (SdtWebSessionLoginSDT)this, ns);
			// The writer left the stream position at the end, so it is rewound before the text is
			// read back.
			stream.Seek(0, SeekOrigin.Begin);
			streamReader = new StreamReader(stream);
			oXmlString = streamReader.ReadToEnd();
			stream.Close();
			return oXmlString;
		}
		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input leaves every field as it was.
			if (s.Trim().Length == 0)
				return;
			SdtWebSessionLoginSDT oXmlDeserialized;
			// The deserializer always expects jalnora.security as the default namespace, whatever
			// namespace the text was written with.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			StringReader stringReader = new StringReader(s);
			oXmlDeserialized = (SdtWebSessionLoginSDT)ser.Deserialize(stringReader);
			stringReader.Close();
			// XmlSerializer can only produce a new instance, so each property is copied from it
			// into this object; context and sTagName are kept.
			SdtWebSessionLoginSDT objBC = this;
			objBC.gxTpr_Needusername = oXmlDeserialized.gxTpr_Needusername;
			objBC.gxTpr_Namespace = oXmlDeserialized.gxTpr_Namespace;
			objBC.gxTpr_Authenticationtype = oXmlDeserialized.gxTpr_Authenticationtype;
			objBC.gxTpr_Authenticationimpersonate = oXmlDeserialized.gxTpr_Authenticationimpersonate;
			objBC.gxTpr_Sessiontype = oXmlDeserialized.gxTpr_Sessiontype;
			objBC.gxTpr_Applicationid = oXmlDeserialized.gxTpr_Applicationid;
			objBC.gxTpr_Username = oXmlDeserialized.gxTpr_Username;
			objBC.gxTpr_Userguid = oXmlDeserialized.gxTpr_Userguid;
			objBC.gxTpr_Userexternalid = oXmlDeserialized.gxTpr_Userexternalid;
			objBC.gxTpr_Rememberuser = oXmlDeserialized.gxTpr_Rememberuser;
			objBC.gxTpr_Fromurl = oXmlDeserialized.gxTpr_Fromurl;
			objBC.gxTpr_Toexternalserver = oXmlDeserialized.gxTpr_Toexternalserver;
			objBC.gxTpr_Externaltoken = oXmlDeserialized.gxTpr_Externaltoken;
		}

		/// <summary>
		/// Returns 1 on success. An element with no children returns 1 at once and changes nothing.
		/// Otherwise it reads the first child and loops. In each pass, each known element name is
		/// tested in declaration order, so several consecutive elements that appear in that order
		/// can be consumed in a single pass.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on a node named sTagName that is not a start
				// element (its closing tag), or until a Read or an unknown element makes
				// GXSoapError zero or negative.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "NeedUserName") )
					{
						// A value equal to "true" or "1" gives true; any other text gives false.
						gxTv_SdtWebSessionLoginSDT_Needusername = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
						// Tested because a match earlier in the same pass may already have
						// advanced the reader, and that Read may have failed.
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NameSpace") )
					{
						gxTv_SdtWebSessionLoginSDT_Namespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AuthenticationType") )
					{
						gxTv_SdtWebSessionLoginSDT_Authenticationtype = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AuthenticationImpersonate") )
					{
						gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SessionType") )
					{
						// The number is parsed with "." as decimal separator and cast to short, so
						// any fraction is dropped.
						gxTv_SdtWebSessionLoginSDT_Sessiontype = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationId") )
					{
						gxTv_SdtWebSessionLoginSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
					{
						gxTv_SdtWebSessionLoginSDT_Username = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserGUID") )
					{
						gxTv_SdtWebSessionLoginSDT_Userguid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserExternalId") )
					{
						gxTv_SdtWebSessionLoginSDT_Userexternalid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RememberUser") )
					{
						gxTv_SdtWebSessionLoginSDT_Rememberuser = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FromURL") )
					{
						gxTv_SdtWebSessionLoginSDT_Fromurl = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ToExternalServer") )
					{
						gxTv_SdtWebSessionLoginSDT_Toexternalserver = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ExternalToken") )
					{
						gxTv_SdtWebSessionLoginSDT_Externaltoken = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// The pass counter grows even when the pass matched several elements.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No element matched in this pass, so the current node is unknown. Its raw XML
					// is appended to the context's SOAP error text and the loop ends.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// If the third pass meets an unknown element, nOutParmCount is 3 and
						// readxml returns -3.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Defaults includeState to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A blank element name or namespace falls back to WebSessionLoginSDT and
			// jalnora.security.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "WebSessionLoginSDT" ;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace prefixed with "[*:nosend]" suppresses the xmlns attribute; the
			// 10-character marker is then stripped, so "[*:nosend]jalnora.security" compares as
			// "jalnora.security" below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// BoolToStr gives the text form of the flag; RTrim strips trailing blanks as for the
			// string fields.
			oWriter.WriteElement("NeedUserName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtWebSessionLoginSDT_Needusername)));
			// Each element gets its own xmlns only when the outer namespace differs, so child
			// elements stay in jalnora.security in every case.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Namespace));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AuthenticationType", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Authenticationtype));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AuthenticationImpersonate", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str pads to width 2 and Trim removes the padding, so a SessionType of 3 is written
			// as "3".
			oWriter.WriteElement("SessionType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtWebSessionLoginSDT_Sessiontype), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Width 12 fits the long ApplicationId; Trim removes the padding as for SessionType.
			oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtWebSessionLoginSDT_Applicationid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Username));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Userguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserExternalId", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Userexternalid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RememberUser", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtWebSessionLoginSDT_Rememberuser), 2, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("FromURL", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Fromurl));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ToExternalServer", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Toexternalserver));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ExternalToken", StringUtil.RTrim( gxTv_SdtWebSessionLoginSDT_Externaltoken));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Closes the root element opened with sName.
			oWriter.WriteEndElement();
		}
		/// <summary>
		/// Defaults includeState to true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds each field under the same name and in the same order as writexml, so JSON and XML
		/// use one vocabulary.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("NeedUserName", gxTv_SdtWebSessionLoginSDT_Needusername, false);

			AddObjectProperty("NameSpace", gxTv_SdtWebSessionLoginSDT_Namespace, false);


			AddObjectProperty("AuthenticationType", gxTv_SdtWebSessionLoginSDT_Authenticationtype, false);

			AddObjectProperty("AuthenticationImpersonate", gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate, false);

			AddObjectProperty("SessionType", gxTv_SdtWebSessionLoginSDT_Sessiontype, false);

			AddObjectProperty("ApplicationId", gxTv_SdtWebSessionLoginSDT_Applicationid, false);


			AddObjectProperty("UserName", gxTv_SdtWebSessionLoginSDT_Username, false);


			AddObjectProperty("UserGUID", gxTv_SdtWebSessionLoginSDT_Userguid, false);

			AddObjectProperty("UserExternalId", gxTv_SdtWebSessionLoginSDT_Userexternalid, false);

			AddObjectProperty("RememberUser", gxTv_SdtWebSessionLoginSDT_Rememberuser, false);

			AddObjectProperty("FromURL", gxTv_SdtWebSessionLoginSDT_Fromurl, false);

			AddObjectProperty("ToExternalServer", gxTv_SdtWebSessionLoginSDT_Toexternalserver, false);


			AddObjectProperty("ExternalToken", gxTv_SdtWebSessionLoginSDT_Externaltoken, false);

		}

		/// <summary>
		/// Each property passes straight through to its backing field; the SoapElement and
		/// XmlElement names are what ToXml and FromXml read and write, and they match the names
		/// readxml and writexml use by hand.
		/// </summary>
		[SoapElement(ElementName="NeedUserName")]
		[XmlElement(ElementName="NeedUserName")]
		public bool gxTpr_Needusername
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Needusername;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Needusername = value;
			}
		}
		[SoapElement(ElementName="NameSpace")]
		[XmlElement(ElementName="NameSpace")]
		public string gxTpr_Namespace
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Namespace;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Namespace = value;
			}
		}
		[SoapElement(ElementName="AuthenticationType")]
		[XmlElement(ElementName="AuthenticationType")]
		public string gxTpr_Authenticationtype
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Authenticationtype;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Authenticationtype = value;
			}
		}
		[SoapElement(ElementName="AuthenticationImpersonate")]
		[XmlElement(ElementName="AuthenticationImpersonate")]
		public string gxTpr_Authenticationimpersonate
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate = value;
			}
		}
		[SoapElement(ElementName="SessionType")]
		[XmlElement(ElementName="SessionType")]
		public short gxTpr_Sessiontype
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Sessiontype;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Sessiontype = value;
			}
		}
		[SoapElement(ElementName="ApplicationId")]
		[XmlElement(ElementName="ApplicationId")]
		public long gxTpr_Applicationid
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Applicationid;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Applicationid = value;
			}
		}
		[SoapElement(ElementName="UserName")]
		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Username;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Username = value;
			}
		}
		[SoapElement(ElementName="UserGUID")]
		[XmlElement(ElementName="UserGUID")]
		public string gxTpr_Userguid
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Userguid;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Userguid = value;
			}
		}
		[SoapElement(ElementName="UserExternalId")]
		[XmlElement(ElementName="UserExternalId")]
		public string gxTpr_Userexternalid
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Userexternalid;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Userexternalid = value;
			}
		}
		[SoapElement(ElementName="RememberUser")]
		[XmlElement(ElementName="RememberUser")]
		public short gxTpr_Rememberuser
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Rememberuser;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Rememberuser = value;
			}
		}
		[SoapElement(ElementName="FromURL")]
		[XmlElement(ElementName="FromURL")]
		public string gxTpr_Fromurl
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Fromurl;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Fromurl = value;
			}
		}
		[SoapElement(ElementName="ToExternalServer")]
		[XmlElement(ElementName="ToExternalServer")]
		public string gxTpr_Toexternalserver
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Toexternalserver;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Toexternalserver = value;
			}
		}
		[SoapElement(ElementName="ExternalToken")]
		[XmlElement(ElementName="ExternalToken")]
		public string gxTpr_Externaltoken
		{
			get {
				return gxTv_SdtWebSessionLoginSDT_Externaltoken;
			}
			set {
				gxTv_SdtWebSessionLoginSDT_Externaltoken = value;
			}
		}
	
		/// <summary>
		/// Resets every string field, including sTagName, to empty. The bool, short and long fields
		/// are not touched, so they keep their current values, which are the type defaults on a new
		/// instance.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtWebSessionLoginSDT_Namespace = "";
			gxTv_SdtWebSessionLoginSDT_Authenticationtype = "";
			gxTv_SdtWebSessionLoginSDT_Authenticationimpersonate = "";
			gxTv_SdtWebSessionLoginSDT_Username = "";
			gxTv_SdtWebSessionLoginSDT_Userguid = "";
			gxTv_SdtWebSessionLoginSDT_Userexternalid = "";
			gxTv_SdtWebSessionLoginSDT_Fromurl = "";
			gxTv_SdtWebSessionLoginSDT_Toexternalserver = "";
			gxTv_SdtWebSessionLoginSDT_Externaltoken = "";
			sTagName = "";
			return  ;
		}

	}
#pragma warning restore AV1906
}
