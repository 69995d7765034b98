/*
 * Holds four text fields, Id, Name, Description and Version, and converts them to and from XML and
 * JSON, with a DataContract wrapper that exposes them for REST. Outgoing XML comes either from
 * ToXml through XmlSerializer or from writexml through the GeneXus writer. Incoming XML is parsed
 * by FromXml or readxml. Both constructors start the four fields as empty strings. The wrapper
 * reads and writes through the wrapped object, which checkSdt creates before deserialization.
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
	[XmlRoot(ElementName="DP_RepositorySDT")]
	[XmlType(TypeName="DP_RepositorySDT" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtDP_RepositorySDT : GxUserType
	{
		/// <summary>
		/// Starts the four fields empty so a fresh object serializes empty strings rather than
		/// null. sTagName is set only by initialize.
		/// </summary>
		public SdtDP_RepositorySDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtDP_RepositorySDT_Id = "";

			gxTv_SdtDP_RepositorySDT_Name = "";

			gxTv_SdtDP_RepositorySDT_Description = "";

			gxTv_SdtDP_RepositorySDT_Version = "";

		}

		/// <summary>
		/// Stores the context that readxml later appends error text to, then empties the fields
		/// through initialize.
		/// </summary>
		public SdtDP_RepositorySDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region GeneXus specific properties
		/// <summary>
		/// The shared table is created lazily and no entries are added in this class, so any name
		/// looked up here maps to null.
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
			// The serializer is built with the caller's namespace, so the root element is written
			// in that namespace rather than always in "jalnora.security".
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

		/// <summary>
		/// Whitespace-only input returns early with the fields unchanged. Otherwise the parsed
		/// copy's four values overwrite this instance's fields, and the instance itself is kept.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return;
			SdtDP_RepositorySDT obj;
			// Input must use the "jalnora.security" namespace; elements in any other namespace
			// are not matched to the properties.
			XmlSerializer ser = new XmlSerializer( this.GetType(), "jalnora.security");
			System.IO.StringReader stream = new System.IO.StringReader( s);
			obj = (SdtDP_RepositorySDT)ser.Deserialize( stream);
			stream.Close();
			SdtDP_RepositorySDT gxTemp1 = (SdtDP_RepositorySDT)this;
			gxTemp1.gxTpr_Id = obj.gxTpr_Id;
			gxTemp1.gxTpr_Name = obj.gxTpr_Name;
			gxTemp1.gxTpr_Description = obj.gxTpr_Description;
			gxTemp1.gxTpr_Version = obj.gxTpr_Version;
		}

		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short errorCode;
			errorCode = 1;
			// The starting element's name is remembered so the loop can stop at its matching end.
			// An element with no content returns 1 and keeps the current values.
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				errorCode = oReader.Read();
				nOutParmCount = 0;
				// Each pass tests the current node against all four names in turn, and each match
				// reads the value and advances. Children in Id, Name, Description, Version order
				// can therefore all be taken in one pass.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorCode > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
					{
						// Text is stored as read, with no trimming; writexml and most REST getters
						// trim trailing spaces on the way out.
						gxTv_SdtDP_RepositorySDT_Id = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtDP_RepositorySDT_Name = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
					{
						gxTv_SdtDP_RepositorySDT_Description = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Version") )
					{
						gxTv_SdtDP_RepositorySDT_Version = oReader.Value;
						if ( errorCode > 0 )
						{
							readOk = 1;
						}
						errorCode = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// No match in a pass means an unexpected element. Its raw XML goes into the
					// SOAP error text and the code becomes the negated pass count, for example -1
					// if the first child is unknown, which also ends the loop.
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
			// Unlike in the id-map type, a blank namespace here falls back to "jalnora.security",
			// so by default the children get no xmlns of their own.
			if ( StringUtil.IsEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_RepositorySDT";
			}
			if ( StringUtil.IsEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace beginning with "[*:nosend]" omits xmlns on the outer element. The part
			// after those ten characters decides whether each child gets one.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
			}
			// Trailing spaces are trimmed from each value before it is written.
			oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtDP_RepositorySDT_Id));
			// Each child gets its own xmlns attribute whenever the parent namespace differs, so
			// children stay in "jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtDP_RepositorySDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtDP_RepositorySDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtDP_RepositorySDT_Version));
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
		/// includeState is ignored; the four fields are added untrimmed in Id, Name, Description,
		/// Version order.
		/// </summary>
		public override  void ToJSON(bool includeState )
		{
			AddObjectProperty("Id", gxTv_SdtDP_RepositorySDT_Id, false);

			AddObjectProperty("Name", gxTv_SdtDP_RepositorySDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtDP_RepositorySDT_Description, false);

			AddObjectProperty("Version", gxTv_SdtDP_RepositorySDT_Version, false);
			return  ;
		}



		#endregion

		#region Properties
		[SoapElement(ElementName="Id")]
		[XmlElement(ElementName="Id")]
		public string gxTpr_Id
		{
			get {
				return gxTv_SdtDP_RepositorySDT_Id ;
			}
			set {
				gxTv_SdtDP_RepositorySDT_Id = value;
			}
		}
		[XmlElement(ElementName="Name")]
		[SoapElement(ElementName="Name")]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtDP_RepositorySDT_Name ;
			}
			set {
				gxTv_SdtDP_RepositorySDT_Name = value;
			}
		}
		[SoapElement(ElementName="Description")]
		[XmlElement(ElementName="Description")]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtDP_RepositorySDT_Description ;
			}
			set {
				gxTv_SdtDP_RepositorySDT_Description = value;
			}
		}
		[SoapElement(ElementName="Version")]
		[XmlElement(ElementName="Version")]
		public string gxTpr_Version
		{
			get {
				return gxTv_SdtDP_RepositorySDT_Version ;
			}
			set {
				gxTv_SdtDP_RepositorySDT_Version = value;
			}
		}


		#endregion

		/// <summary>
		/// Resets the four fields and the remembered tag name to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtDP_RepositorySDT_Id = "";
			gxTv_SdtDP_RepositorySDT_Name = "";
			gxTv_SdtDP_RepositorySDT_Description = "";
			gxTv_SdtDP_RepositorySDT_Version = "";
			sTagName = "";
			return  ;
		}

		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_RepositorySDT_Id;
		protected string gxTv_SdtDP_RepositorySDT_Description;
		protected string gxTv_SdtDP_RepositorySDT_Version;
		protected string sTagName;
		protected string gxTv_SdtDP_RepositorySDT_Name;
	}
	[DataContract(Name="DP_RepositorySDT", Namespace="jalnora.security")]
	public class SdtDP_RepositorySDT_RESTInterface : GxGenericCollectionItem<SdtDP_RepositorySDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtDP_RepositorySDT_RESTInterface( ) : base()
		{
		}

		public SdtDP_RepositorySDT_RESTInterface( SdtDP_RepositorySDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get {
				// The getters trim trailing spaces from Id, Description and Version but return
				// Name as stored. The setters store the given text unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Id) ;
			}

			set {
				sdt.gxTpr_Id = (string)(value);
			}
		}

		[DataMember(Name="Name", Order=1)]
		public  string gxTpr_Name
		{
			get {
				return sdt.gxTpr_Name ;
			}

			set {
				sdt.gxTpr_Name = (string)(value);
			}
		}

		[DataMember(Name="Description", Order=2)]
		public  string gxTpr_Description
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Description) ;
			}

			set {
				sdt.gxTpr_Description = (string)(value);
			}
		}

		[DataMember(Name="Version", Order=3)]
		public  string gxTpr_Version
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Version) ;
			}

			set {
				sdt.gxTpr_Version = (string)(value);
			}
		}


		#endregion

		public SdtDP_RepositorySDT sdt
		{
			get {
				return (SdtDP_RepositorySDT)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// Runs before DataContract deserialization fills any member. Because the setters above
		/// write through sdt, a missing object is created here first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtDP_RepositorySDT() ;
			}
		}
	}
}
