/*
 * Maps two data structures, an authentication-type record and an error record holding a type and a
 * message, between their in-memory form and XML, JSON and REST payloads in the "jalnora.security"
 * namespace. The *_RESTInterface classes are DataContract wrappers. Each of their properties reads
 * or writes straight through to an inner sdt object, trimming strings and turning datetimes into
 * text. An OnDeserializing hook makes sure that inner object exists before its members are filled.
 * SdtGAMfacebookErrorSDT owns one SdtGAMfacebookErrorSDT_error child and hands XML reading, XML
 * writing and JSON building down to it, marking the namespace it passes with "[*:nosend]" so the
 * child does not declare it again.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.WebControls;
using System.Web.SessionState;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Serialized under the contract name AuthenticationTypeFacebookSDT. The DataMember Order
	/// values 0 to 8 fix the member order in the output, from Name through Descriptions.
	/// </summary>
	[DataContract(Name = @"AuthenticationTypeFacebookSDT", Namespace = "jalnora.security")]
	public class SdtAuthenticationTypeFacebookSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeFacebookSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationTypeFacebookSDT_RESTInterface( ) : base()
		{
		}

		public SdtAuthenticationTypeFacebookSDT_RESTInterface( SdtAuthenticationTypeFacebookSDT psdt ) : base(psdt)
		{
		}

		[DataMember( Name = @"Name", Order = 0 )]
		public  string gxTpr_Name
		{
			get { 
				// Trailing blanks are trimmed on the way out, but the setter stores the value as
				// given, so a round trip can differ by trailing spaces.
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				 sdt.gxTpr_Name = value;
			}
		}

		[DataMember( Name = @"IsEnable", Order = 1 )]
		public bool gxTpr_Isenable
		{
			get { 
				return sdt.gxTpr_Isenable;
			}

			set { 
				 sdt.gxTpr_Isenable = value;
			}
		}

		[DataMember( Name = @"Description", Order = 2 )]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}

			set { 
				 sdt.gxTpr_Description = value;
			}
		}

		[DataMember( Name = @"Facebook", Order = 3 )]
		public  SdtAuthenticationFacebookSDT_RESTInterface gxTpr_Facebook
		{
			get { 
				// Each read builds a new wrapper around the inner Facebook object. The setter
				// takes the inner object out of the incoming wrapper, so it needs a non-null
				// wrapper.
				return new SdtAuthenticationFacebookSDT_RESTInterface(sdt.gxTpr_Facebook);
			}

			set { 
				 sdt.gxTpr_Facebook = value.sdt;
			}
		}

		[DataMember( Name = @"DateCreated", Order = 4 )]
		public  string gxTpr_Datecreated
		{
			get { 
				// Datetimes travel as text: TToC2 formats the stored value for output, and CToT2
				// in the setter parses incoming text back into a datetime.
				return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
			}

			set { 
				 sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = @"UserCreated", Order = 5 )]
		public  string gxTpr_Usercreated
		{
			get { 
				return sdt.gxTpr_Usercreated;
			}

			set { 
				 sdt.gxTpr_Usercreated = value;
			}
		}

		[DataMember( Name = @"DateUpdated", Order = 6 )]
		public  string gxTpr_Dateupdated
		{
			get { 
				return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
			}

			set { 
				 sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
			}
		}

		[DataMember( Name = @"UserUpdated", Order = 7 )]
		public  string gxTpr_Userupdated
		{
			get { 
				return sdt.gxTpr_Userupdated;
			}

			set { 
				 sdt.gxTpr_Userupdated = value;
			}
		}

		[DataMember( Name = @"Descriptions", Order = 8 )]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
				// Reading wraps the inner Descriptions collection in a generic collection of REST
				// wrappers.
				return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
			}

			set { 
				// Writing hands the inner collection to LoadCollection on the incoming value
				// instead of replacing the inner reference.
				value.LoadCollection(sdt.gxTpr_Descriptions);
			}
		}


		/// <summary>
		/// Typed view of the base class's Sdt object; every gxTpr_ property above reads and writes
		/// through it.
		/// </summary>
		public SdtAuthenticationTypeFacebookSDT sdt
		{
			get { 
				return (SdtAuthenticationTypeFacebookSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so Sdt is null when deserialization
		/// starts. This hook creates an empty inner object first, so the property setters have an
		/// object to write into.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationTypeFacebookSDT() ;
			}
		}
	}

	/// <summary>
	/// Exposes only the error member, and its getter wraps the child in a new wrapper on each read.
	/// </summary>
	[DataContract(Name = @"GAMfacebookErrorSDT", Namespace = "jalnora.security")]
	public class SdtGAMfacebookErrorSDT_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookErrorSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMfacebookErrorSDT_RESTInterface( ) : base()
		{
		}

		public SdtGAMfacebookErrorSDT_RESTInterface( SdtGAMfacebookErrorSDT psdt ) : base(psdt)
		{
		}

		[DataMember( Name = @"error", Order = 0 )]
		public  SdtGAMfacebookErrorSDT_error_RESTInterface gxTpr_Error
		{
			get { 
				return new SdtGAMfacebookErrorSDT_error_RESTInterface(sdt.gxTpr_Error);
			}

			set { 
				 sdt.gxTpr_Error = value.sdt;
			}
		}


		public SdtGAMfacebookErrorSDT sdt
		{
			get { 
				return (SdtGAMfacebookErrorSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookErrorSDT() ;
			}
		}
	}
}
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The XML root and type name are both GAMfacebookErrorSDT in jalnora.security, and XmlInclude
	/// lets XmlSerializer handle the nested error type.
	/// </summary>
	[XmlRoot(ElementName = @"GAMfacebookErrorSDT")]
	[XmlType(TypeName =  @"GAMfacebookErrorSDT" , Namespace = @"jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof( SdtGAMfacebookErrorSDT_error ))]
	public class SdtGAMfacebookErrorSDT : GxUserType
	{
		/// <summary>
		/// Leaves context unset. readxml writes failures to context.sSOAPErrMsg and passes context
		/// to new children, so XML parsing expects the context constructor.
		/// </summary>
		public SdtGAMfacebookErrorSDT( )
		{
		}

		public SdtGAMfacebookErrorSDT(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// Static and shared by all instances. It starts empty and this class adds no entries, so
		/// JsonMap returns null for every key.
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
		/// Serializes with XmlSerializer into memory, using sNameSpace as the unprefixed default
		/// namespace. The XML declaration is left out unless includeHeader is true, and the stream
		/// is rewound before being read back as a string.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			XmlWriter writer = XmlWriter.Create(memoryStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			xmlSerializerNamespaces.Add(string.Empty, sNameSpace);
			xmlserializer.Serialize(writer, this, xmlSerializerNamespaces);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			var result = streamReader.ReadToEnd();
			memoryStream.Close();
			return result;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object unchanged. Otherwise it deserializes
		/// into a temporary instance and copies that instance's error over, so callers keep their
		/// reference to this object.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			// Parsing always expects the "jalnora.security" namespace, whatever name is passed.
			var serializer = new XmlSerializer(this.GetType(),
			"jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			SdtGAMfacebookErrorSDT dummy = (SdtGAMfacebookErrorSDT)serializer.Deserialize(sr);
			sr.Close();
			var sdt = this;
			// The temporary's getter creates an error child on demand, so this never assigns null;
			// the copied child is the same object the temporary held.
			sdt.gxTpr_Error = dummy.gxTpr_Error;
		}

		/// <summary>
		/// A result of 1 or more means success. An empty element (IsSimple nonzero) returns 1 at
		/// once without touching the child. Otherwise each loop pass counts one child in
		/// nOutParmCount, and an unrecognised child appends the raw XML to context.sSOAPErrMsg and
		/// returns minus that count. For example, an unknown second child gives -2.
		/// </summary>
		public override short readxml(GXXMLReader oReader, string sName)
		{
			short formatError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				formatError = oReader.Read();
				nOutParmCount = 0;
				// Keeps going while the reader is not on the end tag named sTagName and the last
				// read succeeded. A start tag with that same name (NodeType 1) still counts as
				// inside the element.
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 )) && ( formatError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "error") )
					{
						if ( ( gxTv_SdtGAMfacebookErrorSDT_Error == null ) )
						{
							gxTv_SdtGAMfacebookErrorSDT_Error = new SdtGAMfacebookErrorSDT_error(context);
						}
						// An empty <error/> with no attributes is not parsed further and leaves a
						// blank child, but it still counts as read.
						if ((oReader.IsSimple == 0 || oReader.AttributeCount > 0))
						{
							formatError = gxTv_SdtGAMfacebookErrorSDT_Error.readxml(oReader, "error");
						}
						if ( formatError > 0 )
						{
							readOk = 1;
						}
						// Moves past the error element so the next pass sees the following sibling
						// or the closing tag.
						formatError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						formatError = (short)(nOutParmCount * -1);
					}
				}
			}
			return formatError ;
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Fills in the default element name and namespace when they are blank or all spaces.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sDefNameSpace;
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMfacebookErrorSDT";
			}
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// The first 10 characters are compared against the "[*:nosend]" marker. If the marker
			// is present, no xmlns attribute is written and the marker is stripped, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			if (gxTv_SdtGAMfacebookErrorSDT_Error != null)
			{
				// When this element already sits in "jalnora.security", the child gets the nosend
				// form so it does not repeat the same xmlns. Otherwise the child declares the
				// namespace itself.
				if (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sDefNameSpace = "[*:nosend]jalnora.security";
				}
				else
				{
					sDefNameSpace = "jalnora.security";
				}
				gxTv_SdtGAMfacebookErrorSDT_Error.writexml(oWriter, "error", sDefNameSpace);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		/// <summary>
		/// The error property is added only when the field is set. The lazy getter is not used
		/// here, so a nulled child is left out instead of being written empty.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			if (gxTv_SdtGAMfacebookErrorSDT_Error != null)
			{
				AddObjectProperty("error", gxTv_SdtGAMfacebookErrorSDT_Error, false);
			}
		}

		[XmlElement(ElementName="error")]
		[SoapElement(ElementName="error")]
		public SdtGAMfacebookErrorSDT_error gxTpr_Error
		{
			// Creates an empty child on first read, so after reading this property _IsNull returns
			// false.
			get {
				if (gxTv_SdtGAMfacebookErrorSDT_Error == null)
				{
					gxTv_SdtGAMfacebookErrorSDT_Error = new SdtGAMfacebookErrorSDT_error(context);
				}
				return gxTv_SdtGAMfacebookErrorSDT_Error ;
			}

			set {
				gxTv_SdtGAMfacebookErrorSDT_Error = value;
			}
		}

		public void gxTv_SdtGAMfacebookErrorSDT_Error_SetNull()
		{
			gxTv_SdtGAMfacebookErrorSDT_Error = null;
		}

		/// <summary>
		/// Checks the field directly, without the getter's lazy creation.
		/// </summary>
		public bool gxTv_SdtGAMfacebookErrorSDT_Error_IsNull()
		{
			if (gxTv_SdtGAMfacebookErrorSDT_Error == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Resets only the tag name; the error child stays null until it is read from XML or
		/// created by the getter.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		#region Declaration
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected SdtGAMfacebookErrorSDT_error gxTv_SdtGAMfacebookErrorSDT_Error=null ;

		#endregion
	}

	/// <summary>
	/// Leaf type with two strings, named GAMfacebookErrorSDT.error in both XML and the REST
	/// contract.
	/// </summary>
	[XmlType(TypeName =  @"GAMfacebookErrorSDT.error" , Namespace = @"jalnora.security" )]
	[XmlRoot(ElementName = @"GAMfacebookErrorSDT.error")]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtGAMfacebookErrorSDT_error : GxUserType
	{
		/// <summary>
		/// Both strings start empty instead of null, so the writers and the JSON output emit empty
		/// strings for a fresh instance.
		/// </summary>
		public SdtGAMfacebookErrorSDT_error( )
		{
			gxTv_SdtGAMfacebookErrorSDT_error_Type = "";
			gxTv_SdtGAMfacebookErrorSDT_error_Message = "";
		}

		public SdtGAMfacebookErrorSDT_error(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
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

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
			XmlWriter writer = XmlWriter.Create(memoryStream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			xmlSerializerNamespaces.Add(string.Empty, sNameSpace);
			xmlserializer.Serialize(writer, this, xmlSerializerNamespaces);
			memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
			var result = streamReader.ReadToEnd();
			memoryStream.Close();
			return result;
		}

		/// <summary>
		/// Same pattern as the outer FromXml: deserialize into a temporary instance, then copy its
		/// type and message.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			var serializer = new XmlSerializer(this.GetType(),
			"jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			SdtGAMfacebookErrorSDT_error dummy = (SdtGAMfacebookErrorSDT_error)serializer.Deserialize(sr);
			sr.Close();
			var sdt = this;
			sdt.gxTpr_Type = dummy.gxTpr_Type;
			sdt.gxTpr_Message = dummy.gxTpr_Message;
		}

		/// <summary>
		/// Both names are tested in the same pass. A &lt;type&gt; followed by &lt;message&gt; can
		/// therefore both be consumed in one loop iteration, and nOutParmCount can end up lower
		/// than the number of children read.
		/// </summary>
		public override short readxml(GXXMLReader oReader, string sName)
		{
			short formatError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				formatError = oReader.Read();
				nOutParmCount = 0;
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 )) && ( formatError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "type") )
					{
						// Takes the value at the reader's current position; the following Read
						// moves to the next node.
						gxTv_SdtGAMfacebookErrorSDT_error_Type = oReader.Value;
						if ( formatError > 0 )
						{
							readOk = 1;
						}
						formatError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "message") )
					{
						gxTv_SdtGAMfacebookErrorSDT_error_Message = oReader.Value;
						if ( formatError > 0 )
						{
							readOk = 1;
						}
						formatError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						formatError = (short)(nOutParmCount * -1);
					}
				}
			}
			return formatError ;
		}

		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// Only the element name gets a default here; the namespace is used as passed.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMfacebookErrorSDT.error";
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
			// Type and message are always written, even when empty, with trailing blanks trimmed.
			oWriter.WriteElement("type", StringUtil.RTrim( gxTv_SdtGAMfacebookErrorSDT_error_Type));
			// The child element carries its own xmlns only when the enclosing namespace differs
			// from "jalnora.security". The namespace here is the one left after the marker was
			// stripped.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("message", StringUtil.RTrim( gxTv_SdtGAMfacebookErrorSDT_error_Message));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
		}

		public override void ToJSON(bool includeState)
		{
			// Both properties are always added, unlike the outer type's optional error.
			AddObjectProperty("type", gxTv_SdtGAMfacebookErrorSDT_error_Type, false);
			AddObjectProperty("message", gxTv_SdtGAMfacebookErrorSDT_error_Message, false);
		}

		[XmlElement(ElementName="type")]
		[SoapElement(ElementName="type")]
		public string gxTpr_Type
		{
			get {
				return gxTv_SdtGAMfacebookErrorSDT_error_Type ;
			}

			set {
				gxTv_SdtGAMfacebookErrorSDT_error_Type = value;
			}
		}

		[XmlElement(ElementName="message")]
		[SoapElement(ElementName="message")]
		public string gxTpr_Message
		{
			get {
				return gxTv_SdtGAMfacebookErrorSDT_error_Message ;
			}

			set {
				gxTv_SdtGAMfacebookErrorSDT_error_Message = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtGAMfacebookErrorSDT_error_Type = "";
			gxTv_SdtGAMfacebookErrorSDT_error_Message = "";
			sTagName = "";
			return  ;
		}

		#region Declaration
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMfacebookErrorSDT_error_Type;
		protected string gxTv_SdtGAMfacebookErrorSDT_error_Message;
		protected string sTagName;

		#endregion
	}

	#region Rest interface
	/// <summary>
	/// REST view of the error leaf: type and message are trimmed on read and stored unchanged on
	/// write.
	/// </summary>
	[DataContract(Name = @"GAMfacebookErrorSDT.error", Namespace = "jalnora.security")]
	public class SdtGAMfacebookErrorSDT_error_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookErrorSDT_error>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMfacebookErrorSDT_error_RESTInterface( ) : base()
		{
		}

		public SdtGAMfacebookErrorSDT_error_RESTInterface( SdtGAMfacebookErrorSDT_error psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name = @"type", Order = 0 )]
		public  string gxTpr_Type
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Type);
			}

			set { 
				 sdt.gxTpr_Type = value;
			}
		}

		[DataMember( Name = @"message", Order = 1 )]
		public  string gxTpr_Message
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Message);
			}

			set { 
				 sdt.gxTpr_Message = value;
			}
		}


		#endregion

		public SdtGAMfacebookErrorSDT_error sdt
		{
			get { 
				return (SdtGAMfacebookErrorSDT_error)Sdt;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The same guard the other wrappers use, giving the inner object a value before
		/// DataContract members are set.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookErrorSDT_error() ;
			}
		}
	}
	#endregion
}
