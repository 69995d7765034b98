/*
 * Holds one user record of five strings (Path, Id, FirstName, LastName, EMail) and moves it in and
 * out of XML, JSON and a REST data contract. ToXml and FromXml go through XmlSerializer, driven by
 * the property attributes. readxml and writexml walk the XML element by element through the
 * framework's reader and writer, reporting read errors into the context. ToJSON pushes the fields
 * through AddObjectProperty. A separate wrapper class exposes the same fields to DataContract
 * serialization, right-trimmed, while forwarding every read and write to an inner instance of the
 * record.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Storage;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [XmlType(TypeName =  "AuthenticationLDAPSDT.User" , Namespace = "jalnora.security" )]
   [XmlRoot(ElementName = "AuthenticationLDAPSDT.User")]
   [XmlSerializerFormat]
   [Serializable]
   public class SdtAuthenticationLDAPSDT_User : GxUserType
   {
	   /// <summary>
	   /// Static and shared by all instances, created empty on the first JsonMap call. Nothing in
	   /// this class adds entries, so JsonMap returns null for any key.
	   /// </summary>
	   private static Hashtable mapper = null;
	   /// <summary>
	   /// Set to 1 in a readxml pass only when the current element matched one of the five field
	   /// names. A 0 at the end of the pass marks the element as unreadable.
	   /// </summary>
	   protected short readOk;
	   /// <summary>
	   /// Counts readxml loop passes. Its negation becomes the error code when a pass fails.
	   /// </summary>
	   protected short nOutParmCount ;
	   protected String gxTv_SdtAuthenticationLDAPSDT_User_Path ;
	   protected String gxTv_SdtAuthenticationLDAPSDT_User_Id ;
	   protected String gxTv_SdtAuthenticationLDAPSDT_User_Firstname ;
	   protected String gxTv_SdtAuthenticationLDAPSDT_User_Lastname ;
	   protected String gxTv_SdtAuthenticationLDAPSDT_User_Email ;
	   /// <summary>
	   /// Name of the enclosing element, captured when readxml starts. It serves as the loop's stop
	   /// tag and appears in error messages.
	   /// </summary>
	   protected String sTagName;
	   /// <summary>
	   /// Leaves the context unset, so readxml, which writes to context.sSOAPErrMsg, needs the
	   /// other constructor. XmlSerializer in FromXml and checkSdt in the wrapper create instances
	   /// through this one.
	   /// </summary>
	   public SdtAuthenticationLDAPSDT_User( )
	   {
		   gxTv_SdtAuthenticationLDAPSDT_User_Path = "" ;
		   gxTv_SdtAuthenticationLDAPSDT_User_Id = "" ;
		   gxTv_SdtAuthenticationLDAPSDT_User_Firstname = "" ;
		   gxTv_SdtAuthenticationLDAPSDT_User_Lastname = "" ;
		   gxTv_SdtAuthenticationLDAPSDT_User_Email = "" ;
	   }

	   /// <summary>
	   /// Sets the context before initialize, so the object can report SOAP read errors.
	   /// </summary>
	   public SdtAuthenticationLDAPSDT_User(IGxContext context)
	   {
		  this.context = context;	
		  initialize();
	   }

	   #region Json
	   public override string JsonMap(string value)
	   {
          if(mapper == null)
		  {
             mapper = new Hashtable();
          }
          return (string)mapper[value]; ;
      }

	  /// <summary>
	  /// Lets XmlSerializer build the element and field names from the class attributes. sNameSpace
	  /// is bound to the empty prefix so it becomes the default namespace. The XML declaration is
	  /// written only when includeHeader is true.
	  /// </summary>
	  public override string ToXml(bool includeHeader, bool includeState,string name, string sNameSpace)
	  {
		 string sXMLSerialized;
		 XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
		 MemoryStream memoryStream = new MemoryStream();
		 XmlWriterSettings settings = new XmlWriterSettings();
		 settings.OmitXmlDeclaration = !includeHeader;
		 XmlWriter xmlWriter = XmlWriter.Create(memoryStream,settings);
		 XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
		 namespaces.Add(string.Empty, sNameSpace);
		 serializer.Serialize(xmlWriter, this, namespaces);
		 // The writer leaves the stream position at the end, so the stream is rewound before
		 // reading the text back.
		 memoryStream.Seek(0, SeekOrigin.Begin);
		 StreamReader reader = new StreamReader(memoryStream);
		 sXMLSerialized = reader.ReadToEnd();
		 memoryStream.Close();
		 return sXMLSerialized;
	  }

	  /// <summary>
	  /// Blank or whitespace-only input returns at once and leaves every field as it was.
	  /// </summary>
	  public override void FromXml(string s, string name)
	  {
		  if (s.Trim().Length == 0)
			  return;
		  SdtAuthenticationLDAPSDT_User deserialized;
		  // The namespace is fixed here, unlike ToXml, so input must use the jalnora.security
		  // namespace to bind to the fields.
		  XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
		  StringReader reader = new StringReader(s);
		  deserialized = (SdtAuthenticationLDAPSDT_User)serializer.Deserialize(reader);
		  reader.Close();

		  // The five values are copied from the temporary instance into this one, so this object
		  // keeps its own context and identity.
		  SdtAuthenticationLDAPSDT_User obj = this;
		  obj.gxTpr_Path = deserialized.gxTpr_Path;
		  obj.gxTpr_Id = deserialized.gxTpr_Id;
		  obj.gxTpr_Firstname = deserialized.gxTpr_Firstname;
		  obj.gxTpr_Lastname = deserialized.gxTpr_Lastname;
		  obj.gxTpr_Email = deserialized.gxTpr_Email;
	  }

	  /// <summary>
	  /// Expects the reader to sit on this object's start element. A simple element reads nothing
	  /// and returns 1. Otherwise the loop reads child elements until it reaches an element named
	  /// sTagName with a node type other than 1, or until Read returns zero or less. The return is
	  /// positive on success and negative on failure.
	  /// </summary>
	  public override short readxml(GeneXus.XML.GXXMLReader oReader,string sName)
      {
			short GXSoapError = 1;
 
			sTagName = oReader.Name;
			if (oReader.IsSimple == 0)
			{
				GXSoapError = oReader.Read();
				nOutParmCount = 0;
				// Each pass tests the five names in order. After a match, Read advances, so later
				// tests in the same pass can consume the following elements when they arrive in
				// this order.
				while ((StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && (GXSoapError > 0))
				{
					readOk = 0;
					// Matching uses LocalName, so a namespace prefix on the field element does not
					// matter.
					if ( StringUtil.StrCmp2(oReader.LocalName, "Path") )
					{
						gxTv_SdtAuthenticationLDAPSDT_User_Path = oReader.Value ;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
					{
						gxTv_SdtAuthenticationLDAPSDT_User_Id = oReader.Value ;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "FirstName") )
					{
						gxTv_SdtAuthenticationLDAPSDT_User_Firstname = oReader.Value ;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "LastName") )
					{
						gxTv_SdtAuthenticationLDAPSDT_User_Lastname = oReader.Value ;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					if ( StringUtil.StrCmp2(oReader.LocalName, "EMail") )
					{
						gxTv_SdtAuthenticationLDAPSDT_User_Email = oReader.Value ;
						if (GXSoapError > 0)
						{
							readOk = 1;
						}
						GXSoapError = oReader.Read();
					}
					nOutParmCount = (short)(nOutParmCount + 1);
					// An element matching none of the five names lands here. Example: if the third
					// pass meets an unknown element, nOutParmCount is 3, GXSoapError becomes -3,
					// and the loop ends with that return value.
					if ( readOk == 0)
					{
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
						// Appends the raw XML of the unrecognised element to the message, so the
						// caller can see what failed.
						context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
						GXSoapError = (short)(nOutParmCount*-1);
					}
				}
			}
			return GXSoapError ;
      }

        /// <summary>
        /// Forwards with sIncludeState set to true.
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
        {
            writexml(oWriter, sName, sNameSpace, true);
        }

        /// <summary>
        /// The element name falls back to AuthenticationLDAPSDT.User when sName is empty or only
        /// spaces. Every field value is right-trimmed before it is written.
        /// </summary>
        public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
        {

            if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
            {
                sName = "AuthenticationLDAPSDT.User";
            }
            oWriter.WriteStartElement(sName);
            // A namespace starting with the 10-character marker [*:nosend] writes no xmlns on the
            // outer element, and the marker is stripped. For example, [*:nosend]jalnora.security
            // becomes jalnora.security, which then also skips the per-field attributes below.
            if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
            {
                oWriter.WriteAttribute("xmlns", sNameSpace);
            }
            else
            {
                sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len(sNameSpace)-10));
            }
            oWriter.WriteElement("Path", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_User_Path));
            // Each field is marked with the jalnora.security namespace whenever the caller's
            // namespace differs. The fields then keep their own namespace inside a foreign parent.
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_User_Id));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_User_Firstname));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_User_Lastname));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_SdtAuthenticationLDAPSDT_User_Email));
            if (StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0)
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteEndElement();
        }

        /// <summary>
        /// Forwards with includeState set to true.
        /// </summary>
        public override void ToJSON()
        {
            ToJSON(true);
            return;
        }
        /// <summary>
        /// Writes the five fields under the same names the XML uses. Unlike writexml and the REST
        /// getters, values are passed untrimmed.
        /// </summary>
        public override void ToJSON(bool includeState)
        {
            AddObjectProperty("Path", gxTv_SdtAuthenticationLDAPSDT_User_Path, false);

            AddObjectProperty("Id", gxTv_SdtAuthenticationLDAPSDT_User_Id, false);


            AddObjectProperty("FirstName", gxTv_SdtAuthenticationLDAPSDT_User_Firstname, false);


            AddObjectProperty("LastName", gxTv_SdtAuthenticationLDAPSDT_User_Lastname, false);


            AddObjectProperty("EMail", gxTv_SdtAuthenticationLDAPSDT_User_Email, false);
            return;

        }
	   #endregion
	   #region Properties

	   /// <summary>
	   /// These ElementName values drive XmlSerializer in ToXml and FromXml. They match the names
	   /// readxml and writexml handle by hand, so both XML routes agree. The setters store the
	   /// value as given, null included.
	   /// </summary>
	   [SoapElement(ElementName = "Path" )]
	   [XmlElement(ElementName = "Path"  )]
	   public  String gxTpr_Path
	   {
          get { 
					return gxTv_SdtAuthenticationLDAPSDT_User_Path; 
		  }
          set { 
					gxTv_SdtAuthenticationLDAPSDT_User_Path = (String)(value);
		  }
   	   }

	   [SoapElement(ElementName = "Id" )]
	   [XmlElement(ElementName = "Id"  )]
	   public  String gxTpr_Id
	   {
          get { 
					return gxTv_SdtAuthenticationLDAPSDT_User_Id; 
		  }
          set { 
					gxTv_SdtAuthenticationLDAPSDT_User_Id = (String)(value);
		  }
   	   }

	   [SoapElement(ElementName = "FirstName" )]
	   [XmlElement(ElementName = "FirstName"  )]
	   public  String gxTpr_Firstname
	   {
          get { 
					return gxTv_SdtAuthenticationLDAPSDT_User_Firstname; 
		  }
          set { 
					gxTv_SdtAuthenticationLDAPSDT_User_Firstname = (String)(value);
		  }
   	   }

	   [SoapElement(ElementName = "LastName" )]
	   [XmlElement(ElementName = "LastName"  )]
	   public  String gxTpr_Lastname
	   {
          get { 
					return gxTv_SdtAuthenticationLDAPSDT_User_Lastname; 
		  }
          set { 
					gxTv_SdtAuthenticationLDAPSDT_User_Lastname = (String)(value);
		  }
   	   }

	   [SoapElement(ElementName = "EMail" )]
	   [XmlElement(ElementName = "EMail"  )]
	   public  String gxTpr_Email
	   {
          get { 
					return gxTv_SdtAuthenticationLDAPSDT_User_Email; 
		  }
          set { 
					gxTv_SdtAuthenticationLDAPSDT_User_Email = (String)(value);
		  }
   	   }

   	   #endregion
	   #region Initialization

	   /// <summary>
	   /// Resets the five fields and sTagName to empty strings. In this class only the context
	   /// constructor calls it.
	   /// </summary>
	   public void initialize()
      {
		  gxTv_SdtAuthenticationLDAPSDT_User_Path = "";
		  gxTv_SdtAuthenticationLDAPSDT_User_Id = "";
		  gxTv_SdtAuthenticationLDAPSDT_User_Firstname = "";
		  gxTv_SdtAuthenticationLDAPSDT_User_Lastname = "";
		  gxTv_SdtAuthenticationLDAPSDT_User_Email = "";
		  sTagName = "";
		  return  ;
      }
	   #endregion
   }

	#region Rest interface
	/// <summary>
	/// DataContract wrapper whose members carry the JSON or XML names and a fixed order from 0 to
	/// 4. Getters right-trim the value and setters store it unchanged into the wrapped record.
	/// </summary>
	[DataContract(Name = @"AuthenticationLDAPSDT.User", Namespace = "jalnora.security")]
	 public class SdtAuthenticationLDAPSDT_User_RESTInterface : GxGenericCollectionItem<SdtAuthenticationLDAPSDT_User>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationLDAPSDT_User_RESTInterface( ) : base()
		{	
		}
		public SdtAuthenticationLDAPSDT_User_RESTInterface(SdtAuthenticationLDAPSDT_User psdt) : base(psdt)
		{	
		}
		#region Rest Properties
		[DataMember(Name = "Path", Order = 0)]
		public  String gxTpr_Path
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Path);
			}
			set {
				sdt.gxTpr_Path = (String)(value);
			}
		}
		[DataMember(Name = "Id", Order = 1)]
		public  String gxTpr_Id
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Id);
			}
			set {
				sdt.gxTpr_Id = (String)(value);
			}
		}
		[DataMember(Name = "FirstName", Order = 2)]
		public  String gxTpr_Firstname
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Firstname);
			}
			set {
				sdt.gxTpr_Firstname = (String)(value);
			}
		}
		[DataMember(Name = "LastName", Order = 3)]
		public  String gxTpr_Lastname
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Lastname);
			}
			set {
				sdt.gxTpr_Lastname = (String)(value);
			}
		}
		[DataMember(Name = "EMail", Order = 4)]
		public  String gxTpr_Email
		{
			get {
				return StringUtil.RTrim(sdt.gxTpr_Email);
			}
			set {
				sdt.gxTpr_Email = (String)(value);
			}
		}

		#endregion

		/// <summary>
		/// Typed view of the base class's Sdt value. Every property of the wrapper reads and writes
		/// through it.
		/// </summary>
		public SdtAuthenticationLDAPSDT_User sdt
		{
			get { 
				return (SdtAuthenticationLDAPSDT_User)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// DataContract deserialization does not run constructors. Without this hook the wrapped
		/// record would be null when the property setters run, so an empty one is created before
		/// any member is assigned.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtAuthenticationLDAPSDT_User() ;
			}
		}
	}
	#endregion
}
