/*
 * Holds a login request made of a user login, a password and an optional collection of extra
 * parameter items, all in the GAM namespace, and converts it to and from XML and JSON for the
 * GeneXus runtime. ToXml and FromXml go through XmlSerializer and the property attributes, while
 * readxml and writexml use the runtime's reader and writer on the backing fields. The parameter
 * collection starts null and is created on demand by readxml or by either collection getter. XML
 * and JSON output include the collection only once it exists, and SetNull and IsNull let callers
 * drop it and test for that.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Programs;
using GeneXus.Http;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="GAMWSLoginInSDT")]
	[XmlType(TypeName="GAMWSLoginInSDT" , Namespace="GAM" )]
	[Serializable]
	[XmlSerializerFormat]
	[XmlInclude(typeof(Sdtgamwslogin_v10GAMWSLoginInAddParSDT))]
	public class Sdtgamwslogin_v10GAMWSLoginInSDT : GxUserType
	{
		/// <summary>
		/// Blanks the login and password; the collection stays null and the context is not assigned
		/// here.
		/// </summary>
		public Sdtgamwslogin_v10GAMWSLoginInSDT( )
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin = "" ;
			gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd = "" ;
		}

		public Sdtgamwslogin_v10GAMWSLoginInSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		/// <summary>
		/// Never filled in this class, so JsonMap returns null for every key.
		/// </summary>
		static Hashtable mapper;
		public override String JsonMap( String value )
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (String)mapper[value]; ;
		}

		/// <summary>
		/// Serializes via XmlSerializer into memory and reads the text back. The caller's namespace
		/// becomes the default one, and includeHeader false drops the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String sXMLValue;
			XmlSerializer sXMLSerializer = new XmlSerializer(this.GetType(), sNameSpace);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			XmlWriterSettings sXMLWriterSettings = new XmlWriterSettings(); 
			sXMLWriterSettings.OmitXmlDeclaration = !includeHeader; 
			System.Xml.XmlWriter sXMLWriter = XmlWriter.Create(ms, sXMLWriterSettings);
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			sXMLSerializer.Serialize(sXMLWriter, this, ns);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			System.IO.StreamReader sR = new System.IO.StreamReader(ms);
			sXMLValue = sR.ReadToEnd();
			ms.Close();
			return sXMLValue;
		}

		/// <summary>
		/// Blank input leaves everything unchanged; otherwise a temporary object is deserialized in
		/// the GAM namespace and its values are copied here. The collection is taken through the
		/// temporary's getter, which creates an empty one when the input had none, so after a
		/// non-blank call the field is not null.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return; 
			Sdtgamwslogin_v10GAMWSLoginInSDT sdt;
			XmlSerializer sXMLSerializer = new XmlSerializer(this.GetType(), "GAM");
			System.IO.StringReader stringReader = new System.IO.StringReader(s);
			sdt = (Sdtgamwslogin_v10GAMWSLoginInSDT) (sXMLSerializer.Deserialize(stringReader));
			stringReader.Close();
			Sdtgamwslogin_v10GAMWSLoginInSDT t = this;
			t.gxTpr_Gamusrlogin = sdt.gxTpr_Gamusrlogin;
			t.gxTpr_Gamusrpwd = sdt.gxTpr_Gamusrpwd;
			t.gxTpr_Gamusraddpar = sdt.gxTpr_Gamusraddpar;
		}

		/// <summary>
		/// Stops at the first node named like the wrapper whose type is not 1, or when a read
		/// returns zero or less. A child matches only if its local name fits, its node type is not
		/// 2 and its namespace URI is exactly GAM, so the same names in another namespace count as
		/// unknown.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || oReader.NodeType == 1 ) && ( GXSoapError > 0 ) )
				{
					readOk = 0;
					if ( StringUtil.StrCmp2( oReader.LocalName, "GAMUsrLogin") && oReader.NodeType != 2 && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "GAMUsrPwd") && oReader.NodeType != 2 && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2( oReader.LocalName, "GAMUsrAddPar") && oReader.NodeType != 2 && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
					{
						// Creates the collection the first time GAMUsrAddPar is seen, so
						// readxmlcollection has a target.
						if ( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar == null )
						{
							gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = new GxObjectCollection(context, "GAMWSLoginInAddParSDT", "GAM", "Sdtgamwslogin_v10GAMWSLoginInAddParSDT", "Jalnora.Security.API.MySQL");
						}
						// A simple GAMUsrAddPar is not handed to the collection reader, so the
						// collection stays as it was and GXSoapError keeps its earlier value.
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar.readxmlcollection(oReader, "GAMUsrAddPar", "GAMWSLoginInAddParSDT");
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					// A pass with no match appends an error to context.sSOAPErrMsg and returns
					// minus the pass count; for example, an unknown child on the second pass gives
					// -2.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace )
		{
			writexml(oWriter, sName, sNameSpace, true);
		}

		/// <summary>
		/// A blank name defaults to GAMWSLoginInSDT and a blank namespace to GAM. A leading
		/// [*:nosend] marker is stripped and suppresses the wrapper's xmlns. Login and password are
		/// right-trimmed, and each gets an xmlns of GAM when the effective namespace differs from
		/// it.
		/// </summary>
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sXNS ;
			if (String.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "GAMWSLoginInSDT";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") == 0)
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			else
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			oWriter.WriteElement("GAMUsrLogin", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("GAMUsrPwd", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd));
			if (StringUtil.StrCmp(sNameSpace, "GAM") != 0)
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			// The collection is written only when it exists. When the wrapper is already in GAM,
			// the marker-prefixed namespace is passed so the collection does not repeat the
			// declaration; otherwise plain GAM is passed and declared.
			if ( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar != null)
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sXNS = "[*:nosend]GAM" ;
				}
				else
				{
					sXNS = "GAM" ;
				}
				gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar.writexmlcollection(oWriter, "GAMUsrAddPar", sXNS, "GAMWSLoginInAddParSDT", sXNS);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			ToJSON(true);
		}

		/// <summary>
		/// Adds the login and password untrimmed, and the collection only when it is not null,
		/// under their XML names.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GAMUsrLogin", gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin, false);
			AddObjectProperty("GAMUsrPwd", gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd, false);
			if (gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar != null)
			{
				AddObjectProperty("GAMUsrAddPar", gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar, false);
			}
		}

		[XmlElement(ElementName="GAMUsrLogin", Namespace="GAM")]
		[SoapElement(ElementName="GAMUsrLogin")]
		public string gxTpr_Gamusrlogin
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin; 
			}
			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin = value;
			}
		}

		[SoapElement(ElementName="GAMUsrPwd")]
		[XmlElement(ElementName="GAMUsrPwd", Namespace="GAM")]
		public string gxTpr_Gamusrpwd
		{
			get {
				return gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd; 
			}
			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd = value;
			}
		}

		/// <summary>
		/// XmlSerializer's view of the collection as an array of GAMWSLoginInAddParSDT items in
		/// GAM. Its getter creates an empty collection when none exists, so serializing through
		/// ToXml leaves the field non-null.
		/// </summary>
		[SoapElement(ElementName="GAMUsrAddPar")]
		[XmlArray(ElementName="GAMUsrAddPar", Namespace="GAM")]
		[XmlArrayItemAttribute(ElementName="GAMWSLoginInAddParSDT", Type= typeof( Sdtgamwslogin_v10GAMWSLoginInAddParSDT ), Namespace="GAM", IsNullable=false)]
		public GxObjectCollection gxTpr_Gamusraddpar_GxObjectCollection
		{
			get {
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar == null )
				{
					gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = new GxObjectCollection(context, "GAMWSLoginInAddParSDT", "GAM", "Sdtgamwslogin_v10GAMWSLoginInAddParSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)(gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar) ;
			}
			set {
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar == null )
				{
					gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = new GxObjectCollection(context, "GAMWSLoginInAddParSDT", "GAM", "Sdtgamwslogin_v10GAMWSLoginInAddParSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar =  value;
			}
		}

		/// <summary>
		/// Runtime view of the same field, hidden from the XML serializers. Its getter also creates
		/// the collection on demand, while its setter stores the value as given, including null.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public IGxCollection gxTpr_Gamusraddpar
		{
			get {
				if ( gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar == null )
				{
					gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = new GxObjectCollection(context, "GAMWSLoginInAddParSDT", "GAM", "Sdtgamwslogin_v10GAMWSLoginInAddParSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar ;
			}
			set {
				gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = value;
			}
		}

		public void gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar_SetNull( )
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar = null;
			return  ;
		}

		/// <summary>
		/// Returns true only while the field is null. Both collection getters create it on demand,
		/// so reading either one before this call makes it return false.
		/// </summary>
		public bool gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar_IsNull( )
		{
			if (gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar == null)
			{
				return true ;
			}
			return false ;
		}
		/// <summary>
		/// Resets the login, password and sTagName; the collection is left as it is, and the
		/// SetNull method clears it.
		/// </summary>
		public void initialize( )
		{
			gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin = "";
			gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd = "";
			sTagName = "";
			return  ;
		}

		/// <summary>
		/// Adds no members and behaves exactly as its base type, under its own name.
		/// </summary>
		public class gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_80compatibility : Sdtgamwslogin_v10GAMWSLoginInAddParSDT
		{
			public gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar_Sdtgamwslogin_v10GAMWSLoginInAddParSDT_80compatibility()
			{
			}
		}
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrlogin;
		protected string gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusrpwd;
		protected string sTagName;
		/// <summary>
		/// Starts null, which is the state that IsNull, writexml and ToJSON test; the attribute
		/// names its item type.
		/// </summary>
		[ObjectCollection(ItemType=typeof( Sdtgamwslogin_v10GAMWSLoginInAddParSDT ))]
		protected IGxCollection gxTv_Sdtgamwslogin_v10GAMWSLoginInSDT_Gamusraddpar=null ;
	}
}
