/*
 * Holds one string, the picture address under the element "url", and converts it between the
 * object, XML and JSON. ToXml and FromXml use XmlSerializer on the attributed gxTpr_Url property.
 * readxml and writexml go through the GeneXus reader and writer, and the picture type calls them
 * for its nested "data" element, passing a namespace that may carry the "[*:nosend]" marker. The
 * REST class wraps one instance and forwards url to it.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.XML;
using System.Xml;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Metadata;
using GeneXus.Programs;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName = "GAMfacebookUserSDT.picture.data")]
	[XmlType(TypeName =  "GAMfacebookUserSDT.picture.data" , Namespace = "jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMfacebookUserSDT_picture_data : GxUserType
	{
		/// <summary>
		/// Sets url to an empty string; context and sTagName stay unset.
		/// </summary>
		public SdtGAMfacebookUserSDT_picture_data( )
		{
			gxTv_SdtGAMfacebookUserSDT_picture_data_Url="";

		}

		/// <summary>
		/// Keeps the context for readxml error messages, and initialize empties url and sTagName.
		/// </summary>
		public SdtGAMfacebookUserSDT_picture_data( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// The shared table is never filled here, so every value maps to null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			// Uses the caller's namespace, while FromXml reads with "jalnora.security", so output
			// written under another namespace does not read back.
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings xmlSettings = new XmlWriterSettings();
			xmlSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(stream, xmlSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);

			xs.Serialize(writer, this, ns);

			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sReader = new StreamReader(stream);
			string result = sReader.ReadToEnd();
			stream.Close();

			return result;
		}

		public override void FromXml(string s, string name)
		{
			// Blank input leaves url as it is.
			if (s.Trim().Length == 0) return;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sReader = new StringReader(s);
			SdtGAMfacebookUserSDT_picture_data obj = (SdtGAMfacebookUserSDT_picture_data)xs.Deserialize(sReader);
			sReader.Close();
			SdtGAMfacebookUserSDT_picture_data sdt = this;
			// Only url is copied from the deserialized temporary object.
			sdt.gxTpr_Url = obj.gxTpr_Url;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short gxTags = 1;
			// Records the opening tag, "data" when the picture type calls this, so the loop knows
			// where the element ends.
			sTagName = oReader.Name;

			// An empty element leaves url unchanged and returns 1.
			if ( oReader.IsSimple == 0 )
			{
				gxTags = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
				{
					readOk = 0;
               // url is the only known child; any other element ends the read with an error.
               if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "url") )
					{
						gxTv_SdtGAMfacebookUserSDT_picture_data_Url = oReader.Value;
						if ( gxTags > 0 )
						{
						   readOk = 1;
					   }
					   gxTags = oReader.Read();
					}
					// For example, an unexpected element on the first pass gives -1, which the
					// picture reader then treats as a failed data element.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			return gxTags;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace, bool sIncludeState)
		{
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMfacebookUserSDT.picture.data";
			}
			oWriter.WriteStartElement(sName);
			// For example, "[*:nosend]jalnora.security" writes no xmlns on this element and
			// becomes "jalnora.security" after stripping, so url gets no attribute either.
			if (GeneXus.Utils.StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are trimmed from the written value.
			oWriter.WriteElement("url", StringUtil.RTrim( gxTv_SdtGAMfacebookUserSDT_picture_data_Url));
			// The url element gets its own xmlns only when the enclosing namespace differs from
			// "jalnora.security".
			if ( GeneXus.Utils.StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		public override void ToJSON(Boolean includeState)
		{

			// Writes url untrimmed, unlike writexml.
			AddObjectProperty("url", gxTv_SdtGAMfacebookUserSDT_picture_data_Url, false);
		}

		#region Properties

		[SoapElement(ElementName="url" )]
		[XmlElement(ElementName="url")]
		public string gxTpr_Url
		{
			get {
				return gxTv_SdtGAMfacebookUserSDT_picture_data_Url; 
			}
			set {
				gxTv_SdtGAMfacebookUserSDT_picture_data_Url = value;
			}
		}

		#endregion

		/// <summary>
		/// Called here only by the context-taking constructor.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMfacebookUserSDT_picture_data_Url = "";
			sTagName = "";
			return  ;
		}
		#region Declaration

		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;

		/// <summary>
		/// Starts as an empty string from either constructor.
		/// </summary>
		protected string gxTv_SdtGAMfacebookUserSDT_picture_data_Url;

		#endregion
	}
   /// <summary>
   /// Data contract view of one data object for REST; url passes through untrimmed in both
   /// directions.
   /// </summary>
   [DataContract(Name = @"GAMfacebookUserSDT.picture.data", Namespace = "jalnora.security")]
   public class SdtGAMfacebookUserSDT_picture_data_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookUserSDT_picture_data>, System.Web.SessionState.IRequiresSessionState
    {
		public SdtGAMfacebookUserSDT_picture_data_RESTInterface( ): base()
		{	
		}

		public SdtGAMfacebookUserSDT_picture_data_RESTInterface( SdtGAMfacebookUserSDT_picture_data psdt ): base(psdt)
		{	
		}

		#region Rest Interface

		[DataMember( Name = "url", Order = 0 )]
		public string gxTpr_Url
		{
			get { 
				return sdt.gxTpr_Url;
			}

			set { 
				sdt.gxTpr_Url = value;
			}
		}

		#endregion

		public SdtGAMfacebookUserSDT_picture_data sdt
		{
			get { 
				return (SdtGAMfacebookUserSDT_picture_data)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization skips constructors, so this creates the wrapped object
		/// before the url setter needs a target.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookUserSDT_picture_data() ;
			}
		}
	}
}
