/*
 * Defines the data shapes for a login web service: an additional-parameter pair, a REST wrapper
 * around a login request that has a login, a password and a list of those pairs, and a user result
 * that has code, names, e-mail and a role collection. Each GxUserType type converts to and from
 * XML in two ways. ToXml and FromXml hand the whole object to XmlSerializer, while readxml and
 * writexml walk child elements one at a time in the GAM namespace and record read failures in
 * context.sSOAPErrMsg. ToJSON emits the same element names through AddObjectProperty. The REST
 * wrapper keeps no data of its own and forwards every property to the wrapped object.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using System.IO;
using System.Runtime.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.Http.Client;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A single id/value pair carried in the login request's additional-parameter list; both fields
	/// start as empty strings and are never null after construction.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="GAMWSLoginInAddParSDT")]
	[XmlType(TypeName="GAMWSLoginInAddParSDT" , Namespace="GAM" )]
	[Serializable]
	public class Sdtgamwslogin_v10GAMWSLoginInAddParSDT : GxUserType
	{
		/// <summary>
		/// This constructor does not assign context, but readxml writes its error text through
		/// context, so objects that are read with readxml should come from the context constructor.
		/// </summary>
		public Sdtgamwslogin_v10GAMWSLoginInAddParSDT( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid = "";

			gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue = "";

		}

		/// <summary>
		/// Context is stored before initialize runs so that the object is ready for readxml error
		/// reporting as soon as it is built.
		/// </summary>
		public Sdtgamwslogin_v10GAMWSLoginInAddParSDT(IGxContext context)
		{
			this.context = context;

			initialize();
		}

		#region Json
		/// <summary>
		/// This map is static, so it is shared by every instance, and no shown code adds entries to
		/// it; a Hashtable indexer returns null for an absent key, so JsonMap returns null for any
		/// name.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}

			return (string)mapper[ value];
		}
		#endregion

		/// <summary>
		/// The setter stores the value unchanged, so trailing spaces survive here and are removed
		/// only by writexml.
		/// </summary>
		[SoapElement(ElementName="GAMAddParId")]
		[XmlElement(ElementName="GAMAddParId", Namespace="GAM")]
		public string gxTpr_Gamaddparid
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid = (string)(value);
			}

		}

		[SoapElement(ElementName="GAMAddParValue")]
		[XmlElement(ElementName="GAMAddParValue", Namespace="GAM")]
		public string gxTpr_Gamaddparvalue
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue = (string)(value);
			}

		}

		/// <summary>
		/// Serializes the whole object with XmlSerializer, using sNameSpace as the default
		/// namespace with an empty prefix so that elements carry no prefix; includeHeader only
		/// decides whether the XML declaration is written.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer xs = new  XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream ms = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter tw = XmlWriter.Create(ms, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			xs.Serialize(tw, this, ns);
			// The stream position sits at the end after writing, so it is rewound first; without
			// this, ReadToEnd would return an empty string.
			ms.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(ms);
			sXml = sr.ReadToEnd();
			ms.Close();
			return sXml;
		}

		/// <summary>
		/// Empty or all-blank input returns at once and leaves the current field values as they
		/// are. Otherwise the XML is deserialized into a temporary instance and its fields are
		/// copied onto this one, so references already held to this object see the new values.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return;
			Sdtgamwslogin_v10GAMWSLoginInAddParSDT aux;
			XmlSerializer xs = new  XmlSerializer(this.GetType(), "GAM");
			StringReader tr = new StringReader(s);
			aux =  (Sdtgamwslogin_v10GAMWSLoginInAddParSDT)xs.Deserialize(tr);
			tr.Close();
			Sdtgamwslogin_v10GAMWSLoginInAddParSDT obj;
			obj = this;
			obj.gxTpr_Gamaddparid = (string)(aux.gxTpr_Gamaddparid);
			obj.gxTpr_Gamaddparvalue = (string)(aux.gxTpr_Gamaddparvalue);
		}

		#region Xml
		/// <summary>
		/// Streaming read that starts positioned on the element's own tag, whose name is saved in
		/// sTagName as the stop marker. Each loop pass tries the known children in declaration
		/// order, and a match copies the node value and advances the reader. Because of that, one
		/// pass can consume GAMAddParId and then GAMAddParValue. The loop stops at a node with the
		/// saved name that is not node type 1, or as soon as a Read returns zero or less.
		/// </summary>
		public override short readxml(GXXMLReader oReader, string sName)
		{
			short readResult = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					// A child matches only when its local name, its node type (anything but 2) and
					// its namespace, which must be exactly GAM, all agree; the same element in any
					// other namespace falls through to the error branch.
					if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParId") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParValue") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					// Counts the loop passes; the count is only used to build the negative result
					// when a pass matches nothing.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that recognised no child logs the tag and the raw XML, then sets a
					// negative result. For example, if the third pass fails, readResult becomes -3
					// and the loop ends because it needs a positive value to continue.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return readResult;
		}
		/// <summary>
		/// Delegates with sIncludeState set to true.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Blank name or namespace arguments fall back to GAMWSLoginInAddParSDT and GAM. A
		/// namespace that starts with the 10-character marker [*:nosend] suppresses the xmlns
		/// attribute on the outer element, and the marker is stripped before the child checks that
		/// follow.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWSLoginInAddParSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				// Worked example: [*:nosend]GAM has length 13, so Right keeps the last 3
				// characters, giving GAM, and the children below then get no extra xmlns
				// attribute.
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Trailing spaces are trimmed on output only, so a value of "abc  " is written as
			// "abc" while the field itself is left unchanged.
			oWriter.WriteElement("GAMAddParId", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid));
			// When the effective namespace is something other than GAM, an xmlns attribute for GAM
			// is written right after each child so that the children stay in GAM.
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GAMAddParValue", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteEndElement();
		}

		#endregion

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds both fields under the same names that XML uses, but without the trailing-space trim
		/// that writexml applies.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GAMAddParId", gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid, false);


			AddObjectProperty("GAMAddParValue", gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue, false);
			return;
		}

		/// <summary>
		/// Resets both fields and the readxml stop marker to empty strings.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid = "";
			gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue = "";
			sTagName = "";
			return  ;
		}



		#region Declaration
		/// <summary>
		/// Per-call working state for readxml; these are instance fields, so each readxml call on
		/// this object overwrites them.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparid;
		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_Gamaddparvalue;
		protected string sTagName;

		#endregion
	}
	/// <summary>
	/// Data-contract view of a login request that forwards each member to the wrapped
	/// Sdtgamwslogin_v10GAMWSLoginInSDT held by the base class.
	/// </summary>
	[DataContract(Name=@"gamwslogin_v10GAMWSLoginInSDT", Namespace="GAM")]
	public class Sdtgamwslogin_v10GAMWSLoginInSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v10GAMWSLoginInSDT>, IRequiresSessionState
	{
		/// <summary>
		/// A data-contract deserializer does not run constructors, so without this hook the
		/// property setters below would write into a null sdt.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{

			if ( sdt == null )
			{
				sdt = new Sdtgamwslogin_v10GAMWSLoginInSDT() ;
			}
		}
		public Sdtgamwslogin_v10GAMWSLoginInSDT_RESTInterface( ) : base()
		{	
		}

		public Sdtgamwslogin_v10GAMWSLoginInSDT_RESTInterface( Sdtgamwslogin_v10GAMWSLoginInSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		/// <summary>
		/// Order fixes the member order of the contract; the getter removes trailing spaces, while
		/// the setter stores the value untrimmed.
		/// </summary>
		[DataMember(Name="GAMUsrLogin", Order=0)]
		public  string gxTpr_Gamusrlogin
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Gamusrlogin);
			}
			set { 
				sdt.gxTpr_Gamusrlogin = (string)value;
			}
		}
		/// <summary>
		/// Same forwarding as the login: the read is trimmed on the right and the write is stored
		/// as given.
		/// </summary>
		[DataMember(Name="GAMUsrPwd", Order=1)]
		public  string gxTpr_Gamusrpwd
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Gamusrpwd);
			}
			set { 
				sdt.gxTpr_Gamusrpwd = (string)value;
			}
		}
		/// <summary>
		/// Each get builds a fresh wrapper collection over the wrapped object's list. The set
		/// passes that existing list to the incoming collection's LoadCollection instead of
		/// assigning a new list, so sdt keeps the same collection instance.
		/// </summary>
		[DataMember(Name="GAMUsrAddPar", Order=2)]
		public GxGenericCollection<Sdtgamwslogin_v10GAMWSLoginInAddParSDT_RESTInterface> gxTpr_Gamusraddpar
		{
			get {
				return new GxGenericCollection<Sdtgamwslogin_v10GAMWSLoginInAddParSDT_RESTInterface>(sdt.gxTpr_Gamusraddpar);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Gamusraddpar);
			}
		}



		#endregion

		/// <summary>
		/// Typed access to the base class's Sdt; the cast assumes the stored object is a
		/// Sdtgamwslogin_v10GAMWSLoginInSDT.
		/// </summary>
		public Sdtgamwslogin_v10GAMWSLoginInSDT sdt
		{
			get { 
				return (Sdtgamwslogin_v10GAMWSLoginInSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}
	}
	/// <summary>
	/// The user result of a login. XmlInclude registers the role item type so that XmlSerializer
	/// can handle the Roles array.
	/// </summary>
	[XmlSerializerFormat]
	[XmlRoot(ElementName="GAMWSLoginOutUserSDT")]
	[XmlType(TypeName="GAMWSLoginOutUserSDT" , Namespace="GAM" )]
	[XmlInclude(typeof(Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem))][Serializable]
	public class Sdtgamwslogin_v10GAMWSLoginOutUserSDT : GxUserType
	{
		/// <summary>
		/// Sets the four strings to empty but leaves Roles null, so writexml and ToJSON omit Roles
		/// until something creates the collection.
		/// </summary>
		public Sdtgamwslogin_v10GAMWSLoginOutUserSDT( )
		{
			/* Constructor for serialization */
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code = "";

			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname = "";

			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname = "";

			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email = "";

		}

		public Sdtgamwslogin_v10GAMWSLoginOutUserSDT(IGxContext context)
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

			return (string)mapper[ value];
		}
		#endregion

		[SoapElement(ElementName="Code")]
		[XmlElement(ElementName="Code", Namespace="GAM")]
		public string gxTpr_Code
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code = (string)(value);
			}

		}

		[SoapElement(ElementName="FirstName")]
		[XmlElement(ElementName="FirstName", Namespace="GAM")]
		public string gxTpr_Firstname
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname = (string)(value);
			}

		}

		[SoapElement(ElementName="LastName")]
		[XmlElement(ElementName="LastName", Namespace="GAM")]
		public string gxTpr_Lastname
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname = (string)(value);
			}

		}

		[SoapElement(ElementName="EMail")]
		[XmlElement(ElementName="EMail", Namespace="GAM")]
		public string gxTpr_Email
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email ;
			}

			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email = (string)(value);
			}

		}

		/// <summary>
		/// The XmlSerializer-facing view of Roles, written as a Roles array whose items are named
		/// GAMWSLoginOutUserSDT.RoleItem in GAM. Its getter creates an empty collection on first
		/// use, so the serializer always finds a non-null collection.
		/// </summary>
		[SoapElement(ElementName="Roles" )]
		[XmlArray(ElementName = "Roles" , Namespace = "GAM" )]
		[XmlArrayItem(Type=typeof( Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem ), ElementName= "GAMWSLoginOutUserSDT.RoleItem"  , Namespace = "GAM" , IsNullable=false )]
		public GxObjectCollection gxTpr_Roles_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles == null )
			 	{
					 gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = new GxObjectCollection( context, "GAMWSLoginOutUserSDT.RoleItem", "GAM", "Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL") ;
			 	}
			 	return (GxObjectCollection) gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles ;
			}

			set {	
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles == null )
				{
					 gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = new GxObjectCollection( context, "GAMWSLoginOutUserSDT.RoleItem", "GAM", "Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL") ;
				}
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = value;
			}
		}
		/// <summary>
		/// The view for application code, which XML serialization ignores. Reading it creates the
		/// collection if it is null, and from then on writexml and ToJSON include Roles, even when
		/// the collection is empty. Assigning null is accepted.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public IGxCollection gxTpr_Roles {
			get {
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles == null )
				{
					gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = new GxObjectCollection( context, "GAMWSLoginOutUserSDT.RoleItem", "GAM", "Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL") ;
				}
				return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles ;
			}

			set {	
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = value;
			}
		}

		/// <summary>
		/// After this call, writexml and ToJSON skip Roles until one of the getters creates a new
		/// empty collection.
		/// </summary>
		public void gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles_SetNull()
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = null;
			return  ;
		}

		/// <summary>
		/// Checks the field directly so that, unlike the getters, the check itself never creates
		/// the collection.
		/// </summary>
		public bool gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles_IsNull()
		{
			if (gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles == null)
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// Same XmlSerializer round trip as the parameter type, with Roles included through its
		/// serializer-facing property.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXml;
			XmlSerializer xs = new  XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream ms = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			XmlWriter tw = XmlWriter.Create(ms, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			xs.Serialize(tw, this, ns);
			ms.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(ms);
			sXml = sr.ReadToEnd();
			ms.Close();
			return sXml;
		}

		/// <summary>
		/// Roles is taken by reference from the temporary instance. Because aux.gxTpr_Roles creates
		/// an empty collection when none was read, Roles on this object is not null after a
		/// successful call.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 )
				return;
			Sdtgamwslogin_v10GAMWSLoginOutUserSDT aux;
			XmlSerializer xs = new  XmlSerializer(this.GetType(), "GAM");
			StringReader tr = new StringReader(s);
			aux =  (Sdtgamwslogin_v10GAMWSLoginOutUserSDT)xs.Deserialize(tr);
			tr.Close();
			Sdtgamwslogin_v10GAMWSLoginOutUserSDT obj;
			obj = this;
			obj.gxTpr_Code = (string)(aux.gxTpr_Code);
			obj.gxTpr_Firstname = (string)(aux.gxTpr_Firstname);
			obj.gxTpr_Lastname = (string)(aux.gxTpr_Lastname);
			obj.gxTpr_Email = (string)(aux.gxTpr_Email);
			obj.gxTpr_Roles = aux.gxTpr_Roles;
		}

		#region Xml
		/// <summary>
		/// Same streaming loop as the parameter type, extended with the Roles child.
		/// </summary>
		public override short readxml(GXXMLReader oReader, string sName)
		{
			short readResult = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readResult = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Code") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FirstName") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LastName") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "EMail") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email = oReader.Value;
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					// The Roles collection is created on demand. Its items are read by
					// readxmlcollection only when the element is not simple, and that call's
					// result decides whether the pass counts as successful before the reader
					// advances.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Roles") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles == null )
						{
							gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles = new GxObjectCollection( context, "GAMWSLoginOutUserSDT.RoleItem", "GAM", "Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							readResult = gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles.readxmlcollection(oReader, "Roles", "GAMWSLoginOutUserSDT.RoleItem");
						}
						if ( readResult > 0 )
							readOk = 1;
						readResult = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						readResult = (short)(nOutParmCount*-1);
					}
				}
			}
			return readResult;
		}
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the four scalar children trimmed of trailing spaces and follows the same
		/// namespace rules as the parameter type. Roles is written only when the collection exists.
		/// </summary>
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "GAMWSLoginOutUserSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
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
			oWriter.WriteElement("Code", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if ( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles != null )
			{
				String sNameSpace1;
				// When the parent is already in GAM, the collection receives [*:nosend]GAM so that
				// no redundant xmlns attribute is written on it. Otherwise it receives plain GAM
				// and declares the namespace itself.
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles.writexmlcollection(oWriter, "Roles", sNameSpace1, "GAMWSLoginOutUserSDT.RoleItem", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		#endregion

		public override void ToJSON( )
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Roles is added only when the collection exists, so a never-touched or nulled collection
		/// produces no Roles property at all.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Code", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code, false);


			AddObjectProperty("FirstName", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname, false);


			AddObjectProperty("LastName", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname, false);


			AddObjectProperty("EMail", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email, false);


			if (gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles != null)
			{
				AddObjectProperty("Roles", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles, false);
			}
			return;
		}

		/// <summary>
		/// Clears the scalar fields and the stop marker but does not touch Roles.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code = "";
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname = "";
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname = "";
			gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email = "";
			sTagName = "";
			return  ;
		}


		/// <summary>
		/// A subclass of the role item type that adds no members of its own.
		/// </summary>
		public class gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_80compatibility:Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem {}

		#region Declaration
		/// <summary>
		/// Per-call readxml state, shared the same way as in the parameter type.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Code;

		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Firstname;

		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Lastname;

		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Email;
		protected string sTagName;

		/// <summary>
		/// The attribute names the item type of the collection. The field starts as null, and
		/// whether it is null controls whether writexml and ToJSON emit Roles.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem ))]
		protected IGxCollection gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_Roles=null ;

		#endregion
	}
}
