/*
 * Holds six string values (RepositoryGUID, ApplicationClientId, GUID, Name, Description,
 * DefaultType) and moves them between this object and XML, JSON and REST payloads. ToXml and
 * FromXml use the .NET XmlSerializer, which is driven by the XmlElement attributes on the gxTpr_
 * properties. readxml and writexml instead walk the GeneXus reader and writer element by element,
 * and ToJSON hands the same fields to AddObjectProperty. All of these paths share the six
 * protected fields behind the properties. The second class wraps one instance for DataContract
 * REST bodies.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Web.SessionState;
using System.ServiceModel;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Service;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data;
using Jalnora.Security;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="ApplicationPermissionCreateSDT")]
	[XmlType(TypeName="ApplicationPermissionCreateSDT" , Namespace="jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtApplicationPermissionCreateSDT : GxUserType
	{
		/// <summary>
		/// XmlSerializer builds FromXml's temporary copy through this parameterless constructor;
		/// unlike initialize, it leaves sTagName untouched.
		/// </summary>
		public SdtApplicationPermissionCreateSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Guid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Name = "";
			gxTv_SdtApplicationPermissionCreateSDT_Description = "";
			gxTv_SdtApplicationPermissionCreateSDT_Defaulttype = "";
		}

		/// <summary>
		/// Keeps the context, whose sSOAPErrMsg readxml appends to on a failed read, then blanks
		/// every field and sTagName through initialize.
		/// </summary>
		public SdtApplicationPermissionCreateSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance and created lazily on the first JsonMap
		/// call.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			// The Hashtable indexer yields null for a key with no entry, so the cast returns null
			// in that case.
			return (string)mapper[value]; ;
		}

		#endregion

		/// <summary>
		/// Serializes into memory and returns the text; when includeHeader is false, the XML
		/// declaration is left out.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream(); ;
			System.Xml.XmlWriter xmlWriter;
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			settings.OmitXmlDeclaration = !includeHeader;
			xmlWriter = System.Xml.XmlWriter.Create( stream, settings);

			XmlSerializerNamespaces nss = new System.Xml.Serialization.XmlSerializerNamespaces();
			// Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
			// are written without a prefix.
			nss.Add("", sNameSpace);
			ser.Serialize(xmlWriter, this, nss);
			// The serializer leaves the stream positioned at its end; without rewinding, ReadToEnd
			// would return an empty string.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			string payload = sr.ReadToEnd();
			stream.Close();
			return payload;

		}

		/// <summary>
		/// Deserializes into a separate object, then copies its six properties onto this instance,
		/// so existing references to this object and its context stay valid.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// Empty or whitespace-only input returns early and leaves every field as it was; a
			// null s throws on Trim.
			if (s.Trim().Length == 0)
				return;
			SdtApplicationPermissionCreateSDT obj;
			// The namespace is fixed to jalnora.security, matching the XmlType attribute, so
			// elements in any other namespace are not matched.
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			obj = (SdtApplicationPermissionCreateSDT)ser.Deserialize(sr);
			sr.Close();
			SdtApplicationPermissionCreateSDT sdt = this;
			sdt.gxTpr_Repositoryguid = obj.gxTpr_Repositoryguid;
			sdt.gxTpr_Applicationclientid = obj.gxTpr_Applicationclientid;
			sdt.gxTpr_Guid = obj.gxTpr_Guid;
			sdt.gxTpr_Name = obj.gxTpr_Name;
			sdt.gxTpr_Description = obj.gxTpr_Description;
			sdt.gxTpr_Defaulttype = obj.gxTpr_Defaulttype;
		}

		/// <summary>
		/// Returns a positive value on success and a value of zero or below when the reader ran out
		/// or an element was not recognized. The loop runs until the reader reaches the closing tag
		/// of the element it started on.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short  gxTv_i;
			gxTv_i = 1 ;
			// The starting element's name is recorded so the loop can recognize its closing tag.
			sTagName = oReader.Name;
			// When IsSimple is nonzero, nothing is read and 1 is returned with the fields
			// unchanged.
			if ( oReader.IsSimple == 0 )
			{
				gxTv_i = oReader.Read();
				nOutParmCount = 0;
				// Continues while the current node is not the closing tag named sTagName (a start
				// node with that name still counts as inside) and the last Read returned a
				// positive value.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTv_i > 0 ) )
				{
					readOk = 0;
					// These checks are separate ifs, not else-ifs: after one match advances the
					// reader, the next check tests the new node. Elements in the written order can
					// therefore all be consumed in a single pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepositoryGUID") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid = oReader.Value;
						// readOk is set only when the Read that reached this node succeeded.
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationClientId") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid = oReader.Value;
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Guid = oReader.Value;
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Name = oReader.Value;
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Description") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Description = oReader.Value;
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultType") )
					{
						gxTv_SdtApplicationPermissionCreateSDT_Defaulttype = oReader.Value;
						if ( gxTv_i > 0 )
						{
							readOk = 1;
						}
						gxTv_i = oReader.Read();
					}
					// Counts loop passes; that count becomes the magnitude of the error result.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName+ "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML( ) ;
						// Making the result negative ends the loop. For example, an unknown
						// element met on the second pass gives nOutParmCount 2 and a return of -2.
						gxTv_i = (short)(nOutParmCount*-1);
					}
				}
			}
			return  gxTv_i ;
		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml( oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// Blank name or namespace falls back to the type's own element name and the
			// "jalnora.security" namespace.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "ApplicationPermissionCreateSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace that starts with the 10-character marker [*:nosend] suppresses the root
			// xmlns attribute, and the marker is stripped. For example, "[*:nosend]abc" becomes
			// "abc" for the member checks below.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Values are right-trimmed on output, so trailing spaces stored in the fields never
			// reach the XML.
			oWriter.WriteElement("RepositoryGUID", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid));
			// Each member element carries its own xmlns only when the root namespace differs, so
			// children stay in "jalnora.security" either way.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ApplicationClientId", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Description));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("DefaultType", StringUtil.RTrim( gxTv_SdtApplicationPermissionCreateSDT_Defaulttype));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}

		/// <summary>
		/// Delegates with includeState set to true.
		/// </summary>
		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Adds the six members in a fixed order using the raw field values, untrimmed, unlike
		/// writexml and the REST getters.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("RepositoryGUID", gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid, false);

			AddObjectProperty("ApplicationClientId", gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid, false);

			AddObjectProperty("GUID", gxTv_SdtApplicationPermissionCreateSDT_Guid, false);

			AddObjectProperty("Name", gxTv_SdtApplicationPermissionCreateSDT_Name, false);

			AddObjectProperty("Description", gxTv_SdtApplicationPermissionCreateSDT_Description, false);

			AddObjectProperty("DefaultType", gxTv_SdtApplicationPermissionCreateSDT_Defaulttype, false);
		}

		/// <summary>
		/// The XmlElement names on these six properties are what ToXml and FromXml read and write.
		/// Each accessor reads or writes its backing field directly, with no trimming or checks.
		/// </summary>
		[SoapElement(ElementName="RepositoryGUID" )]
		[XmlElement(ElementName="RepositoryGUID"   )]
		public string gxTpr_Repositoryguid
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid = (string)(value);
			}

		}

		[SoapElement(ElementName="ApplicationClientId" )]
		[XmlElement(ElementName="ApplicationClientId"   )]
		public string gxTpr_Applicationclientid
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid = (string)(value);
			}

		}

		[SoapElement(ElementName="GUID" )]
		[XmlElement(ElementName="GUID"   )]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Guid ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Guid = (string)(value);
			}

		}

		[SoapElement(ElementName="Name" )]
		[XmlElement(ElementName="Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Name ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Name = (string)(value);
			}

		}

		[SoapElement(ElementName="Description" )]
		[XmlElement(ElementName="Description"   )]
		public string gxTpr_Description
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Description ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Description = (string)(value);
			}

		}

		[SoapElement(ElementName="DefaultType" )]
		[XmlElement(ElementName="DefaultType"   )]
		public string gxTpr_Defaulttype
		{
			get {
				return gxTv_SdtApplicationPermissionCreateSDT_Defaulttype ;
			}

			set {
				gxTv_SdtApplicationPermissionCreateSDT_Defaulttype = (string)(value);
			}

		}

		/// <summary>
		/// Resets every field and sTagName to empty strings; the context constructor calls it.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Guid = "";
			gxTv_SdtApplicationPermissionCreateSDT_Name = "";
			gxTv_SdtApplicationPermissionCreateSDT_Description = "";
			gxTv_SdtApplicationPermissionCreateSDT_Defaulttype = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Scratch state for readxml: readOk marks whether the current pass matched any element,
		/// and nOutParmCount counts passes. Both are overwritten on each call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Repositoryguid ;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Applicationclientid ;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Guid ;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Name ;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Description ;
		protected string gxTv_SdtApplicationPermissionCreateSDT_Defaulttype ;
		/// <summary>
		/// Name of the element readxml started on, used to detect its closing tag.
		/// </summary>
		protected string sTagName ;
	}

	/// <summary>
	/// Wraps one SdtApplicationPermissionCreateSDT, held by the base class, so DataContract
	/// serializers can read and write it as six ordered members.
	/// </summary>
	[DataContract(Name=@"ApplicationPermissionCreateSDT", Namespace="jalnora.security")]
	public class SdtApplicationPermissionCreateSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationPermissionCreateSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationPermissionCreateSDT_RESTInterface( ) : base()
		{
		}

		public SdtApplicationPermissionCreateSDT_RESTInterface( SdtApplicationPermissionCreateSDT psdt ) : base(psdt)
		{
		}


		/// <summary>
		/// Getters right-trim the wrapped value; setters store the incoming string unchanged, so
		/// any trailing spaces survive until the value is read back. Order fixes each member's
		/// position in the serialized body.
		/// </summary>
		[DataMember( Name="RepositoryGUID" , Order=0 )]
		public  string gxTpr_Repositoryguid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Repositoryguid);
			}

			set { 
				 sdt.gxTpr_Repositoryguid = value;
			}
		
		}

		[DataMember( Name="ApplicationClientId" , Order=1 )]
		public  string gxTpr_Applicationclientid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Applicationclientid);
			}

			set { 
				 sdt.gxTpr_Applicationclientid = value;
			}
		
		}

		[DataMember( Name="GUID" , Order=2 )]
		public  string gxTpr_Guid
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Guid);
			}

			set { 
				 sdt.gxTpr_Guid = value;
			}
		
		}

		[DataMember( Name="Name" , Order=3 )]
		public  string gxTpr_Name
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Name);
			}

			set { 
				 sdt.gxTpr_Name = value;
			}
		
		}

		[DataMember( Name="Description" , Order=4 )]
		public  string gxTpr_Description
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Description);
			}

			set { 
				 sdt.gxTpr_Description = value;
			}
		
		}

		[DataMember( Name="DefaultType" , Order=5 )]
		public  string gxTpr_Defaulttype
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Defaulttype);
			}

			set { 
				 sdt.gxTpr_Defaulttype = value;
			}
		
		}


		/// <summary>
		/// Typed view over the base Sdt; it casts on every get.
		/// </summary>
		public SdtApplicationPermissionCreateSDT sdt
		{
			get { 
				return (SdtApplicationPermissionCreateSDT)Sdt;
			}

			set { 
				Sdt = value;
			}
		
		}

		/// <summary>
		/// DataContract deserialization does not run constructors, so this creates an empty wrapped
		/// object before any member setter writes through sdt.
		/// </summary>
		[OnDeserializing]
		private void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationPermissionCreateSDT() ;
			}
		}
	}
}
