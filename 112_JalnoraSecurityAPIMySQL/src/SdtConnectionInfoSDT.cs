/*
 * Holds connection details as eight strings (name, repository name, GUID and namespace, type,
 * language, user name and password) plus a collection of id/value property items, and converts
 * them to and from XML and JSON. There are two XML routes. ToXml and FromXml go through
 * XmlSerializer and the attributes on the gxTpr_ properties, while readxml and writexml walk the
 * elements by hand through the GeneXus reader and writer. ToJSON hands each field to
 * AddObjectProperty. The property collection starts null and is created lazily by the getters and
 * by readxml, so the null checks in writexml and ToJSON decide whether Properties is emitted.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.Http.Client;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
	[XmlSerializerFormat]
	[XmlRoot(ElementName="ConnectionInfoSDT")]
	[XmlType(TypeName="ConnectionInfoSDT" ,Namespace="jalnora.security" )]
	[XmlInclude(typeof(SdtConnectionInfoSDT_Property))]
	[Serializable]
	public class SdtConnectionInfoSDT : GxUserType
	{
		/// <summary>
		/// Sets every string to empty so a new instance has no null string fields; it leaves the
		/// property collection null and does not assign context.
		/// </summary>
		public SdtConnectionInfoSDT( )
		{
			/* Constructor for serialization */
			gxTv_SdtConnectionInfoSDT_Name = "";

			gxTv_SdtConnectionInfoSDT_Repositoryname = "";

			gxTv_SdtConnectionInfoSDT_Repositoryguid = "";

			gxTv_SdtConnectionInfoSDT_Repositorynamespace = "";

			gxTv_SdtConnectionInfoSDT_Type = "";

			gxTv_SdtConnectionInfoSDT_Language = "";

			gxTv_SdtConnectionInfoSDT_Username = "";

			gxTv_SdtConnectionInfoSDT_Userpassword = "";


		}

		/// <summary>
		/// Runs initialize, which resets the strings and sTagName but not the collection. The
		/// context stored here is the one that lazily created collections and readxml error
		/// reporting use.
		/// </summary>
		public SdtConnectionInfoSDT(IGxContext context)
		{
			this.context = context;	
			initialize();
		}

		#region Json
		/// <summary>
		/// Static and shared by all instances. Within this class it is only ever created, never
		/// filled, so JsonMap returns null for every key.
		/// </summary>
		private static Hashtable mapper;
		public override string JsonMap(string value)
		{
			if (mapper == null)
			{
				mapper = new Hashtable();
			}
			return (string)mapper[value]; ;
		}

		/// <summary>
		/// Serializes through XmlSerializer with sNameSpace as both the default namespace and the
		/// unprefixed xmlns, so element names come from the XmlElement and XmlArray attributes on
		/// the gxTpr_ properties. Passing includeHeader as false drops the XML declaration.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			String serialized;
			XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
			MemoryStream stream = new MemoryStream();
			XmlWriter xmlWriter = XmlWriter.Create(stream,new XmlWriterSettings(){
				OmitXmlDeclaration = !includeHeader
			});
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", sNameSpace);
			xs.Serialize(xmlWriter, this, ns);
			// Rewinds the memory stream so the reader returns the serialized text from its start.
			stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(stream);
			serialized = reader.ReadToEnd();
			stream.Close();
			return serialized;
		}

		/// <summary>
		/// Blank or whitespace-only input leaves the object untouched, and s must not be null
		/// because Trim is called on it. The text is deserialized into a temporary instance under
		/// the fixed jalnora.security namespace. Its values are then copied into this object, so
		/// existing references to it see the new data.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if ( s.Trim().Length == 0 ) return;
			SdtConnectionInfoSDT tmp1;
			XmlSerializer xs = new XmlSerializer(this.GetType(), "jalnora.security");
			var stringReader = new StringReader(s);
			tmp1 = (SdtConnectionInfoSDT)xs.Deserialize(stringReader);
			stringReader.Close();
			SdtConnectionInfoSDT obj = this;
			obj.gxTpr_Name = tmp1.gxTpr_Name;
			obj.gxTpr_Repositoryname = tmp1.gxTpr_Repositoryname;
			obj.gxTpr_Repositoryguid = tmp1.gxTpr_Repositoryguid;
			obj.gxTpr_Repositorynamespace = tmp1.gxTpr_Repositorynamespace;
			obj.gxTpr_Type = tmp1.gxTpr_Type;
			obj.gxTpr_Language = tmp1.gxTpr_Language;
			obj.gxTpr_Username = tmp1.gxTpr_Username;
			obj.gxTpr_Userpassword = tmp1.gxTpr_Userpassword;
			// The collection is taken over by reference from the temporary instance and replaces
			// any collection this object held.
			obj.gxTpr_Properties = tmp1.gxTpr_Properties;
		}

		/// <summary>
		/// Returns a positive value on success and a negative one on failure. sTagName records the
		/// opening element so the loop can stop at its matching end tag. When IsSimple is non-zero,
		/// the body is skipped, 1 is returned and all fields are unchanged.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if ( ! ( (oReader.IsSimple != 0) ) )
			{
				GXSoapError = (short)(oReader.Read());
				nOutParmCount = 0;
				// The loop keeps going while the current node's name differs from the opening tag
				// or its NodeType is 1. It also stops once a read or an unknown element makes
				// GXSoapError non-positive.
				while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
				{
					// The checks below are sequential ifs, not else-ifs. After one field is read
					// the reader has moved on, so a later check in this order can consume the
					// following element in the same pass.
					readOk = 0;
					if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
					{
						gxTv_SdtConnectionInfoSDT_Name = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepositoryName") )
					{
						gxTv_SdtConnectionInfoSDT_Repositoryname = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepositoryGUID") )
					{
						gxTv_SdtConnectionInfoSDT_Repositoryguid = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "RepositoryNameSpace") )
					{
						gxTv_SdtConnectionInfoSDT_Repositorynamespace = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Type") )
					{
						gxTv_SdtConnectionInfoSDT_Type = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Language") )
					{
						gxTv_SdtConnectionInfoSDT_Language = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
					{
						gxTv_SdtConnectionInfoSDT_Username = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "UserPassword") )
					{
						gxTv_SdtConnectionInfoSDT_Userpassword = oReader.Value;
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// An empty Properties element leaves a new, empty collection. Otherwise the
					// collection reads its own Property children, and its result becomes the error
					// code.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Properties") )
					{
						if ( gxTv_SdtConnectionInfoSDT_Properties == null )
						{
							gxTv_SdtConnectionInfoSDT_Properties = new GxObjectCollection( context, "ConnectionInfoSDT.Property", "jalnora.security", "SdtConnectionInfoSDT_Property", "Jalnora.Security.API.MySQL");
						}
						if ( oReader.IsSimple == 0 )
						{
							GXSoapError = (short)(gxTv_SdtConnectionInfoSDT_Properties.readxmlcollection(oReader, "Properties", "Property"));
						}
						if ( GXSoapError > 0 )
						{
							readOk = 1;
						}
						GXSoapError = (short)(oReader.Read());
					}
					// nOutParmCount counts loop passes so a failure reports its position. For
					// example, an unrecognized element in the third pass makes the method return
					// -3, and that element's raw XML is appended to context.sSOAPErrMsg.
					nOutParmCount = (short)(nOutParmCount+1);
					if ( readOk == 0 )
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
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
		/// Writes the fields in a fixed order, Name through UserPassword and then Properties.
		/// Values are right-trimmed, so trailing spaces do not survive a write and read cycle.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
			{
				sName = "ConnectionInfoSDT";
			}
			if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
			{
				sNameSpace = "jalnora.security";
			}
			oWriter.WriteStartElement(sName);
			// A namespace starting with the 10-character marker "[*:nosend]" means the enclosing
			// element already declared it. No xmlns is written and the marker is stripped, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security".
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Name));
			// When the outer namespace differs, each field element declares jalnora.security
			// itself so that it still lands in that namespace.
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepositoryName", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Repositoryname));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepositoryGUID", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Repositoryguid));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("RepositoryNameSpace", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Repositorynamespace));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Type));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Language", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Language));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Username));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("UserPassword", StringUtil.RTrim( gxTv_SdtConnectionInfoSDT_Userpassword));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// A null collection writes no Properties element at all, so readxml on a fresh
			// instance then leaves the field null as well.
			if ( gxTv_SdtConnectionInfoSDT_Properties != null )
			{
				string sNameSpace1=sNameSpace;
				// In the default namespace, the marker stops the collection from repeating xmlns.
				// Otherwise the collection declares jalnora.security explicitly.
				if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
				{
					sNameSpace1 = "[*:nosend]"+"jalnora.security";
				}
				else
				{
					sNameSpace1 = "jalnora.security";
				}
				gxTv_SdtConnectionInfoSDT_Properties.writexmlcollection(oWriter, "Properties", sNameSpace1, "Property", sNameSpace1);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return;
		}

		/// <summary>
		/// Properties is added only when the field is already non-null. The field is read directly
		/// rather than through gxTpr_Properties, so no empty collection is created just to
		/// serialize it and the key is simply absent.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("Name", gxTv_SdtConnectionInfoSDT_Name, false);
			AddObjectProperty("RepositoryName", gxTv_SdtConnectionInfoSDT_Repositoryname, false);
			AddObjectProperty("RepositoryGUID", gxTv_SdtConnectionInfoSDT_Repositoryguid, false);
			AddObjectProperty("RepositoryNameSpace", gxTv_SdtConnectionInfoSDT_Repositorynamespace, false);
			AddObjectProperty("Type", gxTv_SdtConnectionInfoSDT_Type, false);
			AddObjectProperty("Language", gxTv_SdtConnectionInfoSDT_Language, false);
			AddObjectProperty("UserName", gxTv_SdtConnectionInfoSDT_Username, false);
			AddObjectProperty("UserPassword", gxTv_SdtConnectionInfoSDT_Userpassword, false);
			if ( gxTv_SdtConnectionInfoSDT_Properties != null)
			{
				AddObjectProperty("Properties", gxTv_SdtConnectionInfoSDT_Properties, false);
			}

			return;
		}
		#endregion

		#region Properties


		[  XmlElement(ElementName="Name")]
		[  SoapElement(ElementName="Name" )]
		public string gxTpr_Name
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Name; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Name = value;
			}
		}

		[  XmlElement(ElementName="RepositoryName")]
		[  SoapElement(ElementName="RepositoryName" )]
		public string gxTpr_Repositoryname
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Repositoryname; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Repositoryname = value;
			}
		}

		[  XmlElement(ElementName="RepositoryGUID")]
		[  SoapElement(ElementName="RepositoryGUID" )]
		public string gxTpr_Repositoryguid
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Repositoryguid; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Repositoryguid = value;
			}
		}

		[  XmlElement(ElementName="RepositoryNameSpace")]
		[  SoapElement(ElementName="RepositoryNameSpace" )]
		public string gxTpr_Repositorynamespace
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Repositorynamespace; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Repositorynamespace = value;
			}
		}

		[  XmlElement(ElementName="Type")]
		[  SoapElement(ElementName="Type" )]
		public string gxTpr_Type
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Type; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Type = value;
			}
		}

		[  XmlElement(ElementName="Language")]
		[  SoapElement(ElementName="Language" )]
		public string gxTpr_Language
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Language; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Language = value;
			}
		}

		[  XmlElement(ElementName="UserName")]
		[  SoapElement(ElementName="UserName" )]
		public string gxTpr_Username
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Username; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Username = value;
			}
		}

		[  XmlElement(ElementName="UserPassword")]
		[  SoapElement(ElementName="UserPassword" )]
		public string gxTpr_Userpassword
		{
			get { 
				return gxTv_SdtConnectionInfoSDT_Userpassword; 
			}
			set { 
				gxTv_SdtConnectionInfoSDT_Userpassword = value;
			}
		}

		/// <summary>
		/// View of the collection used by XmlSerializer. Items may appear as Property, or as
		/// ConnectionInfoSDT.Property, which is deserialized into the nested compatibility
		/// subclass. The getter casts to GxObjectCollection, so it throws InvalidCastException if
		/// gxTpr_Properties was given a different IGxCollection implementation.
		/// </summary>
		[  XmlArray(ElementName="Properties")]
		[  XmlArrayItemAttribute(Type=typeof( SdtConnectionInfoSDT_Property ), ElementName="Property"  , IsNullable=false)]
		[  XmlArrayItemAttribute(Type=typeof( gxTv_SdtConnectionInfoSDT_Properties_SdtConnectionInfoSDT_Property_80compatibility ), ElementName="ConnectionInfoSDT.Property"  , IsNullable=false)]
		[  SoapElement(ElementName="Properties" )]
		public GxObjectCollection gxTpr_Properties_GxObjectCollection
		{
			get {
				if ( gxTv_SdtConnectionInfoSDT_Properties == null )
				{
					gxTv_SdtConnectionInfoSDT_Properties = new GxObjectCollection( context, "ConnectionInfoSDT.Property", "jalnora.security", "SdtConnectionInfoSDT_Property", "Jalnora.Security.API.MySQL");
				}
				return (GxObjectCollection) gxTv_SdtConnectionInfoSDT_Properties;
			}
			// Assigning null here stores null, and a later get then creates a new empty
			// collection.
			set {
				if ( gxTv_SdtConnectionInfoSDT_Properties == null )
				{
					gxTv_SdtConnectionInfoSDT_Properties = new GxObjectCollection( context, "ConnectionInfoSDT.Property", "jalnora.security", "SdtConnectionInfoSDT_Property", "Jalnora.Security.API.MySQL");
				}
				gxTv_SdtConnectionInfoSDT_Properties = value;
			}
		}



		/// <summary>
		/// The getter never returns null because it creates an empty collection on demand. The
		/// setter stores whatever it is given, including null.
		/// </summary>
		[  XmlIgnore]
		[  SoapIgnore]
		public GeneXus.Utils.IGxCollection gxTpr_Properties
		{
			get {
				if ( gxTv_SdtConnectionInfoSDT_Properties == null )
				{
					gxTv_SdtConnectionInfoSDT_Properties = new GxObjectCollection( context, "ConnectionInfoSDT.Property", "jalnora.security", "SdtConnectionInfoSDT_Property", "Jalnora.Security.API.MySQL");
				}
				return gxTv_SdtConnectionInfoSDT_Properties;
			}
			set {
				gxTv_SdtConnectionInfoSDT_Properties = value;
			}
		}

		/// <summary>
		/// Together with the IsNull check, lets callers tell an absent collection from an empty
		/// one, since reading through the getters would create one.
		/// </summary>
		public void gxTv_SdtConnectionInfoSDT_Properties_SetNull()
		{
			gxTv_SdtConnectionInfoSDT_Properties = null;
		}
		public bool gxTv_SdtConnectionInfoSDT_Properties_IsNull()
		{
			if (gxTv_SdtConnectionInfoSDT_Properties == null)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Also clears sTagName, the scratch field readxml uses. The collection is left as is, so
		/// calling this on a populated object keeps its Properties.
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtConnectionInfoSDT_Name = "";
			gxTv_SdtConnectionInfoSDT_Repositoryname = "";
			gxTv_SdtConnectionInfoSDT_Repositoryguid = "";
			gxTv_SdtConnectionInfoSDT_Repositorynamespace = "";
			gxTv_SdtConnectionInfoSDT_Type = "";
			gxTv_SdtConnectionInfoSDT_Language = "";
			gxTv_SdtConnectionInfoSDT_Username = "";
			gxTv_SdtConnectionInfoSDT_Userpassword = "";
			sTagName = "";
			return  ;
		}
		#endregion

		#region Declaration
		[ObjectCollection(ItemType=typeof( SdtConnectionInfoSDT_Property ))]
		protected IGxCollection gxTv_SdtConnectionInfoSDT_Properties=null ;
	
		/// <summary>
		/// readOk, nOutParmCount and sTagName are per-instance scratch state for readxml, so
		/// readxml must not run on the same instance from two threads at once.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected string gxTv_SdtConnectionInfoSDT_Name;
		protected string gxTv_SdtConnectionInfoSDT_Repositoryname;
		protected string gxTv_SdtConnectionInfoSDT_Repositoryguid;
		protected string gxTv_SdtConnectionInfoSDT_Repositorynamespace;
		protected string gxTv_SdtConnectionInfoSDT_Type;
		protected string gxTv_SdtConnectionInfoSDT_Language;
		protected string gxTv_SdtConnectionInfoSDT_Username;
		protected string gxTv_SdtConnectionInfoSDT_Userpassword;
		#endregion

		/// <summary>
		/// Adds no members. It lets XmlSerializer map items named ConnectionInfoSDT.Property onto a
		/// distinct type that is still a SdtConnectionInfoSDT_Property.
		/// </summary>
		public class gxTv_SdtConnectionInfoSDT_Properties_SdtConnectionInfoSDT_Property_80compatibility : SdtConnectionInfoSDT_Property 
		{
			public gxTv_SdtConnectionInfoSDT_Properties_SdtConnectionInfoSDT_Property_80compatibility( )
			{
				/* Constructor for serialization */
			}
		}
	}
}
