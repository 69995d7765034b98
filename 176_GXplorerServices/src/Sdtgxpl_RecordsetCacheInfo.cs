/*
 * Carries two string keys, ActualKey and OldKey, and two integers, MinutesToKeep and MaximumSize,
 * and converts them to and from XML, JSON and a REST data contract. ToXml and FromXml use the
 * attribute-driven XmlSerializer, while readxml and writexml walk the XML by hand. Integers travel
 * as trimmed whole-number text in XML and in the REST wrapper, but as numbers in ToJSON. The REST
 * wrapper holds one instance, forwards each property to it, and converts the integers to and from
 * strings on the way.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.XML;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GXplorer.Services
{
	[XmlRoot(ElementName="gxpl_RecordsetCacheInfo")]
	[XmlType(TypeName="gxpl_RecordsetCacheInfo" , Namespace="GXplorerServices" )]
	[Serializable]
	[XmlSerializerFormat]
	public class Sdtgxpl_RecordsetCacheInfo : GxUserType
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper's checkSdt need this form. The two integers start at
		/// 0 like any int field.
		/// </summary>
		public Sdtgxpl_RecordsetCacheInfo( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey = "";
			gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey = "";

		}

		/// <summary>
		/// Keeps the context, which readxml needs for error messages, and resets the strings.
		/// </summary>
		public Sdtgxpl_RecordsetCacheInfo( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper ;
		/// <summary>
		/// Nothing in this class fills the static map, so every lookup returns null.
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
		/// Serializes into memory with sNameSpace as the default namespace; includeHeader false
		/// omits the XML declaration.
		/// </summary>
		public override  string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer oXmlSerializer =
				new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter oXmlWriter =
				System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings{OmitXmlDeclaration=!includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			oXmlSerializer.Serialize(oXmlWriter, this, ns);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sReader = new System.IO.StreamReader(stream);
			sXml= sReader.ReadToEnd();
			stream.Close();
			return sXml;
		}

		/// <summary>
		/// Copies all four values from a temporary deserialized instance into this one. Empty or
		/// whitespace-only text changes nothing.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length==0)
				return;
			Sdtgxpl_RecordsetCacheInfo obj;
			XmlSerializer oXmlSerializer =
				new XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sReader =
				new System.IO.StringReader(s);
			obj = (Sdtgxpl_RecordsetCacheInfo)oXmlSerializer.Deserialize(sReader);
			sReader.Close();
			Sdtgxpl_RecordsetCacheInfo sdt= this;
			sdt.gxTpr_Actualkey = obj.gxTpr_Actualkey;
			sdt.gxTpr_Oldkey = obj.gxTpr_Oldkey;
			sdt.gxTpr_Minutestokeep = obj.gxTpr_Minutestokeep;
			sdt.gxTpr_Maximumsize = obj.gxTpr_Maximumsize;
			return;
		}
		#endregion


		/// <summary>
		/// Reads children until back on a node with the starting tag name. Each pass tests the
		/// current node against the four names in order, so children arriving in that order can all
		/// be read in one pass. A self-closing element returns 1. A pass that matches nothing
		/// appends the tag and raw XML to context.sSOAPErrMsg and returns minus the pass count, so
		/// an unknown first child gives -1.
		/// </summary>
		public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			Int16 oStatus = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				oStatus = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( oStatus > 0 ) )
				{
				   readOk = 0;
				   if ( StringUtil.StrCmp2(oReader.LocalName, "ActualKey") )
				   {
					  gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey = oReader.Value;
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   if ( StringUtil.StrCmp2(oReader.LocalName, "OldKey") )
				   {
					  gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey = oReader.Value;
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   if ( StringUtil.StrCmp2(oReader.LocalName, "MinutesToKeep") )
				   {
					  // The text is parsed with "." as the decimal separator and cast to int,
					  // which drops any fraction: "12.9" becomes 12.
					  gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep = (int)(NumberUtil.Val( oReader.Value, "."));
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   if ( StringUtil.StrCmp2(oReader.LocalName, "MaximumSize") )
				   {
					  gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize = (int)(NumberUtil.Val( oReader.Value, "."));
					  if ( oStatus > 0 )
					  {
						 readOk = 1;
					  }
					  oStatus = oReader.Read();
				   }
				   nOutParmCount = (short)(nOutParmCount+1);
				   if ( readOk == 0 )
				   {
					  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
					  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					  oStatus = (short)(nOutParmCount*-1);
				   }
				}
			}
			return  oStatus ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, string sNameSpace, bool sIncludeState)
		{
			// A blank name or namespace falls back to "gxpl_RecordsetCacheInfo" and
			// "GXplorerServices". A call with both blank therefore writes the root with xmlns set
			// to GXplorerServices.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName )) )
			{
				sName = "gxpl_RecordsetCacheInfo";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace )) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// The ten-character "[*:nosend]" prefix suppresses xmlns on this element and is
			// stripped before the comparisons below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("ActualKey", StringUtil.RTrim( gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey));
			// An xmlns for GXplorerServices follows each child only when the outer namespace
			// differs; with the default namespace none is written.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("OldKey", StringUtil.RTrim( gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// Each integer is formatted as a whole number of width 8 and trimmed, so 30 is written
			// as "30".
			oWriter.WriteElement("MinutesToKeep", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("MaximumSize", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			 ToJSON(true) ;
		}

		/// <summary>
		/// All four values are always emitted, the integers as numbers.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ActualKey", gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey, false);


			AddObjectProperty("OldKey", gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey, false);


			AddObjectProperty("MinutesToKeep", gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep, false);


			AddObjectProperty("MaximumSize", gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize, false);
		}

		[SoapElement(ElementName="ActualKey" )]
		[XmlElement(ElementName="ActualKey"  )]
		public string gxTpr_Actualkey
		{
			get {
				return gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey ;
			}
			set {
				gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey = value;
			}
		}

		[SoapElement(ElementName="OldKey" )]
		[XmlElement(ElementName="OldKey"  )]
		public string gxTpr_Oldkey
		{
			get {
				return gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey ;
			}
			set {
				gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey = value;
			}
		}

		[SoapElement(ElementName="MinutesToKeep" )]
		[XmlElement(ElementName="MinutesToKeep"  )]
		public int gxTpr_Minutestokeep
		{
			get {
				return gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep ;
			}
			set {
				gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep = value;
			}
		}

		[SoapElement(ElementName="MaximumSize" )]
		[XmlElement(ElementName="MaximumSize"  )]
		public int gxTpr_Maximumsize
		{
			get {
				return gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize ;
			}
			set {
				gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize = value;
			}
		}

		/// <summary>
		/// Resets both keys and the tag name; the two integers keep their current values.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey = "";
			gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		protected Int16 readOk;
		protected Int16 nOutParmCount;
		protected int gxTv_Sdtgxpl_RecordsetCacheInfo_Minutestokeep ;
		protected int gxTv_Sdtgxpl_RecordsetCacheInfo_Maximumsize ;
		protected String gxTv_Sdtgxpl_RecordsetCacheInfo_Actualkey;
		protected String gxTv_Sdtgxpl_RecordsetCacheInfo_Oldkey;
		protected string sTagName;
		#endregion
	}
	#region Rest interface

	/// <summary>
	/// Data-contract wrapper for REST that holds the cache info in the base class's Sdt and
	/// forwards every member to it.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name=@"gxpl_RecordsetCacheInfo", Namespace="GXplorerServices")]
    public class Sdtgxpl_RecordsetCacheInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_RecordsetCacheInfo>, System.Web.SessionState.IRequiresSessionState
	{
		public Sdtgxpl_RecordsetCacheInfo_RESTInterface( ) : base()
		{	
		}

		public Sdtgxpl_RecordsetCacheInfo_RESTInterface( Sdtgxpl_RecordsetCacheInfo psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[System.Runtime.Serialization.DataMemberAttribute(Name="ActualKey", Order=0)]
		public  String gxTpr_Actualkey
		{
			get { 
				// Trailing blanks are trimmed on output only.
				return StringUtil.RTrim( sdt.gxTpr_Actualkey); 

			}
			set { 
				sdt.gxTpr_Actualkey = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="OldKey", Order=1)]
		public  String gxTpr_Oldkey
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Oldkey); 

			}
			set { 
				sdt.gxTpr_Oldkey = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="MinutesToKeep", Order=2)]
		public  String gxTpr_Minutestokeep
		{
			get { 
				// The integers are exposed as strings. Get formats the value at width 8 with no
				// decimals and removes leading blanks, so 15 becomes "15". Set parses with "." and
				// truncates, so "15.7" stores 15.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Minutestokeep), 8, 0));

			}
			set { 
				sdt.gxTpr_Minutestokeep = (int)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="MaximumSize", Order=3)]
		public  String gxTpr_Maximumsize
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Maximumsize), 8, 0));

			}
			set { 
				sdt.gxTpr_Maximumsize = (int)(NumberUtil.Val( value, "."));
			}
		}

		#endregion

		public Sdtgxpl_RecordsetCacheInfo sdt
		{
			get { 
				return (Sdtgxpl_RecordsetCacheInfo)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before the data contract serializer sets the properties, so their setters always
		/// have an instance to write into.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_RecordsetCacheInfo() ;
			}
		}
	}
	#endregion
}
