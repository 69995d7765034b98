/*
 * Carries the result of an attribute-values request: a total value count, a page count, the
 * current page number, a null flag and a list of non-null string values. It moves that result
 * between XML, JSON and a data-contract REST form. XML goes either through the .NET XmlSerializer
 * (ToXml and FromXml, driven by the Xml attributes on the properties) or through the GeneXus
 * reader and writer (readxml and writexml), which work on the backing fields directly. The REST
 * class wraps an instance of the main class through its base and turns each integer into text and
 * back, so both forms read and write one set of values.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web;
using System.Web.SessionState;

namespace GXplorer.Services
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="gxpl_GetAttributeValuesResponse")]
	[XmlType(TypeName="gxpl_GetAttributeValuesResponse" , Namespace="GXplorerServices" )]
	[Serializable]
	public class Sdtgxpl_GetAttributeValuesResponse : GxUserType
	{
		/// <summary>
		/// Shared by all instances and created on the first JsonMap call; this class never adds
		/// entries to it.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Looks up a JSON key in the static table, so with nothing added here every call returns
		/// null.
		/// </summary>
		public override String JsonMap(String value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value];
		}

		public Sdtgxpl_GetAttributeValuesResponse( )
		{
		}

		/// <summary>
		/// Only this constructor keeps a context and runs initialize; readxml reports errors
		/// through that context.
		/// </summary>
		public Sdtgxpl_GetAttributeValuesResponse(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Serialization

		/// <summary>
		/// Serializes with XmlSerializer into a memory stream, rewinds it and reads it back as one
		/// string; the namespace is registered with an empty prefix so the elements carry no
		/// prefix.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLValue = "";
			System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			System.IO.StreamReader reader;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// includeHeader false drops the leading XML declaration.
			settings.OmitXmlDeclaration = !includeHeader;
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(memoryStream, settings);
			System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this, ns);
			// The stream must be rewound after writing, or ReadToEnd would start at its end and
			// return an empty string.
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			reader = new System.IO.StreamReader(memoryStream);
			sXMLValue = reader.ReadToEnd();
			memoryStream.Close();
			return sXMLValue;
		}

		/// <summary>
		/// Input that is empty or only whitespace leaves the object unchanged.
		/// </summary>
		public override void FromXml (String s, String name)
		{
			if ( s.Trim().Length == 0 ){ return; }
			Sdtgxpl_GetAttributeValuesResponse dt;
			System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
			System.IO.StringReader stringReader = new System.IO.StringReader (s);
			// Deserializes into a separate instance, because XmlSerializer builds a new object
			// rather than filling this one.
			dt = (Sdtgxpl_GetAttributeValuesResponse)xmlSerializer.Deserialize(stringReader);
			stringReader .Close ();
 
			// Copies the five values into this instance so that its context and identity are kept.
			Sdtgxpl_GetAttributeValuesResponse obj = this;
			obj.gxTpr_Valuescount = dt.gxTpr_Valuescount;
			obj.gxTpr_Pagescount = dt.gxTpr_Pagescount;
			obj.gxTpr_Pagenumber = dt.gxTpr_Pagenumber;
			obj.gxTpr_Null = dt.gxTpr_Null;
			obj.gxTpr_Notnullvalues = dt.gxTpr_Notnullvalues;
		}
		/// <summary>
		/// Consumes child elements until the reader returns to the closing tag of the element it
		/// started on. It returns a positive code on success, or minus the number of loop passes at
		/// the first pass that matched no known element; for example, an unknown third element
		/// gives -3. An element marked simple is read as having no children.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop also stops as soon as a read or collection read returns a code of zero
				// or less.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					// Each check is a separate if and each match advances the reader, so elements
					// in the written order can all be consumed in one pass.
					if ( StringUtil.StrCmp2( oReader.LocalName, "ValuesCount") )
					{
						// Parses the text with "." as the decimal separator and truncates it to
						// int; "12" gives 12.
						gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "PagesCount") )
					{
						gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "PageNumber") )
					{
						gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber = (int)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Null") )
					{
						// Only the exact texts "true" and "1" give true; any other text, such as
						// "True", gives false.
						gxTv_Sdtgxpl_GetAttributeValuesResponse_Null = (bool)(Convert.ToBoolean((((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0))) ? 1 : 0));
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "NotNullValues") )
					{
						if ( gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues == null )
						{
							gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = new GeneXus.Utils.GxSimpleCollection();
						}
						// An element with no children still leaves an empty, non-null collection,
						// which ToJSON and writexml then emit.
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues.readxmlcollection(oReader, "NotNullValues", "Value");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// Counts loop passes, not fields read; the count becomes the error code below.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No name matched in this pass, so the raw XML is appended to the context's
					// SOAP error message.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// A negative code ends the loop.
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		/// <summary>
		/// Writes state by default.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1 ;
			// Blank names fall back to the element name and the service namespace.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "gxpl_GetAttributeValuesResponse";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GXplorerServices";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute, and the marker is stripped so the comparisons below see the bare
			// namespace.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Formats the integer at length 8 with no decimals, then trims the padding; 42 becomes
			// "42".
			oWriter.WriteElement("ValuesCount", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount), 8, 0)));
			// When the effective namespace differs from the service namespace, an xmlns attribute
			// naming the service namespace is written after each element.
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("PagesCount", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("PageNumber", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber), 8, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			oWriter.WriteElement("Null", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_GetAttributeValuesResponse_Null)));
			if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GXplorerServices");
			}
			// A null list writes nothing, unlike an empty one.
			if ( gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues != null )
			{
				// When the namespace already matches, the collection receives the same no-send
				// marker so it does not repeat the declaration.
				if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
				{
					sNameSpace1 = "[*:nosend]GXplorerServices";
				}
				else
				{
					sNameSpace1 = "GXplorerServices";
				}
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues.writexmlcollection(oWriter, "NotNullValues", sNameSpace1, "Value", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// The four scalar values are always added; the list only when it is not null.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ValuesCount", gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount, false);
			AddObjectProperty("PagesCount", gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount, false);
			AddObjectProperty("PageNumber", gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber, false);
			AddObjectProperty("Null", gxTv_Sdtgxpl_GetAttributeValuesResponse_Null, false);
			if (gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues != null)
			{
				AddObjectProperty("NotNullValues", gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues, false);
			}
			return;
		}

		#endregion

		#region Properties

		[XmlElement(ElementName="ValuesCount")]
		[SoapElement(ElementName="ValuesCount")]
		public int gxTpr_Valuescount
		{
			get { 
				return gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount;
			}

			set { 
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount = (int)(value);
			}
		}

		[XmlElement(ElementName="PagesCount")]
		[SoapElement(ElementName="PagesCount")]
		public int gxTpr_Pagescount
		{
			get { 
				return gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount;
			}

			set { 
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount = (int)(value);
			}
		}

		[XmlElement(ElementName="PageNumber")]
		[SoapElement(ElementName="PageNumber")]
		public int gxTpr_Pagenumber
		{
			get { 
				return gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber;
			}

			set { 
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber = (int)(value);
			}
		}

		[XmlElement(ElementName="Null")]
		[SoapElement(ElementName="Null")]
		public bool gxTpr_Null
		{
			get { 
				return gxTv_Sdtgxpl_GetAttributeValuesResponse_Null;
			}

			set { 
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Null = value;
			}
		}

		/// <summary>
		/// XmlSerializer binds to this typed view; the getter creates an empty list on demand so
		/// serialization always has a list to use.
		/// </summary>
		[XmlArray(ElementName="NotNullValues"), SoapElement(ElementName="NotNullValues")]
		[XmlArrayItem(Type=typeof(string), ElementName="Value", IsNullable=false)]
		public GeneXus.Utils.GxSimpleCollection gxTpr_Notnullvalues_GxSimpleCollection
		{
			get { 
				if ( gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues == null )
				{
					gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = new GeneXus.Utils.GxSimpleCollection();
				}
				return (GeneXus.Utils.GxSimpleCollection)gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues;
			}

			set { 
				if ( gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues == null )
				{
					gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = new GeneXus.Utils.GxSimpleCollection();
				}
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = value;
			}
		}

		/// <summary>
		/// Hidden from XML; code uses this view. Reading it also creates an empty list, which makes
		/// the IsNull check below false afterwards.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public IGxCollection gxTpr_Notnullvalues
		{
			get { 
				if ( gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues == null )
				{
					gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = new GeneXus.Utils.GxSimpleCollection();
				}
				return gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues;
			}

			set { 
				gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = value;
			}
		}

		/// <summary>
		/// This and IsNull separate a missing list from an empty one; only a null list is left out
		/// of XML and JSON.
		/// </summary>
		public void gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues_SetNull()
		{
			gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues = null;
			return  ;
		}

		public bool gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues_IsNull()
		{
			if (gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues == null)
			{
				return true;
			}
			return false ;
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Clears the tag name that readxml records and compares against.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		#endregion

		#region Declaration

		/// <summary>
		/// Working state for readxml, kept between passes of its loop.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_Sdtgxpl_GetAttributeValuesResponse_Valuescount;
		 protected int gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagescount;
		 protected int gxTv_Sdtgxpl_GetAttributeValuesResponse_Pagenumber;
		 protected string sTagName;
		 protected bool gxTv_Sdtgxpl_GetAttributeValuesResponse_Null;
		 /// <summary>
		 /// Declares string as the item type of the collection.
		 /// </summary>
		 [ObjectCollection(ItemType=typeof( string ))]
		 protected IGxCollection gxTv_Sdtgxpl_GetAttributeValuesResponse_Notnullvalues=null ;
		 #endregion
	}

	#region Rest interface
	/// <summary>
	/// Exposes the response to data-contract serialization, with each integer sent as text and the
	/// order set by Order.
	/// </summary>
	[DataContract(Name=@"gxpl_GetAttributeValuesResponse", Namespace="GXplorerServices")]
	public class Sdtgxpl_GetAttributeValuesResponse_RESTInterface : GxGenericCollectionItem<Sdtgxpl_GetAttributeValuesResponse>, IRequiresSessionState
	{
		public Sdtgxpl_GetAttributeValuesResponse_RESTInterface() : base()
		{	
		}

		public Sdtgxpl_GetAttributeValuesResponse_RESTInterface( Sdtgxpl_GetAttributeValuesResponse psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="ValuesCount", Order=0)]
		public  string gxTpr_Valuescount
		{
			get { 
				// Left-trimmed fixed-width text; a value of 7 is sent as "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Valuescount), 8, 0));
			}

			set { 
				 // Parses with "." as the separator and truncates to int.
				 sdt.gxTpr_Valuescount = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="PagesCount", Order=1)]
		public  string gxTpr_Pagescount
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagescount), 8, 0));
			}

			set { 
				 sdt.gxTpr_Pagescount = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="PageNumber", Order=2)]
		public  string gxTpr_Pagenumber
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Pagenumber), 8, 0));
			}

			set { 
				 sdt.gxTpr_Pagenumber = (int)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember(Name="Null", Order=3)]
		public  bool gxTpr_Null
		{
			get { 
				return sdt.gxTpr_Null;
			}

			set { 
				 sdt.gxTpr_Null = value;
			}
		}

		/// <summary>
		/// The getter goes through the lazily creating property, so REST output always carries a
		/// list, possibly empty, even when the list is null. The cast fails if the stored
		/// collection is not a GxSimpleCollection.
		/// </summary>
		[DataMember(Name="NotNullValues", Order=4)]
		public GeneXus.Utils.GxSimpleCollection gxTpr_Notnullvalues
		{
			get { 
				return (GeneXus.Utils.GxSimpleCollection)sdt.gxTpr_Notnullvalues;
			}

			set { 
				sdt.gxTpr_Notnullvalues = value;
			}
		}

		#endregion

		#region Sdt

		/// <summary>
		/// Typed access to the instance held by the base class.
		/// </summary>
		public Sdtgxpl_GetAttributeValuesResponse sdt
		{
			get { 
				return (Sdtgxpl_GetAttributeValuesResponse)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data-contract deserialization skips constructors, so a wrapped instance is created here
		/// before any setter forwards to it.
		/// </summary>
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new Sdtgxpl_GetAttributeValuesResponse() ;
			}
		}

		#endregion
	}
	#endregion
}
