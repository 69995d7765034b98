/*
 * Two GeneXus user types hold cache-connection settings for a web-service client: an outer type
 * with a platform string, an integer timeout and a nested host, and a host type with name, port,
 * base URL and a secure-protocol flag. Each type converts to and from XML in two ways: through the
 * .NET XmlSerializer (ToXml/FromXml) and through the GeneXus reader and writer (readxml/writexml).
 * Each type also feeds its fields to AddObjectProperty for JSON. The outer type hands the Host
 * element to the host type's readxml and writexml, passing a "[*:nosend]" namespace marker so the
 * namespace is not declared twice. The two REST interface classes wrap an instance of each type as
 * data-contract members, right-trimming strings and mapping a null integer to 0.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	[Serializable]
	[XmlRoot(ElementName="CacheConnectionCli.WebService")]
	[XmlType(TypeName="CacheConnectionCli.WebService" , Namespace="jalnora.security" )]
	[XmlInclude(typeof(SdtCacheConnectionCli_WebService_Host))]
    [System.ServiceModel.XmlSerializerFormat]
	public class SdtCacheConnectionCli_WebService : GeneXus.Utils.GxUserType
	{
		/// <summary>
		/// Leaves context unset, so a Host created later by gxTpr_Host or readxml on this instance
		/// receives that unset context.
		/// </summary>
		public SdtCacheConnectionCli_WebService( )
		{
			gxTv_SdtCacheConnectionCli_WebService_Platform="";
		}

		/// <summary>
		/// Calls initialize, which sets Platform and sTagName to "" but leaves Timeout at 0 and
		/// Host null.
		/// </summary>
		public SdtCacheConnectionCli_WebService(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance; nothing here adds entries, so JsonMap
		/// returns null for any key.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion

		/// <summary>
		/// Serializes the whole object with sNameSpace as the default namespace and returns the
		/// text. The XML declaration is written only when includeHeader is true.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string oXmlString;
			XmlSerializer xs;
			System.IO.MemoryStream stream;
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			System.IO.StreamReader sr;
			
			xs = new XmlSerializer(this.GetType(), sNameSpace);
			stream = new System.IO.MemoryStream();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;

			writer = XmlWriter.Create(stream, settings);
			ns = new XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace keeps the serializer from adding its own
			// xsi/xsd prefix declarations.
			ns.Add(string.Empty, sNameSpace);

			xs.Serialize(writer,this, ns);

			// The stream must be rewound after serializing, or ReadToEnd starts at the end and
			// returns "".
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			sr = new System.IO.StreamReader(stream);

			oXmlString = sr.ReadToEnd();
			stream.Close();

			return oXmlString;
		}

		/// <summary>
		/// A blank or whitespace-only string returns with no change; a null string throws on Trim.
		/// Deserialization always uses the jalnora.security namespace, whatever namespace ToXml was
		/// given.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			
			SdtCacheConnectionCli_WebService oXmlObj;
			XmlSerializer xs;
			System.IO.StringReader sr;
			
			xs = new XmlSerializer(this.GetType(), "jalnora.security");
			sr = new System.IO.StringReader(s);
			
			oXmlObj = (SdtCacheConnectionCli_WebService)(xs.Deserialize(sr));
			sr.Close();
			SdtCacheConnectionCli_WebService obj = this; 
			obj.gxTpr_Platform = oXmlObj.gxTpr_Platform;
			obj.gxTpr_Timeout = oXmlObj.gxTpr_Timeout;
			// Reading gxTpr_Host on the deserialized object creates an empty Host when the XML had
			// none, so after this call Host is never null.
			obj.gxTpr_Host = oXmlObj.gxTpr_Host;
		}

		/// <summary>
		/// Reads the children of the current element until its closing tag. Returns 1 for an empty
		/// element, a positive value when the loop ends normally, and the negative count of loop
		/// passes when a child is not recognized. For example, an unknown first child gives -1 and
		/// appends to context.sSOAPErrMsg.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// The tag name is kept in a field because the loop condition compares each node
			// against it to find the closing tag.
			sTagName = oReader.Name;

			// An empty element has no children to read, so the fields keep their current values.
			if (oReader.IsSimple != 0)
			{
				return (1);
			}
			short isSuccess = (short)(oReader.Read());

			nOutParmCount = 0;
			// The loop also goes on while NodeType equals 1, so a child with the same name as the
			// parent does not end it early; it also stops as soon as Read returns a non-positive
			// value.
			while ( ( StringUtil.StrCmp(oReader.Name, sTagName) !=  0 || oReader.NodeType == 1 ) && (isSuccess > 0) )
			{
				readOk = 0;
				// The three checks are separate ifs, not else-ifs: after one child is read the
				// reader has moved on, so the next check can match the following sibling in the
				// same pass.
				if ( StringUtil.StrCmp2( oReader.LocalName, "Platform") )
				{
					gxTv_SdtCacheConnectionCli_WebService_Platform = oReader.Value;
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Timeout") )
				{
					// The text is parsed with "." as the decimal point and cast to int, so a
					// fractional part is dropped, e.g. "30.9" becomes 30.
					gxTv_SdtCacheConnectionCli_WebService_Timeout = (int)(NumberUtil.Val( oReader.Value, "."));
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Host") )
				{
					// An existing Host is reused, so host fields absent from the XML keep their
					// earlier values.
					if ( gxTv_SdtCacheConnectionCli_WebService_Host == null )
					{
						gxTv_SdtCacheConnectionCli_WebService_Host = new SdtCacheConnectionCli_WebService_Host(context);
					}
					// An empty Host element with no attributes is not passed down; the Host object
					// stays as it was and the Read below skips it.
					if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ))
					{
						isSuccess = gxTv_SdtCacheConnectionCli_WebService_Host.readxml(oReader, "Host");
					}
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					// Moves past the Host closing tag on which the nested readxml stops.
					isSuccess = (short)(oReader.Read());
				}
				nOutParmCount = (short)(nOutParmCount + 1);
				// No child matched in this pass. The error text is appended to any earlier
				// message, and the negative count both reports the failure and stops the loop.
				if ( readOk == 0 )
				{
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					isSuccess = (short)(nOutParmCount*-1);
				}
			}
			return isSuccess ;
		}
		
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Writes the element, then Platform and Timeout, then Host when it is present.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// A null, empty or all-space name falls back to the type's own element name.
			if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
			{
				sName = "CacheConnectionCli.WebService";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker "[*:nosend]" means the parent
			// already declared it. The marker is stripped and no xmlns attribute is written, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			// Trailing spaces are removed; leading spaces are kept.
			oWriter.WriteElement("Platform", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_WebService_Platform));
			// The xmlns attribute is written after WriteElement, so it lands on the element just
			// written. This happens only when the enclosing namespace is not jalnora.security.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Str formats the integer with width 5 and no decimals, and Trim removes the padding,
			// so 30 is written as "30".
			oWriter.WriteElement("Timeout", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheConnectionCli_WebService_Timeout), 5, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Host is left out only if it was never created or was cleared with
			// gxTv_SdtCacheConnectionCli_WebService_Host_SetNull; merely reading gxTpr_Host
			// creates it.
			if (gxTv_SdtCacheConnectionCli_WebService_Host != null)
			{
				string sLocNamespace;
				// When this element is already in jalnora.security, the Host gets the nosend
				// marker so it does not declare the same namespace again.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sLocNamespace = "[*:nosend]jalnora.security";
				}
				else
				{
					sLocNamespace = "jalnora.security";
				}
				gxTv_SdtCacheConnectionCli_WebService_Host.writexml(oWriter, "Host", sLocNamespace);
			}
			oWriter.WriteEndElement();
		}
		public override void ToJSON()
		{
			ToJSON(true);
			return;
		}

		/// <summary>
		/// Platform and Timeout are always added; Host is added only when it is non-null, the same
		/// rule writexml follows.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Platform", gxTv_SdtCacheConnectionCli_WebService_Platform, false);
			AddObjectProperty("Timeout", gxTv_SdtCacheConnectionCli_WebService_Timeout, false);
			if (gxTv_SdtCacheConnectionCli_WebService_Host != null)
			{
				AddObjectProperty("Host", gxTv_SdtCacheConnectionCli_WebService_Host, false);
			}
		}

		[ SoapElement( ElementName = "Platform" )]
		[XmlElement( ElementName = "Platform"   )]
		public string gxTpr_Platform
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Platform; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Platform=(string)(value);
			}
		}

		[ XmlElement( ElementName = "Timeout"   )]
		[ SoapElement( ElementName = "Timeout" )]
		public int gxTpr_Timeout
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Timeout; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Timeout=(int)(value);
			}
		}

		/// <summary>
		/// The getter never returns null; it creates an empty Host with the current context on
		/// first read. That read alone makes writexml and ToJSON emit a Host element afterwards.
		/// </summary>
		[ SoapElement( ElementName = "Host" )]
		[XmlElement( ElementName = "Host"   )]
		public SdtCacheConnectionCli_WebService_Host gxTpr_Host
		{
			get {
				if (gxTv_SdtCacheConnectionCli_WebService_Host == null)
				{
					gxTv_SdtCacheConnectionCli_WebService_Host = new SdtCacheConnectionCli_WebService_Host(context);
				}
				return gxTv_SdtCacheConnectionCli_WebService_Host; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Host = value;
			}
		}
		
		public void gxTv_SdtCacheConnectionCli_WebService_Host_SetNull()
		{
			gxTv_SdtCacheConnectionCli_WebService_Host = null;
		}

		/// <summary>
		/// Tests for a Host without creating one, which gxTpr_Host would do.
		/// </summary>
		public bool gxTv_SdtCacheConnectionCli_WebService_Host_IsNull()
		{
			if (gxTv_SdtCacheConnectionCli_WebService_Host == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the strings are reset; Timeout and Host keep their values.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtCacheConnectionCli_WebService_Platform = "";
			sTagName = "";
			return  ;
		}

		#region Static Properties

		#endregion

		#region Private Members
		/// <summary>
		/// readOk, nOutParmCount and sTagName are working state of readxml, kept in fields between
		/// its steps rather than in locals.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtCacheConnectionCli_WebService_Timeout;
		protected string gxTv_SdtCacheConnectionCli_WebService_Platform;
		protected string sTagName;
		protected SdtCacheConnectionCli_WebService_Host gxTv_SdtCacheConnectionCli_WebService_Host=null;
		#endregion
	}
	/// <summary>
	/// Exposes the wrapped instance as a data contract; members appear in the order Platform,
	/// Timeout, Host.
	/// </summary>
	[DataContractAttribute(Name="CacheConnectionCli.WebService", Namespace="jalnora.security")]
	public class SdtCacheConnectionCli_WebService_RESTInterface : GxGenericCollectionItem<SdtCacheConnectionCli_WebService>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtCacheConnectionCli_WebService_RESTInterface(): base()
		{	
		}

		public SdtCacheConnectionCli_WebService_RESTInterface( SdtCacheConnectionCli_WebService psdt ): base(psdt)
		{	
		}
		#region Identity Properties

		[DataMemberAttribute( Name="Platform", Order=0)]
		public  string gxTpr_Platform
		{
			get { 
				// Right-trims on read only; the setter stores the value as given.
				return StringUtil.RTrim(sdt.gxTpr_Platform) ;
			}
			set { 
				sdt.gxTpr_Platform = value;
			}
		}

		[DataMemberAttribute( Name="Timeout", Order=1)]
		public System.Nullable<int> gxTpr_Timeout
		{
			get { 
				return sdt.gxTpr_Timeout ;
			}
			set { 
				// A null timeout is stored as 0, so reading it back returns 0, never null.
				sdt.gxTpr_Timeout = value.HasValue ? value.Value : 0;
			}
		}

		[DataMemberAttribute( Name="Host", Order=2)]
		public SdtCacheConnectionCli_WebService_Host_RESTInterface gxTpr_Host
		{
			// Each read returns a new wrapper around sdt.gxTpr_Host, which creates the Host if it
			// was absent. The setter dereferences value, so it must not be null.
			get { 
				return new SdtCacheConnectionCli_WebService_Host_RESTInterface(sdt.gxTpr_Host) ;
			}
			set { 
				sdt.gxTpr_Host = value.sdt;
			}
		}

		public SdtCacheConnectionCli_WebService sdt
		{
			get { 
				return (SdtCacheConnectionCli_WebService )Sdt;
			}
			set { 
				Sdt = value;
			}
		}

        /// <summary>
        /// The data-contract serializer does not run constructors, so the wrapped instance can be
        /// null here. An empty one is created without a context.
        /// </summary>
        [OnDeserializing]
        void checkSdt(StreamingContext ctx)
        {
            if (sdt == null)
            {
                sdt = new SdtCacheConnectionCli_WebService() ;
            }
        }
		#endregion
	}
}
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Holds the host part of a cache connection, and is written as the Host child of
	/// CacheConnectionCli.WebService.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="CacheConnectionCli.WebService.Host")]
	[XmlType(TypeName="CacheConnectionCli.WebService.Host" , Namespace="jalnora.security" )]
	[System.ServiceModel.XmlSerializerFormat]
	public class SdtCacheConnectionCli_WebService_Host : GeneXus.Utils.GxUserType
	{
		/// <summary>
		/// Sets both strings to "" but leaves context unset; Port is 0 and SecureProtocol false.
		/// </summary>
		public SdtCacheConnectionCli_WebService_Host( )
		{
			gxTv_SdtCacheConnectionCli_WebService_Host_Name="";
			gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl="";
		}

		public SdtCacheConnectionCli_WebService_Host(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Shared by all host instances and never filled, so JsonMap returns null for every key.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		#endregion

		/// <summary>
		/// Same procedure as the outer type's ToXml: sNameSpace is the default namespace, and a
		/// declaration is written only with includeHeader.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string oXmlString;
			XmlSerializer xs;
			System.IO.MemoryStream stream;
			XmlWriter writer;
			XmlSerializerNamespaces ns;
			System.IO.StreamReader sr;
			
			xs = new XmlSerializer(this.GetType(), sNameSpace);
			stream = new System.IO.MemoryStream();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = !includeHeader;

			writer = XmlWriter.Create(stream, settings);
			ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);

			xs.Serialize(writer,this, ns);

			stream.Seek(0, System.IO.SeekOrigin.Begin);
			sr = new System.IO.StreamReader(stream);

			oXmlString = sr.ReadToEnd();
			stream.Close();

			return oXmlString;
		}

		/// <summary>
		/// Returns at once on blank input, then copies all four fields from an object deserialized
		/// in the jalnora.security namespace.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			
			SdtCacheConnectionCli_WebService_Host oXmlObj;
			XmlSerializer xs;
			System.IO.StringReader sr;
			
			xs = new XmlSerializer(this.GetType(), "jalnora.security");
			sr = new System.IO.StringReader(s);
			
			oXmlObj = (SdtCacheConnectionCli_WebService_Host)(xs.Deserialize(sr));
			sr.Close();
			SdtCacheConnectionCli_WebService_Host obj = this; 
			obj.gxTpr_Name = oXmlObj.gxTpr_Name;
			obj.gxTpr_Port = oXmlObj.gxTpr_Port;
			obj.gxTpr_Baseurl = oXmlObj.gxTpr_Baseurl;
			obj.gxTpr_Secureprotocol = oXmlObj.gxTpr_Secureprotocol;
		}

		/// <summary>
		/// Same reading loop as the outer type, with four child checks and no nested type. An
		/// unknown child ends the loop with the negative pass count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			sTagName = oReader.Name;

			if (oReader.IsSimple != 0)
			{
				return (1);
			}
			short isSuccess = (short)(oReader.Read());

			nOutParmCount = 0;
			while ( ( StringUtil.StrCmp(oReader.Name, sTagName) !=  0 || oReader.NodeType == 1 ) && (isSuccess > 0) )
			{
				readOk = 0;
				if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
				{
					gxTv_SdtCacheConnectionCli_WebService_Host_Name = oReader.Value;
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "Port") )
				{
					// Parsed with "." as the decimal point and cast to int, so "8080.5" becomes
					// 8080.
					gxTv_SdtCacheConnectionCli_WebService_Host_Port = (int)(NumberUtil.Val( oReader.Value, "."));
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "BaseURL") )
				{
					gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl = oReader.Value;
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				if ( StringUtil.StrCmp2( oReader.LocalName, "SecureProtocol") )
				{
					// True only when the text compares equal to "true" or "1" under
					// StringUtil.StrCmp; anything else, such as "0" or an empty value, gives
					// false.
					gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol = (bool)(Convert.ToBoolean((int)(StringUtil.StrCmp(oReader.Value,"true")==0||StringUtil.StrCmp(oReader.Value,"1")==0 ? 1 : 0)));
					if ( isSuccess > 0 )
					{
						readOk = 1;
					}
					isSuccess = (short)(oReader.Read());
				}
				nOutParmCount = (short)(nOutParmCount + 1);
				if ( readOk == 0 )
				{
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
					context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
					isSuccess = (short)(nOutParmCount*-1);
				}
			}
			return isSuccess ;
		}
		
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// All four children are always written. The nosend marker is handled as in the outer type.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
			{
				sName = "CacheConnectionCli.WebService.Host";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_WebService_Host_Name));
			// As in the outer type, each xmlns attribute written after WriteElement falls on the
			// element just written. This happens only when the enclosing namespace differs from
			// jalnora.security.
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The port is formatted with width 5 and no decimals and then trimmed, so 443 is
			// written as "443".
			oWriter.WriteElement("Port", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheConnectionCli_WebService_Host_Port), 5, 0)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("BaseURL", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// The flag goes through StringUtil.BoolToStr; readxml reads back only "true" or "1" as
			// true.
			oWriter.WriteElement("SecureProtocol", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol)));
			if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}
		public override void ToJSON()
		{
			ToJSON(true);
			return;
		}

		/// <summary>
		/// All four fields are always added, whatever their values.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Name", gxTv_SdtCacheConnectionCli_WebService_Host_Name, false);
			AddObjectProperty("Port", gxTv_SdtCacheConnectionCli_WebService_Host_Port, false);
			AddObjectProperty("BaseURL", gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl, false);
			AddObjectProperty("SecureProtocol", gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol, false);
		}

		[ XmlElement( ElementName = "Name"   )]
		[ SoapElement( ElementName = "Name" )]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Host_Name; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Host_Name=(string)(value);
			}
		}

		[ SoapElement( ElementName = "Port" )]
		[XmlElement( ElementName = "Port"   )]
		public int gxTpr_Port
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Host_Port; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Host_Port=(int)(value);
			}
		}

		[ SoapElement( ElementName = "BaseURL" )]
		[XmlElement( ElementName = "BaseURL"   )]
		public string gxTpr_Baseurl
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl=(string)(value);
			}
		}

		[ SoapElement( ElementName = "SecureProtocol" )]
		[XmlElement( ElementName = "SecureProtocol"   )]
		public bool gxTpr_Secureprotocol
		{
			get {
				return gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol; }
			set {
				gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol=(bool)(value);
			}
		}

		/// <summary>
		/// Only the strings and sTagName are reset; Port and SecureProtocol keep their values.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtCacheConnectionCli_WebService_Host_Name = "";
			gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl = "";
			sTagName = "";
			return  ;
		}

		#region Static Properties

		#endregion

		#region Private Members
		protected short readOk;
		protected short nOutParmCount;
		protected int gxTv_SdtCacheConnectionCli_WebService_Host_Port;
		protected string gxTv_SdtCacheConnectionCli_WebService_Host_Name;
		protected string gxTv_SdtCacheConnectionCli_WebService_Host_Baseurl;
		protected string sTagName;
		protected bool gxTv_SdtCacheConnectionCli_WebService_Host_Secureprotocol;
		#endregion
	}
	/// <summary>
	/// Wraps a host instance as a data contract with the members Name, Port, BaseURL and
	/// SecureProtocol in that order.
	/// </summary>
	[DataContractAttribute(Name="CacheConnectionCli.WebService.Host", Namespace="jalnora.security")]
	public class SdtCacheConnectionCli_WebService_Host_RESTInterface : GxGenericCollectionItem<SdtCacheConnectionCli_WebService_Host>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtCacheConnectionCli_WebService_Host_RESTInterface(): base()
		{	
		}

		public SdtCacheConnectionCli_WebService_Host_RESTInterface( SdtCacheConnectionCli_WebService_Host psdt ): base(psdt)
		{	
		}
		#region Identity Properties

		[DataMemberAttribute( Name="Name", Order=0)]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Name) ;
			}
			set { 
				sdt.gxTpr_Name = value;
			}
		}

		[DataMemberAttribute( Name="Port", Order=1)]
		public System.Nullable<int> gxTpr_Port
		{
			get { 
				return sdt.gxTpr_Port ;
			}
			set { 
				// A null port is stored as 0.
				sdt.gxTpr_Port = value.HasValue ? value.Value : 0;
			}
		}

		[DataMemberAttribute( Name="BaseURL", Order=2)]
		public  string gxTpr_Baseurl
		{
			get { 
				return StringUtil.RTrim(sdt.gxTpr_Baseurl) ;
			}
			set { 
				sdt.gxTpr_Baseurl = value;
			}
		}

		[DataMemberAttribute( Name="SecureProtocol", Order=3)]
		public  bool gxTpr_Secureprotocol
		{
			get { 
				return sdt.gxTpr_Secureprotocol ;
			}
			set { 
				sdt.gxTpr_Secureprotocol = value;
			}
		}

		public SdtCacheConnectionCli_WebService_Host sdt
		{
			get { 
				return (SdtCacheConnectionCli_WebService_Host )Sdt;
			}
			set { 
				Sdt = value;
			}
		}

        /// <summary>
        /// The constructor is skipped during data-contract deserialization, so an empty host
        /// without a context is supplied before members are set.
        /// </summary>
        [OnDeserializing]
        void checkSdt(StreamingContext ctx)
        {
            if (sdt == null)
            {
                sdt = new SdtCacheConnectionCli_WebService_Host() ;
            }
        }
		#endregion
	}
}
