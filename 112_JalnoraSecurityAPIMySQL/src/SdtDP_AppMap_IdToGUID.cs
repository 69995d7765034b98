/*
 * Holds one pair of a numeric application id and a GUID string, and moves it in and out of XML and
 * JSON. ToXml and FromXml go through XmlSerializer using the property attributes. readxml and
 * writexml instead walk the elements by hand with the GeneXus reader and writer, and report
 * failures in the context's SOAP error message. SdtDP_AppMap_IdToGUID_RESTInterface wraps an
 * instance for DataContract use, exposes both fields as strings and passes every get and set to
 * the wrapped record.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System.ServiceModel;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Record pairing a numeric application id with its GUID string, exchanged as XML under the
	/// "jalnora.security" namespace or as JSON.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="DP_AppMap_IdToGUID")]
	[XmlType(TypeName="DP_AppMap_IdToGUID" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtDP_AppMap_IdToGUID : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; a Hashtable lookup of a
		/// missing key gives null.
		/// </summary>
		private static Hashtable mapper;
		protected short readOk;
		/// <summary>
		/// Counts the elements readxml visits; on failure its negation becomes the return code.
		/// </summary>
		protected short nOutParmCount;
		protected long gxTv_SdtDP_AppMap_IdToGUID_Appid ;
		protected string gxTv_SdtDP_AppMap_IdToGUID_Appguid ;
		protected string sTagName;

		/// <summary>
		/// Does not assign context, which readxml needs for its error messages; XmlSerializer and
		/// the REST wrapper's checkSdt build instances through this constructor.
		/// </summary>
		public SdtDP_AppMap_IdToGUID()
		{
			/* Constructor for serialization */
			gxTv_SdtDP_AppMap_IdToGUID_Appguid = "";
		}

		public SdtDP_AppMap_IdToGUID(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion

		#region Xml

		/// <summary>
		/// The default namespace is bound to the empty prefix, so the elements carry no prefix;
		/// includeState and name are not used.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string serializedXml;
			
			XmlSerializer serializer = new XmlSerializer(GetType(), sNameSpace);
			MemoryStream ms = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(ms, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, ns);
			ms.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(ms);
			serializedXml = sr.ReadToEnd();
			ms.Close();
			return serializedXml;
		}

		
		/// <summary>
		/// Parses into a separate instance with the namespace fixed to "jalnora.security" and
		/// copies both properties onto this one, so this object keeps its context. Whitespace-only
		/// input returns early and leaves the fields unchanged.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtDP_AppMap_IdToGUID deserialized;
			XmlSerializer serializer = new XmlSerializer(GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			deserialized = (SdtDP_AppMap_IdToGUID) serializer.Deserialize(sr);
			sr.Close();
			SdtDP_AppMap_IdToGUID deserializedSdt = this;
			deserializedSdt.gxTpr_Appid = deserialized.gxTpr_Appid;
			deserializedSdt.gxTpr_Appguid = deserialized.gxTpr_Appguid;
		}
		

		/// <summary>
		/// Starting on the outer element, reads forward until it reaches a non-start node with the
		/// outer tag's name, filling AppId and AppGUID. When IsSimple is nonzero the loop is
		/// skipped and 1 is returned.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;

			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppId") )
					{
						// Parsed with "." as the decimal separator and then cast to long, so a
						// fractional value is cut toward zero, e.g. "12.9" becomes 12.
						gxTv_SdtDP_AppMap_IdToGUID_Appid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "AppGUID") )
					{
						gxTv_SdtDP_AppMap_IdToGUID_Appguid = (string)(oReader.Value);
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// An unrecognised element writes the tag and the raw XML into the error
					// message. The result becomes minus the element count, e.g. -3 when the third
					// element is unknown, and that also ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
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

		/// <summary>
		/// Empty arguments fall back to "DP_AppMap_IdToGUID" and "jalnora.security". A namespace
		/// that starts with the ten-character marker "[*:nosend]" writes no xmlns on the outer
		/// element and has the marker stripped, so "[*:nosend]jalnora.security" then compares equal
		/// to "jalnora.security" below.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_AppMap_IdToGUID";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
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
			oWriter.WriteElement("AppId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtDP_AppMap_IdToGUID_Appid), 12, 0)));
			// Each child outside "jalnora.security" carries an explicit xmlns.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("AppGUID", StringUtil.RTrim( gxTv_SdtDP_AppMap_IdToGUID_Appguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}
		#endregion

		#region Json

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("AppId", (long)gxTv_SdtDP_AppMap_IdToGUID_Appid, false);

			AddObjectProperty("AppGUID", gxTv_SdtDP_AppMap_IdToGUID_Appguid, false);
			return;
		}
		#endregion

		#region Properties

		[ XmlElement(ElementName="AppId")]
		[SoapElement(ElementName="AppId")]
		public long gxTpr_Appid
		{
			get {
				return gxTv_SdtDP_AppMap_IdToGUID_Appid ;
			}

			set {
				gxTv_SdtDP_AppMap_IdToGUID_Appid = value;
			}
		}

		[ XmlElement(ElementName="AppGUID")]
		[SoapElement(ElementName="AppGUID")]
		public string gxTpr_Appguid
		{
			get {
				return gxTv_SdtDP_AppMap_IdToGUID_Appguid ;
			}

			set {
				gxTv_SdtDP_AppMap_IdToGUID_Appguid = value;
			}
		}

		#endregion

		public void initialize()
		{
			gxTv_SdtDP_AppMap_IdToGUID_Appguid = "";
			sTagName = "";
		}

	}
	#region Rest interface
	/// <summary>
	/// DataContract wrapper that keeps the record in the base class's Sdt and exposes the fields in
	/// the order AppId, then AppGUID.
	/// </summary>
	[DataContract(Name="DP_AppMap_IdToGUID", Namespace="jalnora.security")]
	public class SdtDP_AppMap_IdToGUID_RESTInterface : GxGenericCollectionItem<SdtDP_AppMap_IdToGUID> , System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_AppMap_IdToGUID_RESTInterface() : base()
		{	
		}

		public SdtDP_AppMap_IdToGUID_RESTInterface( SdtDP_AppMap_IdToGUID psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// AppId travels as text. The getter formats with length 12 and no decimals, then drops
		/// leading spaces; the setter parses with "." as the separator and casts to long.
		/// </summary>
		[DataMember(Name="AppId", Order=0)]
		public  string gxTpr_Appid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
			}

			set { 
				 sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, ".")); 
			}
		}

		[DataMember(Name="AppGUID", Order=1)]
		public  string gxTpr_Appguid
		{
			get { 
				// Trailing spaces are removed on read only; the setter stores the value as given.
				return StringUtil.RTrim( sdt.gxTpr_Appguid);
			}

			set { 
				sdt.gxTpr_Appguid = value;
			}
		}
		#endregion

		public SdtDP_AppMap_IdToGUID sdt
		{
			get { 
				return (SdtDP_AppMap_IdToGUID)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so a blank record is created before
		/// the members are filled; without it the property setters would dereference a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_AppMap_IdToGUID() ;
			}
		}
	}
	#endregion
}
