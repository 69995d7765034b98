/*
 * Holds one user's code, first name, last name and email, along with three collections:
 * properties, attributes and role strings. It converts the user to and from XML and JSON. ToXml
 * and FromXml pass the whole object through XmlSerializer. The readxml and writexml methods stream
 * one element at a time through the GeneXus reader and writer, and ToJSON adds each value as a
 * named property. The collections stay null until a getter or readxml creates them, and every
 * writer leaves out a null collection. A REST wrapper exposes the same values under a data
 * contract and forwards each property to the wrapped instance.
 */
using System;
using System.Collections;
using System.IO;
using System.ServiceModel;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using System.Runtime.Serialization;
using GeneXus.Http.Server.Internal;

namespace Jalnora.Security.API.MySQL {
	[XmlSerializerFormat]
	[XmlRoot(ElementName="GAMWS_v20LoginOutUserSDT")]
	[XmlType(TypeName="GAMWS_v20LoginOutUserSDT" , Namespace="GAM" )]
	[XmlInclude(typeof(SdtGAMWS_v20LoginOutUserPropSDT))]
	[XmlInclude(typeof(SdtGAMWS_v20LoginOutUserAttSDT))]
	[Serializable]
	public class SdtGAMWS_v20LoginOutUserSDT : GxUserType
	{
      		/// <summary>
      		/// Static, so every instance shares this one table. It is created empty on first use.
      		/// </summary>
      		private static Hashtable mapper;
      		public override string JsonMap(string value)
      		{
      			if (mapper == null)
      			{
       				mapper = new Hashtable();
      			}
      			// A Hashtable returns null for a key it does not hold, so a missing key makes this
      			// cast yield null rather than throw.
      			return (string)mapper[value]; ;
      		}

		/// <summary>
		/// Parameterless path used by serializers. It sets the strings to empty so they never start
		/// as null, but it does not assign a context.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Code = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Email = "";
		}

		/// <summary>
		/// The context is stored before initialize runs. Collections created later on demand
		/// receive this context.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Externals

		/// <summary>
		/// The name and includeState arguments are not read. The output namespace comes only from
		/// sNameSpace, and the XML declaration is omitted unless includeHeader is true.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String s;
			XmlSerializer ser = new XmlSerializer( this.GetType(), sNameSpace );
			MemoryStream stream = new MemoryStream( );
			XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			ser.Serialize(writer, this, ns);
			// Writing leaves the stream position at the end, so the stream must be rewound or the
			// reader would return an empty string.
			stream.Seek(0,SeekOrigin.Begin);
			StreamReader sr = new StreamReader( stream );
			s = sr.ReadToEnd( );
			stream.Close();

