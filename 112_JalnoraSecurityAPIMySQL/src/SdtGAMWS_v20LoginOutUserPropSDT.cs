/*
 * Holds a user property from a login result (an Id and a Value) and converts it to and from XML
 * and JSON. It also provides a data-contract wrapper that exposes the same two fields to REST
 * callers. ToXml and FromXml rely on the .NET XmlSerializer and the property attributes. readxml
 * and writexml walk the elements through the GeneXus reader and writer and record failures in the
 * context's SOAP error message. The wrapper stores no values of its own; every read and write goes
 * to the wrapped instance.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Xml.Serialization;
using Jalnora.Security.API.MySQL;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMWS_v20LoginOutUserPropSDT")]
	[XmlType(TypeName="GAMWS_v20LoginOutUserPropSDT" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMWS_v20LoginOutUserPropSDT : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer and by the REST wrapper's deserialization hook; it leaves context
		/// unset.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserPropSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id = "";

			gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value = "";
		}

		/// <summary>
		/// Stores the context, which readxml writes its error text into, then resets the strings
		/// through initialize.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserPropSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Creates the static empty table on first use; no code here adds entries, so any lookup
		/// returns null.
		/// </summary>
		public override string JsonMap( string value )
		{
			if ( mapper == null )
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Uses sNameSpace as the unprefixed default namespace, omits the declaration when
		/// includeHeader is false, and rewinds the stream so ReadToEnd returns the whole document.
		/// </summary>
		public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
		{
			string sXMLWithHeader;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader };
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sReader = new System.IO.StreamReader(stream);
			sXMLWithHeader = sReader.ReadToEnd();
			stream.Close();
			return sXMLWithHeader;
		}

		/// <summary>
		/// Blank input returns with the fields unchanged. Otherwise a GAM-namespace instance is
		/// parsed and only Id and Value are copied onto this one.
		/// </summary>
		public override void FromXml(string xml,string name)
		{
			if (xml.Trim().Length == 0) return ;
			SdtGAMWS_v20LoginOutUserPropSDT obj;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader stringReader = new System.IO.StringReader(xml);
			 obj = (SdtGAMWS_v20LoginOutUserPropSDT)serializer.Deserialize(stringReader);
			stringReader.Close();
			this.gxTpr_Id = obj.gxTpr_Id ;

			this.gxTpr_Value = obj.gxTpr_Value ;
		}

		/// <summary>
		/// Same loop as the attribute type, recognizing only Id and Value. A pass that matches
		/// neither records the tag and raw XML, then returns minus the pass count, so an unknown
		/// first child gives -1. A childless element returns 1 without reading.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short nRet ;
			nRet = (short)(1);
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				nRet = (short)(oReader.Read());
				nOutParmCount = (short)(0);
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
				{
					readOk = (short)(0);
					if ( StringUtil.StrCmp(oReader.LocalName, "Id") == 0 )
					{
						gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Value") == 0 )
					{
						gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = (short)(oReader.Read());
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						nRet = (short)(nOutParmCount*-1);
					}
				}
			}
			return nRet ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWS_v20LoginOutUserPropSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A "[*:nosend]" prefix suppresses the xmlns attribute and is cut off, leaving the
			// bare namespace for the comparisons below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id));
			// Each child gets its own xmlns of GAM when the effective namespace differs, so the
			// children stay in GAM.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		public override void ToJSON(bool includeState)
		{
			// JSON carries Id then Value, with no trimming, unlike writexml, which right-trims
			// both.
			AddObjectProperty("Id", gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id, false);
			AddObjectProperty("Value", gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value, false);
			return;
		}

		[ SoapElement( ElementName = "Id" )]
		[XmlElement( ElementName = "Id" )]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id = (string)(value);
			}
		}

		[ SoapElement( ElementName = "Value" )]
		[XmlElement( ElementName = "Value" )]
		public string gxTpr_Value
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value = (string)(value);
			}
		}

		/// <summary>
		/// Resets Id, Value and the reader's tag name to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id = "";

			gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value = "";

			sTagName = "";
			return  ;
		}

		#region Json
		private static Hashtable mapper;
		#endregion
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Id ;
		protected string sTagName;
		protected string gxTv_SdtGAMWS_v20LoginOutUserPropSDT_Value ;
	}
	/// <summary>
	/// Exposes the wrapped instance to DataContract serialization as members Id and Value, in that
	/// order, in the GAM namespace.
	/// </summary>
	[DataContract(Name = @"GAMWS_v20LoginOutUserPropSDT", Namespace = "GAM")]
	public class SdtGAMWS_v20LoginOutUserPropSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginOutUserPropSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v20LoginOutUserPropSDT_RESTInterface( ) : base()
		{	
		}

		public SdtGAMWS_v20LoginOutUserPropSDT_RESTInterface(SdtGAMWS_v20LoginOutUserPropSDT psdt) : base(psdt)
		{	
		}
        #region Rest Properties
		[DataMember( Name = "Id" , Order = 0 )]
		public string gxTpr_Id
		{
			get {
				// Id is right-trimmed on output, while Value below is passed through untouched.
				return StringUtil.RTrim( sdt.gxTpr_Id);
			}

			set {
				sdt.gxTpr_Id = value;
			}
		}
		[DataMember( Name = "Value" , Order = 1 )]
		public string gxTpr_Value
		{
			get {
				return sdt.gxTpr_Value;
			}

			set {
				sdt.gxTpr_Value = value;
			}
		}
        #endregion
		/// <summary>
		/// Typed view of the base class's Sdt; the cast assumes the base holds an instance of this
		/// type.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserPropSDT sdt
		{
			get {
				return (SdtGAMWS_v20LoginOutUserPropSDT)Sdt;
			}
			set {
				Sdt = value;
			}
		}
		/// <summary>
		/// DataContractSerializer creates the wrapper without running a constructor, so this hook
		/// runs before the members are set and supplies a fresh instance for the property setters
		/// to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v20LoginOutUserPropSDT() ;
			}
		}
	}
}
