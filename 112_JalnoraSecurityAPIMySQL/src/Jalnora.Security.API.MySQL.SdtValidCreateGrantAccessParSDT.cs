/*
 * Holds six values, four strings, a long ApplicationId and a bool AppCliAccessUniqueByUser, and
 * converts them between XML, SOAP, REST and JSON forms in the "jalnora.security" namespace. The
 * protected fields are the single store. The gxTpr_ properties, the XmlSerializer-based
 * ToXml/FromXml pair, the reader-driven readxml, the writer-driven writexml and ToJSON all go
 * through them. ApplicationId and the flag are turned into text at the XML and REST boundaries and
 * parsed back from text on the way in. The REST class at the end wraps one instance through sdt
 * and right-trims some strings on output.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.XML;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Element names appear in two places: in the XmlElement attributes and in readxml/writexml.
   /// Both copies must match for XmlSerializer and the hand-written reader and writer to produce
   /// and accept the same XML.
   /// </summary>
   [XmlRoot(ElementName="ValidCreateGrantAccessParSDT")]
   [XmlType(TypeName="ValidCreateGrantAccessParSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat()]
   public class SdtValidCreateGrantAccessParSDT : GxUserType
   {
      /// <summary>
      /// Leaves context unassigned and keeps ApplicationId and the flag at their defaults of 0 and
      /// false. readxml's error branch writes through context, which only the other constructor
      /// sets.
      /// </summary>
      public SdtValidCreateGrantAccessParSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Userguid = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Shareddata = "";
      }

      /// <summary>
      /// initialize resets the four strings, the flag and sTagName but not ApplicationId, which
      /// keeps its default of 0 on a new object.
      /// </summary>
      public SdtValidCreateGrantAccessParSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// One empty table per class, shared by all instances. Nothing here adds entries, so JsonMap
      /// yields null for every name.
      /// </summary>
      static private Hashtable mapper;
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value];
      }

      /// <summary>
      /// Serializes through XmlSerializer with sNameSpace as the default namespace; includeState
      /// and name play no part in the result.
      /// </summary>
      public  override string ToXml( bool includeHeader ,
                       bool includeState ,
                       string name ,
                       string sNameSpace )
      {
         string stringValue ;
         XmlSerializer serializer = new XmlSerializer( this.GetType( ),sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream() ;
         XmlWriterSettings settings1 ;
         settings1 = new XmlWriterSettings();
         // With includeHeader false the XML declaration is left out.
         settings1.OmitXmlDeclaration = ! includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings1);
         XmlSerializerNamespaces ns ;
         ns = new XmlSerializerNamespaces();
         ns.Add("",sNameSpace);
         serializer.Serialize( writer,  this, ns);
         // Rewinds so ReadToEnd returns the serialized text from the start rather than an empty
         // string.
         stream.Seek(0, System.IO.SeekOrigin.Begin) ;
         StreamReader sr = new System.IO.StreamReader( stream);
         stringValue = sr.ReadToEnd( ) ;
         stream.Close();
         return stringValue ;
      }

      /// <summary>
      /// Overwrites all six properties of this instance with those of a freshly deserialized
      /// object.
      /// </summary>
      public  override void FromXml( string xmlString ,
                       string name )
      {
         // Whitespace-only input is a no-op. xmlString must not be null, because Trim is called on
         // it.
         if ( StringUtil.StrCmp(xmlString.Trim(), "")==0 )
         {
            return  ;
         }
         SdtValidCreateGrantAccessParSDT deserialized ;
         // Parsing always expects the "jalnora.security" namespace, whatever namespace ToXml was
         // given.
         XmlSerializer deserializer = new XmlSerializer( this.GetType( ),"jalnora.security");
         StringReader stringReader = new System.IO.StringReader(xmlString) ;
         deserialized = (SdtValidCreateGrantAccessParSDT)(deserializer.Deserialize( stringReader ));
         stringReader.Close();
         // cloned is this object itself, so the copy changes this instance. An element absent from
         // the XML resets the matching property to the fresh object's default: "" for strings, 0
         // for ApplicationId, false for the flag.
         SdtValidCreateGrantAccessParSDT cloned = (SdtValidCreateGrantAccessParSDT)(this);
         cloned.gxTpr_Authenticationtypename = deserialized.gxTpr_Authenticationtypename;
         cloned.gxTpr_Applicationid = deserialized.gxTpr_Applicationid;
         cloned.gxTpr_Appcliaccessuniquebyuser = deserialized.gxTpr_Appcliaccessuniquebyuser;
         cloned.gxTpr_Userguid = deserialized.gxTpr_Userguid;
         cloned.gxTpr_Externaltoken = deserialized.gxTpr_Externaltoken;
         cloned.gxTpr_Shareddata = deserialized.gxTpr_Shareddata;
         return  ;
      }

      /// <summary>
      /// Fills the fields from the children of the reader's current element. It returns the last
      /// Read status, 1 when IsSimple is nonzero, or a negative pass count on an unrecognised
      /// child.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         short gxTags = 1;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            gxTags = oReader.Read( ) ;
            nOutParmCount = 0 ;
            // sTagName holds the outer element's name, which lets the loop find the node that
            // closes it. The loop ends when a node with that name and a node type other than 1
            // appears, or when Read returns zero or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( gxTags > 0 ) )
            {
               readOk = 0 ;
               // The six checks are sequential ifs, so one pass can consume several children when
               // they arrive in this order. Any other order needs more passes.
               if ( StringUtil.StrCmp2( oReader.LocalName, "AuthenticationTypeName") )
               {
                  gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ApplicationId") )
               {
                  // The text is parsed with "." as the decimal separator and cast to long; for
                  // example, "42" gives 42.
                  gxTv_SdtValidCreateGrantAccessParSDT_Applicationid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppCliAccessUniqueByUser") )
               {
                  // Only the exact texts "true" and "1" set the flag; any other text, including an
                  // empty one, gives false.
                  gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser = Convert.ToBoolean((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0);
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "UserGUID") )
               {
                  gxTv_SdtValidCreateGrantAccessParSDT_Userguid = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "ExternalToken") )
               {
                  gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "SharedData") )
               {
                  gxTv_SdtValidCreateGrantAccessParSDT_Shareddata = oReader.Value;
                  if ( gxTags > 0 )
                  {
                     readOk = 1 ;
                  }
                  gxTags = oReader.Read( ) ;
               }
               // nOutParmCount numbers the passes. It is reset for each call and used only to
               // build the negative result.
               nOutParmCount = (short)(nOutParmCount+1) ;
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML( ) ;
                  // Example: if a child named "Extra" arrives on the second pass, it matches none
                  // of the six names. readOk stays 0, the reader's raw XML is appended to
                  // sSOAPErrMsg, and -2 ends the loop and is returned.
                  gxTags = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return gxTags ;
      }

      public  override void writexml( GXXMLWriter oWriter ,
                       string sName ,
                       string sNameSpace )
      {
         // Passes sIncludeState true; the four-argument form never reads that flag.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public  override void writexml( GXXMLWriter oWriter ,
                       string sName ,
                       string sNameSpace ,
                       bool sIncludeState )
      {
         // Blank arguments fall back to "ValidCreateGrantAccessParSDT" and "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "ValidCreateGrantAccessParSDT" ;
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "jalnora.security" ;
         }
         oWriter.WriteStartElement(sName);
         // A leading 10-character "[*:nosend]" marker keeps the xmlns attribute off the outer
         // element and is then stripped. For example, "[*:nosend]jalnora.security" leaves
         // "jalnora.security", so the children get no xmlns either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename));
         // Each child carries xmlns="jalnora.security" only when the surrounding namespace
         // differs from it.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // ApplicationId is formatted with length 12 and no decimals, then trimmed on both sides;
         // for example, 42 is written as "42".
         oWriter.WriteElement("ApplicationId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtValidCreateGrantAccessParSDT_Applicationid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The flag is turned into text by BoolToStr and then right-trimmed. readxml accepts only
         // "true" or "1" as true, so a round trip depends on that text matching one of them.
         oWriter.WriteElement("AppCliAccessUniqueByUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // String values are right-trimmed here, while ToJSON passes them untrimmed.
         oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtValidCreateGrantAccessParSDT_Userguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ExternalToken", StringUtil.RTrim( gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SharedData", StringUtil.RTrim( gxTv_SdtValidCreateGrantAccessParSDT_Shareddata));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return;
      }

      /// <summary>
      /// JSON receives the raw values without trimming: ApplicationId as a long and the flag as a
      /// bool. includeState is not consulted.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AuthenticationTypeName", gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename, false);
         AddObjectProperty("ApplicationId", gxTv_SdtValidCreateGrantAccessParSDT_Applicationid, false);
         AddObjectProperty("AppCliAccessUniqueByUser", gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser, false);
         AddObjectProperty("UserGUID", gxTv_SdtValidCreateGrantAccessParSDT_Userguid, false);
         AddObjectProperty("ExternalToken", gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken, false);
         AddObjectProperty("SharedData", gxTv_SdtValidCreateGrantAccessParSDT_Shareddata, false);
         return;
      }

      [SoapElement(ElementName="AuthenticationTypeName")]
      [XmlElement(ElementName="AuthenticationTypeName")]
      public string gxTpr_Authenticationtypename
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename = value;
         }

      }

      [SoapElement(ElementName="ApplicationId")]
      [XmlElement(ElementName="ApplicationId")]
      public long gxTpr_Applicationid
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Applicationid ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Applicationid = value;
         }

      }

      [SoapElement(ElementName="AppCliAccessUniqueByUser")]
      [XmlElement(ElementName="AppCliAccessUniqueByUser")]
      public bool gxTpr_Appcliaccessuniquebyuser
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser = value;
         }

      }

      [SoapElement(ElementName="UserGUID")]
      [XmlElement(ElementName="UserGUID")]
      public string gxTpr_Userguid
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Userguid ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Userguid = value;
         }

      }

      [SoapElement(ElementName="ExternalToken")]
      [XmlElement(ElementName="ExternalToken")]
      public string gxTpr_Externaltoken
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken = value;
         }

      }

      [SoapElement(ElementName="SharedData")]
      [XmlElement(ElementName="SharedData")]
      public string gxTpr_Shareddata
      {
         get {
            return gxTv_SdtValidCreateGrantAccessParSDT_Shareddata ;
         }

         set {
            gxTv_SdtValidCreateGrantAccessParSDT_Shareddata = value;
         }

      }

      public void initialize( )
      {
         gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Userguid = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Shareddata = "";
         gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser = false;
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are readxml's working state. They are kept on the
      /// instance and overwritten on each call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected long gxTv_SdtValidCreateGrantAccessParSDT_Applicationid ;
      protected string gxTv_SdtValidCreateGrantAccessParSDT_Authenticationtypename ;
      protected string gxTv_SdtValidCreateGrantAccessParSDT_Userguid ;
      protected string sTagName;
      protected bool gxTv_SdtValidCreateGrantAccessParSDT_Appcliaccessuniquebyuser ;
      protected string gxTv_SdtValidCreateGrantAccessParSDT_Shareddata ;
      protected string gxTv_SdtValidCreateGrantAccessParSDT_Externaltoken ;
   }

   /// <summary>
   /// REST data contract that holds no values itself. Each member forwards to the wrapped object in
   /// sdt, and the Order values fix the member order from 0 to 5.
   /// </summary>
   [DataContract(Name = @"ValidCreateGrantAccessParSDT", Namespace = "jalnora.security")]
   public class SdtValidCreateGrantAccessParSDT_RESTInterface : GxGenericCollectionItem<SdtValidCreateGrantAccessParSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtValidCreateGrantAccessParSDT_RESTInterface( ) : base()
      {
      }

      public SdtValidCreateGrantAccessParSDT_RESTInterface( SdtValidCreateGrantAccessParSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// AuthenticationTypeName and UserGUID are right-trimmed when read, while ExternalToken and
      /// SharedData are returned exactly as stored.
      /// </summary>
      [DataMember(Name="AuthenticationTypeName", Order=0)]
      public  string gxTpr_Authenticationtypename
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename) ;
         }

         set { 
            sdt.gxTpr_Authenticationtypename = value;
         }

      }

      /// <summary>
      /// ApplicationId is exposed as a string rather than a long, so every get and set converts
      /// between text and number.
      /// </summary>
      [DataMember(Name="ApplicationId", Order=1)]
      public  string gxTpr_Applicationid
      {
         // Example: 42 is formatted with length 12 and no decimals, then left-trimmed to "42".
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0)) ;
         }

         set { 
            // Incoming text is parsed with "." as the decimal separator and cast to long, the same
            // way readxml parses it.
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name="AppCliAccessUniqueByUser", Order=2)]
      public bool gxTpr_Appcliaccessuniquebyuser
      {
         get { 
            return sdt.gxTpr_Appcliaccessuniquebyuser ;
         }

         set { 
            sdt.gxTpr_Appcliaccessuniquebyuser = value;
         }

      }

      [DataMember(Name="UserGUID", Order=3)]
      public  string gxTpr_Userguid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
         }

         set { 
            sdt.gxTpr_Userguid = value;
         }

      }

      [DataMember(Name="ExternalToken", Order=4)]
      public  string gxTpr_Externaltoken
      {
         get { 
            return sdt.gxTpr_Externaltoken ;
         }

         set { 
            sdt.gxTpr_Externaltoken = value;
         }

      }

      [DataMember(Name="SharedData", Order=5)]
      public  string gxTpr_Shareddata
      {
         get { 
            return sdt.gxTpr_Shareddata ;
         }

         set { 
            sdt.gxTpr_Shareddata = value;
         }

      }

      #endregion

      public SdtValidCreateGrantAccessParSDT sdt
      {
         get { 
            return (SdtValidCreateGrantAccessParSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer creates objects without running their constructors. This hook runs
      /// before any member is set and supplies an empty wrapped object when sdt has none, so the
      /// forwarding setters have a target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtValidCreateGrantAccessParSDT() ;
         }
      }
   }
}
