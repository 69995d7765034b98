/*
 * Holds one address row of a repository connection as a serializable item: the key RepConSrvCon
 * plus the state fields Mode, Modified, Initialized and RepConSrvCon_Z. Data comes in through
 * FromXml (XmlSerializer), readxml (streaming reader) or the property setters. It goes out through
 * ToXml, writexml or ToJSON, which emit the state fields only when state is requested. The setters
 * for the key, Initialized and RepConSrvCon_Z set Modified to 1, so the order in which values are
 * assigned decides the final flag. A second class wraps an instance for data-contract REST
 * transfer and exposes only the key.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The XML root and type names match the element name writexml falls back to. The type
	/// namespace matches the one FromXml deserializes with.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="RepositoryConnection.Address")]
	[XmlType(TypeName="RepositoryConnection.Address" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtRepositoryConnection_Address : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// XmlSerializer and the REST wrapper use this constructor. It sets the strings to empty
		/// but assigns no context, and readxml writes its error text to that context.
		/// </summary>
		public SdtRepositoryConnection_Address( )
		{
			gxTv_SdtRepositoryConnection_Address_Repconsrvcon = "" ;
			gxTv_SdtRepositoryConnection_Address_Mode = "" ;
			gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z = "" ;
		}

		/// <summary>
		/// Records the calling assembly and then runs initialize, which also clears sTagName,
		/// unlike the parameterless constructor.
		/// </summary>
		public SdtRepositoryConnection_Address(IGxContext context)
		{
			this.context = context;
			constructorCallingAssembly = Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// The table is static and created lazily on first use. The Hashtable indexer returns null
		/// for a missing key, so any name not in the table maps to null.
		/// </summary>
		public override String JsonMap(String value)
		{
		   if (mapper == null)
				  mapper = new Hashtable();
		       return (String)mapper[value];
		}

		/// <summary>
		/// The primary key and foreign key list are JSON text stored in string properties. The key
		/// list names RepConSrvCon, and the foreign key pairs RepId with RepConName.
		/// </summary>
		public override GXProperties GetMetadata()
		{
			GXProperties metadata = new GXProperties();
			metadata.Set("Name", "Address");
			metadata.Set("BT", "RepositoryConnAdd");
			metadata.Set("PK", "[ \"RepConSrvCon\" ]");
			metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"RepConName\" ],\"FKMap\":[  ] } ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata ;
		}

		/// <summary>
		/// Serializers built with attribute overrides are not cached by the framework, and each new
		/// one loads another generated assembly, so they are kept here. The key is the pair
		/// (runtime type, namespace). Tuple equality is by value, so equal pairs reuse one entry,
		/// and the synchronized wrapper allows concurrent writers.
		/// </summary>
		private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
		public override string ToXml( bool includeHeader ,
			bool includeState ,
			String name ,
			String sNameSpace )
		{
			String sXml;
			System.Xml.Serialization.XmlSerializer s;
			// Without state, XmlIgnore overrides drop the four state properties, and only
			// RepConSrvCon is written.
			if ( ! includeState )
			{
				System.Xml.Serialization.XmlAttributeOverrides attrOverrides = new System.Xml.Serialization.XmlAttributeOverrides();
				System.Xml.Serialization.XmlAttributes ignore = new System.Xml.Serialization.XmlAttributes();
				ignore.XmlIgnore = true;
				attrOverrides.Add( GetType(), "gxTpr_Mode", ignore);
				attrOverrides.Add( GetType(), "gxTpr_Modified", ignore);
				attrOverrides.Add( GetType(), "gxTpr_Initialized", ignore);
				attrOverrides.Add( GetType(), "gxTpr_Repconsrvcon_Z", ignore);
				s = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
				if ( s == null )
					statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = s = new System.Xml.Serialization.XmlSerializer(GetType(), attrOverrides, new Type[0], null, sNameSpace);
			}
			else
			{
				// With state, a serializer is created on each call. The framework caches this
				// (Type, namespace) constructor form internally.
				s = new System.Xml.Serialization.XmlSerializer(GetType(), sNameSpace);
			}

			MemoryStream memoryStream = new MemoryStream();
			XmlWriterSettings wSettings = new XmlWriterSettings();
			// Passing includeHeader false suppresses the XML declaration.
			wSettings.OmitXmlDeclaration = !includeHeader;
			XmlWriter writer = XmlWriter.Create(memoryStream,wSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces( );
			// Maps the empty prefix to sNameSpace, so elements go into the default namespace
			// without generated prefixes.
			ns.Add("",sNameSpace);
			s.Serialize(writer, this, ns);
			// The stream must be rewound before reading, or ReadToEnd would return an empty
			// string.
			memoryStream.Seek(0, SeekOrigin.Begin);
			StreamReader streamReader = new StreamReader(memoryStream);
			sXml = streamReader.ReadToEnd();
			memoryStream.Close();
			return sXml ;
		}

		/// <summary>
		/// Blank or whitespace-only input returns early and leaves the object unchanged. The name
		/// parameter is ignored, and the fixed type namespace is used. Values are copied through
		/// the setters, and their order matters. Setting the key sets Modified to 1, then Modified
		/// is copied from the input, then the Initialized and RepConSrvCon_Z setters set it back to
		/// 1. Modified therefore ends as 1 for any non-blank input.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )return;
			XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			SdtRepositoryConnection_Address obj = (SdtRepositoryConnection_Address)(xmlSerializer.Deserialize(sr));
			sr.Close();
			SdtRepositoryConnection_Address test = this;
			test.gxTpr_Repconsrvcon = obj.gxTpr_Repconsrvcon;
			test.gxTpr_Mode = obj.gxTpr_Mode;
			test.gxTpr_Modified = obj.gxTpr_Modified;
			test.gxTpr_Initialized = obj.gxTpr_Initialized;
			test.gxTpr_Repconsrvcon_Z = obj.gxTpr_Repconsrvcon_Z;
			return ;
		}

		/// <summary>
		/// Returns 1 without reading when the element is simple. Otherwise it reads child nodes
		/// until it reaches a node with the opening tag's name whose NodeType is not 1, or until a
		/// read returns 0 or less. Fields are set directly, not through setters, so Modified keeps
		/// the value read.
		/// </summary>
		public override Int16 readxml(GXXMLReader oReader, string sName)
		{
			Int16 rslt = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				rslt = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( rslt > 0 ) )
				{
					// The five checks are separate ifs, not else-ifs. After one match advances the
					// reader, the next check sees the following node, so one pass can consume
					// several consecutive children.
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepConSrvCon") )
					{
						gxTv_SdtRepositoryConnection_Address_Repconsrvcon = oReader.Value;
						if ( rslt > 0 )
						{
							readOk = 1;
						}
						rslt = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
					{
						gxTv_SdtRepositoryConnection_Address_Mode = oReader.Value;
						if ( rslt > 0 )
						{
							readOk = 1;
						}
						rslt = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
					{
						// The value is parsed with "." as the decimal separator, and the decimal
						// is truncated toward zero: "3.7" becomes 3. A value outside the short
						// range throws OverflowException.
						gxTv_SdtRepositoryConnection_Address_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( rslt > 0 )
						{
							readOk = 1;
						}
						rslt = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
					{
						gxTv_SdtRepositoryConnection_Address_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
						if ( rslt > 0 )
						{
							readOk = 1;
						}
						rslt = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "RepConSrvCon_Z") )
					{
						gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z = oReader.Value;
						if ( rslt > 0 )
						{
							readOk = 1;
						}
						rslt = oReader.Read();
					}
					// A pass that matched nothing appends the tag name and raw XML to the
					// context's SOAP error text. It then sets rslt to minus the pass count, which
					// ends the loop; an unknown element on the third pass returns -3.
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						rslt = (Int16)(nOutParmCount*-1);
					}
				}
			}
			return rslt ;
		}

		public override void writexml(GXXMLWriter oWriter,
			String sName,
			String sNameSpace )
		{
			// Writes state by default.
			writexml( oWriter, sName, sNameSpace, true);
		}
		public override void writexml(GXXMLWriter oWriter,
			String sName,
			String sNameSpace,
			bool sIncludeState)
		{
			// A null, empty or blank name falls back to the type's element name.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RepositoryConnection.Address";
			}
			oWriter.WriteStartElement(sName);
			// If sNameSpace starts with the 10-character prefix "[*:nosend]", no xmlns is written
			// for the wrapper and the prefix is removed: "[*:nosend]abc" becomes "abc". This
			// branch is taken only when the prefix matched, so the length is at least 10.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Strings are right-trimmed. After each child element, an xmlns attribute with the
			// type's own namespace is written whenever the effective namespace differs from it.
			oWriter.WriteElement("RepConSrvCon", StringUtil.RTrim( gxTv_SdtRepositoryConnection_Address_Repconsrvcon));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if ( sIncludeState )
			{
				oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRepositoryConnection_Address_Mode));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				// Formatted with width 4 and no decimals, then trimmed, so 1 is written as "1".
				oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryConnection_Address_Modified), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRepositoryConnection_Address_Initialized), 4, 0)));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
				oWriter.WriteElement("RepConSrvCon_Z", StringUtil.RTrim( gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z));
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "jalnora.security");
				}
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
		}

		public override void ToJSON(bool includeState)
		{
			// The key is always added, and the state fields only with includeState. Unlike the XML
			// output, the values are not trimmed.
			AddObjectProperty("RepConSrvCon", gxTv_SdtRepositoryConnection_Address_Repconsrvcon, false);
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTv_SdtRepositoryConnection_Address_Mode, false);
				AddObjectProperty("Modified", gxTv_SdtRepositoryConnection_Address_Modified, false);
				AddObjectProperty("Initialized", gxTv_SdtRepositoryConnection_Address_Initialized, false);
				AddObjectProperty("RepConSrvCon_Z", gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z, false);
			}
		}




		[SoapElement(ElementName="RepConSrvCon")]
		[XmlElement(ElementName="RepConSrvCon")]
		public string gxTpr_Repconsrvcon
		{
			get {
				return gxTv_SdtRepositoryConnection_Address_Repconsrvcon ;
			}

			// Assigning the key marks the item as modified.
			set {
				gxTv_SdtRepositoryConnection_Address_Repconsrvcon = (string)(value);
				gxTv_SdtRepositoryConnection_Address_Modified = 1;
			}
		}

		[SoapElement(ElementName="Mode")]
		[XmlElement(ElementName="Mode")]
		public string  gxTpr_Mode
		{
			get {
				return gxTv_SdtRepositoryConnection_Address_Mode ;
			}

			// Unlike the other setters, Mode does not touch Modified.
			set {
				gxTv_SdtRepositoryConnection_Address_Mode = (string)(value);
			}
		}

		/// <summary>
		/// The SetNull methods reset to empty or 0, and every IsNull returns false, so these fields
		/// never report null.
		/// </summary>
		public void gxTv_SdtRepositoryConnection_Address_Mode_SetNull()
		{
			gxTv_SdtRepositoryConnection_Address_Mode = "";
			return  ;
		}

		public bool gxTv_SdtRepositoryConnection_Address_Mode_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Modified")]
		[XmlElement(ElementName="Modified")]
		public short  gxTpr_Modified
		{
			get {
				return gxTv_SdtRepositoryConnection_Address_Modified ;
			}

			// Writes the flag directly, so assigning 0 clears it.
			set {
				gxTv_SdtRepositoryConnection_Address_Modified = (short)(value);
			}
		}

		public void gxTv_SdtRepositoryConnection_Address_Modified_SetNull()
		{
			gxTv_SdtRepositoryConnection_Address_Modified = 0;
			return  ;
		}

		public bool gxTv_SdtRepositoryConnection_Address_Modified_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="Initialized")]
		[XmlElement(ElementName="Initialized")]
		public short  gxTpr_Initialized
		{
			get {
				return gxTv_SdtRepositoryConnection_Address_Initialized ;
			}

			// Marks the item as modified, so a caller that sets Initialized after Modified
			// overwrites that flag with 1.
			set {
				gxTv_SdtRepositoryConnection_Address_Initialized = (short)(value);
				gxTv_SdtRepositoryConnection_Address_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryConnection_Address_Initialized_SetNull()
		{
			gxTv_SdtRepositoryConnection_Address_Initialized = 0;
			return  ;
		}

		public bool gxTv_SdtRepositoryConnection_Address_Initialized_IsNull()
		{
			return false ;
		}

		[SoapElement(ElementName="RepConSrvCon_Z")]
		[XmlElement(ElementName="RepConSrvCon_Z")]
		public string gxTpr_Repconsrvcon_Z
		{
			get {
				return gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z ;
			}

			// Also sets Modified to 1.
			set {
				gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z = (string)(value);
				gxTv_SdtRepositoryConnection_Address_Modified = 1;
			}
		}

		public void gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z_SetNull()
		{
			gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Resets the strings and sTagName only. The short fields keep their current values, which
		/// are 0 on a new instance.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtRepositoryConnection_Address_Repconsrvcon = "" ;
			gxTv_SdtRepositoryConnection_Address_Mode = "" ;
			gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z = "" ;

			sTagName = "";
		}

		#region Private Members

		/// <summary>
		/// Static, so one table is shared by all instances.
		/// </summary>
		private static Hashtable mapper;

		/// <summary>
		/// sTagName, readOk and nOutParmCount are scratch state used only while readxml runs.
		/// </summary>
		private String sTagName;

		private short gxTv_SdtRepositoryConnection_Address_Modified;

		private short gxTv_SdtRepositoryConnection_Address_Initialized;

		private short readOk;

		private short nOutParmCount;

		private string gxTv_SdtRepositoryConnection_Address_Repconsrvcon;

		private string gxTv_SdtRepositoryConnection_Address_Mode;

		private string gxTv_SdtRepositoryConnection_Address_Repconsrvcon_Z;

		private System.Reflection.Assembly constructorCallingAssembly;
		#endregion
	}



	/// <summary>
	/// A data-contract wrapper that exposes only the key, right-trimmed on get. The wrapped
	/// instance is held by the base class.
	/// </summary>
	[DataContract(Name = @"RepositoryConnection.Address", Namespace = "jalnora.security")]
	public class SdtRepositoryConnection_Address_RESTInterface : GxGenericCollectionItem<SdtRepositoryConnection_Address>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepositoryConnection_Address_RESTInterface( ) : base()
		{
		}

		public SdtRepositoryConnection_Address_RESTInterface( SdtRepositoryConnection_Address psdt ) : base(psdt)
		{
		}


		[DataMember(Name="RepConSrvCon", Order=0)]
		[GxSeudo()]
		public  string gxTpr_Repconsrvcon
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repconsrvcon) ;
			}

			set {
				sdt.gxTpr_Repconsrvcon = value;
			}
		}

		#region Wrapper Properties


		/// <summary>
		/// A typed view of the base class's Sdt.
		/// </summary>
		public SdtRepositoryConnection_Address sdt
		{
			get { 
				return (SdtRepositoryConnection_Address)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors. Without this hook sdt would be null,
		/// and the first property setter would throw NullReferenceException.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepositoryConnection_Address() ;
			}
		}

		#endregion
	}
}
