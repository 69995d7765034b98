/*
 * Defines two serializable data types, each paired with a REST wrapper class. The first is an
 * environment record of five strings in the "jalnora.security" namespace. The second is a query
 * response that holds one nested user object. Each type can round-trip through XmlSerializer with
 * ToXml and FromXml, and can also be read and written element by element through the GeneXus XML
 * reader and writer. It turns itself into JSON by calling AddObjectProperty once per field. The
 * streaming readxml reports failure as a negative pass count and appends details to
 * context.sSOAPErrMsg. Each REST wrapper exposes the same fields as data members over a wrapped
 * instance, and creates an empty instance before data-contract deserialization fills it.
 */
using System;
using System.IO;
using System.Collections;
using GeneXus.Utils;
using GeneXus.Reports;
using GeneXus.Db;
using Jalnora.Security.API.Cryptography;
using Jalnora.Security.API.OAuthLib;
using Jalnora.Security.API.Cache;
using Jalnora.Security.API.DynamicCall;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.Xml;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
	[XmlRoot(ElementName="ApplicationCreateSDT.Environment")]
	[XmlType(TypeName="ApplicationCreateSDT.Environment" , Namespace="jalnora.security" )]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtApplicationCreateSDT_Environment : GxUserType
	{
		/// <summary>
		/// Used by XmlSerializer and the REST wrapper; it empties the five strings but sets no
		/// context and does not touch sTagName.
		/// </summary>
		public SdtApplicationCreateSDT_Environment( )
		{
			/* Constructor for serialization */
			gxTv_SdtApplicationCreateSDT_Environment_Guid = "";

			gxTv_SdtApplicationCreateSDT_Environment_Name = "";

			gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage = "";

			gxTv_SdtApplicationCreateSDT_Environment_Packagename = "";

			gxTv_SdtApplicationCreateSDT_Environment_Url = "";

		}

		/// <summary>
		/// The context is stored before initialize runs, so later readxml error messages and nested
		/// objects can use it.
		/// </summary>
		public SdtApplicationCreateSDT_Environment(IGxContext context)
		{
			this.context = context;
			initialize();
		}

		#region Json
		/// <summary>
		/// Static, so one table is shared by every instance of this class; the Hashtable indexer
		/// returns null for any key without an entry.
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

		#endregion
		/// <summary>
		/// Serializes the whole object with XmlSerializer, using sNameSpace as the default
		/// namespace registered under the empty prefix; the XML declaration is written only when
		/// includeHeader is true.
		/// </summary>
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xml;
			XmlSerializer xmlSerializer;
			MemoryStream mem;
			System.Xml.XmlWriter w;
			XmlSerializerNamespaces ns;
			StreamReader reader;
			xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			mem = new MemoryStream();
			System.Xml.XmlWriterSettings ws = new System.Xml.XmlWriterSettings();
			ws.OmitXmlDeclaration = !includeHeader;
			w = System.Xml.XmlWriter.Create(mem, ws);
			ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			xmlSerializer.Serialize(w, this, ns);
			// The stream must be rewound after serializing, otherwise ReadToEnd starts at the end
			// and returns an empty string.
			mem.Seek(0, System.IO.SeekOrigin.Begin);
			reader = new StreamReader(mem);
			xml = reader.ReadToEnd();
			mem.Close();
			return xml;
		}

		public override void FromXml(string s, string name)
		{
			// Blank or whitespace-only input leaves every field unchanged.
			if (s.Trim().Length == 0)
				return;
			SdtApplicationCreateSDT_Environment deserialized;
			XmlSerializer xmlSerializer;
			StringReader stringReader;
			// The namespace is fixed to "jalnora.security" whatever name is passed, so XML in
			// another namespace will not deserialize into this type.
			xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
			stringReader = new StringReader(s);
			deserialized = (SdtApplicationCreateSDT_Environment)xmlSerializer.Deserialize(stringReader);
			stringReader.Close();
			// Values are copied field by field into this instance rather than replacing it, so
			// references that callers already hold stay valid.
			SdtApplicationCreateSDT_Environment sObj;
			sObj = this;
			sObj.gxTpr_Guid = deserialized.gxTpr_Guid;
			sObj.gxTpr_Name = deserialized.gxTpr_Name;
			sObj.gxTpr_Programminglanguage = deserialized.gxTpr_Programminglanguage;
			sObj.gxTpr_Packagename = deserialized.gxTpr_Packagename;
			sObj.gxTpr_Url = deserialized.gxTpr_Url;
		}

		/// <summary>
		/// Streams child elements from oReader into the fields, stopping at the closing tag whose
		/// name was recorded on entry. It returns 1 or another positive reader status on success.
		/// It returns the negated pass count when a pass matches none of the five names; for
		/// example, an unknown element first met on the third pass returns -3.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			// Starts at 1, so a simple element with no children returns success without advancing
			// the reader.
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// The loop ends on a node named like the start tag unless its NodeType is 1, or as
				// soon as a Read or an error makes GXSoapError non-positive.
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					// Each of the five tests below checks whatever node is current after the
					// previous match advanced the reader, so several consecutive known elements
					// can be consumed in a single pass.
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "GUID"))
					{
						gxTv_SdtApplicationCreateSDT_Environment_Guid = oReader.Value;
						// A match counts only while the last Read still reported success.
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "Name"))
					{
						gxTv_SdtApplicationCreateSDT_Environment_Name = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "ProgrammingLanguage"))
					{
						gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "PackageName"))
					{
						gxTv_SdtApplicationCreateSDT_Environment_Packagename = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					if (StringUtil.StrCmp2(oReader.LocalName, "URL"))
					{
						gxTv_SdtApplicationCreateSDT_Environment_Url = oReader.Value;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					// Counts passes, not elements, and feeds the negative error code below.
					nOutParmCount = (short)((nOutParmCount + 1));
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						// A negative value both ends the loop and tells the caller on which pass
						// reading failed.
						GXSoapError = (short)(nOutParmCount * -1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the five fields as child elements under sName, with trailing spaces trimmed from
		/// each value; sIncludeState does not affect the output.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			// Unlike the response type, a blank namespace is not replaced here, so an empty xmlns
			// attribute is written on the start element.
			if (String.IsNullOrEmpty(StringUtil.RTrim(sName)))
			{
				sName = "ApplicationCreateSDT.Environment";
			}
			oWriter.WriteStartElement(sName);
			// A namespace with the "[*:nosend]" prefix means the parent already declared it: no
			// xmlns is written and the ten-character prefix is stripped, so
			// "[*:nosend]jalnora.security" becomes "jalnora.security" for the comparisons below.
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Environment_Guid));
			// After each child element, an xmlns attribute is written only when the effective
			// namespace differs from "jalnora.security".
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Environment_Name));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("ProgrammingLanguage", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("PackageName", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Environment_Packagename));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			oWriter.WriteElement("URL", StringUtil.RTrim( gxTv_SdtApplicationCreateSDT_Environment_Url));
			if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
			{
				oWriter.WriteAttribute("xmlns", "jalnora.security");
			}
			// Closes the element opened above, so every call leaves the writer at the same nesting
			// depth.
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// Values are added as stored, without the trailing-space trimming that writexml and the
		/// REST getters apply.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			AddObjectProperty("GUID", gxTv_SdtApplicationCreateSDT_Environment_Guid, false);

			AddObjectProperty("Name", gxTv_SdtApplicationCreateSDT_Environment_Name, false);

			AddObjectProperty("ProgrammingLanguage", gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage, false);

			AddObjectProperty("PackageName", gxTv_SdtApplicationCreateSDT_Environment_Packagename, false);

			AddObjectProperty("URL", gxTv_SdtApplicationCreateSDT_Environment_Url, false);
			return;
		}
		#region Properties

		/// <summary>
		/// Plain pass-through properties: no trimming or validation, and null is accepted and
		/// stored.
		/// </summary>
		[  SoapElement(ElementName="GUID" )]
		[XmlElement(ElementName="GUID"   )]
		public string gxTpr_Guid
		{
			get {
				return gxTv_SdtApplicationCreateSDT_Environment_Guid;
			}

			set {
				gxTv_SdtApplicationCreateSDT_Environment_Guid = value;
			}

		}

		[  SoapElement(ElementName="Name" )]
		[XmlElement(ElementName="Name"   )]
		public string gxTpr_Name
		{
			get {
				return gxTv_SdtApplicationCreateSDT_Environment_Name;
			}

			set {
				gxTv_SdtApplicationCreateSDT_Environment_Name = value;
			}

		}

		[  SoapElement(ElementName="ProgrammingLanguage" )]
		[XmlElement(ElementName="ProgrammingLanguage"   )]
		public string gxTpr_Programminglanguage
		{
			get {
				return gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage;
			}

			set {
				gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage = value;
			}

		}

		[  SoapElement(ElementName="PackageName" )]
		[XmlElement(ElementName="PackageName"   )]
		public string gxTpr_Packagename
		{
			get {
				return gxTv_SdtApplicationCreateSDT_Environment_Packagename;
			}

			set {
				gxTv_SdtApplicationCreateSDT_Environment_Packagename = value;
			}

		}

		[  SoapElement(ElementName="URL" )]
		[XmlElement(ElementName="URL"   )]
		public string gxTpr_Url
		{
			get {
				return gxTv_SdtApplicationCreateSDT_Environment_Url;
			}

			set {
				gxTv_SdtApplicationCreateSDT_Environment_Url = value;
			}

		}

		#endregion

		/// <summary>
		/// Resets the same five strings as the parameterless constructor and also clears sTagName.
		/// </summary>
		public void initialize()
		{
			gxTv_SdtApplicationCreateSDT_Environment_Guid = "";

			gxTv_SdtApplicationCreateSDT_Environment_Name = "";

			gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage = "";

			gxTv_SdtApplicationCreateSDT_Environment_Packagename = "";

			gxTv_SdtApplicationCreateSDT_Environment_Url = "";

			sTagName = "";
			return  ;
		}

		/// <summary>
		/// readOk, nOutParmCount and sTagName are scratch state for readxml, overwritten on each
		/// call.
		/// </summary>
		protected short readOk;
		protected short nOutParmCount;
		protected string gxTv_SdtApplicationCreateSDT_Environment_Guid;
		protected string gxTv_SdtApplicationCreateSDT_Environment_Name;
		protected string gxTv_SdtApplicationCreateSDT_Environment_Programminglanguage;
		protected string gxTv_SdtApplicationCreateSDT_Environment_Packagename;
		protected string sTagName;
		protected string gxTv_SdtApplicationCreateSDT_Environment_Url;

	}

	/// <summary>
	/// Exposes a wrapped SdtApplicationCreateSDT_Environment as a data contract whose members are
	/// serialized in the Order values given below.
	/// </summary>
	[DataContract(Name=@"ApplicationCreateSDT.Environment", Namespace="jalnora.security")]
	public class SdtApplicationCreateSDT_Environment_RESTInterface : GxGenericCollectionItem<SdtApplicationCreateSDT_Environment>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtApplicationCreateSDT_Environment_RESTInterface() : base()
		{
		}

		public SdtApplicationCreateSDT_Environment_RESTInterface(SdtApplicationCreateSDT_Environment psdt) : base(psdt)
		{
		}

		#region Properties

		/// <summary>
		/// The four string getters before URL return values with trailing spaces trimmed, while
		/// setters store values untrimmed.
		/// </summary>
		[DataMember(Name="GUID", Order=0)]
		public  string gxTpr_Guid
		{
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Guid);
				}

			set { 
					sdt.gxTpr_Guid = value;
				}

		}

		[DataMember(Name="Name", Order=1)]
		public  string gxTpr_Name
		{
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Name);
				}

			set { 
					sdt.gxTpr_Name = value;
				}

		}

		[DataMember(Name="ProgrammingLanguage", Order=2)]
		public  string gxTpr_Programminglanguage
		{
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Programminglanguage);
				}

			set { 
					sdt.gxTpr_Programminglanguage = value;
				}

		}

		[DataMember(Name="PackageName", Order=3)]
		public  string gxTpr_Packagename
		{
			get { 
					return StringUtil.RTrim(sdt.gxTpr_Packagename);
				}

			set { 
					sdt.gxTpr_Packagename = value;
				}

		}

		/// <summary>
		/// Unlike the other members, URL is returned untrimmed.
		/// </summary>
		[DataMember(Name="URL", Order=4)]
		public String gxTpr_Url
		{
			get { 
					return sdt.gxTpr_Url;
				}

			set { 
					sdt.gxTpr_Url = value;
				}

		}

		#endregion

		/// <summary>
		/// Typed view over the base Sdt storage; the cast assumes the stored object is this SDT
		/// type.
		/// </summary>
		public SdtApplicationCreateSDT_Environment sdt
		{
			get { 
					return (SdtApplicationCreateSDT_Environment)Sdt;
				}

			set { 
					Sdt = value;
				}

		}

		/// <summary>
		/// Runs before any data member is set, so the setters above always have a wrapped instance
		/// to write into; it is built with the parameterless constructor.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtApplicationCreateSDT_Environment() ;
			}
		}

	}

	/// <summary>
	/// Query response whose only field is a nested user object; XmlInclude lets XmlSerializer
	/// handle that nested type.
	/// </summary>
	[XmlRoot(ElementName="fql_query_response")]
	[XmlType(TypeName="fql_query_response" , Namespace="http://api.facebook.com/1.0/" )]
	[XmlInclude(typeof(SdtGAMfacebookUserAddSDT_user))]
	[XmlSerializerFormat]
	[Serializable]
	public class SdtGAMfacebookUserAddSDT : GxUserType
	{
		/// <summary>
		/// Leaves the user field null until something reads gxTpr_User or readxml meets a user
		/// element.
		/// </summary>
		public SdtGAMfacebookUserAddSDT( )
		{
			/* Constructor for serialization */
		}

		public SdtGAMfacebookUserAddSDT(IGxContext context)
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
			return (string)mapper[value]; ;
		}

		#endregion
		public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
		{
			string xml;
			XmlSerializer xmlSerializer;
			MemoryStream mem;
			System.Xml.XmlWriter w;
			XmlSerializerNamespaces ns;
			StreamReader reader;
			xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
			mem = new MemoryStream();
			System.Xml.XmlWriterSettings ws = new System.Xml.XmlWriterSettings();
			ws.OmitXmlDeclaration = !includeHeader;
			w = System.Xml.XmlWriter.Create(mem, ws);
			ns = new XmlSerializerNamespaces();
			ns.Add(String.Empty, sNameSpace);
			xmlSerializer.Serialize(w, this, ns);
			mem.Seek(0, System.IO.SeekOrigin.Begin);
			reader = new StreamReader(mem);
			xml = reader.ReadToEnd();
			mem.Close();
			return xml;
		}

		/// <summary>
		/// Deserializes with a fixed response namespace and copies only the user reference into
		/// this instance.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			if (s.Trim().Length == 0)
				return;
			SdtGAMfacebookUserAddSDT deserialized;
			XmlSerializer xmlSerializer;
			StringReader stringReader;
			xmlSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "http://api.facebook.com/1.0/");
			stringReader = new StringReader(s);
			deserialized = (SdtGAMfacebookUserAddSDT)xmlSerializer.Deserialize(stringReader);
			stringReader.Close();
			SdtGAMfacebookUserAddSDT sObj;
			sObj = this;
			// Reading deserialized.gxTpr_User creates an empty user when the XML had none, so
			// after any non-blank input this object holds a non-null user.
			sObj.gxTpr_User = deserialized.gxTpr_User;
		}

		/// <summary>
		/// Works like the environment reader, but hands a user element to the nested object's
		/// readxml.
		/// </summary>
		public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
		{
			short GXSoapError = 1;
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
				{
					readOk = 0;
					if (StringUtil.StrCmp2(oReader.LocalName, "user"))
					{
						// The nested object is created lazily with this instance's context, and it
						// is reused if one already exists.
						if ( gxTv_SdtGAMfacebookUserAddSDT_User == null )
						{
							gxTv_SdtGAMfacebookUserAddSDT_User = new SdtGAMfacebookUserAddSDT_user(context);
						}
						// A simple element with no attributes is not delegated, so the user stays
						// as it was or stays freshly empty.
						if (oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
							GXSoapError = ((SdtGAMfacebookUserAddSDT_user)gxTv_SdtGAMfacebookUserAddSDT_User).readxml(oReader, "user");
						// A non-positive result from the nested reader leaves readOk at 0, which
						// sends this pass into the error branch below.
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
						
					}
					nOutParmCount = (short)((nOutParmCount + 1));
					if (readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount * -1);
					}
				}
			}
			return GXSoapError;
		}

		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			writexml(oWriter, sName, sNameSpace, true);
		}
		/// <summary>
		/// Writes the response element and then the nested user, if one exists; a blank name or
		/// namespace falls back to the response defaults.
		/// </summary>
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
		{
			string sDateCnv;
			if (String.IsNullOrEmpty(StringUtil.RTrim(sName)))
			{
				sName = "fql_query_response";
			}
			if (String.IsNullOrEmpty(StringUtil.RTrim(sNameSpace)))
			{
				sNameSpace = "http://api.facebook.com/1.0/";
			}
			oWriter.WriteStartElement(sName);
			if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
			{
				oWriter.WriteAttribute("xmlns", sNameSpace);
			}
			else
			{
				sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
			}
			if (gxTv_SdtGAMfacebookUserAddSDT_User != null)
			{
				// When this element already declares the response namespace, the nested user
				// receives it with the "[*:nosend]" prefix so it writes no duplicate xmlns; in any
				// other case the user declares the namespace itself.
				if (StringUtil.StrCmp(sNameSpace, "http://api.facebook.com/1.0/") == 0)
				{
					sDateCnv = "[*:nosend]http://api.facebook.com/1.0/";
				}
				else
				{
					sDateCnv = "http://api.facebook.com/1.0/";
				}
				gxTv_SdtGAMfacebookUserAddSDT_User.writexml(oWriter, "user", sDateCnv);
			}
			oWriter.WriteEndElement();
		}

		public override void ToJSON()
		{
			ToJSON(true) ;
			return  ;
		}

		/// <summary>
		/// A null user adds no property, so the JSON has no "user" key rather than a null value.
		/// </summary>
		public override void ToJSON(bool includeState)
		{
			if (gxTv_SdtGAMfacebookUserAddSDT_User != null)
			{
				AddObjectProperty("user", gxTv_SdtGAMfacebookUserAddSDT_User, false);
			}
			return;
		}
		#region Properties

		[  SoapElement(ElementName="user" )]
		[XmlElement(ElementName="user"   )]
		public SdtGAMfacebookUserAddSDT_user gxTpr_User
		{
			// The getter creates an empty user on first access, so simply reading this property
			// makes later writexml and ToJSON calls emit a user element.
			get {
				if ( gxTv_SdtGAMfacebookUserAddSDT_User == null )
				{
					gxTv_SdtGAMfacebookUserAddSDT_User = new SdtGAMfacebookUserAddSDT_user(context);
				}
				return gxTv_SdtGAMfacebookUserAddSDT_User;
			}

			set {
				gxTv_SdtGAMfacebookUserAddSDT_User = value;
			}

		}
		/// <summary>
		/// Together with IsNull, this is the only way to observe or restore the absent state,
		/// because the getter never returns null.
		/// </summary>
		public void gxTv_SdtGAMfacebookUserAddSDT_User_SetNull()
		{
			gxTv_SdtGAMfacebookUserAddSDT_User = null;
			return  ;
		}

		public bool gxTv_SdtGAMfacebookUserAddSDT_User_IsNull()
		{
			if (gxTv_SdtGAMfacebookUserAddSDT_User == null)
			{
				return true ;
			}
			return false ;
		}

		#endregion

		public void initialize()
		{
			sTagName = "";
			return  ;
		}

		protected short readOk;
		protected short nOutParmCount;
		protected string sTagName;
		protected SdtGAMfacebookUserAddSDT_user gxTv_SdtGAMfacebookUserAddSDT_User = null;

	}

	[DataContract(Name=@"GAMfacebookUserAddSDT", Namespace="http://api.facebook.com/1.0/")]
	public class SdtGAMfacebookUserAddSDT_RESTInterface : GxGenericCollectionItem<SdtGAMfacebookUserAddSDT>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMfacebookUserAddSDT_RESTInterface() : base()
		{
		}

		public SdtGAMfacebookUserAddSDT_RESTInterface(SdtGAMfacebookUserAddSDT psdt) : base(psdt)
		{
		}

		#region Properties

		/// <summary>
		/// Each get builds a new wrapper around the same nested object, so changes made through it
		/// reach this response; the get also forces the user to exist.
		/// </summary>
		[DataMember(Name="user", Order=0)]
		public SdtGAMfacebookUserAddSDT_user_RESTInterface gxTpr_User
		{
			get { 
					return new SdtGAMfacebookUserAddSDT_user_RESTInterface(sdt.gxTpr_User);
				}

			set { 
					sdt.gxTpr_User = value.sdt;
				}

		}

		#endregion

		public SdtGAMfacebookUserAddSDT sdt
		{
			get { 
					return (SdtGAMfacebookUserAddSDT)Sdt;
				}

			set { 
					Sdt = value;
				}

		}

		/// <summary>
		/// Ensures a wrapped response exists before data members are assigned during
		/// deserialization.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtGAMfacebookUserAddSDT() ;
			}
		}

	}

} // end of namespace Jalnora.Security.API.MySQL