			return s ;
		}

		/// <summary>
		/// An empty or whitespace-only string returns without touching any field. A null string
		/// throws on Trim.
		/// </summary>
		public override void FromXml( string s, string name )
		{
			if (s.Trim().Length == 0)
				return;
			SdtGAMWS_v20LoginOutUserSDT sdt;
			// The XML is parsed into a temporary instance under the fixed "GAM" namespace. Its
			// values are then copied field by field, so this object keeps its identity and its
			// context.
			XmlSerializer ser = new XmlSerializer( this.GetType(), "GAM" );
			StringReader sr = new StringReader(s);
			sdt = (SdtGAMWS_v20LoginOutUserSDT) (ser.Deserialize(sr));

			sr.Close();

			this.gxTpr_Code = sdt.gxTpr_Code;
			this.gxTpr_Firstname = sdt.gxTpr_Firstname;
			this.gxTpr_Lastname = sdt.gxTpr_Lastname;
			this.gxTpr_Email = sdt.gxTpr_Email;
			// The collection references themselves are taken from the temporary instance. Their
			// items are not copied.
			this.gxTpr_Properties = sdt.gxTpr_Properties;
			this.gxTpr_Attributes = sdt.gxTpr_Attributes;
			this.gxTpr_Roles = sdt.gxTpr_Roles;
		}


		/// <summary>
		/// Records the opening tag name, then consumes child elements until the matching closing
		/// tag is reached or a read returns 0 or less. When IsSimple is not 0, nothing is read and
		/// 1 is returned.
		/// </summary>
		public override short readxml( GeneXus.XML.GXXMLReader oReader, string sName )
		{
			short readcount = 1;
			sTagName = oReader.Name;
			if ( oReader.IsSimple == 0 )
			{
				readcount = oReader.Read();
				nOutParmCount = 0;
				// The loop runs while the current name differs from the outer tag, or while the
				// node type is 1. It therefore ends on the node with the outer name that is not of
				// type 1, or when a read returns 0 or less.
				while ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0 || (oReader.NodeType == 1)) && (readcount > 0) )
				{
					// Cleared on each pass. If no branch below matches the current node, it stays
					// 0 and the pass is reported as an error.
					readOk = 0;
					// These are separate ifs, not else-ifs. After one branch advances the reader,
					// the next test sees the new node, so consecutive elements in this order can
					// be consumed in a single pass.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
					{
						gxTv_SdtGAMWS_v20LoginOutUserSDT_Code = oReader.Value;
						// Reflects the result of the previous read, checked before this element
						// advances the reader.
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FirstName") )
					{
						gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname = oReader.Value;
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LastName") )
					{
						gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname = oReader.Value;
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Email") )
					{
						gxTv_SdtGAMWS_v20LoginOutUserSDT_Email = oReader.Value;
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Properties") )
					{
						// The collection is created before its items are read. An empty Properties
						// element therefore leaves a non-null, empty collection.
						if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties == null )
						{
							gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = new GxObjectCollection(context, "GAMWS_v20LoginOutUserPropSDT", "GAM", "SdtGAMWS_v20LoginOutUserPropSDT", "Jalnora.Security.API.MySQL" );
						}
						if ( oReader.IsSimple == 0 )
						{
							// Item elements named "item" are read by the collection itself, which
							// returns its own read count.
							readcount = gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties.readxmlcollection(oReader, "Properties" , "item"  );
						}
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Attributes") )
					{
						if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes == null )
						{
							gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = new GxObjectCollection(context, "GAMWS_v20LoginOutUserAttSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttSDT", "Jalnora.Security.API.MySQL" );
						}
						if ( oReader.IsSimple == 0 )
						{
							readcount = gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes.readxmlcollection(oReader, "Attributes" , "item"  );
						}
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Roles") )
					{
						if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles == null )
						{
							// Roles hold plain strings, so a simple collection without a context
							// or item type is used.
							gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = new GxSimpleCollection();
						}
						if ( oReader.IsSimple == 0 )
						{
							readcount = gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles.readxmlcollection(oReader, "Roles" , "item"  );
						}
						if ( readcount > 0 )
						{
							readOk = 1;
						}
						readcount = oReader.Read();
					}
					// Counts the passes so that an error can be reported by its position.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						// Worked example: an unrecognised element on the third pass gives
						// nOutParmCount 3, so -3 is returned. The loop also stops because
						// readcount is no longer above 0.
						context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( );
						context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
						readcount = (short)(nOutParmCount*-1);
					}
				}
			}
			return readcount ;
		}

		public override void writexml( GeneXus.XML.GXXMLWriter  oWriter, string sName, string sNameSpace )
		{
			// Writing defaults to including state.
			this.writexml( oWriter, sName, sNameSpace, true);
		}

		public override void writexml( GeneXus.XML.GXXMLWriter  oWriter, string sName, string sNameSpace, bool sIncludeState)
		{

			String sNameSpace1;
			// A blank name or namespace falls back to the type's own element name or to "GAM".
			if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
			{
				sName = "GAMWS_v20LoginOutUserSDT";
			}
			if ( String.IsNullOrEmpty( StringUtil.RTrim( sNameSpace)) )
			{
				sNameSpace = "GAM";
			}
			oWriter.WriteStartElement( sName);
			// The 10-character "[*:nosend]" prefix suppresses the xmlns attribute on the outer
			// element. The prefix is then stripped, so "[*:nosend]GAM" (13 characters) leaves
			// Right(…, 3), which is "GAM".
			if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			// Scalar values are right-trimmed on output. When the effective namespace is not GAM,
			// each scalar element is followed by an xmlns="GAM" attribute write.
			oWriter.WriteElement("Code", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserSDT_Code));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			oWriter.WriteElement("Email", StringUtil.RTrim( gxTv_SdtGAMWS_v20LoginOutUserSDT_Email));
			if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "GAM");
			}
			if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties != null )
			{
				// When the outer namespace is already GAM, the prefixed form is passed so the
				// collection does not repeat the declaration. A non-null but empty collection is
				// still written.
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties.writexmlcollection(oWriter, "Properties", sNameSpace1, "item", sNameSpace1);
			}
			if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes.writexmlcollection(oWriter, "Attributes", sNameSpace1, "item", sNameSpace1);
			}
			if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles != null )
			{
				if ( StringUtil.StrCmp(sNameSpace, "GAM") == 0 )
				{
					sNameSpace1 = "[*:nosend]GAM";
				}
				else
				{
					sNameSpace1 = "GAM";
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles.writexmlcollection(oWriter, "Roles", sNameSpace1, "item", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON( )
		{
			// Defaults to including state.
			ToJSON(true) ;
			return;
		}
		/// <summary>
		/// includeState is not read. The four strings are always added, but a collection is added
		/// only if non-null. Reading a collection getter beforehand creates it and makes it appear
		/// here.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Code", gxTv_SdtGAMWS_v20LoginOutUserSDT_Code, false);


			AddObjectProperty("FirstName", gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname, false);


			AddObjectProperty("LastName", gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname, false);


			AddObjectProperty("Email", gxTv_SdtGAMWS_v20LoginOutUserSDT_Email, false);

			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties != null)
			{
				AddObjectProperty("Properties", gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties, false);
			}

			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes != null)
			{
				AddObjectProperty("Attributes", gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes, false);
			}

			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles != null)
			{
				AddObjectProperty("Roles", gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles, false);
			}
		}
		#endregion

		#region Properties


		/// <summary>
		/// These accessors pass values straight through without trimming.
		/// </summary>
		[XmlElement(ElementName="Code")]
		[SoapElement(ElementName="Code")]
		public  string gxTpr_Code
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Code ;
			}

			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Code = value;
			}

		}

		[XmlElement(ElementName="FirstName")]
		[SoapElement(ElementName="FirstName")]
		public  string gxTpr_Firstname
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname ;
			}

			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname = value;
			}

		}

		[XmlElement(ElementName="LastName")]
		[SoapElement(ElementName="LastName")]
		public  string gxTpr_Lastname
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname ;
			}

			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname = value;
			}

		}

		[XmlElement(ElementName="Email")]
		[SoapElement(ElementName="Email")]
		public  string gxTpr_Email
		{
			get {
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Email ;
			}

			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Email = value;
			}

		}


		/// <summary>
		/// An empty subclass used only as a second array item type. The serializer therefore
		/// accepts items named either GAMWS_v20LoginOutUserPropSDT or "item". Instances of the base
		/// type are written as "item".
		/// </summary>
		public class gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties_SdtGAMWS_v20LoginOutUserPropSDT_80compatibility:SdtGAMWS_v20LoginOutUserPropSDT {}
		[XmlArray(ElementName="Properties")]
		[XmlArrayItem(ElementName="GAMWS_v20LoginOutUserPropSDT", Namespace="GAM", IsNullable=false , Type= typeof( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties_SdtGAMWS_v20LoginOutUserPropSDT_80compatibility ))]
		[SoapElement(ElementName="Properties")]
		[XmlArrayItem(ElementName="item", Namespace="GAM", IsNullable=false , Type= typeof( SdtGAMWS_v20LoginOutUserPropSDT ))]
		public GxObjectCollection gxTpr_Properties_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = new GxObjectCollection(context, "GAMWS_v20LoginOutUserPropSDT", "GAM", "SdtGAMWS_v20LoginOutUserPropSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties ;
			}
			set {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = new GxObjectCollection(context, "GAMWS_v20LoginOutUserPropSDT", "GAM", "SdtGAMWS_v20LoginOutUserPropSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = value;
			}
		}

		/// <summary>
		/// Hidden from the serializers. The getter never returns null because it creates the
		/// collection on demand. The setter may store null, which makes IsNull report true and the
		/// writers skip the collection.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public IGxCollection gxTpr_Properties
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = new GxObjectCollection(context, "GAMWS_v20LoginOutUserPropSDT", "GAM", "SdtGAMWS_v20LoginOutUserPropSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties ;
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = value;
			}

		}
 
		public void gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties = null;
		}

		/// <summary>
		/// Unlike the getter, this test does not create the collection.
		/// </summary>
		public bool gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties == null)
			{
				return true ;
			}
			return false;
		}

		public class gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes_SdtGAMWS_v20LoginOutUserAttSDT_80compatibility:SdtGAMWS_v20LoginOutUserAttSDT {}
		/// <summary>
		/// Same two-name arrangement as Properties: items are accepted as
		/// GAMWS_v20LoginOutUserAttSDT or "item".
		/// </summary>
		[XmlArray(ElementName="Attributes")]
		[XmlArrayItem(ElementName="GAMWS_v20LoginOutUserAttSDT", Namespace="GAM", IsNullable=false , Type= typeof( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes_SdtGAMWS_v20LoginOutUserAttSDT_80compatibility ))]
		[SoapElement(ElementName="Attributes")]
		[XmlArrayItem(ElementName="item", Namespace="GAM", IsNullable=false , Type= typeof( SdtGAMWS_v20LoginOutUserAttSDT ))]
		public GxObjectCollection gxTpr_Attributes_GxObjectCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = new GxObjectCollection(context, "GAMWS_v20LoginOutUserAttSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttSDT", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection)gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes ;
			}
			set {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = new GxObjectCollection(context, "GAMWS_v20LoginOutUserAttSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttSDT", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = value;
			}
		}

		[XmlIgnore, SoapIgnore]
		public IGxCollection gxTpr_Attributes
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = new GxObjectCollection(context, "GAMWS_v20LoginOutUserAttSDT", "GAM", "SdtGAMWS_v20LoginOutUserAttSDT", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes ;
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = value;
			}

		}
 
		public void gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes = null;
		}

		public bool gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes == null)
			{
				return true ;
			}
			return false;
		}

		/// <summary>
		/// Role items are plain strings in elements named "item", with no namespace given.
		/// </summary>
		[XmlArray(ElementName="Roles")]
		[SoapElement(ElementName="Roles")]
		[XmlArrayItem(ElementName="item", IsNullable=false , Type= typeof( string ))]
		public GxSimpleCollection gxTpr_Roles_GxSimpleCollection
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = new GxSimpleCollection();
				}
				return (GxSimpleCollection)gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles ;
			}
			set {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = new GxSimpleCollection();
				}
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = value;
			}
		}

		/// <summary>
		/// Never returns null. A role list that was never touched is materialised as empty on first
		/// read.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public IGxCollection gxTpr_Roles
		{
			get {
				if ( gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles == null )
				{
					gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = new GxSimpleCollection();
				}
				return gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles ;
			}
			set {
				gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = value;
			}

		}
 
		public void gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles_SetNull()
		{
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles = null;
		}

		public bool gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles_IsNull()
		{
			if (gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles == null)
			{
				return true ;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Resets the strings and the reader's tag name. Collections are left as they are.
		/// </summary>
		public void initialize( )
		{

			gxTv_SdtGAMWS_v20LoginOutUserSDT_Code = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname = "";
			gxTv_SdtGAMWS_v20LoginOutUserSDT_Email = "";
			sTagName = "";



			return  ;
		}



		#region Declaration

		/// <summary>
		/// Scratch state for readxml. It persists between calls, and each call resets it before
		/// use.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;

		 protected string gxTv_SdtGAMWS_v20LoginOutUserSDT_Firstname;
		 protected string gxTv_SdtGAMWS_v20LoginOutUserSDT_Lastname;
		protected string sTagName;
		 protected string gxTv_SdtGAMWS_v20LoginOutUserSDT_Code;

		 protected string gxTv_SdtGAMWS_v20LoginOutUserSDT_Email;
		/// <summary>
		/// The collections start null, which distinguishes "absent" from "empty" in writexml and
		/// ToJSON.
		/// </summary>
		[ObjectCollection(ItemType=typeof( string ))]
		 protected IGxCollection gxTv_SdtGAMWS_v20LoginOutUserSDT_Roles=null ;
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v20LoginOutUserPropSDT ))]
		 protected IGxCollection gxTv_SdtGAMWS_v20LoginOutUserSDT_Properties=null ;
		[ObjectCollection(ItemType=typeof( SdtGAMWS_v20LoginOutUserAttSDT ))]
		 protected IGxCollection gxTv_SdtGAMWS_v20LoginOutUserSDT_Attributes=null ;


		#endregion
	}
	#region Rest interface
	/// <summary>
	/// Exposes the wrapped user under a data contract named GAMWS_v20LoginOutUserSDT. Members are
	/// emitted in Order 0 to 6 and every property forwards to sdt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name=@"GAMWS_v20LoginOutUserSDT", Namespace="GAM")]
	public class SdtGAMWS_v20LoginOutUserSDT_RESTInterface : GxGenericCollectionItem<SdtGAMWS_v20LoginOutUserSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMWS_v20LoginOutUserSDT_RESTInterface() : base()
		{	
		}

		public SdtGAMWS_v20LoginOutUserSDT_RESTInterface( SdtGAMWS_v20LoginOutUserSDT psdt ) : base(psdt)
		{	
		}

		#region Rest Properties
		[System.Runtime.Serialization.DataMember(Name="Code", Order=0)]
		public  string gxTpr_Code
		{
			get { 
				return sdt.gxTpr_Code;

			}
			set { 
				 sdt.gxTpr_Code = value;
			}
		}

		/// <summary>
		/// FirstName and LastName are right-trimmed on read. Code and Email are returned unchanged.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name="FirstName", Order=1)]
		public  string gxTpr_Firstname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Firstname);

			}
			set { 
				 sdt.gxTpr_Firstname = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="LastName", Order=2)]
		public  string gxTpr_Lastname
		{
			get { 
				return StringUtil.RTrim( sdt.gxTpr_Lastname);

			}
			set { 
				 sdt.gxTpr_Lastname = value;
			}
		}

		[System.Runtime.Serialization.DataMember(Name="Email", Order=3)]
		public  string gxTpr_Email
		{
			get { 
				return sdt.gxTpr_Email;

			}
			set { 
				 sdt.gxTpr_Email = value;
			}
		}

		/// <summary>
		/// Each read wraps the wrapped object's current collection in a new generic collection.
		/// Because that getter creates the collection lazily, this never wraps null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name="Properties", Order=4)]
		public GxGenericCollection<SdtGAMWS_v20LoginOutUserPropSDT_RESTInterface> gxTpr_Properties
		{
			get {
				return new GxGenericCollection<SdtGAMWS_v20LoginOutUserPropSDT_RESTInterface>(sdt.gxTpr_Properties);
			}
			set { 
				// Incoming items are loaded into the existing collection of the wrapped object
				// rather than replacing its reference.
				value.LoadCollection(sdt.gxTpr_Properties);
			}
		}

		[System.Runtime.Serialization.DataMember(Name="Attributes", Order=5)]
		public GxGenericCollection<SdtGAMWS_v20LoginOutUserAttSDT_RESTInterface> gxTpr_Attributes
		{
			get {
				return new GxGenericCollection<SdtGAMWS_v20LoginOutUserAttSDT_RESTInterface>(sdt.gxTpr_Attributes);
			}
			set { 
				value.LoadCollection(sdt.gxTpr_Attributes);
			}
		}

		/// <summary>
		/// The role collection is cast on read. On write, the reference is assigned directly, so
		/// null is accepted.
		/// </summary>
		[System.Runtime.Serialization.DataMember(Name="Roles", Order=6)]
		public GxSimpleCollection gxTpr_Roles
		{
			get {
				return (GxSimpleCollection) sdt.gxTpr_Roles;
			}
			set { 
				 sdt.gxTpr_Roles = value;
			}
		}


		#endregion

		/// <summary>
		/// A typed view of the base item's Sdt. It is null until a constructor with an instance or
		/// checkSdt provides one.
		/// </summary>
		public SdtGAMWS_v20LoginOutUserSDT sdt
		{
			get { 
				return (SdtGAMWS_v20LoginOutUserSDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// Data contract deserialization creates the object without running its constructors, so
		/// sdt is null at this point. A fresh instance is created here so the property setters have
		/// a target. It comes from the parameterless constructor and has no context.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMWS_v20LoginOutUserSDT() ;
			}
		}
	}
	#endregion
}
