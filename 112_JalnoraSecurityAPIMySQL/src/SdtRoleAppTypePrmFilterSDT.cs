/*
 * Carries a role identifier, an application type identifier and a permission type as one GeneXus
 * user type, with a DataContract wrapper for REST. The native type reads and writes its three
 * values through XmlSerializer, the GeneXus XML reader and writer, and JSON object properties. The
 * two identifiers are longs and PermissionType is text. The wrapper exposes the identifiers as
 * strings, formatting and parsing them on every access, and forwards everything to a wrapped
 * object that it creates before deserialization.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Application;
using System.ServiceModel;
using GeneXus.XML;
using Jalnora.Security.API;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="RoleAppTypePrmFilterSDT" )]
	[XmlType(TypeName="RoleAppTypePrmFilterSDT" , Namespace="jalnora.security" )]
	[Serializable]
	[XmlSerializerFormat]
	public class SdtRoleAppTypePrmFilterSDT : GxUserType
	{
      /// <summary>
      /// Created lazily by JsonMap and never filled here, so a lookup with any non-null key returns
      /// null.
      /// </summary>
      private static Hashtable mapper;
		/// <summary>
		/// The two identifiers start at 0 as long defaults; only PermissionType needs an explicit
		/// empty string.
		/// </summary>
		public SdtRoleAppTypePrmFilterSDT( )
		{
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = "";
		}

		public SdtRoleAppTypePrmFilterSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

		/// <summary>
		/// XmlSerializer sees only the public gxTpr_ properties, whose XmlElement attributes set
		/// the element names.
		/// </summary>
		public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string s;
			XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader };
			XmlWriter writer = XmlWriter.Create(stream, settings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty ,sNameSpace);
			ser.Serialize(writer, this, ns);
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(stream);
			s = sr.ReadToEnd();
			stream.Close();
			return s;
		}

		/// <summary>
		/// Copies all three values from a freshly deserialized instance; blank input leaves them as
		/// they were, and null input throws at Trim.
		/// </summary>
		public override void FromXml(string s, string name)
		{
         if ( s.Trim().Length == 0 )
            return ;
         SdtRoleAppTypePrmFilterSDT sdt;
			XmlSerializer ser = new XmlSerializer(this.GetType(), "jalnora.security");
			StringReader textReader = new StringReader(s);
			sdt = (SdtRoleAppTypePrmFilterSDT)ser.Deserialize(textReader);
			textReader.Close();
			this.gxTpr_Roleid = sdt.gxTpr_Roleid;		
			this.gxTpr_Applicationtypeid = sdt.gxTpr_Applicationtypeid;		
			this.gxTpr_Permissiontype = sdt.gxTpr_Permissiontype;		
		}

		/// <summary>
		/// One loop pass can take several fields, because each matched field advances the reader
		/// and the next test sees the new node. Fields in the order RoleId, ApplicationTypeId,
		/// PermissionType can all be taken in a single pass. Any other order needs more passes, and
		/// a pass that matches no field fails and returns minus the pass count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, String sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "RoleId") )
					{
						// NumberUtil.Val parses with '.' as the decimal separator, and the cast to
						// long drops any fraction, so "12.9" stores 12.
						gxTv_SdtRoleAppTypePrmFilterSDT_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
						   readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationTypeId") )
					{
						gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid = (long)(NumberUtil.Val( oReader.Value, "."));
						if ( GXSoapError > 0 )
						{
						   readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionType") )
					{
						gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = oReader.Value;
						if ( GXSoapError > 0 )
						{
						   readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
               nOutParmCount = (short)(nOutParmCount + 1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
		{
			if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				sName = "RoleAppTypePrmFilterSDT";

			// An empty namespace falls back to "jalnora.security", so no xmlns is written on the
			// children.
			if ( StringUtil.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
				sNameSpace = "jalnora.security";

			oWriter.WriteStartElement(sName);
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
				oWriter.WriteAttribute("xmlns", sNameSpace);
			else
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			// Str formats with width 12 and no decimals, and Trim removes any spaces it adds, so
			// RoleId 42 is written as 42.
			oWriter.WriteElement("RoleId",  StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrmFilterSDT_Roleid), 12, 0)));
			// The jalnora.security xmlns is added to each child just written only when the
			// element's namespace differs from it.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ApplicationTypeId",  StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid), 12, 0)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("PermissionType", StringUtil.RTrim( gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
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
			// Identifiers are passed here as long values, while the REST wrapper exposes them as
			// strings.
			AddObjectProperty("RoleId", gxTv_SdtRoleAppTypePrmFilterSDT_Roleid, false);
			AddObjectProperty("ApplicationTypeId", gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid, false);
			AddObjectProperty("PermissionType", gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype, false);
			return;
		}

		/// <summary>
		/// readxml, writexml and ToJSON spell these element names separately, so a rename must
		/// touch all of them.
		/// </summary>
		[SoapElement(ElementName="RoleId" )]
		[XmlElement(ElementName="RoleId"   )]
		public long gxTpr_Roleid
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Roleid;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Roleid = value;
			}
		}

		[SoapElement(ElementName="ApplicationTypeId" )]
		[XmlElement(ElementName="ApplicationTypeId"   )]
		public long gxTpr_Applicationtypeid
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid = value;
			}
		}

		[SoapElement(ElementName="PermissionType" )]
		[XmlElement(ElementName="PermissionType"   )]
		public string gxTpr_Permissiontype
		{
			get {
				return gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype;
			}

			set {
				gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype = "";
			sTagName = "";
		}

		/// <summary>
		/// readOk and nOutParmCount are scratch state for readxml; sTagName holds the opening tag
		/// name that ends its read loop.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected long gxTv_SdtRoleAppTypePrmFilterSDT_Roleid;
		protected long gxTv_SdtRoleAppTypePrmFilterSDT_Applicationtypeid;
		protected string gxTv_SdtRoleAppTypePrmFilterSDT_Permissiontype;
		protected string sTagName;
	}
	/// <summary>
	/// DataContract view of the filter; its members, in the Order given, read and write the wrapped
	/// native object.
	/// </summary>
	[DataContract(Name = @"RoleAppTypePrmFilterSDT", Namespace = "jalnora.security")]
	public class SdtRoleAppTypePrmFilterSDT_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrmFilterSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRoleAppTypePrmFilterSDT_RESTInterface() : base()
		{
		}

		public SdtRoleAppTypePrmFilterSDT_RESTInterface( SdtRoleAppTypePrmFilterSDT psdt ) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember( Name = "RoleId", Order = 0 )]
		public String gxTpr_Roleid
		{
			get { 
				// LTrim drops any leading spaces from the 12-wide Str result, so a RoleId of 7
				// reads as "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
			}

			set { 
				// Parsed with '.' as the separator and truncated to long, so "3.7" stores 3.
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "ApplicationTypeId", Order = 1 )]
		public String gxTpr_Applicationtypeid
		{
			get { 
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationtypeid), 12, 0));
			}

			set { 
				sdt.gxTpr_Applicationtypeid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[DataMember( Name = "PermissionType", Order = 2 )]
		public String gxTpr_Permissiontype
		{
			get { 
				// Trailing spaces are dropped on read; the setter stores the value unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Permissiontype);
			}

			set { 
				sdt.gxTpr_Permissiontype = value;
			}
		}
		#endregion

		#region Native Properties
		/// <summary>
		/// Typed view of the base class's Sdt slot; the cast expects the slot to hold a filter
		/// object.
		/// </summary>
		public SdtRoleAppTypePrmFilterSDT sdt
		{
			get {
				return (SdtRoleAppTypePrmFilterSDT)Sdt;
			}

			set {
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContractSerializer builds objects without running constructors, so Sdt would be null
		/// when the member setters run; this creates an empty native object first.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx)
		{
			if (sdt == null )
			{
				sdt = new SdtRoleAppTypePrmFilterSDT() ;
			}
		}
		#endregion
	}
}
