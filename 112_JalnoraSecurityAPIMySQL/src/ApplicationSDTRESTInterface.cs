/*
 * Exposes an application record and its delegate-authorization part to REST and XML clients.
 * SdtApplicationSDT_RESTInterface and SdtApplicationSDT_DelegateAuthorization_RESTInterface are
 * data-contract wrappers. Each of their properties reads and writes straight through to the model
 * held in the base class's Sdt, turning numbers and dates into text on the way out and parsing
 * them back on the way in. SdtApplicationSDT_DelegateAuthorization is the model behind the second
 * wrapper. It holds five strings and serializes itself through XmlSerializer (ToXml/FromXml), a
 * streaming reader and writer (readxml/writexml), and JSON (ToJSON). The wrappers hold no data of
 * their own, so every change lands on the wrapped model.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Application;
using GeneXus.Attributes;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.HttpHandlerFactory;
using GeneXus.Mail;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.XML;
using GeneXus.Http.Server;
using System.Runtime.Serialization;
using System.Web.SessionState;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The contract name, the namespace and each DataMember Name and Order set the element names and
   /// their order on the wire. Renaming or reordering them changes what clients send and receive.
   /// </summary>
   [DataContract(Name=@"ApplicationSDT", Namespace="jalnora.security")]
   public class SdtApplicationSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationSDT>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Leaves the wrapped model unset. Deserialization supplies one through checkSdt, and any
      /// other caller must assign sdt before touching a property, because every accessor
      /// dereferences it.
      /// </summary>
      public SdtApplicationSDT_RESTInterface( )
      {
      }

      /// <summary>
      /// Wraps an existing model, so writes through these properties change psdt itself.
      /// </summary>
      public SdtApplicationSDT_RESTInterface( SdtApplicationSDT psdt ) : base(psdt)
      {
      }

      [DataMember( Name = "Id" , Order = 0 )]
      public String gxTpr_Id
      {
         // The id goes out as text. Str formats it in a 12-wide field with no decimals, and LTrim
         // strips the left padding, so an id of 42 is sent as "42".
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
         }

         set { 
            // Parses the text with "." as the decimal separator and casts the result to long,
            // which truncates toward zero. For example, "42.9" is stored as 42.
            sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "GUID" , Order = 1 )]
      public String gxTpr_Guid
      {
         get { 
            // Trailing blanks are trimmed on output only. The setter stores the incoming text
            // unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }

         set { 
            sdt.gxTpr_Guid = (string)(value);
         }

      }

      [DataMember( Name = "Version" , Order = 2 )]
      public String gxTpr_Version
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Version);
         }

         set { 
            sdt.gxTpr_Version = (string)(value);
         }

      }

      [DataMember( Name = "Name" , Order = 3 )]
      public String gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember( Name = "Description" , Order = 4 )]
      public String gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set { 
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [DataMember( Name = "Environment" , Order = 5 )]
      public SdtApplicationEnvironmentSDT_RESTInterface gxTpr_Environment
      {
         // Each read builds a new wrapper around the model's current environment part. Changes
         // made through that wrapper therefore reach this record's model.
         get { 
            return new SdtApplicationEnvironmentSDT_RESTInterface(sdt.gxTpr_Environment);
         }

         set { 
            // Stores the model held inside the incoming wrapper.
            sdt.gxTpr_Environment = value.sdt;
         }

      }

      [DataMember( Name = "CompanyName" , Order = 6 )]
      public String gxTpr_Companyname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Companyname);
         }

         set { 
            sdt.gxTpr_Companyname = (string)(value);
         }

      }

      [DataMember( Name = "Copyright" , Order = 7 )]
      public String gxTpr_Copyright
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Copyright);
         }

         set { 
            sdt.gxTpr_Copyright = (string)(value);
         }

      }

      [DataMember( Name = "IsBaseApplication" , Order = 8 )]
      public bool gxTpr_Isbaseapplication
      {
         get { 
            return sdt.gxTpr_Isbaseapplication;
         }

         set { 
            sdt.gxTpr_Isbaseapplication = value;
         }

      }

      [DataMember( Name = "ApplicationParent" , Order = 9 )]
      public String gxTpr_Applicationparent
      {
         get { 
            // Uses the same 12-wide, left-trimmed text form as Id. For example, a parent of 7 is
            // sent as "7".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationparent), 12, 0));
         }

         set { 
            sdt.gxTpr_Applicationparent = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "ApplicationBase" , Order = 10 )]
      public String gxTpr_Applicationbase
      {
         get { 
            // Converts the same way as ApplicationParent, in both directions.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationbase), 12, 0));
         }

         set { 
            sdt.gxTpr_Applicationbase = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "ReturnMenuOptionsWithoutPermission" , Order = 11 )]
      public bool gxTpr_Returnmenuoptionswithoutpermission
      {
         get { 
            return sdt.gxTpr_Returnmenuoptionswithoutpermission;
         }

         set { 
            sdt.gxTpr_Returnmenuoptionswithoutpermission = value;
         }

      }

      [DataMember( Name = "AccessRequiresPermission" , Order = 12 )]
      public bool gxTpr_Accessrequirespermission
      {
         get { 
            return sdt.gxTpr_Accessrequirespermission;
         }

         set { 
            sdt.gxTpr_Accessrequirespermission = value;
         }

      }

      [DataMember( Name = "IsAuthorizationDelegated" , Order = 13 )]
      public bool gxTpr_Isauthorizationdelegated
      {
         get { 
            return sdt.gxTpr_Isauthorizationdelegated;
         }

         set { 
            sdt.gxTpr_Isauthorizationdelegated = value;
         }

      }

      [DataMember( Name = "DelegateAuthorization" , Order = 14 )]
      public SdtApplicationSDT_DelegateAuthorization_RESTInterface gxTpr_Delegateauthorization
      {
         get { 
            // Like Environment, each read returns a new wrapper over the model's
            // delegate-authorization part.
            return new SdtApplicationSDT_DelegateAuthorization_RESTInterface(sdt.gxTpr_Delegateauthorization);
         }

         set { 
            sdt.gxTpr_Delegateauthorization = value.sdt;
         }

      }

      [DataMember( Name = "Order" , Order = 15 )]
      public String gxTpr_Order
      {
         get { 
            // Order is narrower than the ids: it uses a 9-wide field on output, and its setter
            // casts to int. A value of 15 is sent as "15".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Order), 9, 0));
         }

         set { 
            sdt.gxTpr_Order = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "Type" , Order = 16 )]
      public Nullable<short> gxTpr_Type
      {
         get { 
            // Exposed as nullable so clients may omit it.
            return sdt.gxTpr_Type;
         }

         set { 
            // A missing value is stored as 0, so null sent in returns as 0 on the next read.
            sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0);
         }

      }

      [DataMember( Name = "ClientId" , Order = 17 )]
      public String gxTpr_Clientid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Clientid);
         }

         set { 
            sdt.gxTpr_Clientid = (string)(value);
         }

      }

      [DataMember( Name = "ClientSecret" , Order = 18 )]
      public String gxTpr_Clientsecret
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Clientsecret);
         }

         set { 
            sdt.gxTpr_Clientsecret = (string)(value);
         }

      }

      [DataMember( Name = "ClientAccessUniqueByUser" , Order = 19 )]
      public bool gxTpr_Clientaccessuniquebyuser
      {
         get { 
            return sdt.gxTpr_Clientaccessuniquebyuser;
         }

         set { 
            sdt.gxTpr_Clientaccessuniquebyuser = value;
         }

      }

      [DataMember( Name = "ClientRevoked" , Order = 20 )]
      public String gxTpr_Clientrevoked
      {
         get { 
            // Date-times travel as text built by DateTimeUtil.TToC2, and the setter parses them
            // back with CToT2. The same pair is used for DateCreated and DateUpdated.
            return DateTimeUtil.TToC2( sdt.gxTpr_Clientrevoked);
         }

         set { 
            sdt.gxTpr_Clientrevoked = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "ClientAllowRemoteAuthentication" , Order = 21 )]
      public bool gxTpr_Clientallowremoteauthentication
      {
         get { 
            return sdt.gxTpr_Clientallowremoteauthentication;
         }

         set { 
            sdt.gxTpr_Clientallowremoteauthentication = value;
         }

      }

      [DataMember( Name = "ClientAllowGetUserAdditionalData" , Order = 22 )]
      public bool gxTpr_Clientallowgetuseradditionaldata
      {
         get { 
            return sdt.gxTpr_Clientallowgetuseradditionaldata;
         }

         set { 
            sdt.gxTpr_Clientallowgetuseradditionaldata = value;
         }

      }

      [DataMember( Name = "ClientAllowGetUserRoles" , Order = 23 )]
      public bool gxTpr_Clientallowgetuserroles
      {
         get { 
            return sdt.gxTpr_Clientallowgetuserroles;
         }

         set { 
            sdt.gxTpr_Clientallowgetuserroles = value;
         }

      }

      [DataMember( Name = "ClientLocalLoginURL" , Order = 24 )]
      public String gxTpr_Clientlocalloginurl
      {
         get { 
            // Unlike most string members, the URL members and the UserCreated and UserUpdated
            // members are returned without RTrim. Any trailing blanks in the model reach the
            // client.
            return sdt.gxTpr_Clientlocalloginurl;
         }

         set { 
            sdt.gxTpr_Clientlocalloginurl = (string)(value);
         }

      }

      [DataMember( Name = "ClientCallbackURL" , Order = 25 )]
      public String gxTpr_Clientcallbackurl
      {
         get { 
            return sdt.gxTpr_Clientcallbackurl;
         }

         set { 
            sdt.gxTpr_Clientcallbackurl = (string)(value);
         }

      }

      [DataMember( Name = "ClientImageURL" , Order = 26 )]
      public String gxTpr_Clientimageurl
      {
         get { 
            return sdt.gxTpr_Clientimageurl;
         }

         set { 
            sdt.gxTpr_Clientimageurl = (string)(value);
         }

      }

      [DataMember( Name = "ClientEncryptionKey" , Order = 27 )]
      public String gxTpr_Clientencryptionkey
      {
         get { 
            // Trimmed on output like the other fixed-text members, and stored unchanged on input.
            return StringUtil.RTrim( sdt.gxTpr_Clientencryptionkey);
         }

         set { 
            sdt.gxTpr_Clientencryptionkey = (string)(value);
         }

      }

      [DataMember( Name = "ClientAutoRegisterAnomymousUser" , Order = 28 )]
      public bool gxTpr_Clientautoregisteranomymoususer
      {
         get { 
            return sdt.gxTpr_Clientautoregisteranomymoususer;
         }

         set { 
            sdt.gxTpr_Clientautoregisteranomymoususer = value;
         }

      }

      [DataMember( Name = "DateCreated" , Order = 29 )]
      public String gxTpr_Datecreated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
         }

         set { 
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "UserCreated" , Order = 30 )]
      public String gxTpr_Usercreated
      {
         get { 
            return sdt.gxTpr_Usercreated;
         }

         set { 
            sdt.gxTpr_Usercreated = (string)(value);
         }

      }

      [DataMember( Name = "DateUpdated" , Order = 31 )]
      public String gxTpr_Dateupdated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
         }

         set { 
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "UserUpdated" , Order = 32 )]
      public String gxTpr_Userupdated
      {
         get { 
            return sdt.gxTpr_Userupdated;
         }

         set { 
            sdt.gxTpr_Userupdated = (string)(value);
         }

      }

      [DataMember( Name = "Descriptions" , Order = 33 )]
      public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            // Each read wraps the model's description collection in a new REST collection.
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
          }

         set {
             // The incoming collection is loaded into the model's existing collection through
             // LoadCollection. The model's collection reference is not replaced.
             value.LoadCollection(sdt.gxTpr_Descriptions);
         }

      }

      [DataMember( Name = "Properties" , Order = 34 )]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            // Handled the same way as Descriptions, using property items.
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
          }

         set {
             value.LoadCollection(sdt.gxTpr_Properties);
         }

      }

      public SdtApplicationSDT sdt
      {
         get { 
            // A typed view of the base class's Sdt. The cast throws InvalidCastException if the
            // base holds an object of another type.
            return (SdtApplicationSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationSDT() ;
         }
      }

   }

   /// <summary>
   /// This contract covers the nested part that gxTpr_Delegateauthorization exposes on the outer
   /// wrapper.
   /// </summary>
   [DataContract(Name=@"ApplicationSDT.DelegateAuthorization", Namespace="jalnora.security")]
   public class SdtApplicationSDT_DelegateAuthorization_RESTInterface : GxGenericCollectionItem<SdtApplicationSDT_DelegateAuthorization>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplicationSDT_DelegateAuthorization_RESTInterface( )
      {
      }

      public SdtApplicationSDT_DelegateAuthorization_RESTInterface( SdtApplicationSDT_DelegateAuthorization psdt ) : base(psdt)
      {
      }

      [DataMember( Name = "Version" , Order = 0 )]
      public String gxTpr_Version
      {
         get { 
            // All five members of this wrapper pass text through unchanged on input and apply
            // RTrim on output.
            return StringUtil.RTrim( sdt.gxTpr_Version);
         }

         set { 
            sdt.gxTpr_Version = (string)(value);
         }

      }

      [DataMember( Name = "FileName" , Order = 1 )]
      public String gxTpr_Filename
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Filename);
         }

         set { 
            sdt.gxTpr_Filename = (string)(value);
         }

      }

      [DataMember( Name = "Package" , Order = 2 )]
      public String gxTpr_Package
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Package);
         }

         set { 
            sdt.gxTpr_Package = (string)(value);
         }

      }

      [DataMember( Name = "ClassName" , Order = 3 )]
      public String gxTpr_Classname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Classname);
         }

         set { 
            sdt.gxTpr_Classname = (string)(value);
         }

      }

      [DataMember( Name = "Method" , Order = 4 )]
      public String gxTpr_Method
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Method);
         }

         set { 
            sdt.gxTpr_Method = (string)(value);
         }

      }

      public SdtApplicationSDT_DelegateAuthorization sdt
      {
         get { 
            // Typed view of Sdt, with the same cast rule as the outer wrapper.
            return (SdtApplicationSDT_DelegateAuthorization)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationSDT_DelegateAuthorization() ;
         }
      }

   }

   /// <summary>
   /// XmlSerializer uses these attributes. They make ToXml emit, and FromXml expect, a root element
   /// named "ApplicationSDT.DelegateAuthorization" in namespace "jalnora.security".
   /// </summary>
   [XmlRoot(ElementName="ApplicationSDT.DelegateAuthorization")]
   [XmlType(TypeName="ApplicationSDT.DelegateAuthorization" , Namespace="jalnora.security" )]
   [Serializable()]
   [XmlSerializerFormat]
   public class SdtApplicationSDT_DelegateAuthorization : GxUserType
   {
      /// <summary>
      /// Sets every field to "" so that the getters, writexml and ToJSON never see null strings. It
      /// does not set context or sTagName.
      /// </summary>
      public SdtApplicationSDT_DelegateAuthorization( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplicationSDT_DelegateAuthorization_Version = "";

         gxTv_SdtApplicationSDT_DelegateAuthorization_Filename = "";

         gxTv_SdtApplicationSDT_DelegateAuthorization_Package = "";

         gxTv_SdtApplicationSDT_DelegateAuthorization_Classname = "";

         gxTv_SdtApplicationSDT_DelegateAuthorization_Method = "";

      }

      /// <summary>
      /// Keeps the context so readxml can append error text to it. initialize then empties the
      /// fields, including sTagName.
      /// </summary>
      public SdtApplicationSDT_DelegateAuthorization( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// The table is created on first use. This class never adds entries to it, so every lookup
      /// finds nothing and returns null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      #endregion

      #region Properties

      [  SoapElement( ElementName = "Version" )]
      [XmlElement( ElementName = "Version"   )]
      public string gxTpr_Version
      {
         get {
            return gxTv_SdtApplicationSDT_DelegateAuthorization_Version ;
         }

         set {
            gxTv_SdtApplicationSDT_DelegateAuthorization_Version = value;
         }

      }

      [  SoapElement( ElementName = "FileName" )]
      [XmlElement( ElementName = "FileName"   )]
      public string gxTpr_Filename
      {
         get {
            return gxTv_SdtApplicationSDT_DelegateAuthorization_Filename ;
         }

         set {
            gxTv_SdtApplicationSDT_DelegateAuthorization_Filename = value;
         }

      }

      [  SoapElement( ElementName = "Package" )]
      [XmlElement( ElementName = "Package"   )]
      public string gxTpr_Package
      {
         get {
            return gxTv_SdtApplicationSDT_DelegateAuthorization_Package ;
         }

         set {
            gxTv_SdtApplicationSDT_DelegateAuthorization_Package = value;
         }

      }

      [  SoapElement( ElementName = "ClassName" )]
      [XmlElement( ElementName = "ClassName"   )]
      public string gxTpr_Classname
      {
         get {
            return gxTv_SdtApplicationSDT_DelegateAuthorization_Classname ;
         }

         set {
            gxTv_SdtApplicationSDT_DelegateAuthorization_Classname = value;
         }

      }

      [  SoapElement( ElementName = "Method" )]
      [XmlElement( ElementName = "Method"   )]
      public string gxTpr_Method
      {
         get {
            return gxTv_SdtApplicationSDT_DelegateAuthorization_Method ;
         }

         set {
            gxTv_SdtApplicationSDT_DelegateAuthorization_Method = value;
         }

      }

      #endregion

      #region Initialization

      /// <summary>
      /// Puts the fields back to their empty state. The context constructor depends on this,
      /// because it does not run the field initialization in the parameterless constructor.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtApplicationSDT_DelegateAuthorization_Version = "";
         gxTv_SdtApplicationSDT_DelegateAuthorization_Filename = "";
         gxTv_SdtApplicationSDT_DelegateAuthorization_Package = "";
         gxTv_SdtApplicationSDT_DelegateAuthorization_Classname = "";
         gxTv_SdtApplicationSDT_DelegateAuthorization_Method = "";
         sTagName = "";
      }

      #endregion

      #region GeneXusXMLSerializable

      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXml;
         // Serializes with sNameSpace as the default namespace, so the root and its children carry
         // it.
         XmlSerializer oS = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream oStream = new MemoryStream();

         XmlWriter oXmlWriter;
         XmlSerializerNamespaces ns;
         StreamReader oStreamReader;
         XmlWriterSettings oSettings = new XmlWriterSettings();
 
         // The XML declaration is written only when includeHeader is true.
         oSettings.OmitXmlDeclaration = !includeHeader;
         oXmlWriter = XmlWriter.Create(oStream, oSettings);
         ns = new XmlSerializerNamespaces() ;

         // Binding the empty prefix to sNameSpace makes the elements use a plain xmlns instead of
         // a generated prefix.
         ns.Add(string.Empty,sNameSpace);

         oS.Serialize(oXmlWriter, this, ns) ;

         // The writer left the stream positioned at its end. Without rewinding, ReadToEnd would
         // return an empty string.
         oStream.Seek(0, SeekOrigin.Begin);
         oStreamReader = new StreamReader(oStream);
         sXml = oStreamReader.ReadToEnd();
         oStream.Close();
         return sXml ;
      }

      public override void FromXml(string s, string name)
      {
         // Empty or all-blank input returns at once and leaves the current values as they were.
         if (s.Trim().Length == 0) return;
         SdtApplicationSDT_DelegateAuthorization sObj ;
         XmlSerializer oS = new XmlSerializer(this.GetType(), "jalnora.security");

         StringReader oStringReader = new StringReader(s);
         // The XML is deserialized into a temporary object, and its five values are then copied
         // onto this instance. Callers holding a reference to this object see the new values. An
         // invalid document throws from Deserialize before any field is changed.
         sObj = (SdtApplicationSDT_DelegateAuthorization)(oS.Deserialize(oStringReader)) ;
         oStringReader.Close() ;
         SdtApplicationSDT_DelegateAuthorization oSdt = this;
         oSdt.gxTpr_Version = sObj.gxTpr_Version;
         oSdt.gxTpr_Filename = sObj.gxTpr_Filename;
         oSdt.gxTpr_Package = sObj.gxTpr_Package;
         oSdt.gxTpr_Classname = sObj.gxTpr_Classname;
         oSdt.gxTpr_Method = sObj.gxTpr_Method;
      }

      /// <summary>
      /// Reads this element's children from the reader into the fields. It returns a positive value
      /// on success, or a negative count on failure. sTagName records the outer element's name so
      /// the loop can recognize its closing tag.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short nRet = (short)(1);
         sTagName = oReader.Name ;
         // When the element is simple, no children are read and 1 is returned.
         if ( oReader.IsSimple == 0 )
         {
            nRet = oReader.Read();
            nOutParmCount = (short)(0);
            // The loop runs until the reader is back on an element named like the outer one that
            // is not a start element (NodeType 1 is Element), or until a read fails.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
            {
               readOk = (short)(0);
               // The child checks are separate ifs, not else-ifs. After one child is consumed, the
               // next check can take the following sibling in the same pass, as long as it comes
               // in this order.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Version") )
               {
                  gxTv_SdtApplicationSDT_DelegateAuthorization_Version = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = (short)(1);
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "FileName") )
               {
                  gxTv_SdtApplicationSDT_DelegateAuthorization_Filename = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = (short)(1);
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Package") )
               {
                  gxTv_SdtApplicationSDT_DelegateAuthorization_Package = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = (short)(1);
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ClassName") )
               {
                  gxTv_SdtApplicationSDT_DelegateAuthorization_Classname = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = (short)(1);
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Method") )
               {
                  gxTv_SdtApplicationSDT_DelegateAuthorization_Method = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = (short)(1);
                  }
                  nRet = oReader.Read();
               }
               // Counts passes through the loop. The count is used only to build the failure code.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known child is an error. The tag name and the raw XML at
               // that point are added to context.sSOAPErrMsg, and the return becomes minus the
               // pass count. For example, an unknown element found on the third pass gives -3, and
               // because that is not positive the loop ends.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  nRet = (short)((short)((nOutParmCount)*(-1)));
               }
            }
         }
         // Returns 1 for a simple element, the reader's last result after a normal loop, or the
         // negative pass count after an unknown child.
         return nRet ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // The short overload always includes state.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A blank name falls back to the type's own element name.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName="ApplicationSDT.DelegateAuthorization";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" writes no xmlns on
         // the outer element, and the marker is then stripped from the value used for the
         // children.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // For example, "[*:nosend]jalnora.security" (27 characters) keeps its rightmost 17
            // characters, which is "jalnora.security". The child elements then write no xmlns of
            // their own.
            sNameSpace = (string)(StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10)));
         }
         // Values are written with RTrim, so trailing blanks never reach the XML.
         oWriter.WriteElement("Version", StringUtil.RTrim( gxTv_SdtApplicationSDT_DelegateAuthorization_Version));
         // Each child is written with an explicit xmlns only when the outer namespace differs from
         // "jalnora.security". This keeps the children in that namespace whatever name the caller
         // gave the parent.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("FileName", StringUtil.RTrim( gxTv_SdtApplicationSDT_DelegateAuthorization_Filename));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Package", StringUtil.RTrim( gxTv_SdtApplicationSDT_DelegateAuthorization_Package));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClassName", StringUtil.RTrim( gxTv_SdtApplicationSDT_DelegateAuthorization_Classname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Method", StringUtil.RTrim( gxTv_SdtApplicationSDT_DelegateAuthorization_Method));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();

      }

      public override void ToJSON( )
      {
         // The short overload always includes state.
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds the five members as JSON properties under the same names as the XML elements. Unlike
      /// writexml, it sends the raw field values without RTrim.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("Version", gxTv_SdtApplicationSDT_DelegateAuthorization_Version, false);

         AddObjectProperty("FileName", gxTv_SdtApplicationSDT_DelegateAuthorization_Filename, false);

         AddObjectProperty("Package", gxTv_SdtApplicationSDT_DelegateAuthorization_Package, false);

         AddObjectProperty("ClassName", gxTv_SdtApplicationSDT_DelegateAuthorization_Classname, false);

         AddObjectProperty("Method", gxTv_SdtApplicationSDT_DelegateAuthorization_Method, false);
         return  ;
      }

      #endregion

      #region Declaration
      /// <summary>
      /// Working state for readxml. readOk marks whether the current pass matched a child, and
      /// nOutParmCount counts passes. Both live on the instance, so one object should run only one
      /// readxml at a time.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;

      protected string gxTv_SdtApplicationSDT_DelegateAuthorization_Version;

      protected string gxTv_SdtApplicationSDT_DelegateAuthorization_Filename;

      protected string gxTv_SdtApplicationSDT_DelegateAuthorization_Package;

      protected string gxTv_SdtApplicationSDT_DelegateAuthorization_Classname;

      protected string gxTv_SdtApplicationSDT_DelegateAuthorization_Method;

      /// <summary>
      /// The name of the outer element that readxml is reading. It stays set after readxml returns.
      /// </summary>
      protected string sTagName;


      #endregion

   }
}
