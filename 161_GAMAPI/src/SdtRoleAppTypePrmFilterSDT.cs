/*
 * Holds a filter made of a role id, an application type id, a permission type and a permission
 * name, and moves it between objects, XML, JSON and REST data contracts.
 * SdtRoleAppTypePrmFilterSDT keeps the four values in protected fields shared by its properties,
 * by readxml and writexml, by ToJSON, and by the XmlSerializer-based ToXml and FromXml. readxml
 * fills the fields from the framework's XML reader, and writexml writes them in a fixed order.
 * SdtRoleAppTypePrmFilterSDT_RESTInterface wraps an instance so that both ids travel as text and
 * both names are right-trimmed on output.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Metadata;
namespace GAM.API
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="RoleAppTypePrmFilterSDT" )]
	[XmlType(TypeName =  "RoleAppTypePrmFilterSDT" , Namespace = "GAM" )]
	[Serializable]
	public class SdtRoleAppTypePrmFilterSDT : GxUserType
	{
		/// <summary>
		/// Only the two strings are set here; both ids keep the long default of 0 and context stays
		/// unset.
		/// </summary>
		public SdtRoleAppTypePrmFilterSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = "";
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname = "";
		}

		/// <summary>
		/// Sets context before initialize, because readxml reports its errors through
		/// context.sSOAPErrMsg.
		/// </summary>
		public SdtRoleAppTypePrmFilterSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		private static Hashtable mapper;
		/// <summary>
		/// The private static map is created empty and never filled, so every lookup returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXMLStringResult;
			// Serializes the whole object under sNameSpace into a memory stream, then rewinds it
			// and reads it back as a string; includeState and name are not used.
			XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
			var stringWriter = new System.IO.MemoryStream();
			var writer = System.Xml.XmlWriter.Create(stringWriter, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !( includeHeader )});
			var ns = new XmlSerializerNamespaces();
			ns.Add( "", sNameSpace );
			serializer.Serialize( writer, this, ns );
			stringWriter.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sr = new System.IO.StreamReader(stringWriter);
			sXMLStringResult =  sr.ReadToEnd(); 
			stringWriter.Close();
			return sXMLStringResult;
		}

		public override void FromXml(string s, string name )
		{
			// Blank or whitespace-only input leaves all four fields unchanged.
			if ( s.Trim().Length == 0 )
			{
				return ;
			}
			XmlSerializer deserializer = new XmlSerializer(this.GetType(), "GAM");
			var reader = new System.IO.StringReader(s);
			SdtRoleAppTypePrmFilterSDT obj;
			// Deserializes into a separate instance under GAM and then copies all four properties
			// onto this one, so the existing context is kept.
			obj = (SdtRoleAppTypePrmFilterSDT)(deserializer.Deserialize(reader));
			reader.Close();
			SdtRoleAppTypePrmFilterSDT sobj = this;
			sobj.gxTpr_Roleid = obj.gxTpr_Roleid;
			sobj.gxTpr_Applicationtypeid = obj.gxTpr_Applicationtypeid;
			sobj.gxTpr_Permissiontype = obj.gxTpr_Permissiontype;
			sobj.gxTpr_Permissionname = obj.gxTpr_Permissionname;
		}
		#endregion

		public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,string sName )
		{
			// Returns 1 for a simple element, otherwise the last value returned by Read, or a
			// negative pass count when a child is not recognised.
			Int16 gxTags = 1 ;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				gxTags = oReader.Read() ;
				nOutParmCount = 0 ;
				// Loops until the reader is back on a node named like the opening tag that is not
				// of node type 1, or until a read returns zero or less.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 )) && gxTags > 0)
				{
					readOk = 0;
					// The four checks are separate ifs rather than alternatives. After a match the
					// reader advances and the next check sees the following node, so the children
					// RoleId, ApplicationTypeId, PermissionType and PermissionName, in that order,
					// can all be consumed in a single pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "RoleId") ) {
						// Parses the text with '.' as the decimal separator and casts the result
						// to long.
						gxTv_SdtRoleAppTypePrmFilterSDT_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationTypeId") ) {
						gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionType") ) {
						gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read() ;
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionName") ) {
						gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname = oReader.Value;
						if ( gxTags > 0 )
						{
							readOk = 1;
						}
						gxTags = oReader.Read() ;
					}
					// Counts passes, not elements. For the children ApplicationTypeId then RoleId,
					// the first pass reads ApplicationTypeId through the second check and the
					// second pass reads RoleId, giving a count of 2.
					nOutParmCount = (short)(nOutParmCount + 1);
					// A pass that matches nothing appends the tag name and the raw XML to
					// context.sSOAPErrMsg, which relies on context having been set. It then makes
					// gxTags negative, which ends the loop.
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
						gxTags = (short)(nOutParmCount*-1);
					}
				}
			}
			return gxTags ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,string sName ,
		string sNameSpace  )
		{
			writexml( oWriter,  sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,string sName ,
		string sNameSpace ,bool sIncludeState  )
		{
			// A blank name falls back to the type name, and a blank namespace falls back to GAM,
			// so by default no xmlns attribute is added per child.
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "RoleAppTypePrmFilterSDT";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			// The ten-character [*:nosend] prefix suppresses the xmlns attribute on the start
			// element and is removed, so [*:nosend]GAM becomes GAM.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Formats the id with StringUtil.Str to width 12 with no decimals and then trims it,
			// so 42 is written as 42 with no padding.
			oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( gxTv_SdtRoleAppTypePrmFilterSDT_Roleid, 12, 0)));
			// Each child element is followed by an xmlns of GAM only when the effective namespace
			// is something other than GAM.
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("ApplicationTypeId", StringUtil.Trim( StringUtil.Str( gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid, 12, 0)));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("PermissionType", StringUtil.RTrim( gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("PermissionName", StringUtil.RTrim( gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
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
			// The ids go out as numbers and the two names go out untrimmed; includeState is
			// ignored.
			AddObjectProperty("RoleId", gxTv_SdtRoleAppTypePrmFilterSDT_Roleid, false);
			AddObjectProperty("ApplicationTypeId", gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid, false);
			AddObjectProperty("PermissionType", gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype, false);
			AddObjectProperty("PermissionName", gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname, false);
			return;
		}
		[  SoapElement( ElementName = "RoleId" )]
		[  XmlElement( ElementName = "RoleId"   )]
		public long gxTpr_Roleid
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Roleid ;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Roleid = value;
			}

		}

		[  SoapElement( ElementName = "ApplicationTypeId" )]
		[  XmlElement( ElementName = "ApplicationTypeId"   )]
		public long gxTpr_Applicationtypeid
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid ;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid = value;
			}

		}

		[  SoapElement( ElementName = "PermissionType" )]
		[  XmlElement( ElementName = "PermissionType"   )]
		public string gxTpr_Permissiontype
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype ;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = value;
			}

		}

		[  SoapElement( ElementName = "PermissionName" )]
		[  XmlElement( ElementName = "PermissionName"   )]
		public string gxTpr_Permissionname
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname ;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname = value;
			}

		}

		/// <summary>
		/// Resets only the two strings and the tag name, so the ids keep whatever values they
		/// already hold.
		/// </summary>
		public void initialize()

		{
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = "";
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname = "";
			sTagName = "";
			return  ;
		}

		#region Declaration

		protected short readOk=0;
		protected short nOutParmCount;
		protected long gxTv_SdtRoleAppTypePrmFilterSDT_Roleid;
		protected long gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid;
		protected string gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype;
		protected string gxTv_SdtRoleAppTypePrmFilterSDT_Permissionname;

		protected string sTagName;




		#endregion
	}

	#region Rest interface
	/// <summary>
	/// Wraps an instance held in the base item's Sdt so that it can be exchanged as a data
	/// contract, with the numeric ids turned into strings.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name="RoleAppTypePrmFilterSDT", Namespace = "GAM")]
	public class SdtRoleAppTypePrmFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrmFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppTypePrmFilterSDT_RESTInterface() : base()
		{	
		}

		public SdtRoleAppTypePrmFilterSDT_RESTInterface( SdtRoleAppTypePrmFilterSDT psdt ) : base(psdt)
		{	
		}


		#region Rest Properties
		[DataMember(Name="RoleId" , Order=0 )]
		public  string gxTpr_Roleid
		{
			get { 
				// Formats RoleId to width 12 with no decimals and left-trims it, so 42 is sent as
				// "42".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0)) ;
			}

			set { 
				// Incoming text is parsed with '.' as the decimal separator and cast to long, so
				// "42" stores 42.
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="ApplicationTypeId" , Order=1 )]
		public  string gxTpr_Applicationtypeid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationtypeid), 12, 0)) ;
			}

			set { 
				sdt.gxTpr_Applicationtypeid = (long)(NumberUtil.Val( value, "."));
			}

		}

		[DataMember(Name="PermissionType" , Order=2 )]
		public  string gxTpr_Permissiontype
		{
			get { 
				// Trailing spaces are trimmed on get, but an incoming value is stored exactly as
				// given.
				return StringUtil.RTrim( sdt.gxTpr_Permissiontype) ;
			}

			set { 
				sdt.gxTpr_Permissiontype = value;
			}

		}

		[DataMember(Name="PermissionName" , Order=3 )]
		public  string gxTpr_Permissionname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Permissionname) ;
			}

			set { 
				sdt.gxTpr_Permissionname = value;
			}

		}

		#endregion

		#region Rest interface
		public SdtRoleAppTypePrmFilterSDT sdt
		{
			get { 
				return (SdtRoleAppTypePrmFilterSDT)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// Data-contract deserialization bypasses constructors, so an empty instance is created
			// here before the property setters write into it.
			if ( sdt == null )
			{
				sdt = new SdtRoleAppTypePrmFilterSDT() ;
			}
		}
		#endregion
	}
	#endregion
}
