/*
 * Holds three strings, access_token, token_type and expires_in, and converts them to and from XML,
 * JSON and a data-contract REST form. ToXml and FromXml use XmlSerializer driven by the property
 * attributes. readxml and writexml walk the XML by hand through the framework reader and writer,
 * and readxml records unexpected content in the context's sSOAPErrMsg. expires_in is kept as text,
 * not a number, in every form. SdtGAMgoogleTokenSDT_RESTInterface wraps an instance and forwards
 * the three properties, right-trimming all except access_token on read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMgoogleTokenSDT" )]
	[XmlType(TypeName="GAMgoogleTokenSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMgoogleTokenSDT : GxUserType
	{
		/// <summary>
		/// Clears the three fields but sets no context, while readxml writes to context.sSOAPErrMsg
		/// when it meets an unexpected node.
		/// </summary>
		public SdtGAMgoogleTokenSDT( )
		{
			gxTv_SdtGAMgoogleTokenSDT_Access_token = "";
			gxTv_SdtGAMgoogleTokenSDT_Token_type = "";
			gxTv_SdtGAMgoogleTokenSDT_Expires_in = "";
		}

		public SdtGAMgoogleTokenSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}


		public override String JsonMap(String value)
		{
			// mapper is private and never filled in this class, so every key maps to null.
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String)(mapper[value]); ;
		}

		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String value;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream mStream = new MemoryStream();
			// The declaration is omitted unless includeHeader is true; sNameSpace becomes the
			// unprefixed default namespace.
			XmlWriter xmlWriter = XmlWriter.Create(mStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			xmlSerializer.Serialize(xmlWriter, this, ns);
			mStream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(mStream);
			value = reader.ReadToEnd();
			mStream.Close();
			return value;
		}

		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input leaves all three fields unchanged.
			if (s.TrimEnd().Length == 0) return;
				SdtGAMgoogleTokenSDT cnt;
				XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
				StringReader reader = new StringReader(s);
				cnt = (SdtGAMgoogleTokenSDT)(xmlSerializer.Deserialize(reader));	
				reader.Close();
			SdtGAMgoogleTokenSDT obj;
			// All three fields are copied from a freshly deserialized instance into this one, so
			// the object's identity is kept.
			obj = this;
			obj.gxTpr_Access_token = cnt.gxTpr_Access_token;	
			obj.gxTpr_Token_type = cnt.gxTpr_Token_type;	
			obj.gxTpr_Expires_in = cnt.gxTpr_Expires_in;	
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short errorCode = 1;
			// The opening tag's name marks where the loop must stop.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				errorCode = oReader.Read();
				nOutParmCount = (short)(0);
				// Continues until a non-element node carries the opening tag's name, which is the
				// closing tag, or until errorCode is no longer positive.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorCode > 0 ) )
				{
					readOk = (short)(0);
					// The three checks are consecutive ifs, not alternatives. After a match the
					// reader advances and the next check tests the new node, so access_token,
					// token_type and expires_in in that order are all consumed in one pass while
					// nOutParmCount rises by only one.
					if ( StringUtil.StrCmp2( oReader.LocalName ,  "access_token" ) )
					{
						gxTv_SdtGAMgoogleTokenSDT_Access_token = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName ,  "token_type" ) )
					{
						gxTv_SdtGAMgoogleTokenSDT_Token_type = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName ,  "expires_in" ) )
					{
						gxTv_SdtGAMgoogleTokenSDT_Expires_in = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matches nothing aborts with errorCode equal to minus the pass
					// count. For example, access_token followed by an unknown element gives pass 1
					// a match, then pass 2 no match and errorCode -2.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						errorCode = (short)(nOutParmCount*-1);
					}
				}
			}
			// Returns 1 for a self-closing element; otherwise the last read code or the negative
			// value above.
			return errorCode ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName ,  string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter,  string sName ,  string sNameSpace ,  bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMgoogleTokenSDT" ;
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security" ;
			}
			oWriter.WriteStartElement(sName);
			// The ten-character [*:nosend] prefix suppresses the root xmlns attribute and is
			// removed, so "[*:nosend]jalnora.security" leaves "jalnora.security" and no child
			// attributes follow either.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("access_token", StringUtil.RTrim( gxTv_SdtGAMgoogleTokenSDT_Access_token));
			// For any other namespace, an xmlns attribute for jalnora.security is written after
			// each of the three child elements.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("token_type", StringUtil.RTrim( gxTv_SdtGAMgoogleTokenSDT_Token_type));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("expires_in", StringUtil.RTrim( gxTv_SdtGAMgoogleTokenSDT_Expires_in));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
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

		public override void ToJSON(bool includeState)
		{
			// The JSON keys use the same lowercase names as the XML elements and are written in
			// the same order.
			AddObjectProperty("access_token", gxTv_SdtGAMgoogleTokenSDT_Access_token, false);

			AddObjectProperty("token_type", gxTv_SdtGAMgoogleTokenSDT_Token_type, false);

			AddObjectProperty("expires_in", gxTv_SdtGAMgoogleTokenSDT_Expires_in, false);
		}
		[SoapElement(ElementName="access_token" )]
		[XmlElement(ElementName="access_token"   )]
		public string gxTpr_Access_token
		{
			get {
				return gxTv_SdtGAMgoogleTokenSDT_Access_token ;
			}

			set {
				gxTv_SdtGAMgoogleTokenSDT_Access_token = (string)(value);
			}

		}

		[SoapElement(ElementName="token_type" )]
		[XmlElement(ElementName="token_type"   )]
		public string gxTpr_Token_type
		{
			get {
				return gxTv_SdtGAMgoogleTokenSDT_Token_type ;
			}

			set {
				gxTv_SdtGAMgoogleTokenSDT_Token_type = (string)(value);
			}

		}

		[SoapElement(ElementName="expires_in" )]
		[XmlElement(ElementName="expires_in"   )]
		public string gxTpr_Expires_in
		{
			get {
				return gxTv_SdtGAMgoogleTokenSDT_Expires_in ;
			}

			set {
				gxTv_SdtGAMgoogleTokenSDT_Expires_in = (string)(value);
			}

		}

		public void initialize( )
		{
			gxTv_SdtGAMgoogleTokenSDT_Access_token = "";
			gxTv_SdtGAMgoogleTokenSDT_Token_type = "";
			gxTv_SdtGAMgoogleTokenSDT_Expires_in = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Shared across instances and created lazily by JsonMap.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// 1 when the current readxml pass matched at least one known element, else 0.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Counts readxml passes rather than elements, since one pass can consume several elements.
		/// </summary>
		protected short nOutParmCount;
		protected string gxTv_SdtGAMgoogleTokenSDT_Token_type;
		protected string gxTv_SdtGAMgoogleTokenSDT_Expires_in;
		/// <summary>
		/// Name of the element on which readxml started.
		/// </summary>
		protected string sTagName;
		protected string gxTv_SdtGAMgoogleTokenSDT_Access_token;
	}
	#region Rest interface
	[DataContract(Name="GAMgoogleTokenSDT", Namespace="jalnora.security")]
	public class SdtGAMgoogleTokenSDT_RESTInterface : GxGenericCollectionItem<SdtGAMgoogleTokenSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMgoogleTokenSDT_RESTInterface() : base()
		{
		}

		public SdtGAMgoogleTokenSDT_RESTInterface( SdtGAMgoogleTokenSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="access_token", Order=0)]
		public string gxTpr_Access_token
		{
			get { 
				// access_token is returned exactly as stored, while token_type and expires_in
				// below are right-trimmed.
				return sdt.gxTpr_Access_token;
			}
			set { 
				sdt.gxTpr_Access_token = value;
			}
		}

		[DataMember(Name="token_type", Order=1)]
		public String gxTpr_Token_type
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Token_type) ;
			}
			set { 
				sdt.gxTpr_Token_type = (String)(value);
			}
		}

		[DataMember(Name="expires_in", Order=2)]
		public String gxTpr_Expires_in
		{
			get { 
				// Trailing spaces are dropped only when read; setting stores the value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Expires_in) ;
			}
			set { 
				sdt.gxTpr_Expires_in = (String)(value);
			}
		}


		#endregion

		public SdtGAMgoogleTokenSDT sdt
		{
			get { 
				return (SdtGAMgoogleTokenSDT)Sdt;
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
				sdt = new SdtGAMgoogleTokenSDT() ;
			}
		}
	}
	#endregion
}
