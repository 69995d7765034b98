/*
 * Defines one role entry of a login user record, holding a single role code, and the REST wrapper
 * of the user record itself. The role entry has the same hand-written GeneXus XML reader and
 * writer, XmlSerializer round trip and JSON output as the login result. Its readxml accepts only
 * RoleCode children in the GAM namespace and reports anything else through the context's SOAP
 * error message. The user REST wrapper forwards code, names and e-mail to the wrapped user SDT
 * with trailing spaces trimmed. It also bridges the role list to a collection of role-item REST
 * wrappers.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.SessionState;
using System.Web;
using System.Security.Principal;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// SDT: GAMWSLoginOutUserSDT
   /// </summary>
   [XmlRoot(ElementName="GAMWSLoginOutUserSDT.RoleItem")]
   [XmlType(TypeName="GAMWSLoginOutUserSDT.RoleItem" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem : GxUserType
   {
      /// <summary>
      /// SDT Mapper
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Constructs an empty instance of <see cref="Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem"/>
      /// </summary>
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem( )
      {
         // Only the IGxContext constructor stores a context, which readxml needs to report errors.
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode = "";
      }

      /// <summary>
      /// Constructs an instance of <see cref="Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem"/>
      /// </summary>
      /// <param name="context">An instance of <see cref="GeneXus.Application.IGxContext"/></param>
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Maps an SDT property to a specified column.
      /// </summary>
      /// <param name="value">Column name</param>
      /// <returns>SDT property name</returns>
      public override string JsonMap(string value)
      {
         // The map is created on first use but never filled here, so JsonMap returns null for any
         // name.
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes this SDT using the specified parameters.
      /// </summary>
      /// <param name="includeHeader">Include 'xml' version header</param>
      /// <param name="includeState">Include state information</param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      /// <returns>A valid XML string containing the serialized data</returns>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string sName ,
                                    string sNameSpace )
      {
         String sXml;

         // The element name comes from the XmlRoot attribute, GAMWSLoginOutUserSDT.RoleItem.
         // sNameSpace becomes the default namespace, and includeHeader controls the XML
         // declaration.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);

         System.IO.MemoryStream stream = new System.IO.MemoryStream();

         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;

         XmlWriter xmlWriter = XmlWriter.Create(stream, settings);

         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);

         serializer.Serialize(xmlWriter, this,ns);
         // Rewinds the stream so the reader starts at the beginning of the serialized text.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sReader = new System.IO.StreamReader(stream);
         sXml = sReader.ReadToEnd();
         stream.Close();

         return sXml;
      }
      public override void FromXml(string value, string name)
      {
         // Deserializing empty/null values produces and invalid XML, so we skip right away
         if (value.Trim().Length == 0) return ;

         // Non-blank input is parsed in the GAM namespace into a temporary object, and only its
         // role code is copied onto this instance.
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GAM") ;
         System.IO.StringReader reader = new System.IO.StringReader(value);

         Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem obj;
         obj = (Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem)serializer.Deserialize(reader);
         reader.Close();
         Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem sdt ;
         sdt = this;
         sdt.gxTpr_Rolecode = obj.gxTpr_Rolecode;
      }

      /// <summary>
      /// Deserializes data from an instance of <see cref="GeneXus.XML.GXXMLReader"/>
      /// </summary>
      /// <param name="oReader">An instance of <see cref="GeneXus.XML.GXXMLReader"/></param>
      /// <param name="sName">Element name</param>
      /// <returns>An integer value indicating the end of the data.</returns>
      public override Int16 readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         Int16 RETURN ;
         RETURN = 1 ;
         // Remembers the opening tag so the loop can stop at its matching node. When IsSimple is
         // not 0, the method returns 1 without reading further.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            RETURN = oReader.Read() ;
            nOutParmCount = 0 ;
            // Runs until a node named like the opening tag that is not of type 1, or until a Read
            // result of 0 or less, as in the login result's readxml.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RETURN > 0 ) )
            {
               /* Clear variables */
               readOk = 0 ;
               // RoleCode must be in the GAM namespace to match; a role code in another namespace
               // counts as an unknown child.
               if ( StringUtil.StrCmp2(oReader.LocalName, "RoleCode") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode = (string)(oReader.Value);
                  if ( RETURN > 0 )
                  {
                     readOk = 1 ;
                  }
                  RETURN = oReader.Read() ;
               }
               nOutParmCount = (short)(nOutParmCount+1) ;
               // An unmatched child appends its raw XML to the shared error text and sets the
               // result to minus the pass count, for example -1 when the first child is unknown,
               // which stops the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML() ;
                  RETURN = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return RETURN ;
      }

      /// <summary>
      /// Serializes this instance using the specified parameters.
      /// </summary>
      /// <param name="oWriter">An instance of <see cref="GeneXus.XML.GXXMLWriter"/></param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Serializes this instance using the specified parameters.
      /// </summary>
      /// <param name="oWriter">An instance of <see cref="GeneXus.XML.GXXMLWriter"/></param>
      /// <param name="sName">Element name</param>
      /// <param name="sNameSpace">Namespace</param>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A blank name or namespace defaults to GAMWSLoginOutUserSDT.RoleItem and GAM.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWSLoginOutUserSDT.RoleItem";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // The ten-character "[*:nosend]" prefix skips the xmlns attribute and is then removed, so
         // a parent already in GAM can pass "[*:nosend]GAM" to avoid repeating it.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         oWriter.WriteElement("RoleCode", StringUtil.RTrim( gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode));
         // Writes xmlns="GAM" after RoleCode only when the element's own namespace is something
         // else.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Serializes this instance to JSON using the specified parameters.
      /// </summary>
      public override void ToJSON( )
      {
         this.ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Serializes this instance to JSON using the specified parameters.
      /// </summary>
      /// <param name="includeState">Include state information</param>
      public override void ToJSON( bool includeState)
      {
         // The role code is always included, even when it is empty.
         AddObjectProperty("RoleCode", gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode, false);
         return  ;
      }

      /// <summary>
      /// Description
      /// </summary>
      [  XmlElement(ElementName="RoleCode" , Namespace="GAM" )]
      [  SoapElement(ElementName="RoleCode" )]
      public string gxTpr_Rolecode
      {
         get {
            return gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode ;
         }

         set {
            gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode = (string)(value);
         }

      }

      /// <summary>
      /// Initializes this instance
      /// </summary>
      public void initialize( )
      {
         // Resets the role code and the tag name that readxml remembers.
         gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode = "";
         sTagName = "";
         return  ;
      }

      #region Private variables
      protected string sTagName;
      protected short readOk;
      protected short nOutParmCount ;
      protected string gxTv_Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_Rolecode ;
      #endregion
   }
   #region REST proxy interface
   /// <summary>
   /// Wraps a user record for REST data-contract serialization. Code, FirstName, LastName, EMail
   /// and Roles appear in that order and pass through to the wrapped SDT.
   /// </summary>
   [DataContract(Name="gamwslogin_v10GAMWSLoginOutUserSDT", Namespace="GAM")]
   public class Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v10GAMWSLoginOutUserSDT>, IRequiresSessionState
   {
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RESTInterface( ) : base()
      {
      }

      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RESTInterface( Sdtgamwslogin_v10GAMWSLoginOutUserSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember(Name="Code", Order=0)]
      public  string gxTpr_Code
      {
         get {
            // Outgoing strings lose trailing spaces, while values set from REST are stored as
            // given; the same holds for the names and e-mail below.
            return StringUtil.RTrim( sdt.gxTpr_Code) ;
         }

         set {
            sdt.gxTpr_Code = (string)(value);
         }

      }

      [DataMember(Name="FirstName", Order=1)]
      public  string gxTpr_Firstname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Firstname) ;
         }

         set {
            sdt.gxTpr_Firstname = (string)(value);
         }

      }

      [DataMember(Name="LastName", Order=2)]
      public  string gxTpr_Lastname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Lastname) ;
         }

         set {
            sdt.gxTpr_Lastname = (string)(value);
         }

      }

      [DataMember(Name="EMail", Order=3)]
      public  string gxTpr_Email
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Email) ;
         }

         set {
            sdt.gxTpr_Email = (string)(value);
         }

      }

      [DataMember(Name="Roles", Order=4)]
      public  GxGenericCollection<Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_RESTInterface> gxTpr_Roles
      {
         get {
            // Each read builds a new REST collection from the SDT's Roles collection and presents
            // each entry through a role-item wrapper.
            return new GxGenericCollection<Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_RESTInterface>(sdt.gxTpr_Roles) ;
         }

         set {
            // The setter does not replace the SDT's Roles reference; it passes that collection to
            // LoadCollection on the incoming value.
            value.LoadCollection(sdt.gxTpr_Roles);
         }

      }


      #endregion

      #region Rest Carrier
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT sdt
      {
         get {
            // Casts the base's untyped Sdt to the user SDT; every property above reads and writes
            // through it.
            return (Sdtgamwslogin_v10GAMWSLoginOutUserSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data-contract deserialization skips constructors, so this supplies an empty user SDT
         // before the setters run.
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT() ;
         }
      }

      #endregion
   }
   #endregion
}
