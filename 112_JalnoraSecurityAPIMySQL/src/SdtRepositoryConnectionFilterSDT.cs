/*
 * Holds a filter made of a connection name, a connection type, a user name and two integers, Start
 * and Limit, and moves it in and out of XML, JSON and a REST data contract. FromXml deserializes
 * into a temporary instance and copies the five values onto this one, while readxml and writexml
 * walk the same five child elements by hand through the GeneXus reader and writer. ToJSON adds the
 * same fields as object properties. The REST wrapper keeps no values of its own and forwards every
 * property to an inner instance held in the base class.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System.Web;
using System.Web.SessionState;
 
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="RepositoryConnectionFilterSDT")]
	[XmlSerializerFormat]
	[XmlType(TypeName="RepositoryConnectionFilterSDT" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtRepositoryConnectionFilterSDT : GxUserType
	{
		/// <summary>
		/// Used by serializers; unlike the context constructor it does not call initialize, so
		/// ConnectionType starts as "" rather than "LAN" and context stays unset.
		/// </summary>
		public SdtRepositoryConnectionFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtRepositoryConnectionFilterSDT_Connectionname = "";
			gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype = "";
			gxTv_SdtRepositoryConnectionFilterSDT_Username = "";

		}

		/// <summary>
		/// The context is stored before initialize runs, and readxml later appends its error text
		/// to this context.
		/// </summary>
		public SdtRepositoryConnectionFilterSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}
		public override string JsonMap(string value)
		{
			// The table is created lazily and nothing shown adds entries, so every lookup returns
			// null.
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; 
		}
 
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xml;
			XmlSerializer xmlSerializer;
			MemoryStream memoryStream;
			memoryStream = new MemoryStream();
			XmlWriter writer;
			XmlSerializerNamespaces namesp;
			StreamReader streamReader;
			XmlWriterSettings wSettings;
			wSettings = new XmlWriterSettings();
			// The XML declaration is written only when includeHeader is true.
			wSettings.OmitXmlDeclaration = !includeHeader;
			// Both branches build the same serializer, so the root element name always comes from
			// the type's XmlRoot attribute, not from the name argument.
			if ((name == null) || (name.Length == 0))
				xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace) ;
			else
				xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace) ;
			writer = XmlWriter.Create(memoryStream, wSettings);

			namesp = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without prefixes.
			namesp.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this,namesp);
			// The writer filled the stream from the start, so the stream is rewound before it is
			// read back as text.
			memoryStream.Seek(0, SeekOrigin.Begin);
			streamReader = new StreamReader(memoryStream);
			xml = streamReader.ReadToEnd();
			memoryStream.Close();
		return xml;
		}
		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input returns at once and leaves every field as it was.
			if (s.Trim( ).Length == 0)
				return ;
			XmlSerializer x;
			if ((name == null) || (name.Length == 0))
				x = new XmlSerializer(this.GetType(), "jalnora.security") ;
			else
				x = new XmlSerializer(this.GetType(), "jalnora.security") ;
			StringReader stringReader;
			SdtRepositoryConnectionFilterSDT obj;
			stringReader = new StringReader(s);
			// The text is deserialized into a separate object, and only its five values are
			// copied, so this instance keeps its own context and tag state.
			obj = (SdtRepositoryConnectionFilterSDT)(x.Deserialize(stringReader));
			SdtRepositoryConnectionFilterSDT sdt;
			sdt = this;
			sdt.gxTpr_Connectionname = obj.gxTpr_Connectionname;
			sdt.gxTpr_Connectiontype = obj.gxTpr_Connectiontype;
			sdt.gxTpr_Username = obj.gxTpr_Username;
			sdt.gxTpr_Start = obj.gxTpr_Start;
			sdt.gxTpr_Limit = obj.gxTpr_Limit;
			stringReader.Close();
		}


		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// Count stays 1 for a simple element with no children, which returns at once with no
			// fields changed.
			short count = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				count = oReader.Read();
				nOutParmCount = 0;
				// The loop runs until the reader is back on a node named like the opening tag that
				// is not a start element, or until a read returns zero or less.
				while ( ((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && count > 0)
				{
					readOk = 0;
					// The checks are separate ifs rather than else-ifs, so after one element is
					// read and the reader advances, the next element can be matched in the same
					// pass.
					if (StringUtil.StrCmp2(oReader.LocalName, "ConnectionName") )
					{
						gxTv_SdtRepositoryConnectionFilterSDT_Connectionname = oReader.Value;
						if (count > 0)
						{
							readOk = 1;
						}
						count = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ConnectionType") )
					{
						gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype = oReader.Value;
						if (count > 0)
						{
							readOk = 1;
						}
						count = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "UserName") )
					{
						gxTv_SdtRepositoryConnectionFilterSDT_Username = oReader.Value;
						if (count > 0)
						{
							readOk = 1;
						}
						count = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Start") )
					{
						// The text is parsed with "." as the decimal separator and then cast to
						// int, so any fractional part is dropped.
						gxTv_SdtRepositoryConnectionFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
						if (count > 0)
						{
							readOk = 1;
						}
						count = oReader.Read();
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Limit") )
					{
						gxTv_SdtRepositoryConnectionFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
						if (count > 0)
						{
							readOk = 1;
						}
						count = oReader.Read();
					}
					// Counts one pass of the loop; it sets the size of the negative error code
					// below.
					nOutParmCount = (short)(nOutParmCount + 1);
					// No known element matched on this pass, so the error text and raw XML go into
					// context.sSOAPErrMsg and count turns negative, which ends the loop; on the
					// third pass, for example, the method returns -3.
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						count = (short)(nOutParmCount*-1);
					}
				}
			}
			return count ;
		}





		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{

			// The state flag is always passed as true.
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// An empty or blank name or namespace falls back to "RepositoryConnectionFilterSDT" or
		/// "jalnora.security".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				sName = "RepositoryConnectionFilterSDT";

			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
				sNameSpace = "jalnora.security";

			oWriter.WriteStartElement(sName);
			// A namespace starting with "[*:nosend]" writes no xmlns on the outer element and has
			// those 10 characters stripped, so "[*:nosend]jalnora.security" becomes
			// "jalnora.security" and the children get no xmlns either.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
				oWriter.WriteAttribute("xmlns", sNameSpace);
			else
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10)) ;
			oWriter.WriteElement("ConnectionName", StringUtil.RTrim( gxTv_SdtRepositoryConnectionFilterSDT_Connectionname));
			// Each child gets an explicit xmlns whenever the outer namespace differs, so consumers
			// still see the fields in "jalnora.security".
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("ConnectionType", StringUtil.RTrim( gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtRepositoryConnectionFilterSDT_Username));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			// Str formats the number 6 wide with no decimals, and Trim removes the padding, so a
			// Start of 25 is written as "25".
			oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryConnectionFilterSDT_Start), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryConnectionFilterSDT_Limit), 6, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			oWriter.WriteEndElement();
		}




		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// The includeState flag is not read here; the five properties are always added, in the
		/// same order as the XML elements.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ConnectionName", gxTv_SdtRepositoryConnectionFilterSDT_Connectionname, false);


			AddObjectProperty("ConnectionType", gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype, false);


			AddObjectProperty("UserName", gxTv_SdtRepositoryConnectionFilterSDT_Username, false);


			AddObjectProperty("Start", gxTv_SdtRepositoryConnectionFilterSDT_Start, false);


			AddObjectProperty("Limit", gxTv_SdtRepositoryConnectionFilterSDT_Limit, false);

			return  ;
		}



		[SoapElement(ElementName="ConnectionName")]
		[XmlElement(ElementName="ConnectionName")]
		public string gxTpr_Connectionname
		{
			get { 
				return gxTv_SdtRepositoryConnectionFilterSDT_Connectionname; 
			}
			set { 
				 gxTv_SdtRepositoryConnectionFilterSDT_Connectionname = value;
			}
		}

		[SoapElement(ElementName="ConnectionType")]
		[XmlElement(ElementName="ConnectionType")]
		public string gxTpr_Connectiontype
		{
			get { 
				return gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype; 
			}
			set { 
				 gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype = value;
			}
		}

		[SoapElement(ElementName="UserName")]
		[XmlElement(ElementName="UserName")]
		public string gxTpr_Username
		{
			get { 
				return gxTv_SdtRepositoryConnectionFilterSDT_Username; 
			}
			set { 
				 gxTv_SdtRepositoryConnectionFilterSDT_Username = value;
			}
		}

		[SoapElement(ElementName="Start")]
		[XmlElement(ElementName="Start")]
		public int gxTpr_Start
		{
			get { 
				return gxTv_SdtRepositoryConnectionFilterSDT_Start; 
			}
			set { 
				 gxTv_SdtRepositoryConnectionFilterSDT_Start = value;
			}
		}

		[SoapElement(ElementName="Limit")]
		[XmlElement(ElementName="Limit")]
		public int gxTpr_Limit
		{
			get { 
				return gxTv_SdtRepositoryConnectionFilterSDT_Limit; 
			}
			set { 
				 gxTv_SdtRepositoryConnectionFilterSDT_Limit = value;
			}
		}
		/// <summary>
		/// Sets ConnectionType to "LAN", a default that only the context constructor gets.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepositoryConnectionFilterSDT_Connectionname = "";

			gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype = "LAN";

			gxTv_SdtRepositoryConnectionFilterSDT_Username = "";

			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Static, so one table is shared by all instances.
		/// </summary>
		private static Hashtable mapper;
		/// <summary>
		/// Set to 1 only when readxml matches an element on the current pass.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;

		protected int gxTv_SdtRepositoryConnectionFilterSDT_Start;
		protected int gxTv_SdtRepositoryConnectionFilterSDT_Limit;
		protected string gxTv_SdtRepositoryConnectionFilterSDT_Connectionname;
		protected string gxTv_SdtRepositoryConnectionFilterSDT_Connectiontype;
		protected string gxTv_SdtRepositoryConnectionFilterSDT_Username;
		/// <summary>
		/// Holds the name of the element readxml started on; it marks the end of the loop and names
		/// the element in error messages.
		/// </summary>
		protected string sTagName;
	}
	/// <summary>
	/// Data-contract form of the filter; each property reads and writes through the wrapped
	/// instance, and Order fixes the member order from 0 to 4.
	/// </summary>
	[DataContract(Name="RepositoryConnectionFilterSDT", Namespace="jalnora.security")]
	public class SdtRepositoryConnectionFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnectionFilterSDT>, IRequiresSessionState
	{
		public SdtRepositoryConnectionFilterSDT_RESTInterface( ) : base()
		{	
		}

		public SdtRepositoryConnectionFilterSDT_RESTInterface(SdtRepositoryConnectionFilterSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[DataMember(Name="ConnectionName", Order=0)]
		public  string gxTpr_Connectionname 
		{
			get { 
				// Strings are returned right-trimmed, so trailing spaces never reach REST output,
				// while setters store the value unchanged.
				return StringUtil.RTrim(sdt.gxTpr_Connectionname) ; 
			}
			set {
				sdt.gxTpr_Connectionname = value;
			}
		}

		[DataMember(Name="ConnectionType", Order=1)]
		public  string gxTpr_Connectiontype 
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Connectiontype) ; 
			}
			set {
				sdt.gxTpr_Connectiontype = value;
			}
		}

		[DataMember(Name="UserName", Order=2)]
		public  string gxTpr_Username 
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Username) ; 
			}
			set {
				sdt.gxTpr_Username = value;
			}
		}

		[DataMember(Name="Start", Order=3)]
		public Nullable<int>  gxTpr_Start 
		{
			get { 
				return sdt.gxTpr_Start ; 
			}
			set {
				sdt.gxTpr_Start = value.HasValue? value.Value : 0;
			}
		}

		[DataMember(Name="Limit", Order=4)]
		public Nullable<int>  gxTpr_Limit 
		{
			get { 
				return sdt.gxTpr_Limit ; 
			}
			set {
				sdt.gxTpr_Limit = value.HasValue? value.Value : 0;
			}
		}
		#endregion

		#region Rest Properties
		public SdtRepositoryConnectionFilterSDT sdt
		{ 
			get { 
				// Casts the item held by the base class; every REST property goes through this
				// accessor.
				return (SdtRepositoryConnectionFilterSDT)base.Sdt;
			}
			set { 
				base.Sdt = value;
			}
		}
		/// <summary>
		/// Runs before any data member is assigned, so the setters always have an instance to write
		/// to; an instance made here uses the parameterless constructor, so ConnectionType defaults
		/// to "".
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryConnectionFilterSDT() ;
			}
		}
		#endregion
	}
}
