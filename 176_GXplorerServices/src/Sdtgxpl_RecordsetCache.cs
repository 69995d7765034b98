using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Jalnora;
namespace GXplorer.Services
{
	[XmlRoot(ElementName = "gxpl_RecordsetCache")]
	[XmlType(TypeName = "gxpl_RecordsetCache", Namespace = "GXplorerServices")]
	[Serializable]
	[XmlInclude(typeof(Sdtgxpl_Recordset))]
	#if !NETCORE
	[System.ServiceModel.XmlSerializerFormat]
	#endif
	 public class Sdtgxpl_RecordsetCache : GxUserType
	{
		public Sdtgxpl_RecordsetCache( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = (DateTime)(DateTime.MinValue);
		}

		public Sdtgxpl_RecordsetCache(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		static System.Collections.Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new System.Collections.Hashtable();
			}
			return (string)mapper[value];
		}

		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			#if NETCORE
			return "";
			#else
			string intNameSpace = sNameSpace;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), intNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader});
			System.Xml.Serialization.XmlSerializerNamespaces nameSpaces = new System.Xml.Serialization.XmlSerializerNamespaces();
			nameSpaces.Add(String.Empty, sNameSpace);
			serializer.Serialize(writer, this, nameSpaces);
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(stream);
			string sXMLStringWithoutNulls = streamReader.ReadToEnd();
			stream.Close();
			return sXMLStringWithoutNulls;
			#endif
		}

		public override void FromXml(string s, string name)
		{
			#if NETCORE
			return;
			#else
			if (s.Trim().Length == 0)
				return;
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			Sdtgxpl_RecordsetCache another = (Sdtgxpl_RecordsetCache)serializer.Deserialize(sr);
			sr.Close();
			Sdtgxpl_RecordsetCache theSDT = (Sdtgxpl_RecordsetCache)(this);
			theSDT.gxTpr_Lastcleantime = another.gxTpr_Lastcleantime;
			theSDT.gxTpr_Keys = another.gxTpr_Keys;
			theSDT.gxTpr_Recordsets = another.gxTpr_Recordsets;
			#endif
		}


		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "LastCleanTime") )
					{
						if ( StringUtil.StrCmp(oReader.Value, "0000-00-00T00:00:00") == 0 || ( oReader.ExistsAttribute("xsi:nil") == 1 ) )
						{
							gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = (DateTime)(DateTime.MinValue);
						}
						else
						{
							gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = context.localUtil.YMDHMSToT( (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 1, 4), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 6, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 9, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 12, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 15, 2), ".")), (short)(NumberUtil.Val( StringUtil.Substring( oReader.Value, 18, 2), ".")));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Keys") )
					{
						if ( gxTv_Sdtgxpl_RecordsetCache_Keys == null )
						{
							gxTv_Sdtgxpl_RecordsetCache_Keys = new GxSimpleCollection();
						}
						if (oReader.IsSimple == 0)
						{
							GXSoapError = gxTv_Sdtgxpl_RecordsetCache_Keys.readxmlcollection(oReader, "Keys", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Recordsets") )
					{
						if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets == null )
						{
							gxTv_Sdtgxpl_RecordsetCache_Recordsets = new GxObjectCollection(context, "gxpl_Recordset", "GXplorerServices", "Sdtgxpl_Recordset", "GXplorer.Services");
						}
						if (oReader.IsSimple == 0)
						{
							GXSoapError = gxTv_Sdtgxpl_RecordsetCache_Recordsets.readxmlcollection(oReader, "Recordsets", "Item");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				sName = "gxpl_RecordsetCache";
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
				sNameSpace = "GXplorerServices";
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
				oWriter.WriteAttribute("xmlns", sNameSpace);
			else
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			if (DateTime.MinValue == gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)
			{
				oWriter.WriteStartElement("LastCleanTime");
				oWriter.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
				oWriter.WriteAttribute("xsi:nil", "true");
				oWriter.WriteEndElement();
			}
			else
			{
				sDateCnv = "";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Year( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Month( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "-";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Day( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + "T";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Hour( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Minute( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				sDateCnv = sDateCnv + ":";
				sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Second( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime)), 10, 0));
				sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
				oWriter.WriteElement("LastCleanTime", sDateCnv);
				if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
					oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			if ( gxTv_Sdtgxpl_RecordsetCache_Keys != null)
			{
				string sNameSpace1;
				if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
					sNameSpace1 = "[*:nosend]GXplorerServices";
				else
					sNameSpace1 = "GXplorerServices";
				gxTv_Sdtgxpl_RecordsetCache_Keys.writexmlcollection(oWriter, "Keys", sNameSpace1, "Item", sNameSpace1);
			}
			if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets != null)
			{
				string sNameSpace2;
				if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
					sNameSpace2 = "[*:nosend]GXplorerServices";
				else
					sNameSpace2 = "GXplorerServices";
				gxTv_Sdtgxpl_RecordsetCache_Recordsets.writexmlcollection(oWriter, "Recordsets", sNameSpace2, "Item", sNameSpace2);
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
			datetime_STZ = gxTv_Sdtgxpl_RecordsetCache_Lastcleantime;
			sDateCnv = "";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Year( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "0000", 1, 4-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Month( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "-";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Day( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + "T";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Hour( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Minute( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			sDateCnv = sDateCnv + ":";
			sNumToPad = StringUtil.Trim( StringUtil.Str( (decimal)(GeneXus.Utils.DateTimeUtil.Second( datetime_STZ)), 10, 0));
			sDateCnv = sDateCnv + StringUtil.Substring( "00", 1, 2-StringUtil.Len( sNumToPad)) + sNumToPad;
			AddObjectProperty("LastCleanTime", sDateCnv, false);

			if ( gxTv_Sdtgxpl_RecordsetCache_Keys != null)
			{
				AddObjectProperty("Keys", gxTv_Sdtgxpl_RecordsetCache_Keys, false);
			}
			if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets != null)
			{
				AddObjectProperty("Recordsets", gxTv_Sdtgxpl_RecordsetCache_Recordsets, false);
			}
		}

		[SoapElement(ElementName="LastCleanTime" )]
		[XmlElement(ElementName="LastCleanTime" , IsNullable=true )]
		public string gxTpr_Lastcleantime_Nullable
		{
			get {
				if ( gxTv_Sdtgxpl_RecordsetCache_Lastcleantime == DateTime.MinValue )
					return null;
				return new GxDatetimeString(gxTv_Sdtgxpl_RecordsetCache_Lastcleantime).value ;
			}

			set {
				if (value == null || (string)value == GxDatetimeString.NullValue )
					gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = DateTime.MinValue;
				else
					gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Lastcleantime
		{
			get {
				return gxTv_Sdtgxpl_RecordsetCache_Lastcleantime ;
			}

			set {
				gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = value;
			}
		}

		[XmlArray(ElementName="Keys")]
		[XmlArrayItem(typeof(string), ElementName = "Item" , IsNullable=false )]
		[SoapElement(ElementName="Keys" )]
		public GxSimpleCollection gxTpr_Keys_GxSimpleCollection
		{
			get {
				if ( gxTv_Sdtgxpl_RecordsetCache_Keys == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Keys = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_Sdtgxpl_RecordsetCache_Keys ;
			}

			set {
				if ( gxTv_Sdtgxpl_RecordsetCache_Keys == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Keys = new GxSimpleCollection();
				}
				gxTv_Sdtgxpl_RecordsetCache_Keys = value;
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Keys
		{
			get {
				if ( gxTv_Sdtgxpl_RecordsetCache_Keys == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Keys = new GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_RecordsetCache_Keys ;
			}

			set {
				gxTv_Sdtgxpl_RecordsetCache_Keys = value;
			}
		}

		public void gxTv_Sdtgxpl_RecordsetCache_Keys_SetNull()
		{
			gxTv_Sdtgxpl_RecordsetCache_Keys = null;
		}

		public bool gxTv_Sdtgxpl_RecordsetCache_Keys_IsNull()
		{
			if (gxTv_Sdtgxpl_RecordsetCache_Keys == null)
			{
				return true;
			}
			return false;
		}
		[XmlArray(ElementName="Recordsets")]
		[XmlArrayItem(typeof(Sdtgxpl_Recordset), ElementName= "Item" , Namespace = "GXplorerServices", IsNullable=false)]
		[XmlArrayItem(typeof(gxTv_Sdtgxpl_RecordsetCache_Recordsets_Sdtgxpl_Recordset_80compatibility), ElementName = "gxpl_Recordset" , Namespace = "GXplorerServices", IsNullable=false)]
		[SoapElement(ElementName="Recordsets" )]
		public GxObjectCollection gxTpr_Recordsets_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Recordsets = new GxObjectCollection(context, "gxpl_Recordset", "GXplorerServices", "Sdtgxpl_Recordset", "GXplorer.Services");
				}
				return (GxObjectCollection)gxTv_Sdtgxpl_RecordsetCache_Recordsets ;
			}

			set {
				if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Recordsets = new GxObjectCollection(context, "gxpl_Recordset", "GXplorerServices", "Sdtgxpl_Recordset", "GXplorer.Services");
				}
				gxTv_Sdtgxpl_RecordsetCache_Recordsets = value;
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Recordsets
		{
			get {
				if ( gxTv_Sdtgxpl_RecordsetCache_Recordsets == null )
				{
					gxTv_Sdtgxpl_RecordsetCache_Recordsets = new GxObjectCollection(context, "gxpl_Recordset", "GXplorerServices", "Sdtgxpl_Recordset", "GXplorer.Services");
				}
				return gxTv_Sdtgxpl_RecordsetCache_Recordsets ;
			}

			set {
				gxTv_Sdtgxpl_RecordsetCache_Recordsets = value;
			}
		}

		public void gxTv_Sdtgxpl_RecordsetCache_Recordsets_SetNull()
		{
			gxTv_Sdtgxpl_RecordsetCache_Recordsets = null;
		}

		public bool gxTv_Sdtgxpl_RecordsetCache_Recordsets_IsNull()
		{
			if (gxTv_Sdtgxpl_RecordsetCache_Recordsets == null)
			{
				return true;
			}
			return false;
		}
		public void initialize()
		{
			gxTv_Sdtgxpl_RecordsetCache_Lastcleantime = (DateTime)(DateTime.MinValue);
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			return  ;
		}



		public class gxTv_Sdtgxpl_RecordsetCache_Recordsets_Sdtgxpl_Recordset_80compatibility : Sdtgxpl_Recordset
		{
			public gxTv_Sdtgxpl_RecordsetCache_Recordsets_Sdtgxpl_Recordset_80compatibility() : base()
			{
			}
		}
		#region Attributes
		protected string sDateCnv ;
		protected string sNumToPad ;
		protected DateTime gxTv_Sdtgxpl_RecordsetCache_Lastcleantime ;
		protected DateTime datetime_STZ ;
		[ObjectCollection(ItemType=typeof( string ))]
		protected IGxCollection gxTv_Sdtgxpl_RecordsetCache_Keys=null ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Recordset ))]
		protected IGxCollection gxTv_Sdtgxpl_RecordsetCache_Recordsets=null ;
		#endregion
	}

}
