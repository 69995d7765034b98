/*
 * Describes an application import request: an ImportType string plus an optional collection of
 * SdtDP_AppsToImportSDT_App items, written as App elements inside CustomImportType. The collection
 * field stays null until a property reads it, readxml meets it or it is assigned. writexml and
 * ToJSON leave it out while it is null. readxml hands the CustomImportType element to the
 * collection's readxmlcollection. writexml hands the collection a namespace marked "[*:nosend]"
 * when the outer element has already declared "jalnora.security".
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
	[XmlRoot(ElementName="DP_AppsToImportSDT")]
	[XmlInclude( typeof( SdtDP_AppsToImportSDT_App ))]
	[XmlType(TypeName="DP_AppsToImportSDT" , Namespace="jalnora.security" )]
	[Serializable]
	public class SdtDP_AppsToImportSDT : GxUserType
	{
		private static Hashtable mapper;
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtDP_AppsToImportSDT_Importtype ;
     			/// <summary>
     			/// Null means no custom list, so it is left out of XML and JSON. The property
     			/// getters create an empty collection on demand, so call
     			/// gxTv_SdtDP_AppsToImportSDT_Customimporttype_IsNull before reading them.
     			/// </summary>
     			[ObjectCollection(ItemType=typeof( SdtDP_AppsToImportSDT_App ))]
		protected IGxCollection gxTv_SdtDP_AppsToImportSDT_Customimporttype=null ;
		protected string sTagName;

		public SdtDP_AppsToImportSDT()
		{
			/* Constructor for serialization */
			gxTv_SdtDP_AppsToImportSDT_Importtype = "";
		}

		public SdtDP_AppsToImportSDT(IGxContext context)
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
		/// The deserialized copy's getter creates an empty collection when the input had none. So
		/// after this call the field is never null, and writexml will emit an empty
		/// CustomImportType.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0) return;
			SdtDP_AppsToImportSDT deserialized;
			XmlSerializer serializer = new XmlSerializer(GetType(), "jalnora.security");
			StringReader sr = new StringReader(s);
			deserialized = (SdtDP_AppsToImportSDT) serializer.Deserialize(sr);
			sr.Close();
			SdtDP_AppsToImportSDT deserializedSdt = this;
			deserializedSdt.gxTpr_Importtype = deserialized.gxTpr_Importtype;
			deserializedSdt.gxTpr_Customimporttype = deserialized.gxTpr_Customimporttype;
		}
		

		/// <summary>
		/// Same loop as the other records: children are read until the closing outer tag, and an
		/// unknown child ends the read with minus the number of visited elements.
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
					if ( StringUtil.StrCmp2(oReader.LocalName, "ImportType") )
					{
						gxTv_SdtDP_AppsToImportSDT_Importtype = (string)(oReader.Value);
						if ( ( GXSoapError > 0 ) )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "CustomImportType") )
					{
						// Created on first sight of CustomImportType, so a present but empty
						// element still leaves a non-null, empty collection.
						if ( gxTv_SdtDP_AppsToImportSDT_Customimporttype == null )
						{
							gxTv_SdtDP_AppsToImportSDT_Customimporttype = new GxObjectCollection( context, "DP_AppsToImportSDT.App", "jalnora.security", "SdtDP_AppsToImportSDT_App", "Jalnora.Security.API.MySQL");
						}
						// When IsSimple is nonzero the collection is not called, and GXSoapError
						// keeps its earlier value, which then decides readOk.
						if (oReader.IsSimple == 0)
						{
							// The collection reads the App children itself, and its status
							// replaces GXSoapError.
							GXSoapError = gxTv_SdtDP_AppsToImportSDT_Customimporttype.readxmlcollection(oReader, "CustomImportType", "App");
						}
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

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sNameSpace1;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
			{
				sName = "DP_AppsToImportSDT";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "jalnora.security";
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
			oWriter.WriteElement("ImportType", StringUtil.RTrim( gxTv_SdtDP_AppsToImportSDT_Importtype));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			if (gxTv_SdtDP_AppsToImportSDT_Customimporttype != null)
			{
				// Trace: under "jalnora.security" the outer element already declared it, so the
				// collection gets "[*:nosend]jalnora.security" for itself and its App items. Under
				// another namespace, e.g. "urn:x", it gets plain "jalnora.security".
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtDP_AppsToImportSDT_Customimporttype.writexmlcollection(oWriter, "CustomImportType", sNameSpace1, "App", sNameSpace1);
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

		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("ImportType", gxTv_SdtDP_AppsToImportSDT_Importtype, false);
			if (gxTv_SdtDP_AppsToImportSDT_Customimporttype != null)
			{
				AddObjectProperty("CustomImportType", gxTv_SdtDP_AppsToImportSDT_Customimporttype, false);
			}
			return;
		}
		#endregion

		#region Properties

		[ XmlElement(ElementName="ImportType")]
		[SoapElement(ElementName="ImportType")]
		public string gxTpr_Importtype
		{
			get {
				return gxTv_SdtDP_AppsToImportSDT_Importtype ;
			}

			set {
				gxTv_SdtDP_AppsToImportSDT_Importtype = value;
			}
		}

		/// <summary>
		/// XmlSerializer view used by ToXml and FromXml. Items are accepted as App elements or,
		/// through the nested compatibility subclass, as DP_AppsToImportSDT.App elements. Because
		/// the getter creates an empty collection when null, ToXml always emits CustomImportType.
		/// </summary>
		[ SoapElement(ElementName="CustomImportType" )]
		[ XmlArray(ElementName="CustomImportType"  )]
		[  XmlArrayItemAttribute(Type= typeof( SdtDP_AppsToImportSDT_App ), ElementName= "App"  , IsNullable=false)]
		[  XmlArrayItemAttribute(Type= typeof( gxTv_SdtDP_AppsToImportSDT_Customimporttype_SdtDP_AppsToImportSDT_App_80compatibility ), ElementName="DP_AppsToImportSDT.App"  , IsNullable=false)]
		public GxObjectCollection gxTpr_Customimporttype_GxObjectCollection
		{
			get {
				if ( gxTv_SdtDP_AppsToImportSDT_Customimporttype == null )
				{
					gxTv_SdtDP_AppsToImportSDT_Customimporttype = new GxObjectCollection( context, "DP_AppsToImportSDT.App", "jalnora.security", "SdtDP_AppsToImportSDT_App", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtDP_AppsToImportSDT_Customimporttype ;
			}

			// The field ends up as value, so assigning null leaves it null.
			set {
				if ( gxTv_SdtDP_AppsToImportSDT_Customimporttype == null )
				{
					gxTv_SdtDP_AppsToImportSDT_Customimporttype = new GxObjectCollection( context, "DP_AppsToImportSDT.App", "jalnora.security", "SdtDP_AppsToImportSDT_App", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtDP_AppsToImportSDT_Customimporttype = value;
			}
		}

		/// <summary>
		/// Code-facing view excluded from XML serialization; it creates the collection on demand
		/// like the view above, and its setter stores value unchanged, null included.
		/// </summary>
		[ XmlIgnore]
		[ SoapIgnore]
		public IGxCollection gxTpr_Customimporttype
		{
			get {
				if ( gxTv_SdtDP_AppsToImportSDT_Customimporttype == null )
				{
					gxTv_SdtDP_AppsToImportSDT_Customimporttype = new GxObjectCollection( context, "DP_AppsToImportSDT.App", "jalnora.security", "SdtDP_AppsToImportSDT_App", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtDP_AppsToImportSDT_Customimporttype ;
			}

			set {
				gxTv_SdtDP_AppsToImportSDT_Customimporttype = value;
			}
		}

		/// <summary>
		/// Returns the record to the no-list state, so writexml and ToJSON skip CustomImportType
		/// until something reads or assigns the collection again.
		/// </summary>
		public void gxTv_SdtDP_AppsToImportSDT_Customimporttype_SetNull()
		{
			gxTv_SdtDP_AppsToImportSDT_Customimporttype = null;
		}

		public bool gxTv_SdtDP_AppsToImportSDT_Customimporttype_IsNull()
		{
			if (gxTv_SdtDP_AppsToImportSDT_Customimporttype == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion
		/// <summary>
		/// Empty subclass of the item type; its separate type is what lets the serializer map the
		/// alternate DP_AppsToImportSDT.App element name.
		/// </summary>
		public class gxTv_SdtDP_AppsToImportSDT_Customimporttype_SdtDP_AppsToImportSDT_App_80compatibility:SdtDP_AppsToImportSDT_App {}
		public void initialize()
		{
			gxTv_SdtDP_AppsToImportSDT_Importtype = "";
			sTagName = "";
		}

	}
}
