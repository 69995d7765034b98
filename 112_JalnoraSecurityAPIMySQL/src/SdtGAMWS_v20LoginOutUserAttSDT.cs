/*
 * Holds one user attribute of a login result (an Id, a Value, an IsMultiValue flag and an optional
 * collection of multi-value items) and moves it between object, XML and JSON forms. There are two
 * XML paths. ToXml and FromXml go through the .NET XmlSerializer, driven by the attributes on the
 * properties, while readxml and writexml walk the elements by hand through the GeneXus reader and
 * writer. readxml keeps its parse state in instance fields shared across calls. The MultiValues
 * collection is created lazily, and a null collection is left out of both writexml and JSON
 * output.
 */
using System;
using System.Collections;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Xml.Serialization;
using Jalnora.Security.API.MySQL;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMWS_v20LoginOutUserAttSDT")]
	[XmlType(TypeName="GAMWS_v20LoginOutUserAttSDT" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof(SdtGAMWS_v20LoginOutUserAttMVSDT))]
	public class SdtGAMWS_v20LoginOutUserAttSDT : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer; it leaves context unset, and MultiValues stays null until a
		/// property reads it or readxml fills it.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserAttSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id = "";

			gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value = "";
		}

		/// <summary>
		/// Keeps the context that readxml and the lazily built collections use, then resets the
		/// strings through initialize.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserAttSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		/// <summary>
		/// Builds the static empty table on first call; nothing in this class adds entries, so
		/// every lookup yields null.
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
		/// Serializes with sNameSpace mapped to the empty prefix, so elements carry no prefix, and
		/// leaves out the XML declaration when includeHeader is false. The stream is rewound before
		/// reading, because otherwise ReadToEnd would start at the end and return an empty string.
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
		/// Blank or whitespace-only input returns with the fields unchanged, and a null string
		/// throws on Trim. Otherwise the XML is parsed into a new instance in the GAM namespace and
		/// its four properties are copied. Reading obj.gxTpr_Multivalues creates an empty
		/// collection when none was parsed, so afterwards this instance always holds a non-null
		/// MultiValues.
		/// </summary>
		public override void FromXml(string xml,string name)
		{
			if (xml.Trim().Length == 0) return ;
			SdtGAMWS_v20LoginOutUserAttSDT obj;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader stringReader = new System.IO.StringReader(xml);
			 obj = (SdtGAMWS_v20LoginOutUserAttSDT)serializer.Deserialize(stringReader);
			stringReader.Close();
			this.gxTpr_Id = obj.gxTpr_Id ;

			this.gxTpr_Ismultivalue = obj.gxTpr_Ismultivalue ;

			this.gxTpr_Value = obj.gxTpr_Value ;

			this.gxTpr_Multivalues = obj.gxTpr_Multivalues ;

		}

		/// <summary>
		/// Reads child elements until the reader is back on a closing tag with the opening name, or
		/// a read fails. The checks are separate ifs, so a following element that matches a later
		/// check can be consumed in the same pass. A pass that matches nothing appends the tag and
		/// raw XML to context.sSOAPErrMsg and returns the negated pass count: an unknown third
		/// child gives -3.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short nRet ;
			nRet = (short)(1);
			sTagName = oReader.Name;
			// An element with no children is not read into, and the method returns 1.
			if ( oReader.IsSimple == 0 )
			{
				nRet = (short)(oReader.Read());
				nOutParmCount = (short)(0);
				// NodeType 1 keeps the loop going on a start element even when it shares the
				// parent's name.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
				{
					readOk = (short)(0);
					if ( StringUtil.StrCmp(oReader.LocalName, "Id") == 0 )
					{
						gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "IsMultiValue") == 0 )
					{
						// Only "true" or "1" set the flag; any other text leaves it false.
						gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue = (StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value,"1")==0);
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "Value") == 0 )
					{
						gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value = oReader.Value;
						if ( nRet > 0 )
						{
							readOk = (short)(1);
						}
						nRet = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp(oReader.LocalName, "MultiValues") == 0 )
					{
						// Created here with the current context so that the items have a
						// collection to be read into.
						if ( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues == null )
						{
							gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWS_v20LoginOutUserAttMVSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL") ;
						}
						if ( oReader.IsSimple == 0 )
						{
							// For an element with children, nRet becomes the collection read's
							// result, so the readOk check below reflects whether the items were
							// read.
							nRet = (short)(gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues.readxmlcollection(oReader, "MultiValues", "Item")) ;
						}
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
			// Blank names fall back to the type's own element name and the GAM namespace.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWS_v20LoginOutUserAttSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" writes no xmlns and has its ten-character
			// prefix stripped, so "[*:nosend]GAM" becomes "GAM" for the checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id));
			// After each child, an xmlns of GAM is written whenever the effective namespace is not
			// GAM, so the children stay in GAM under a parent in another namespace.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("IsMultiValue", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue)));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if ( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues != null )
			{
				string sNameSpace1;
				// Under a GAM parent the collection gets the nosend form so it does not repeat the
				// declaration; under any other namespace it declares GAM itself.
				if (StringUtil.StrCmp(sNameSpace, "GAM") == 0)
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues.writexmlcollection(oWriter, "MultiValues", sNameSpace1, "Item", sNameSpace1);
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
			// Properties are added in the order Id, IsMultiValue, Value, with MultiValues last and
			// only when the collection is not null.
			AddObjectProperty("Id", gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id, false);
			AddObjectProperty("IsMultiValue", gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue, false);
			AddObjectProperty("Value", gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value, false);
			if (gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues != null)
			{
			AddObjectProperty("MultiValues", gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues, false);
			}
			return;
		}

		[ SoapElement( ElementName = "Id" )]
		[XmlElement( ElementName = "Id" )]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id = (string)(value);
			}
		}

		[ SoapElement( ElementName = "IsMultiValue" )]
		[XmlElement( ElementName = "IsMultiValue"   )]
		public bool gxTpr_Ismultivalue
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue = (bool)(value);
			}
		}

		[ SoapElement( ElementName = "Value" )]
		[XmlElement( ElementName = "Value" )]
		public string gxTpr_Value
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value = (string)(value);
			}
		}

		/// <summary>
		/// XmlSerializer maps items named Item to SdtGAMWS_v20LoginOutUserAttMVSDT and items named
		/// GAMWS_v20LoginOutUserAttMVSDT to the nested subclass, so both element names are
		/// accepted. The getter creates the collection on demand, and the setter ends by storing
		/// the given value.
		/// </summary>
		[ SoapElement( ElementName = "MultiValues" )]
		[XmlArray( ElementName = "MultiValues"  )]
		[XmlArrayItemAttribute( Type= typeof(  gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues_SdtGAMWS_v20LoginOutUserAttMVSDT_80compatibility), ElementName= "GAMWS_v20LoginOutUserAttMVSDT" , Namespace =  "GAM" , IsNullable=false )]
		[XmlArrayItemAttribute( Type= typeof(  SdtGAMWS_v20LoginOutUserAttMVSDT), ElementName= "Item"  , Namespace =  "GAM" , IsNullable=false )]
		public GxObjectCollection gxTpr_Multivalues_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWS_v20LoginOutUserAttMVSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues; 
			}
			set {
				if ( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWS_v20LoginOutUserAttMVSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = value;
			}
		}

		/// <summary>
		/// Hidden from XmlSerializer, which uses the property above instead. Merely reading it
		/// creates an empty collection, which turns IsNull false and makes writexml and ToJSON emit
		/// an empty MultiValues.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Multivalues
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = new GxObjectCollection( context, "GAMWS_v20LoginOutUserAttMVSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttMVSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues; 
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = value;
			}
		}

		/// <summary>
		/// A null collection is what keeps MultiValues out of writexml and ToJSON output.
		/// </summary>
		public void gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues = null;
			return  ;
		}

		public bool gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Leaves IsMultiValue and MultiValues alone, so on a new instance they keep their field
		/// defaults of false and null.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id = "";

			gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value = "";

			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Adds nothing to its base and serves only as the XmlArrayItem type for the
		/// GAMWS_v20LoginOutUserAttMVSDT element name.
		/// </summary>
		public class  gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues_SdtGAMWS_v20LoginOutUserAttMVSDT_80compatibility : SdtGAMWS_v20LoginOutUserAttMVSDT
		{
		}
		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance.
		/// </summary>
		private static Hashtable mapper;
		#endregion
		/// <summary>
		/// readOk, nOutParmCount and sTagName hold the parse state that readxml resets on each
		/// call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Id ;
		protected string sTagName;
		protected bool gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Ismultivalue ;
		protected string gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Value ;
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v20LoginOutUserAttMVSDT ))]
		protected IGxCollection gxTv_SdtGAMWS_v20LoginOutUserAttSDT_Multivalues=null ;
	}
}
