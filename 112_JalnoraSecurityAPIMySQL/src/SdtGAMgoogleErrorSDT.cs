/*
 * Holds a single error string and converts it to and from XML, JSON and a data-contract REST form.
 * ToXml and FromXml go through XmlSerializer, which uses the attributes on gxTpr_Error. readxml
 * and writexml instead walk the XML by hand through the framework reader and writer. readxml
 * reports unexpected content by appending to the context's sSOAPErrMsg.
 * SdtGAMgoogleErrorSDT_RESTInterface wraps an instance and forwards its one property with
 * right-trimming on read.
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
	[XmlRoot(ElementName="GAMgoogleErrorSDT" )]
	[XmlType(TypeName="GAMgoogleErrorSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMgoogleErrorSDT : GxUserType
	{
		/// <summary>
		/// Only clears the error field; unlike the context constructor it sets no context, and
		/// sTagName stays null.
		/// </summary>
		public SdtGAMgoogleErrorSDT( )
		{
			gxTv_SdtGAMgoogleErrorSDT_Error = "";
		}

		public SdtGAMgoogleErrorSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}


		public override String JsonMap(String value)
		{
			// mapper is private and nothing in this class adds entries, so this lookup returns
			// null for every key.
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
			// The XML declaration is written only when includeHeader is true, and the given
			// namespace becomes the default namespace with no prefix.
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
			// Empty or whitespace-only input leaves the current value unchanged.
			if (s.TrimEnd().Length == 0) return;
				SdtGAMgoogleErrorSDT cnt;
				XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
				StringReader reader = new StringReader(s);
				cnt = (SdtGAMgoogleErrorSDT)(xmlSerializer.Deserialize(reader));	
				reader.Close();
			SdtGAMgoogleErrorSDT obj;
			// The XML is deserialized into a separate instance and its field is copied into this
			// one, so existing references to this object stay valid.
			obj = this;
			obj.gxTpr_Error = cnt.gxTpr_Error;	
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short errorCode = 1;
			// The opening tag's name is kept so the loop can recognise the matching closing tag.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				errorCode = oReader.Read();
				nOutParmCount = (short)(0);
				// Loops until the reader sits on a non-element node with the opening tag's name,
				// which is the closing tag, or until a read or a match fails.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorCode > 0 ) )
				{
					readOk = (short)(0);
					if ( StringUtil.StrCmp2( oReader.LocalName ,  "error" ) )
					{
						gxTv_SdtGAMgoogleErrorSDT_Error = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// Any node that is not an error element ends the read: the raw XML goes into
					// sSOAPErrMsg and errorCode becomes the negative pass count, e.g. -2 when the
					// second node is unknown, which stops the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						errorCode = (short)(nOutParmCount*-1);
					}
				}
			}
			// A self-closing element returns 1 without reading further; otherwise the result is
			// the last read code or the negative count set above.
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
				sName = "GAMgoogleErrorSDT" ;
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security" ;
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker [*:nosend] writes no xmlns
			// attribute and is cut to what follows it, e.g. "[*:nosend]jalnora.security" becomes
			// "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("error", StringUtil.RTrim( gxTv_SdtGAMgoogleErrorSDT_Error));
			// Only when the resulting namespace differs from jalnora.security is an xmlns
			// attribute for jalnora.security written after the child element.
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
			AddObjectProperty("error", gxTv_SdtGAMgoogleErrorSDT_Error, false);
		}
		[SoapElement(ElementName="error" )]
		[XmlElement(ElementName="error"   )]
		public string gxTpr_Error
		{
			get {
				return gxTv_SdtGAMgoogleErrorSDT_Error ;
			}

			set {
				gxTv_SdtGAMgoogleErrorSDT_Error = (string)(value);
			}

		}

		public void initialize( )
		{
			gxTv_SdtGAMgoogleErrorSDT_Error = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Shared by all instances and created on the first JsonMap call.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Set to 1 when the current readxml pass matched the error element, else 0.
		/// </summary>
		protected short readOk;
		/// <summary>
		/// Counts readxml loop passes and supplies the magnitude of the negative error code.
		/// </summary>
		protected short nOutParmCount;
		protected string gxTv_SdtGAMgoogleErrorSDT_Error;
		protected string sTagName;
	}
	#region Rest interface
	[DataContract(Name="GAMgoogleErrorSDT", Namespace="jalnora.security")]
	public class SdtGAMgoogleErrorSDT_RESTInterface : GxGenericCollectionItem<SdtGAMgoogleErrorSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMgoogleErrorSDT_RESTInterface() : base()
		{
		}

		public SdtGAMgoogleErrorSDT_RESTInterface( SdtGAMgoogleErrorSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="error", Order=0)]
		public String gxTpr_Error
		{
			get { 
				// Trims trailing spaces only when read; the stored value keeps them.
				return StringUtil.RTrim( sdt.gxTpr_Error) ;
			}
			set { 
				sdt.gxTpr_Error = (String)(value);
			}
		}


		#endregion

		public SdtGAMgoogleErrorSDT sdt
		{
			get { 
				return (SdtGAMgoogleErrorSDT)Sdt;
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
				sdt = new SdtGAMgoogleErrorSDT() ;
			}
		}
	}
	#endregion
}
