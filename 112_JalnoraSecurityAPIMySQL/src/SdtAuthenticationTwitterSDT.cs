/*
 * Holds a four-string Twitter authentication settings record (ConsumerKey, ConsumerSecret,
 * CallbackURL, AdditionalScope) and moves it between XML, JSON and a REST data contract. ToXml and
 * FromXml go through the .NET XmlSerializer, using the XmlElement-tagged gxTpr_ properties.
 * readxml and writexml instead walk GeneXus XML readers and writers element by element. All paths
 * read and write the same protected backing fields. SdtAuthenticationTwitterSDT_RESTInterface
 * wraps one instance and forwards each DataMember to it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using GeneXus.XML;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using GeneXus.Procedure;
using GeneXus.Security;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// GeneXus Storage SDT: This code is implemented in .NET to serialize and deserialize SDT Objects.
	/// </summary>
	[XmlRoot(ElementName="AuthenticationTwitterSDT")]
	[XmlType(TypeName="AuthenticationTwitterSDT" , Namespace="jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtAuthenticationTwitterSDT : GxUserType
	{
		/// <summary>
		/// Parameterless form used by XmlSerializer and by the REST wrapper: it blanks the four
		/// values but leaves context unset, so readxml, which writes to context.sSOAPErrMsg, needs
		/// an instance built with a context.
		/// </summary>
		public SdtAuthenticationTwitterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtAuthenticationTwitterSDT_Consumerkey = "";

			gxTv_SdtAuthenticationTwitterSDT_Consumersecret = "";

			gxTv_SdtAuthenticationTwitterSDT_Callbackurl = "";

			gxTv_SdtAuthenticationTwitterSDT_Additionalscope = "";

		}

		/// <summary>
		/// Stores the context before initialize so error reporting in readxml has somewhere to
		/// write.
		/// </summary>
		public SdtAuthenticationTwitterSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// The static table is created empty and nothing in this class adds entries, so every
		/// lookup returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes into a memory stream with sNameSpace as the unprefixed default namespace,
		/// rewinds the stream and reads it back as text.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser;
			ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream;
			System.IO.MemoryStream tempStream;
			tempStream = stream = new System.IO.MemoryStream();
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			// includeHeader decides whether the XML declaration is written.
			var settings = new XmlWriterSettings { OmitXmlDeclaration = !includeHeader };
			writer = XmlWriter.Create(tempStream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sreader = new System.IO.StreamReader(stream);
			s = sreader.ReadToEnd();
			stream.Close();
			return s;
		}

		/// <summary>
		/// Whitespace-only or empty input returns at once and leaves the current values untouched.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
			{
				return;
			}
			XmlSerializer ser;
			ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader sreader;
			sreader = new System.IO.StringReader(s);
			SdtAuthenticationTwitterSDT obj;
			// Deserializes into a separate instance, always expecting the jalnora.security
			// namespace, then copies the four values onto this object so its context is kept.
			obj = ((SdtAuthenticationTwitterSDT)(ser.Deserialize(sreader)));
			sreader.Close();
			SdtAuthenticationTwitterSDT sdt;
			sdt = this;
			sdt.gxTpr_Consumerkey = obj.gxTpr_Consumerkey;
			sdt.gxTpr_Consumersecret = obj.gxTpr_Consumersecret;
			sdt.gxTpr_Callbackurl = obj.gxTpr_Callbackurl;
			sdt.gxTpr_Additionalscope = obj.gxTpr_Additionalscope;
		}

		/// <summary>
		/// Returns 1 on success or a value of zero or below on failure; after a mismatch it is
		/// minus the number of child elements visited, so an unknown third child gives -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			// A simple (empty) element is accepted as is and keeps the default values.
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Keeps reading until the reader is back at this element's own tag as a non-start
				// node, or a read reports an error.
				while (((GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					readOk = 0;
					// The four checks run one after another in the same pass, so several
					// consecutive known children can be consumed in one iteration, each Read
					// advancing to the next node.
					if (StringUtil.StrCmp2(oReader.LocalName, "ConsumerKey"))
					{
						gxTv_SdtAuthenticationTwitterSDT_Consumerkey = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ConsumerSecret"))
					{
						gxTv_SdtAuthenticationTwitterSDT_Consumersecret = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "CallbackURL"))
					{
						gxTv_SdtAuthenticationTwitterSDT_Callbackurl = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "AdditionalScope"))
					{
						gxTv_SdtAuthenticationTwitterSDT_Additionalscope = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)((nOutParmCount) + 1);
					// When no known name matched, the tag name and the raw XML of the unexpected
					// node are appended to the context error message, and the negative count stops
					// the loop.
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount * -1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Blank name or namespace fall back to AuthenticationTwitterSDT and jalnora.security;
		/// values are written right-trimmed.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "AuthenticationTwitterSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace beginning with the 10-character marker [*:nosend] suppresses the root
			// xmlns attribute, and the marker is stripped: [*:nosend]jalnora.security (26 chars)
			// becomes the 16-character jalnora.security.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ConsumerKey", StringUtil.RTrim( gxTv_SdtAuthenticationTwitterSDT_Consumerkey));
				// Each child carries its own xmlns only when the effective namespace differs from
				// jalnora.security.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			oWriter.WriteElement("ConsumerSecret", StringUtil.RTrim( gxTv_SdtAuthenticationTwitterSDT_Consumersecret));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			oWriter.WriteElement("CallbackURL", StringUtil.RTrim( gxTv_SdtAuthenticationTwitterSDT_Callbackurl));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			oWriter.WriteElement("AdditionalScope", StringUtil.RTrim( gxTv_SdtAuthenticationTwitterSDT_Additionalscope));
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// Adds the four values untrimmed under the same names used in XML.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ConsumerKey", gxTv_SdtAuthenticationTwitterSDT_Consumerkey, false);
			AddObjectProperty("ConsumerSecret", gxTv_SdtAuthenticationTwitterSDT_Consumersecret, false);
			AddObjectProperty("CallbackURL", gxTv_SdtAuthenticationTwitterSDT_Callbackurl, false);
			AddObjectProperty("AdditionalScope", gxTv_SdtAuthenticationTwitterSDT_Additionalscope, false);
		}
		[SoapElement(ElementName="ConsumerKey")]
		[XmlElement(ElementName="ConsumerKey")]
		public string gxTpr_Consumerkey
		{
			get {
				return gxTv_SdtAuthenticationTwitterSDT_Consumerkey; 
			}
			set {
				gxTv_SdtAuthenticationTwitterSDT_Consumerkey = value;
			}
		}

		[SoapElement(ElementName="ConsumerSecret")]
		[XmlElement(ElementName="ConsumerSecret")]
		public string gxTpr_Consumersecret
		{
			get {
				return gxTv_SdtAuthenticationTwitterSDT_Consumersecret; 
			}
			set {
				gxTv_SdtAuthenticationTwitterSDT_Consumersecret = value;
			}
		}

		[SoapElement(ElementName="CallbackURL")]
		[XmlElement(ElementName="CallbackURL")]
		public string gxTpr_Callbackurl
		{
			get {
				return gxTv_SdtAuthenticationTwitterSDT_Callbackurl; 
			}
			set {
				gxTv_SdtAuthenticationTwitterSDT_Callbackurl = value;
			}
		}

		[SoapElement(ElementName="AdditionalScope")]
		[XmlElement(ElementName="AdditionalScope")]
		public string gxTpr_Additionalscope
		{
			get {
				return gxTv_SdtAuthenticationTwitterSDT_Additionalscope; 
			}
			set {
				gxTv_SdtAuthenticationTwitterSDT_Additionalscope = value;
			}
		}

		/// <summary>
		/// Resets the values and the remembered tag name to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtAuthenticationTwitterSDT_Consumerkey = "";
			gxTv_SdtAuthenticationTwitterSDT_Consumersecret = "";
			gxTv_SdtAuthenticationTwitterSDT_Callbackurl = "";
			gxTv_SdtAuthenticationTwitterSDT_Additionalscope = "";
			sTagName = "";
		}

		#region Declaration
		 /// <summary>
		 /// readOk and nOutParmCount hold per-pass and running counts for readxml; sTagName holds
		 /// the enclosing tag it reads up to.
		 /// </summary>
		 protected short readOk;
		 protected short nOutParmCount;
		 protected string gxTv_SdtAuthenticationTwitterSDT_Consumerkey;
		 protected string gxTv_SdtAuthenticationTwitterSDT_Consumersecret;
		 protected string sTagName;
		 protected string gxTv_SdtAuthenticationTwitterSDT_Callbackurl;
		 protected string gxTv_SdtAuthenticationTwitterSDT_Additionalscope;
		#endregion
	}

	#region Rest interface 
	/// <summary>
	/// Data contract view of one instance, using the same member names and namespace as the XML
	/// form.
	/// </summary>
	[DataContract(Name = @"AuthenticationTwitterSDT", Namespace = "jalnora.security")]
	public class SdtAuthenticationTwitterSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTwitterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationTwitterSDT_RESTInterface() : base()
		{	
		}

		public SdtAuthenticationTwitterSDT_RESTInterface( SdtAuthenticationTwitterSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// ConsumerKey and ConsumerSecret are right-trimmed on read; setters store values exactly
		/// as given.
		/// </summary>
		[DataMember(Name="ConsumerKey", Order=0)]
		public  string gxTpr_Consumerkey 
		{ 
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Consumerkey);
			}
			set {
				sdt.gxTpr_Consumerkey = value;
			}
		}

		[DataMember(Name="ConsumerSecret", Order=1)]
		public  string gxTpr_Consumersecret 
		{ 
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Consumersecret);
			}
			set {
				sdt.gxTpr_Consumersecret = value;
			}
		}

		/// <summary>
		/// CallbackURL and AdditionalScope are returned without trimming, unlike the first two
		/// members.
		/// </summary>
		[DataMember(Name="CallbackURL", Order=2)]
		public  string gxTpr_Callbackurl 
		{ 
			get { 
				return sdt.gxTpr_Callbackurl;
			}
			set {
				sdt.gxTpr_Callbackurl = value;
			}
		}

		[DataMember(Name="AdditionalScope", Order=3)]
		public  string gxTpr_Additionalscope 
		{ 
			get { 
				return sdt.gxTpr_Additionalscope;
			}
			set {
				sdt.gxTpr_Additionalscope = value;
			}
		}


		#endregion

		/// <summary>
		/// Typed access to the wrapped object held by the base class.
		/// </summary>
		public SdtAuthenticationTwitterSDT sdt
		{
			get { 
				return (SdtAuthenticationTwitterSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before member setters during data contract deserialization and creates an empty
		/// wrapped object, so the forwarding setters have a target.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTwitterSDT() ;
			}
		}
	}
	#endregion
}
