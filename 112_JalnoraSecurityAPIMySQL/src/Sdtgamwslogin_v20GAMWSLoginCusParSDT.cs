/*
 * Holds one custom parameter as three strings (Id, Token and Value) and converts it between
 * objects, XML and JSON. There are two XML routes. ToXml and FromXml go through .NET's
 * XmlSerializer, steered by the attributes on the gxTpr_ properties, while readxml and writexml
 * walk the elements by hand with the GeneXus reader and writer. Both routes use the element names
 * Id, Token and Value in namespace GAM. FromXml and readxml fill the fields of the existing
 * instance rather than returning a new one.
 */
using System;
using System.Collections ;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMWSLoginCusParSDT")]
	[XmlType(TypeName="GAMWSLoginCusParSDT" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgamwslogin_v20GAMWSLoginCusParSDT : GxUserType
	{
		/// <summary>
		/// Leaves context unset. The fields start as empty strings, so a fresh instance serializes
		/// as empty values rather than null.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginCusParSDT( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value = "";
		}

		/// <summary>
		/// Keeps the given context, which readxml later uses for its error text, then resets the
		/// fields and the tag name through initialize.
		/// </summary>
		public Sdtgamwslogin_v20GAMWSLoginCusParSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// Lazily creates an empty table shared by all instances. Nothing in this class adds
		/// entries to it, so every lookup returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{				
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState,
													string name, string sNameSpace)
		{ 
			// The given namespace becomes the serializer's default namespace, and mapping the
			// empty prefix to it below keeps element names unprefixed.
			System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			XmlWriterSettings wSettings = new XmlWriterSettings();
			wSettings.OmitXmlDeclaration = !includeHeader;

			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ms, wSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add( string.Empty, sNameSpace );
			xmlserializer.Serialize(writer, this, ns);
			// The stream is rewound so the reader starts at the first byte written rather than at
			// the end.
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader reader = new System.IO.StreamReader(ms);
			string result = reader.ReadToEnd();
			ms.Close();
			return result; 
		}       

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input leaves the fields unchanged, while a null string
			// throws here.
			if (s.Trim().Length == 0)
				return;

			XmlSerializer xmlserializer = new XmlSerializer(GetType(),"GAM");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			XmlReaderSettings rSettings = new XmlReaderSettings();
			// Prohibiting DTDs makes any document with a DOCTYPE fail, and the null resolver stops
			// external resources from being fetched.
			rSettings.DtdProcessing = DtdProcessing.Prohibit;
			rSettings.XmlResolver = null;
			Sdtgamwslogin_v20GAMWSLoginCusParSDT sdt;
			sdt = (Sdtgamwslogin_v20GAMWSLoginCusParSDT)(xmlserializer.Deserialize(XmlReader.Create(sr, rSettings)));
			sr.Close();
			// Deserialization yields a separate instance, so its three values are copied into this
			// one, which keeps this object's context.
			Sdtgamwslogin_v20GAMWSLoginCusParSDT obj = this;
			obj.gxTpr_Id = sdt.gxTpr_Id;
			obj.gxTpr_Token = sdt.gxTpr_Token;
			obj.gxTpr_Value = sdt.gxTpr_Value;		
		}

		#region Json
		public override void ToJSON()
		{
			ToJSON(true);
			return;
		}

		/// <summary>
		/// includeState is not consulted, and all three fields are added under the names Id, Token
		/// and Value.
		/// </summary>
		public override void ToJSON(bool includeState)
		{		
			AddObjectProperty("Id", gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id, false);
			AddObjectProperty("Token", gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token, false);
			AddObjectProperty("Value", gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value, false);
		
			return;
		}
		#endregion

		#region GetSetter
		[XmlElement(ElementName="Id", Namespace="GAM")]
		[SoapElement(ElementName="Id")]
		public string gxTpr_Id
		{
			get {
					return gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id; 
			}
			set {
					gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id = (string)(value);
			}
		}

		[XmlElement(ElementName="Token", Namespace="GAM")]
		[SoapElement(ElementName="Token")]
		public string gxTpr_Token
		{
			get {
					return gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token; 
			}
			set {
					gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token = (string)(value);
			}
		}

		[XmlElement(ElementName="Value", Namespace="GAM")]
		[SoapElement(ElementName="Value")]
		public string gxTpr_Value
		{
			get {
					return gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value; 
			}
			set {
					gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value = (string)(value);
			}
		}

		#endregion

		public void initialize( )
		{
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token = "";
			gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value = "";
			sTagName = "";
		}

		#region Declaration

		/// <summary>
		/// readOk marks whether the current readxml pass matched a field, and nOutParmCount counts
		/// the passes and sets the size of the negative error code.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id ;
		protected string gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token ;
		protected string gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value ;
		protected string sTagName;

		#endregion

		#region Extra code		
		#endregion
		#region Compatible
		#region PublicDataMembers
		#endregion
		#region PublicMethods
		#region ReadWrite
		/// <summary>
		/// Expects the reader on the opening element, whose name is kept so the loop can stop at
		/// the matching node. When IsSimple is not 0 it returns 1 and leaves the fields untouched.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Loops until a node with the start tag's name and a node type other than 1
				// appears, or a read fails. One pass can fill several fields, because each match
				// advances the reader before the next name is tested.
				while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// A match needs the local name, a node type other than 2 and the GAM namespace
					// URI. An element in another namespace falls to the error branch.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") && oReader.NodeType != 2 && StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id = oReader.Value;
						if (GXSoapError > 0 ) readOk = 1;
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Token") && oReader.NodeType != 2 && StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token = oReader.Value;
						if (GXSoapError > 0 ) readOk = 1;
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Value") && oReader.NodeType != 2 && StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 )
					{
						gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value = oReader.Value;
						if (GXSoapError > 0 ) readOk = 1;
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matched nothing appends the tag name and the raw XML to the
					// context's message, then returns minus the pass count, which also ends the
					// loop. For example, an unknown element met on the second pass returns -2.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + this.sTagName + StringUtil.NewLine();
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

		public  override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// An empty or blank name and namespace fall back to GAMWSLoginCusParSDT and GAM.
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
				sName = "GAMWSLoginCusParSDT";
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);

			// A namespace starting with the 10-character marker [*:nosend] writes no xmlns
			// attribute, and the marker is cut off so the comparisons below see the bare
			// namespace. For example, [*:nosend]GAM writes no attribute and leaves GAM.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are right-trimmed. Each child declares xmlns="GAM" only when the element's
			// namespace is not GAM, so the children stay in GAM even under another root namespace.
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Id));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Token", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Token));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginCusParSDT_Value));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		#endregion
		#endregion
		#endregion
	}
}
