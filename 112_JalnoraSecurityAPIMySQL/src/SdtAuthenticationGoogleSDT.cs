/*
 * Holds four string settings, ClientId, ClientSecret, SiteURL and AdditionalScope, and moves them
 * between XML, JSON and a REST data contract. ToXml and FromXml go through the .NET XmlSerializer,
 * which is driven by the XmlElement attributes on the gxTpr_ properties. readxml and writexml
 * instead walk a GeneXus reader or writer one element at a time, and ToJSON adds each field as an
 * object property. Every path reads or writes the same four protected fields, and readxml also
 * keeps its progress in the readOk, nOutParmCount and sTagName fields.
 * SdtAuthenticationGoogleSDT_RESTInterface wraps one instance for data-contract serialization and
 * forwards each property to it.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlRoot and XmlType fix the root element name and the "jalnora.security" type namespace that
   /// XmlSerializer uses in ToXml and FromXml.
   /// </summary>
   [XmlRoot(ElementName = "AuthenticationGoogleSDT")]
   [XmlType(TypeName = "AuthenticationGoogleSDT", Namespace = "jalnora.security")]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtAuthenticationGoogleSDT : GxUserType
   {
      /// <summary>
      /// The table is private and static, so all instances share it, and no code in this class ever
      /// adds an entry to it.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// XmlSerializer needs this parameterless constructor. It sets the four strings to empty but
      /// assigns neither context nor sTagName, unlike the context constructor.
      /// </summary>
      public SdtAuthenticationGoogleSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtAuthenticationGoogleSDT_Clientid = "";

         gxTv_SdtAuthenticationGoogleSDT_Clientsecret = "";

         gxTv_SdtAuthenticationGoogleSDT_Siteurl = "";

         gxTv_SdtAuthenticationGoogleSDT_Additionalscope = "";

      }

      /// <summary>
      /// The stored context is where readxml appends its error text; initialize then resets every
      /// field.
      /// </summary>
      public SdtAuthenticationGoogleSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The table is created empty on the first call and nothing fills it here. A Hashtable lookup
      /// of a missing key returns null, so any value that is not null maps to null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string sXml;
         System.Xml.Serialization.XmlSerializer ser;
         MemoryStream stream;
         System.Xml.XmlWriter writer;
         System.Xml.Serialization.XmlSerializerNamespaces ns;
         StreamReader reader;
         System.Xml.XmlWriterSettings settings;

         // The serializer is built with the caller's namespace as its default. ToXml therefore
         // puts the elements in whatever namespace it is given, while FromXml always reads
         // "jalnora.security".
         ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), sNameSpace);
         // The XML is built in memory: it is serialized into the stream, the stream is rewound,
         // and then all of it is read back as a string.
         stream = new MemoryStream();
         settings = new System.Xml.XmlWriterSettings();
         // When includeHeader is false, the <?xml ...?> declaration is left out of the returned
         // text.
         settings.OmitXmlDeclaration = !includeHeader;
         writer = System.Xml.XmlWriter.Create(stream,settings);
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Passing an explicit namespace table with an empty prefix keeps the elements unprefixed
         // and replaces the xsi and xsd declarations the serializer would otherwise add.
         ns.Add("", sNameSpace);
         ser.Serialize( writer, this, ns );
         // After writing, the stream's position is at its end, so without this seek ReadToEnd
         // would return an empty string.
         stream.Seek(0,SeekOrigin.Begin);
         reader = new StreamReader( stream);
         sXml = reader.ReadToEnd();
         stream.Close();
         return sXml ;


      }

      public override void FromXml( string s ,
                                    string name )
      {
         // Input that is empty or only whitespace leaves every field as it was. A null string
         // throws at Trim.
         if ( s.Trim().Length == 0 )
            return ;
         SdtAuthenticationGoogleSDT obj;
         // The XML is deserialized into a separate object and its four properties are copied over,
         // so this instance keeps its identity and its context.
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), "jalnora.security");
         StringReader sr = new StringReader(s);
         obj = (SdtAuthenticationGoogleSDT)( ser.Deserialize(sr) );
         sr.Close();
         // cloned is this same instance, not a copy, so the assignments below overwrite the
         // current values.
         SdtAuthenticationGoogleSDT cloned = this ;
         cloned.gxTpr_Clientid = obj.gxTpr_Clientid;
         cloned.gxTpr_Clientsecret = obj.gxTpr_Clientsecret;
         cloned.gxTpr_Siteurl = obj.gxTpr_Siteurl;
         cloned.gxTpr_Additionalscope = obj.gxTpr_Additionalscope;
         return  ;
      }

      /// <summary>
      /// Reads the element the reader is on into the four fields. It returns a positive number on
      /// success, or minus the pass count when it meets a node it does not recognise. For example,
      /// if the third pass of the loop meets an element whose name matches no field, the error text
      /// is appended and -3 is returned.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short RcdFound = 1;
         sTagName = oReader.Name ;
         // When IsSimple is not 0, the fields are left untouched and 1 is returned without moving
         // the reader.
         if ( oReader.IsSimple == 0 )
         {
            RcdFound = (short)(oReader.Read());
            nOutParmCount = 0;
            // The loop runs until the reader is on a node with the opening tag's name whose node
            // type is not 1, which ends this element. It also stops once a Read or a failure makes
            // RcdFound 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RcdFound > 0 ) )
            {
               // The four checks are separate ifs, not else-ifs. After one field is read and the
               // reader advanced, a later check can take the next sibling in the same pass.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientId") )
               {
                  gxTv_SdtAuthenticationGoogleSDT_Clientid = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientSecret") )
               {
                  gxTv_SdtAuthenticationGoogleSDT_Clientsecret = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "SiteURL") )
               {
                  gxTv_SdtAuthenticationGoogleSDT_Siteurl = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AdditionalScope") )
               {
                  gxTv_SdtAuthenticationGoogleSDT_Additionalscope = oReader.Value ;
                  if ( RcdFound > 0 )
                  {
                     readOk = 1;
                  }
                  RcdFound = (short)(oReader.Read());
               }
               // nOutParmCount counts passes, so a failure result tells in which pass the
               // unrecognised node was met.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  // A negative RcdFound ends the loop at once and becomes the return value.
                  RcdFound = (short)(nOutParmCount*-1);
               }
            }
         }
         return RcdFound ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Passes true for sIncludeState; the four-argument overload writes the same output for
         // either value.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // An empty or blank element name falls back to "AuthenticationGoogleSDT", and an empty or
         // blank namespace falls back to "jalnora.security".
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AuthenticationGoogleSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace beginning with the 10-character marker "[*:nosend]" means no xmlns
         // attribute is written here. The marker is then removed: for
         // "[*:nosend]jalnora.security" the remaining 27 characters are kept.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces are never written, whereas ToJSON adds the
         // values untrimmed.
         oWriter.WriteElement("ClientId", StringUtil.RTrim( gxTv_SdtAuthenticationGoogleSDT_Clientid));
         // Each child element gets its own xmlns only when the parent namespace differs from
         // "jalnora.security", so the fields always stay in that namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientSecret", StringUtil.RTrim( gxTv_SdtAuthenticationGoogleSDT_Clientsecret));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SiteURL", StringUtil.RTrim( gxTv_SdtAuthenticationGoogleSDT_Siteurl));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AdditionalScope", StringUtil.RTrim( gxTv_SdtAuthenticationGoogleSDT_Additionalscope));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds each field as stored, under the same name the XML uses. includeState does not change
      /// what is added.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("ClientId", gxTv_SdtAuthenticationGoogleSDT_Clientid, false);
         AddObjectProperty("ClientSecret", gxTv_SdtAuthenticationGoogleSDT_Clientsecret, false);
         AddObjectProperty("SiteURL", gxTv_SdtAuthenticationGoogleSDT_Siteurl, false);
         AddObjectProperty("AdditionalScope", gxTv_SdtAuthenticationGoogleSDT_Additionalscope, false);
         return;
      }

      /// <summary>
      /// XmlElement names the element for XmlSerializer and SoapElement names it for SOAP. Both use
      /// ClientId, the same name readxml and writexml use.
      /// </summary>
      [SoapElement(ElementName="ClientId" )]
      [XmlElement(ElementName="ClientId"   )]
      public string gxTpr_Clientid
      {
         get {
            return gxTv_SdtAuthenticationGoogleSDT_Clientid ;
         }

         set {
            gxTv_SdtAuthenticationGoogleSDT_Clientid = value;
         }

      }

      [SoapElement(ElementName="ClientSecret" )]
      [XmlElement(ElementName="ClientSecret"   )]
      public string gxTpr_Clientsecret
      {
         get {
            return gxTv_SdtAuthenticationGoogleSDT_Clientsecret ;
         }

         set {
            gxTv_SdtAuthenticationGoogleSDT_Clientsecret = value;
         }

      }

      [XmlElement(ElementName="SiteURL" )]
      [SoapElement(ElementName="SiteURL" )]
      public string gxTpr_Siteurl
      {
         get {
            return gxTv_SdtAuthenticationGoogleSDT_Siteurl ;
         }

         set {
            gxTv_SdtAuthenticationGoogleSDT_Siteurl = value;
         }

      }

      [XmlElement(ElementName="AdditionalScope" )]
      [SoapElement(ElementName="AdditionalScope" )]
      public string gxTpr_Additionalscope
      {
         get {
            return gxTv_SdtAuthenticationGoogleSDT_Additionalscope ;
         }

         set {
            gxTv_SdtAuthenticationGoogleSDT_Additionalscope = value;
         }

      }

      /// <summary>
      /// Resets the four fields and sTagName to empty; the context constructor calls it.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAuthenticationGoogleSDT_Clientid = "";
         gxTv_SdtAuthenticationGoogleSDT_Clientsecret = "";
         gxTv_SdtAuthenticationGoogleSDT_Siteurl = "";
         gxTv_SdtAuthenticationGoogleSDT_Additionalscope = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are instance fields that each readxml call rewrites,
      /// not locals.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtAuthenticationGoogleSDT_Clientid;
      protected string gxTv_SdtAuthenticationGoogleSDT_Clientsecret;
      protected string sTagName;
      protected string gxTv_SdtAuthenticationGoogleSDT_Siteurl;
      protected string gxTv_SdtAuthenticationGoogleSDT_Additionalscope;
   }

   /// <summary>
   /// Wraps one SdtAuthenticationGoogleSDT for DataContract serialization, exposing its fields
   /// under the same names in the Order given.
   /// </summary>
   [DataContract(Name = @"AuthenticationGoogleSDT", Namespace = "jalnora.security")]
   public class SdtAuthenticationGoogleSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationGoogleSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationGoogleSDT_RESTInterface( ) : base()
      {
      }

      public SdtAuthenticationGoogleSDT_RESTInterface( SdtAuthenticationGoogleSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name = "ClientId", Order = 0 )]
      public  string gxTpr_Clientid
      {
         get {
            // ClientId and ClientSecret are right-trimmed on the way out, while SiteURL and
            // AdditionalScope are returned exactly as stored.
            return StringUtil.RTrim( sdt.gxTpr_Clientid) ;
         }

         set {
            sdt.gxTpr_Clientid = value;
         }

      }

      [DataMember( Name = "ClientSecret", Order = 1 )]
      public  string gxTpr_Clientsecret
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientsecret) ;
         }

         set {
            sdt.gxTpr_Clientsecret = value;
         }

      }

      [DataMember( Name = "SiteURL", Order = 2 )]
      public  string gxTpr_Siteurl
      {
         get {
            return sdt.gxTpr_Siteurl ;
         }

         set {
            sdt.gxTpr_Siteurl = value;
         }

      }

      [DataMember( Name = "AdditionalScope", Order = 3 )]
      public  string gxTpr_Additionalscope
      {
         get {
            return sdt.gxTpr_Additionalscope ;
         }

         set {
            sdt.gxTpr_Additionalscope = value;
         }

      }

      #endregion

      /// <summary>
      /// A typed view of the base class's Sdt, cast to SdtAuthenticationGoogleSDT.
      /// </summary>
      public SdtAuthenticationGoogleSDT sdt
      {
         get {
            return (SdtAuthenticationGoogleSDT)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so sdt can still be null when the member
      /// setters start. Creating an empty instance first keeps those setters from dereferencing
      /// null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationGoogleSDT() ;
         }
      }
   }
}
