/*
 * Holds a pair of long values, OriginalValue and NewValue, and converts the pair to and from XML
 * and JSON. A companion wrapper exposes both values as strings for DataContract REST
 * serialization. XML is written either by ToXml through XmlSerializer or by writexml through the
 * GeneXus writer. It is read back by FromXml or readxml. The wrapper keeps no values of its own;
 * it reads and writes through the wrapped object, which checkSdt supplies before deserialization
 * fills it.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Security;
using System.Web;
using GeneXus.Programs;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
namespace Jalnora.Security.API.MySQL
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="DP_IdMap.Map")]
	[XmlType(TypeName="DP_IdMap.Map" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtDP_IdMap_Map : GxUserType
	{
		public SdtDP_IdMap_Map( )
		{
			/* Constructor for serialization */
		}

		/// <summary>
		/// Only this constructor assigns context, and readxml appends its error text to context.
		/// </summary>
		public SdtDP_IdMap_Map(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region GeneXus specific properties
		/// <summary>
		/// Creates the shared static table on first use. Nothing in this class adds entries, so
		/// every lookup made here returns null.
		/// </summary>
		public  override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion

		#region Xml Serialization
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string strReturn="";
			// Serializes into memory, then rewinds the stream and reads it back as text. The XML
			// declaration is left out unless includeHeader is true.
			XmlSerializer ser = new XmlSerializer( this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !(includeHeader);
			XmlWriter writer = System.Xml.XmlWriter.Create( stream,settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces() ;
			ns.Add("", sNameSpace);
			ser.Serialize( writer , this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader( stream);
			strReturn = sr.ReadToEnd();
			stream.Close();
			return strReturn;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns early with both values unchanged.
			if ( s.Trim().Length == 0 )
				return;
			SdtDP_IdMap_Map obj;
			XmlSerializer ser = new XmlSerializer( this.GetType(), "jalnora.security");
			System.IO.StringReader stream = new System.IO.StringReader( s);
			obj = (SdtDP_IdMap_Map)ser.Deserialize( stream);
			stream.Close();
			// Parsed values are copied onto this instance instead of replacing it, so callers
			// holding a reference see the new values.
			SdtDP_IdMap_Map gxTemp1 = (SdtDP_IdMap_Map)this;
			gxTemp1.gxTpr_Originalvalue = obj.gxTpr_Originalvalue;
			gxTemp1.gxTpr_Newvalue = obj.gxTpr_Newvalue;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short errorCode;
			errorCode = 1;
			// The opening tag's name marks where the loop stops. An element with no content
			// returns 1 at once and keeps the current values.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				errorCode = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back on a node named like the opening tag with a node
				// type other than 1, or until a read returns 0 or less. Both field checks run in
				// one pass, so OriginalValue followed by NewValue is consumed in a single pass;
				// nOutParmCount therefore counts passes, not elements.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorCode > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "OriginalValue") )
					{
						gxTv_SdtDP_IdMap_Map_Originalvalue = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "NewValue") )
					{
						gxTv_SdtDP_IdMap_Map_Newvalue = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched neither field appends the raw XML to the SOAP error text
					// and sets a negative code, which ends the loop. For example, an unknown
					// element met on the second pass gives -2.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading "+sTagName+StringUtil.NewLine();
						context.sSOAPErrMsg += "Message: "+oReader.ReadRawXML();
						errorCode = (short)(nOutParmCount*-1);
					}
				}
			}
			return errorCode ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml( oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// Only the name has a fallback; a blank namespace is written as is and then differs
			// from "jalnora.security", so every child gets its own xmlns.
			if ( StringUtil.IsEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_IdMap.Map";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the ten-character marker "[*:nosend]" suppresses xmlns on
			// the outer element, and only the text after the marker is compared for the children.
			// So "[*:nosend]jalnora.security" writes no xmlns at all.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			// Formats the value as a whole number in a 12-character field and trims the padding
			// from it.
			oWriter.WriteElement("OriginalValue", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_IdMap_Map_Originalvalue), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("NewValue", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_IdMap_Map_Newvalue), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		#endregion

		#region Json
		public override  void ToJSON( )
		{
			ToJSON( true) ;
			return  ;
		}

		/// <summary>
		/// includeState is not used; both values are added under their element names in a fixed
		/// order.
		/// </summary>
		public override  void ToJSON(bool includeState )
		{
			AddObjectProperty("OriginalValue", gxTv_SdtDP_IdMap_Map_Originalvalue, false);

			AddObjectProperty("NewValue", gxTv_SdtDP_IdMap_Map_Newvalue, false);
			return  ;
		}



		#endregion

		#region Properties
		[SoapElement(ElementName="OriginalValue")]
		[XmlElement(ElementName="OriginalValue")]
		public long gxTpr_Originalvalue
		{
			get {
				return gxTv_SdtDP_IdMap_Map_Originalvalue ;
			}
			set {
				gxTv_SdtDP_IdMap_Map_Originalvalue = value;
			}
		}
		[XmlElement(ElementName="NewValue")]
		[SoapElement(ElementName="NewValue")]
		public long gxTpr_Newvalue
		{
			get {
				return gxTv_SdtDP_IdMap_Map_Newvalue ;
			}
			set {
				gxTv_SdtDP_IdMap_Map_Newvalue = value;
			}
		}


		#endregion

		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtDP_IdMap_Map_Originalvalue;
		protected long gxTv_SdtDP_IdMap_Map_Newvalue;
		protected string sTagName;
	}
	[DataContract(Name="DP_IdMap.Map", Namespace="jalnora.security")]
	public class SdtDP_IdMap_Map_RESTInterface : GxGenericCollectionItem<SdtDP_IdMap_Map>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_IdMap_Map_RESTInterface( ) : base()
		{
		}

		public SdtDP_IdMap_Map_RESTInterface( SdtDP_IdMap_Map psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="OriginalValue", Order=0)]
		public  string gxTpr_Originalvalue
		{
			get {
				// The getter formats the number with no decimals in a 12-character field and
				// left-trims it. The setter parses text with "." as the decimal separator and
				// casts the result to long.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Originalvalue), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Originalvalue = (long)(NumberUtil.Val( (string)(value), "."));
			}
		}

		[DataMember(Name="NewValue", Order=1)]
		public  string gxTpr_Newvalue
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Newvalue), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Newvalue = (long)(NumberUtil.Val( (string)(value), "."));
			}
		}


		#endregion

		public SdtDP_IdMap_Map sdt
		{
			get {
				return (SdtDP_IdMap_Map)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization sets members without running a constructor. Creating the
		/// object here gives the setters above something to write into instead of a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_IdMap_Map() ;
			}
		}
	}
}
