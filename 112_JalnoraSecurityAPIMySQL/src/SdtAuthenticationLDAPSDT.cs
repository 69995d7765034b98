/*
 * Holds LDAP authentication settings as three nested records, Server, User and Role, and converts
 * them to and from XML and JSON. ToXml and FromXml go through the .NET XmlSerializer. readxml and
 * writexml stream the same shape through the GeneXus reader and writer, handing each child element
 * to that child record's own readxml or writexml. The child getters create an empty record on
 * first access, so merely reading a property changes what writexml and ToJSON later emit. The REST
 * wrapper at the end exposes the same three children to DataContract serialization.
 */
using System;
using System.Collections;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	[XmlRootAttribute( ElementName = "AuthenticationLDAPSDT" )]
	[XmlTypeAttribute(TypeName = "AuthenticationLDAPSDT" , Namespace = "jalnora.security" )]
	[XmlSerializerFormatAttribute()]
	[Serializable]
	[XmlInclude(typeof(SdtAuthenticationLDAPSDT_User))]
	[XmlInclude(typeof(SdtAuthenticationLDAPSDT_Role))]
	[XmlInclude(typeof(SdtAuthenticationLDAPSDT_Server))]
	public class SdtAuthenticationLDAPSDT : GxUserType
	{
		/// <summary>
		/// Leaves context null, so any child that a getter later creates on this instance also gets
		/// a null context.
		/// </summary>
		public SdtAuthenticationLDAPSDT( )
		{
			/* Constructor for serialization */
		}

		public SdtAuthenticationLDAPSDT(IGxContext context )
		{
			this.context = context;
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// Looks the value up in a private static table created on the first call; this class puts
		/// no entries in it, so the result is null for any value.
		/// </summary>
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
		/// Binds the given namespace as the default, unprefixed one, and writes the XML declaration
		/// only when includeHeader is true.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, new System.Xml.XmlWriterSettings(){ OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			serializer.Serialize(writer, this, ns);
			// Rewinds the memory stream so the reader starts at the first byte written rather than
			// at its end.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stream);
			string xml = sr.ReadToEnd();
			stream.Close();
			return xml ;
		}

		/// <summary>
		/// An empty or whitespace-only string leaves the record unchanged. Otherwise the text is
		/// parsed in the fixed "jalnora.security" namespace and the children are copied onto this
		/// instance, which keeps its own context. A parse error propagates after the reader is
		/// closed.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( ( s.Trim().Length == 0 ) )
			{
				return  ;
			}
			XmlSerializer xs = new XmlSerializer(this.GetType(),"jalnora.security");
			System.IO.StringReader sr = new System.IO.StringReader(s);
			try
			{
				SdtAuthenticationLDAPSDT deserialized;
				deserialized = (SdtAuthenticationLDAPSDT)xs.Deserialize(sr);
				SdtAuthenticationLDAPSDT sdt = this;
				// Copying through the getters of the deserialized object creates any child that
				// was absent from the XML, so after a successful call all three children are
				// non-null and writexml and ToJSON will write them.
				sdt.gxTpr_Server = deserialized.gxTpr_Server;
				sdt.gxTpr_User = deserialized.gxTpr_User;
				sdt.gxTpr_Role = deserialized.gxTpr_Role;
			}
			finally
			{
				sr.Close();
			}
		}

		/// <summary>
		/// Returns a positive value on success and a negative one on failure; an empty element
		/// (IsSimple not 0) returns 1 without reading anything.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
		{
			short readResult = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				// Loops until the reader is back at this element's own end tag or a read fails.
				// The three checks are separate ifs rather than else-ifs, so after one child is
				// consumed and the reader advanced, the next sibling can be matched in the same
				// pass.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Server") )
					{
						if ( gxTv_SdtAuthenticationLDAPSDT_Server == null )
						{
							gxTv_SdtAuthenticationLDAPSDT_Server = new SdtAuthenticationLDAPSDT_Server(context);
						}
						// Only a child with content or attributes is handed to its readxml; an
						// empty child element leaves the freshly created, empty record in place.
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							readResult = gxTv_SdtAuthenticationLDAPSDT_Server.readxml(oReader, "Server");
						}
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "User") )
					{
						if ( gxTv_SdtAuthenticationLDAPSDT_User == null )
						{
							gxTv_SdtAuthenticationLDAPSDT_User = new SdtAuthenticationLDAPSDT_User(context);
						}
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							readResult = gxTv_SdtAuthenticationLDAPSDT_User.readxml(oReader, "User");
						}
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Role") )
					{
						if ( gxTv_SdtAuthenticationLDAPSDT_Role == null )
						{
							gxTv_SdtAuthenticationLDAPSDT_Role = new SdtAuthenticationLDAPSDT_Role(context);
						}
						if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
						{
							readResult = gxTv_SdtAuthenticationLDAPSDT_Role.readxml(oReader, "Role");
						}
						if ( readResult > 0 )
						{
							readOk = 1;
						}
						readResult = oReader.Read();
					}
					// nOutParmCount counts passes. When no name matched in a pass, the error text
					// is appended to context.sSOAPErrMsg and the negated count ends the loop, e.g.
					// an unknown element met on the third pass makes the method return -3.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return readResult ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
		{
			string sDateCnv = "";
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "AuthenticationLDAPSDT";
			}
			// Unlike the server record, a blank namespace falls back to "jalnora.security" so the
			// root always declares one.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
			// attribute and is stripped, e.g. "[*:nosend]jalnora.security" (26 characters) keeps
			// its right 16, "jalnora.security", for the child checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// A null child is skipped, so a record whose children were never touched is written as
			// an empty element.
			if ( gxTv_SdtAuthenticationLDAPSDT_Server != null )
			{
				// When the parent is already in "jalnora.security", the child receives the
				// "[*:nosend]" marker so it does not repeat the same xmlns declaration.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sDateCnv = "[*:nosend]jalnora.security";
				}
				else
				{
					sDateCnv = "jalnora.security";
				}
				gxTv_SdtAuthenticationLDAPSDT_Server.writexml(oWriter, "Server", sDateCnv);
			}
			if ( gxTv_SdtAuthenticationLDAPSDT_User != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sDateCnv = "[*:nosend]jalnora.security";
				}
				else
				{
					sDateCnv = "jalnora.security";
				}
				gxTv_SdtAuthenticationLDAPSDT_User.writexml(oWriter, "User", sDateCnv);
			}
			if ( gxTv_SdtAuthenticationLDAPSDT_Role != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sDateCnv = "[*:nosend]jalnora.security";
				}
				else
				{
					sDateCnv = "jalnora.security";
				}
				gxTv_SdtAuthenticationLDAPSDT_Role.writexml(oWriter, "Role", sDateCnv);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		public override void ToJSON(bool includeState)
		{
			// Only non-null children become properties, in the order Server, User, Role.
			if ( gxTv_SdtAuthenticationLDAPSDT_Server != null )
			{
				AddObjectProperty("Server", gxTv_SdtAuthenticationLDAPSDT_Server, false);;
			}
			if ( gxTv_SdtAuthenticationLDAPSDT_User != null )
			{
				AddObjectProperty("User", gxTv_SdtAuthenticationLDAPSDT_User, false);;
			}
			if ( gxTv_SdtAuthenticationLDAPSDT_Role != null )
			{
				AddObjectProperty("Role", gxTv_SdtAuthenticationLDAPSDT_Role, false);;
			}
			return;
		}

		[SoapElement(ElementName="Server")]
		[XmlElement(ElementName="Server")]
		public SdtAuthenticationLDAPSDT_Server gxTpr_Server
		{
			get {
				// The getter never returns null; to test for presence without creating a child,
				// use the matching _IsNull method.
				if ( gxTv_SdtAuthenticationLDAPSDT_Server == null )
				{
					gxTv_SdtAuthenticationLDAPSDT_Server = new SdtAuthenticationLDAPSDT_Server(context);
				}
				return gxTv_SdtAuthenticationLDAPSDT_Server ;
			}
			set {
				gxTv_SdtAuthenticationLDAPSDT_Server = value;
			}
		}

		public void gxTv_SdtAuthenticationLDAPSDT_Server_SetNull()
		{
			// Clears the child so writexml and ToJSON omit it until the getter or setter supplies
			// a new one.
			gxTv_SdtAuthenticationLDAPSDT_Server = null;
			return  ;
		}

		public bool gxTv_SdtAuthenticationLDAPSDT_Server_IsNull()
		{
			if ( gxTv_SdtAuthenticationLDAPSDT_Server == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="User")]
		[XmlElement(ElementName="User")]
		public SdtAuthenticationLDAPSDT_User gxTpr_User
		{
			get {
				if ( gxTv_SdtAuthenticationLDAPSDT_User == null )
				{
					gxTv_SdtAuthenticationLDAPSDT_User = new SdtAuthenticationLDAPSDT_User(context);
				}
				return gxTv_SdtAuthenticationLDAPSDT_User ;
			}
			set {
				gxTv_SdtAuthenticationLDAPSDT_User = value;
			}
		}

		public void gxTv_SdtAuthenticationLDAPSDT_User_SetNull()
		{
			gxTv_SdtAuthenticationLDAPSDT_User = null;
			return  ;
		}

		public bool gxTv_SdtAuthenticationLDAPSDT_User_IsNull()
		{
			if ( gxTv_SdtAuthenticationLDAPSDT_User == null )
			{
				return true ;
			}
			return false ;
		}

		[SoapElement(ElementName="Role")]
		[XmlElement(ElementName="Role")]
		public SdtAuthenticationLDAPSDT_Role gxTpr_Role
		{
			get {
				if ( gxTv_SdtAuthenticationLDAPSDT_Role == null )
				{
					gxTv_SdtAuthenticationLDAPSDT_Role = new SdtAuthenticationLDAPSDT_Role(context);
				}
				return gxTv_SdtAuthenticationLDAPSDT_Role ;
			}
			set {
				gxTv_SdtAuthenticationLDAPSDT_Role = value;
			}
		}

		public void gxTv_SdtAuthenticationLDAPSDT_Role_SetNull()
		{
			gxTv_SdtAuthenticationLDAPSDT_Role = null;
			return  ;
		}

		public bool gxTv_SdtAuthenticationLDAPSDT_Role_IsNull()
		{
			if ( gxTv_SdtAuthenticationLDAPSDT_Role == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Called by the context constructor; with the parameterless constructor sTagName stays
		/// null until readxml sets it.
		/// </summary>
		public void initialize( )
		{
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Working state of readxml: readOk flags whether the current pass matched a child,
		/// nOutParmCount counts passes. It lives on the instance, so one parse at a time per
		/// object.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;

		protected string sTagName;

		/// <summary>
		/// Null means absent; the getters fill these lazily and the _SetNull methods clear them.
		/// </summary>
		protected SdtAuthenticationLDAPSDT_Server gxTv_SdtAuthenticationLDAPSDT_Server=null ;
		protected SdtAuthenticationLDAPSDT_User gxTv_SdtAuthenticationLDAPSDT_User=null ;
		protected SdtAuthenticationLDAPSDT_Role gxTv_SdtAuthenticationLDAPSDT_Role=null ;
	}

	/// <summary>
	/// Each getter builds a fresh wrapper around the child, creating the child if it was absent,
	/// and members are serialized in the order Server, User, Role.
	/// </summary>
	[DataContract(Name = @"AuthenticationLDAPSDT", Namespace = "jalnora.security")]
	public class SdtAuthenticationLDAPSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationLDAPSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationLDAPSDT_RESTInterface( ) : base()
		{	
		}

		public SdtAuthenticationLDAPSDT_RESTInterface( SdtAuthenticationLDAPSDT psdt ) : base(psdt)
		{	
		}

		[DataMember( Name = "Server" , Order = 0 )]
		public  SdtAuthenticationLDAPSDT_Server_RESTInterface gxTpr_Server
		{
			get { 
				return new SdtAuthenticationLDAPSDT_Server_RESTInterface(sdt.gxTpr_Server) ;
			}

			set { 
				// Stores the record inside the wrapper, not the wrapper itself.
				sdt.gxTpr_Server = value.sdt;
			}
		}

		[DataMember( Name = "User" , Order = 1 )]
		public  SdtAuthenticationLDAPSDT_User_RESTInterface gxTpr_User
		{
			get { 
				return new SdtAuthenticationLDAPSDT_User_RESTInterface(sdt.gxTpr_User) ;
			}

			set { 
				sdt.gxTpr_User = value.sdt;
			}
		}

		[DataMember( Name = "Role" , Order = 2 )]
		public  SdtAuthenticationLDAPSDT_Role_RESTInterface gxTpr_Role
		{
			get { 
				return new SdtAuthenticationLDAPSDT_Role_RESTInterface(sdt.gxTpr_Role) ;
			}

			set { 
				sdt.gxTpr_Role = value.sdt;
			}
		}


		/// <summary>
		/// Typed view of the base class's Sdt.
		/// </summary>
		public SdtAuthenticationLDAPSDT sdt
		{
			get { 
				return (SdtAuthenticationLDAPSDT)Sdt ;
			}

			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so the wrapped record is created
		/// here before any member setter uses it; it comes from the parameterless constructor and
		/// so has a null context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationLDAPSDT() ;
			}
		}
	}
}
