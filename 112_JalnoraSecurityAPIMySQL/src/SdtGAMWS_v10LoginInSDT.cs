/*
 * Carries the input of a login call (a user login, a password and a collection of additional
 * parameter items) and converts it to and from XML and JSON. As with the login output type,
 * XmlSerializer-based ToXml and FromXml sit beside the hand-written readxml and writexml, but here
 * the default namespace is the portal namespace instead of none. The parameter collection is
 * reached through two properties that share one field: a concrete collection that XmlSerializer
 * maps as an array, and an interface-typed one for code. Both create the collection lazily, and a
 * nested subclass lets the serializer accept items under a second element name.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
namespace Jalnora.Security.API.MySQL
{
	#region "root webservice"
	#pragma warning disable 569
	[Serializable]
	#pragma warning restore 569
	[XmlInclude(typeof(SdtGAMWS_v10UsrPwdValAddParSDT))]
	[XmlType(TypeName="GAMWS_v10LoginInSDT" , Namespace="http://gxportal.com/")]
	[XmlSerializerFormat]
	[XmlRoot(ElementName="GAMWS_v10LoginInSDT")]
#pragma warning disable 1591
	public class SdtGAMWS_v10LoginInSDT : GxUserType
	{
		/// <summary>
		/// Used by serializers; context stays null, and only the login and password are set.
		/// </summary>
		public SdtGAMWS_v10LoginInSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin = "";

			gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd = "";

		}

		/// <summary>
		/// Keeps the context that readxml uses for error text and for building the parameter
		/// collection.
		/// </summary>
		public SdtGAMWS_v10LoginInSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		private static Hashtable mapper;
		/// <summary>
		/// The table is created on first call and never filled in this class, so every lookup
		/// returns null.
		/// </summary>
		public override string JsonMap(string value)
		{
			if (mapper == null)
				mapper = new Hashtable();
			return (string)mapper[value]; ;
		}
#pragma warning restore 1591

		/// <summary>
		/// Serializes into a memory stream and reads it back as a string; includeHeader only
		/// controls the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string sXMLDocument;
			System.IO.MemoryStream stream;
			System.IO.StreamReader streamReader;
			XmlSerializer xmlSerializer;
			XmlWriterSettings wSettings;
			XmlWriter writer; 
			XmlSerializerNamespaces ns;
			xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			stream = new System.IO.MemoryStream();
			wSettings = new XmlWriterSettings();
			wSettings.OmitXmlDeclaration = !includeHeader;
			writer = XmlWriter.Create(stream, wSettings); 
			ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xmlSerializer.Serialize(writer, this, ns);
			stream.Seek(0,SeekOrigin.Begin);
			streamReader = new System.IO.StreamReader(stream);
			sXMLDocument = streamReader.ReadToEnd();
			stream.Close();
			return sXMLDocument;
		}

		/// <summary>
		/// Blank input changes nothing. Otherwise a deserialized copy's login, password and
		/// parameters are copied in; the parameters getter on that copy creates an empty collection
		/// when none was read, so the field is non-null afterwards.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length > 0 )
			{
				SdtGAMWS_v10LoginInSDT objSdt;
				XmlSerializer xmlSerializer;
				System.IO.StringReader stringReader;
				xmlSerializer = new XmlSerializer(this.GetType(), "http://gxportal.com/");
				stringReader = new System.IO.StringReader(s);
				objSdt = (SdtGAMWS_v10LoginInSDT)(xmlSerializer.Deserialize(stringReader));
				stringReader.Close();
				this.gxTpr_Gamusrlogin = objSdt.gxTpr_Gamusrlogin;
				this.gxTpr_Gamusrpwd = objSdt.gxTpr_Gamusrpwd;
				this.gxTpr_Gamusraddpar = objSdt.gxTpr_Gamusraddpar;
			}
		}

		/// <summary>
		/// Uses the same loop and negative error count as the output type's reader, but children
		/// are matched by local name alone, with no namespace or node-type test.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short readStatus=(short)(1);
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readStatus = oReader.Read();
				nOutParmCount = 0;
				while ( ( (GeneXus.Utils.StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || (oReader.NodeType == 1 ) ) && (readStatus > 0) )
				{
					readOk = (short)(0);
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "GAMUsrLogin") )
					{
						gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin = oReader.Value;
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "GAMUsrPwd") )
					{
						gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd = oReader.Value;
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					if ( GeneXus.Utils.StringUtil.StrCmp2(oReader.LocalName, "GAMUsrAddPar") )
					{
						// The collection is created before reading; its items are read as Item
						// elements inside GAMUsrAddPar, and an empty GAMUsrAddPar leaves it empty
						// but non-null.
						if ( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar == null )
						{
							gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = new GxObjectCollection( context, "GAMWS_v10UsrPwdValAddParSDT", "http://gxportal.com/", "SdtGAMWS_v10UsrPwdValAddParSDT", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							readStatus = gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar.readxmlcollection(oReader, "GAMUsrAddPar", "Item");
						}
						if ( (readStatus > 0) )
						{
							readOk = (short)(1);
						}
						readStatus = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount+1);
					// A pass that matched no child records the tag and raw XML in
					// context.sSOAPErrMsg and returns minus the pass count.
					if ( (readOk == 0) )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						return (short)(nOutParmCount*-1);
					}
				}
			}
			return readStatus;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			this.writexml(oWriter, sName, sNameSpace, true);
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
				// A missing namespace defaults to the portal namespace here; the marker prefix is
				// handled as in the output type, with no xmlns and the first 10 characters
				// removed.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
				{
					sName = "GAMWS_v10LoginInSDT";
				}
				if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
				{
					sNameSpace = "http://gxportal.com/";
				}
				oWriter.WriteStartElement(sName);
				if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
				{
					oWriter.WriteAttribute("xmlns", sNameSpace);
				}
				else
				{
					sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
				}
				oWriter.WriteElement("GAMUsrLogin", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin));
				// A scalar child gets an explicit portal xmlns only when the outer namespace
				// differs from it, so with the default no extra attributes appear.
				if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com/") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "http://gxportal.com/");
				}
				oWriter.WriteElement("GAMUsrPwd", StringUtil.RTrim( gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd));
				if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com/") != 0 )
				{
					oWriter.WriteAttribute("xmlns", "http://gxportal.com/");
				}
				if ( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar != null )
				{
					string sNameSpace1;
					// If the outer namespace already is the portal one, the collection and its
					// items get the marker-prefixed namespace so that they need not repeat it;
					// otherwise they get the plain portal namespace.
					if ( StringUtil.StrCmp(sNameSpace, "http://gxportal.com/") == 0 )
					{
						sNameSpace1 = "[*:nosend]http://gxportal.com/";
					}
					else
					{
						sNameSpace1 = "http://gxportal.com/";
					}
					gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar.writexmlcollection(oWriter, "GAMUsrAddPar", sNameSpace1, "Item", sNameSpace1);
				}
				oWriter.WriteEndElement();
		}

		[System.Xml.Serialization.XmlElement(ElementName="GAMUsrLogin")]
		[System.Xml.Serialization.SoapElement(ElementName="GAMUsrLogin")]
		public string gxTpr_Gamusrlogin
		{
			get {
				return gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin = value;
			}
		
		}

		[System.Xml.Serialization.XmlElement(ElementName="GAMUsrPwd")]
		[System.Xml.Serialization.SoapElement(ElementName="GAMUsrPwd")]
		public string gxTpr_Gamusrpwd
		{
			get {
				return gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd; 
			}
			set {
				gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd = value;
			}
		
		}

		/// <summary>
		/// The two XmlArrayItem entries let the serializer read items named either Item or
		/// GAMWS_v10UsrPwdValAddParSDT; the second name maps to the nested compatibility subclass.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem(Type= typeof( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar_SdtGAMWS_v10UsrPwdValAddParSDT_80compatibility ), ElementName="GAMWS_v10UsrPwdValAddParSDT"  , Namespace="http://gxportal.com/" , IsNullable=false )]
		[System.Xml.Serialization.SoapElement(ElementName="GAMUsrAddPar")]
		[System.Xml.Serialization.XmlArray(ElementName="GAMUsrAddPar" )]
		[System.Xml.Serialization.XmlArrayItem(Type=typeof(SdtGAMWS_v10UsrPwdValAddParSDT ), ElementName="Item"  , Namespace="http://gxportal.com/" , IsNullable=false )]
		public GxObjectCollection gxTpr_Gamusraddpar_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar == null )
				{
					gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = new GxObjectCollection( context, "GAMWS_v10UsrPwdValAddParSDT", "http://gxportal.com/", "SdtGAMWS_v10UsrPwdValAddParSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar ;
			}
			set {
				if ( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar == null )
				{
					gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = new GxObjectCollection( context, "GAMWS_v10UsrPwdValAddParSDT", "http://gxportal.com/", "SdtGAMWS_v10UsrPwdValAddParSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar =  value;
			}
		
		}

		/// <summary>
		/// Interface-typed access to the same field, hidden from XML and SOAP serialization so the
		/// collection is mapped only once.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		public IGxCollection gxTpr_Gamusraddpar
		{
			get {
				if ( gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar == null )
				{
					gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = new GxObjectCollection( context, "GAMWS_v10UsrPwdValAddParSDT", "http://gxportal.com/", "SdtGAMWS_v10UsrPwdValAddParSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar ;
			}
			set {
				gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = value;
			}
		
		}
		public void gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar_SetNull()
		{
			gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar = null;
		}

		public bool gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar_IsNull()
		{
			if (gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar == null)
			{
				return true;
			}
			return false;
		}

		public override void ToJSON()
		{
			this.ToJSON( true) ;
		}

		/// <summary>
		/// The login and password are always added, and the parameter collection only when it
		/// exists.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GAMUsrLogin", gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin, false);

			AddObjectProperty("GAMUsrPwd", gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd, false);
			if (gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar != null)
			{
				AddObjectProperty("GAMUsrAddPar", gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar, false);
			}
			return  ;
		}

		#region "initialization"
		/// <summary>
		/// Resets only the strings and the tag name; the collection stays null until first use.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin = "";

			gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd = "";

			sTagName = "";
		}
		#endregion

		#region "variable declaration"
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtGAMWS_v10LoginInSDT_Gamusrlogin;
		protected string gxTv_SdtGAMWS_v10LoginInSDT_Gamusrpwd;
		protected string sTagName;
		/// <summary>
		/// Records the collection's item type alongside the interface-typed field.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v10UsrPwdValAddParSDT ))]
		protected IGxCollection gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar=null ;
		#endregion
		#region "backward compatibility"
		/// <summary>
		/// An empty subclass that serves as the XmlArrayItem type for the alternate element name,
		/// so items read under that name are still parameter items.
		/// </summary>
		public class gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar_SdtGAMWS_v10UsrPwdValAddParSDT_80compatibility : SdtGAMWS_v10UsrPwdValAddParSDT
		{
			public gxTv_SdtGAMWS_v10LoginInSDT_Gamusraddpar_SdtGAMWS_v10UsrPwdValAddParSDT_80compatibility( ) : base()
			{ }
		}
		#endregion
	}
	#endregion
}
