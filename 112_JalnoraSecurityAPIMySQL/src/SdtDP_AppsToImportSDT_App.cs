/*
 * One entry of an application import list: a GUID string and two flags, ImportPermissions and
 * UpdateApplication. It is the item type of the CustomImportType collection in
 * SdtDP_AppsToImportSDT. Like the other records it offers XmlSerializer-based ToXml and FromXml,
 * the hand-walked readxml and writexml, and JSON output through ToJSON. Flags read from XML text
 * become true only for "true" or "1", and are written back through BoolToStr.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="DP_AppsToImportSDT.App")]
	[XmlType(TypeName="DP_AppsToImportSDT.App" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtDP_AppsToImportSDT_App : GxUserType
	{
		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_AppsToImportSDT_App_Guid ;
		protected string sTagName;
		/// <summary>
		/// Both flags default to false, so an entry read without these elements keeps them false.
		/// </summary>
		protected bool gxTv_SdtDP_AppsToImportSDT_App_Importpermissions ;
		protected bool gxTv_SdtDP_AppsToImportSDT_App_Updateapplication ;

		/// <summary>
		/// Does not assign context, which readxml needs for error text; XmlSerializer creates
		/// instances through this constructor.
		/// </summary>
		public SdtDP_AppsToImportSDT_App()
		{
			/* Constructor for serialization */
			gxTv_SdtDP_AppsToImportSDT_App_Guid = "";
		}

		public SdtDP_AppsToImportSDT_App(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		public override string JsonMap( string value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}
		#endregion

		#region Xml

		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string serializedXml;
			
			XmlSerializer serializer = new XmlSerializer(GetType(), sNameSpace);
			MemoryStream ms = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(ms, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(string.Empty, sNameSpace);
			serializer.Serialize(xmlWriter, this, ns);
			ms.Seek(0, SeekOrigin.Begin);
			StreamReader sr = new StreamReader(ms);
			serializedXml = sr.ReadToEnd();
			ms.Close();
			return serializedXml;
		}

		
		/// <summary>
		/// Copies all three properties from a separately deserialized instance. A GUID element
		/// missing from the input yields "" (the constructor default) and missing flags yield
		/// false, overwriting whatever this object held.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtDP_AppsToImportSDT_App deserialized;
			XmlSerializer serializer = new XmlSerializer(GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			deserialized = (SdtDP_AppsToImportSDT_App) serializer.Deserialize(sr);
			sr.Close();
			SdtDP_AppsToImportSDT_App deserializedSdt = this;
			deserializedSdt.gxTpr_Importpermissions = deserialized.gxTpr_Importpermissions;
			deserializedSdt.gxTpr_Guid = deserialized.gxTpr_Guid;
			deserializedSdt.gxTpr_Updateapplication = deserialized.gxTpr_Updateapplication;
		}
		

		/// <summary>
		/// On each pass the current child is compared against all three names, so the input order
		/// of the children does not affect which field each one fills. Any other name ends the read
		/// with minus the visited-element count.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;

			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "ImportPermissions") )
					{
						// Only the exact text "true" or "1" gives true; other text such as
						// "false", "0" or an empty value gives false without an error, because
						// readOk is still set.
						gxTv_SdtDP_AppsToImportSDT_App_Importpermissions = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "GUID") )
					{
						gxTv_SdtDP_AppsToImportSDT_App_Guid = (string)(oReader.Value);
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UpdateApplication") )
					{
						gxTv_SdtDP_AppsToImportSDT_App_Updateapplication = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0) || (StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine() ;
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// When sNameSpace is "[*:nosend]jalnora.security", the marker is stripped and no xmlns is
		/// written on this element or its children. When it is "jalnora.security", only this
		/// element gets the declaration. Any other value also gives each child xmlns
		/// "jalnora.security".
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_AppsToImportSDT.App";
			}
			oWriter.WriteStartElement(sName);
			// A value shorter than ten characters cannot match the marker, so it is written as the
			// xmlns attribute.
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Written in the order ImportPermissions, GUID, UpdateApplication; readxml does not
			// depend on that order.
			oWriter.WriteElement("ImportPermissions", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtDP_AppsToImportSDT_App_Importpermissions)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Trailing spaces of the GUID are removed on output only; the stored value keeps them.
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtDP_AppsToImportSDT_App_Guid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UpdateApplication", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtDP_AppsToImportSDT_App_Updateapplication)));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteEndElement();
		}
		#endregion

		#region Json

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Flags go into JSON as booleans rather than the text form used in XML, and all three
		/// properties are always added.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ImportPermissions", gxTv_SdtDP_AppsToImportSDT_App_Importpermissions, false);

			AddObjectProperty("GUID", gxTv_SdtDP_AppsToImportSDT_App_Guid, false);

			AddObjectProperty("UpdateApplication", gxTv_SdtDP_AppsToImportSDT_App_Updateapplication, false);
			return;
		}
		#endregion

		#region Properties

		[  XmlElement(ElementName="ImportPermissions")]
		[  SoapElement(ElementName="ImportPermissions")]
		public bool gxTpr_Importpermissions
		{
			get {
				return gxTv_SdtDP_AppsToImportSDT_App_Importpermissions ;
			}

			set {
				gxTv_SdtDP_AppsToImportSDT_App_Importpermissions = value;
			}
		}

		[  XmlElement(ElementName="GUID")]
		[  SoapElement(ElementName="GUID")]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtDP_AppsToImportSDT_App_Guid ;
			}

			set {
				gxTv_SdtDP_AppsToImportSDT_App_Guid = value;
			}
		}

		[  XmlElement(ElementName="UpdateApplication")]
		[  SoapElement(ElementName="UpdateApplication")]
		public bool gxTpr_Updateapplication
		{
			get {
				return gxTv_SdtDP_AppsToImportSDT_App_Updateapplication ;
			}

			set {
				gxTv_SdtDP_AppsToImportSDT_App_Updateapplication = value;
			}
		}

		#endregion

		/// <summary>
		/// Also called by the context constructor, so both constructors start with an empty GUID.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtDP_AppsToImportSDT_App_Guid = "";
			sTagName = "";
		}

	}
}
