/*
 * Keeps four plain values and moves them between this record and text in three ways: the .NET
 * XmlSerializer in ToXml and FromXml, the GeneXus reader and writer in readxml and writexml, and
 * GeneXus JSON properties in ToJSON. Both constructors start the strings as empty and the numbers
 * as 0. The REST wrapper at the end exposes the same values to DataContract serialization,
 * right-trimming the strings and mapping a missing number to 0.
 */
using System;
using System.Collections;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Data record for one remote authentication server: name, port, base address and a
	/// secure-protocol flag, carried as XML under the "jalnora.security" namespace and as JSON.
	/// </summary>
	[XmlRootAttribute( ElementName = "AuthenticationWebServiceSDT.Server" )]
	[XmlTypeAttribute(TypeName = "AuthenticationWebServiceSDT.Server" , Namespace = "jalnora.security" )]
	[XmlSerializerFormatAttribute()]
	[Serializable]
	public class SdtAuthenticationWebServiceSDT_Server : GxUserType
	{
		/// <summary>
		/// Sets both strings to "" so a record built by a serializer holds no null text; context
		/// and sTagName stay null.
		/// </summary>
		public SdtAuthenticationWebServiceSDT_Server( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationWebServiceSDT_Server_Name = "";

			gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl = "";

		}

		public SdtAuthenticationWebServiceSDT_Server(IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// The static table is never filled by this class, so the lookup returns null for any
		/// value.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion

		/// <summary>
		/// Binds the given namespace as the default one and writes the XML declaration only when
		/// includeHeader is true; the stream is rewound before it is read back.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings(){ OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			serializer.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			string xml = sr.ReadToEnd();
			stream.Close();
			return xml ;
		}

		/// <summary>
		/// Whitespace-only input returns with the fields unchanged. Otherwise all four values are
		/// replaced, and a value missing from the XML comes back as the deserialized object's
		/// default, "" or 0.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( ( s.Trim().Length == 0 ) )
			{
				return  ;
			}
			XmlSerializer xs = new XmlSerializer(this.GetType(),"jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			try
			{
				SdtAuthenticationWebServiceSDT_Server deserialized;
				deserialized = (SdtAuthenticationWebServiceSDT_Server)xs.Deserialize(sr);
				SdtAuthenticationWebServiceSDT_Server sdt = this;
				sdt.gxTpr_Name = deserialized.gxTpr_Name;
				sdt.gxTpr_Port = deserialized.gxTpr_Port;
				sdt.gxTpr_Baseurl = deserialized.gxTpr_Baseurl;
				sdt.gxTpr_Secureprotocol = deserialized.gxTpr_Secureprotocol;
			}
			finally
			{
				sr.Close();
			}
		}

		/// <summary>
		/// Each recognized element's text is copied straight from the reader's Value. An unknown
		/// element appends to context.sSOAPErrMsg and returns the negated pass count, e.g. -2 if it
		/// is met on the second pass.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short readResult = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Server_Name = oReader.Value;
						// readOk follows the previous read's result, so a matched name counts as
						// read even when its element is empty.
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Port") )
					{
						// Parsed with "." as the decimal separator and cast to int, which drops
						// any fraction, e.g. "443.9" gives 443.
						gxTv_SdtAuthenticationWebServiceSDT_Server_Port = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "BaseURL") )
					{
						gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl = oReader.Value;
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "SecureProtocol") )
					{
						// The same parse, cast to short.
						gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return readResult ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name falls back to the record's type name, and a "[*:nosend]" prefix on the
		/// namespace suppresses the root xmlns and is stripped, as in the LDAP record; unlike
		/// there, a blank namespace gets no default.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationWebServiceSDT.Server";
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
			// Name and BaseURL are right-trimmed on output, so trailing spaces do not survive a
			// write and read.
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Server_Name));
			// The xmlns attribute is added just after each child when the caller's namespace
			// differs, so children stay in "jalnora.security" whatever the parent uses.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Port is formatted with width 5 and no decimals, then trimmed, e.g. 389 becomes
			// "389"; SecureProtocol below uses width 1, so 1 becomes "1".
			oWriter.WriteElement("Port", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationWebServiceSDT_Server_Port), 5, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("BaseURL", StringUtil.RTrim( gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("SecureProtocol", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol), 1, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// All four values are always added, even empty strings and zeros, unlike
			// SdtAuthenticationLDAPSDT, which skips null children.
			AddObjectProperty("Name", gxTv_SdtAuthenticationWebServiceSDT_Server_Name, false);
			AddObjectProperty("Port", gxTv_SdtAuthenticationWebServiceSDT_Server_Port, false);

			AddObjectProperty("BaseURL", gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl, false);


			AddObjectProperty("SecureProtocol", gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol, false);

			return;
		}

		[SoapElement(ElementName="Name")]
		[XmlElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Server_Name ;
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Server_Name = value;
			}
		}

		[SoapElement(ElementName="Port")]
		[XmlElement(ElementName="Port")]
		public int gxTpr_Port
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Server_Port ;
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Server_Port = (int)(value);
			}
		}

		[SoapElement(ElementName="BaseURL")]
		[XmlElement(ElementName="BaseURL")]
		public string gxTpr_Baseurl
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl ;
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl = value;
			}
		}

		[SoapElement(ElementName="SecureProtocol")]
		[XmlElement(ElementName="SecureProtocol")]
		public short gxTpr_Secureprotocol
		{
			get {
				return gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol ;
			}
			set {
				gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol = value;
			}
		}

		/// <summary>
		/// Called by the context constructor; resets both strings and the parse tag, while Port and
		/// SecureProtocol keep their default of 0.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationWebServiceSDT_Server_Name = "";

			gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl = "";

			sTagName = "";

		}

		protected short gxTv_SdtAuthenticationWebServiceSDT_Server_Secureprotocol;

		/// <summary>
		/// Working state of readxml, kept on the instance: readOk marks a matched element in the
		/// current pass, nOutParmCount counts passes.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtAuthenticationWebServiceSDT_Server_Port;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Server_Name;
		protected string gxTv_SdtAuthenticationWebServiceSDT_Server_Baseurl;
		protected string sTagName;
	}

	/// <summary>
	/// Members are serialized in the order Name, Port, BaseURL, SecureProtocol; every read and
	/// write goes through the wrapped record in sdt.
	/// </summary>
	[DataContract(Name = @"AuthenticationWebServiceSDT.Server", Namespace = "jalnora.security")]
	public class SdtAuthenticationWebServiceSDT_Server_RESTInterface : GxGenericCollectionItem<SdtAuthenticationWebServiceSDT_Server>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationWebServiceSDT_Server_RESTInterface( ) : base()
		{	
		}

		public SdtAuthenticationWebServiceSDT_Server_RESTInterface( SdtAuthenticationWebServiceSDT_Server psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "Name" , Order = 0 )]
		public  string gxTpr_Name
		{
			get { 
				// The getter right-trims; the setter stores the value as given.
				return StringUtil.RTrim( sdt.gxTpr_Name) ;
			}

			set { 
				 sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name = "Port" , Order = 1 )]
		public  Nullable<int> gxTpr_Port
		{
			get { 
				return sdt.gxTpr_Port ;
			}

			set { 
				sdt.gxTpr_Port = (int)(value.HasValue ? value.Value : 0) ;
			}
		}

		[DataMember( Name = "BaseURL" , Order = 2 )]
		public  string gxTpr_Baseurl
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Baseurl) ;
			}

			set { 
				 sdt.gxTpr_Baseurl = value;
			}
		}

		[DataMember( Name = "SecureProtocol" , Order = 3 )]
		public  Nullable<short> gxTpr_Secureprotocol
		{
			get { 
				return sdt.gxTpr_Secureprotocol ;
			}

			set { 
				sdt.gxTpr_Secureprotocol = (short)(value.HasValue ? value.Value : 0) ;
			}
		}


		/// <summary>
		/// Typed view of the base class's Sdt.
		/// </summary>
		public SdtAuthenticationWebServiceSDT_Server sdt
		{
			get { 
				return (SdtAuthenticationWebServiceSDT_Server)Sdt ;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization skips constructors, so the record is created here before
		/// any member setter runs; it comes from the parameterless constructor, with empty strings
		/// and a null context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationWebServiceSDT_Server() ;
			}
		}
	}
}
