/*
 * Represents one error with message text and a short numeric code, with the same XmlSerializer,
 * GeneXus XML and JSON conversions as the list type that holds these items. The parameterless
 * constructor sets Message to an empty string, so instances the serializer creates do not start
 * with null text. The context constructor reaches the same state through initialize. readxml and
 * writexml use the "message" and "code" child elements, and ToJSON always writes both values.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;
using GeneXus.Application;
using System.Xml;
using GeneXus.Http.Server;
using GeneXus.Http;
namespace Jalnora.Security.API.MySQL
{
	[XmlType(TypeName =  "GAMtwitterErrorSDT" , Namespace = "jalnora.security" )]
	[XmlRoot(ElementName = "GAMtwitterErrorSDT")]
   [Serializable()]
   [XmlSerializerFormat]
	public class SdtGAMtwitterErrorSDT : GxUserType
	{
		public SdtGAMtwitterErrorSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMtwitterErrorSDT_Message = "";

		}

		public SdtGAMtwitterErrorSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		static Hashtable mapper;
		/// <summary>
		/// Static, shared and never filled, so every lookup returns null.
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
			string s;
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		public override void FromXml(string s, string name)
		{
			// Blank input leaves both fields untouched; otherwise both message and code are
			// overwritten from the deserialized copy.
			if (s.Trim().Length == 0) return;
			SdtGAMtwitterErrorSDT deserialized;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			System.IO.StringReader stream = new System.IO.StringReader(s);
			deserialized = (SdtGAMtwitterErrorSDT)ser.Deserialize(stream);
			stream.Close();
			SdtGAMtwitterErrorSDT obj;
			obj = this;
			obj.gxTpr_Message = deserialized.gxTpr_Message;
			obj.gxTpr_Code = deserialized.gxTpr_Code;
		}

		/// <summary>
		/// Each pass tests both names in turn, so a message node followed directly by a code node
		/// is consumed in one iteration, and a node matching neither name sets the negative error
		/// count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short gxTags = 1;
			sTagName = oReader.Name;
			if ( (oReader.IsSimple == 0 ))
			{
				gxTags = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "message") )
					{
						gxTv_SdtGAMtwitterErrorSDT_Message = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "code") )
					{
						// The text is parsed with "." as the decimal separator and then cast to
						// short.
						gxTv_SdtGAMtwitterErrorSDT_Code = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// A failure returns minus the number of passes so far, which is never
						// zero.
						gxTags = (short)(nOutParmCount * -1);
					}
				}
			}
			return gxTags ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMtwitterErrorSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A "[*:nosend]" prefix suppresses the xmlns attribute and is stripped, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security" for the checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces of the message are removed before writing.
			oWriter.WriteElement("message", StringUtil.RTrim( gxTv_SdtGAMtwitterErrorSDT_Message));
			// Children declare jalnora.security themselves only when the parent element is in
			// another namespace.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The code is formatted with a width of 4 and no decimals, then trimmed, so 88 is
			// written as "88".
			oWriter.WriteElement("code", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtGAMtwitterErrorSDT_Code), 4, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		public override void ToJSON(bool includeState)
		{
			// Unlike the list type, both properties are written even when message is empty.
			AddObjectProperty("message", gxTv_SdtGAMtwitterErrorSDT_Message, false);


			AddObjectProperty("code", gxTv_SdtGAMtwitterErrorSDT_Code, false);
		}

		#region Properties

		[SoapElement(ElementName="message")]
		[XmlElement(ElementName="message")]
		public string gxTpr_Message
		{
			get {
				return gxTv_SdtGAMtwitterErrorSDT_Message; 
			}
			set {
				gxTv_SdtGAMtwitterErrorSDT_Message = value;
			}
		}

		[SoapElement(ElementName="code")]
		[XmlElement(ElementName="code")]
		public short gxTpr_Code
		{
			get {
				return gxTv_SdtGAMtwitterErrorSDT_Code; 
			}
			set {
				gxTv_SdtGAMtwitterErrorSDT_Code = value;
			}
		}
		#endregion

		public void initialize( )
		{
			gxTv_SdtGAMtwitterErrorSDT_Message = "";
			sTagName = "";
			return  ;
		}



		#region Declaration

		/// <summary>
		/// Defaults to 0 until it is read or assigned.
		/// </summary>
		protected short gxTv_SdtGAMtwitterErrorSDT_Code;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMtwitterErrorSDT_Message;
		protected string sTagName;
		#endregion
	}
}
