/*
 * Holds four login-session strings (UserLogin, UserName, RememberUser, FromURL) and moves them in
 * and out of XML and JSON. ToXml and FromXml use the framework XmlSerializer with the attributes
 * on the properties. readxml and writexml walk a GXXMLReader or GXXMLWriter element by element.
 * readxml keeps its parse state in the protected readOk, nOutParmCount and sTagName fields and
 * reports failures through the context passed to the second constructor.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Security.Cryptography;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Reorg;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Management;
using GeneXus.XML;
using GeneXus.Services;
using GeneXus.Notifications;
using GeneXus.Security;

using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GAM.API;
namespace GAM.API
{
	/// <summary>
	/// SdtWebSessionLoginsdt
	/// </summary>
	[XmlRoot(ElementName = "WebSessionLoginsdt")]
	[XmlType(TypeName =  "WebSessionLoginsdt" , Namespace = "GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtWebSessionLoginsdt : GxUserType
	{
		/// <summary>
		/// Sets every value field to an empty string so a serializer-created instance never exposes
		/// nulls; context and sTagName stay unset here.
		/// </summary>
		public SdtWebSessionLoginsdt( )
		{
			/* Constructor for serialization */
			gxTv_SdtWebSessionLoginsdt_Userlogin = "";

			gxTv_SdtWebSessionLoginsdt_Username = "";

			gxTv_SdtWebSessionLoginsdt_Rememberuser = "";

			gxTv_SdtWebSessionLoginsdt_Fromurl = "";

		}

		public SdtWebSessionLoginsdt(IGxContext context)
		{
			this.context = context;	
			// initialize sets the same empty defaults and also clears sTagName.
			initialize();
		}
		#region Json

		private static Hashtable mapper;
		/// <summary>
		/// The map is created on the first call and looked up by key; Hashtable returns null for an
		/// absent key, and no entries are added here.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string stateValues;
			XmlSerializer ser = new XmlSerializer(this.GetType(),sNameSpace);
			MemoryStream stream = new MemoryStream();
			// The XML declaration is written only when includeHeader is true, and disposing the
			// writer at the end of the block flushes it before the stream is read.
			using (var writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader }))
			{
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

				ns.Add("", sNameSpace);
				ser.Serialize(writer, this, ns);
			}
			// Writing leaves the position at the end, so the stream is rewound before the text is
			// read back.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			stateValues = sr.ReadToEnd();
			stream.Close();
			return stateValues;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns early and leaves the current values
			// unchanged.
			if(s.Trim().Length==0)
				return;
			XmlSerializer ser = new XmlSerializer(this.GetType(),"GAM");
			StringReader sr = new StringReader(s);
			SdtWebSessionLoginsdt tMp = (SdtWebSessionLoginsdt)ser.Deserialize(sr);
			sr.Close();
			// Deserializing builds a separate instance, so its four values are copied into this
			// one to keep the caller's object and its context.
			SdtWebSessionLoginsdt tObj = this;
			tObj.gxTpr_Userlogin=tMp.gxTpr_Userlogin;
			tObj.gxTpr_Username=tMp.gxTpr_Username;
			tObj.gxTpr_Rememberuser=tMp.gxTpr_Rememberuser;
			tObj.gxTpr_Fromurl=tMp.gxTpr_Fromurl;
		}
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;

			// A simple element has no children to read, so the initial status of 1 is returned.
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// readOk is reset on each pass; the checks below are separate ifs, so one pass
					// can consume several consecutive known elements, each advancing the reader.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserLogin") )
					{
						gxTv_SdtWebSessionLoginsdt_Userlogin = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
					{
						gxTv_SdtWebSessionLoginsdt_Username = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RememberUser") )
					{
						gxTv_SdtWebSessionLoginsdt_Rememberuser = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FromURL") )
					{
						gxTv_SdtWebSessionLoginsdt_Fromurl = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matched no known element logs the tag and the raw XML, then sets
					// the status to minus the pass count, which ends the loop; an unknown element
					// on the third pass returns -3.
					if ( readOk == 0 )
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
			// A blank name or namespace falls back to WebSessionLoginsdt and GAM.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "WebSessionLoginsdt";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker "[*:nosend]" suppresses the root
			// xmlns attribute and keeps only the rest, so "[*:nosend]GAM" becomes "GAM" (13 - 10 =
			// 3 characters from the right).
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are written right-trimmed; whenever the effective namespace is not GAM, an
			// xmlns attribute of GAM follows each child element.
			oWriter.WriteElement("UserLogin", StringUtil.RTrim( gxTv_SdtWebSessionLoginsdt_Userlogin));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtWebSessionLoginsdt_Username));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("RememberUser", StringUtil.RTrim( gxTv_SdtWebSessionLoginsdt_Rememberuser));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("FromURL", StringUtil.RTrim( gxTv_SdtWebSessionLoginsdt_Fromurl));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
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
			// Adds the four members to the JSON object in fixed order under the same names as the
			// XML elements.
			AddObjectProperty("UserLogin", gxTv_SdtWebSessionLoginsdt_Userlogin, false);
			AddObjectProperty("UserName", gxTv_SdtWebSessionLoginsdt_Username, false);
			AddObjectProperty("RememberUser", gxTv_SdtWebSessionLoginsdt_Rememberuser, false);
			AddObjectProperty("FromURL", gxTv_SdtWebSessionLoginsdt_Fromurl, false);
			return;
		}
		#endregion

		[SoapElement(ElementName="UserLogin")]
		[XmlElement(ElementName="UserLogin")]
		public string gxTpr_Userlogin
		{
			get {
				return gxTv_SdtWebSessionLoginsdt_Userlogin; 
			}
			set {
				gxTv_SdtWebSessionLoginsdt_Userlogin = value;
				
			}
		}
		[SoapElement(ElementName="UserName")]
		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username
		{
			get {
				return gxTv_SdtWebSessionLoginsdt_Username; 
			}
			set {
				gxTv_SdtWebSessionLoginsdt_Username = value;
				
			}
		}
		[SoapElement(ElementName="RememberUser")]
		[XmlElement(ElementName="RememberUser")]
		public string gxTpr_Rememberuser
		{
			get {
				return gxTv_SdtWebSessionLoginsdt_Rememberuser; 
			}
			set {
				gxTv_SdtWebSessionLoginsdt_Rememberuser = value;
				
			}
		}
		[SoapElement(ElementName="FromURL")]
		[XmlElement(ElementName="FromURL")]
		public string gxTpr_Fromurl
		{
			get {
				return gxTv_SdtWebSessionLoginsdt_Fromurl; 
			}
			set {
				gxTv_SdtWebSessionLoginsdt_Fromurl = value;
				
			}
		}
		#region Initialization

		public void initialize()
		{
			gxTv_SdtWebSessionLoginsdt_Userlogin = "";

			gxTv_SdtWebSessionLoginsdt_Username = "";

			gxTv_SdtWebSessionLoginsdt_Rememberuser = "";

			gxTv_SdtWebSessionLoginsdt_Fromurl = "";

			sTagName = "";
		}

		#endregion

		/// <summary>
		/// Parse state used only by readxml: readOk flags whether the current pass matched a known
		/// element, and nOutParmCount counts passes for the negative error code.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtWebSessionLoginsdt_Rememberuser;
		protected string sTagName;
		protected string gxTv_SdtWebSessionLoginsdt_Userlogin;
		protected string gxTv_SdtWebSessionLoginsdt_Username;
		protected string gxTv_SdtWebSessionLoginsdt_Fromurl;
	}
}
