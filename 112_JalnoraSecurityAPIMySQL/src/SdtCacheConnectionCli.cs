/*
 * Holds one set of cache connection settings and moves it between object form, XML and JSON. The
 * settings are a name, repository, user name and password, a numeric Key, type, language, server,
 * the Trusted and Expires flags, and an optional nested WebService record. ToXml and FromXml go
 * through the standard XmlSerializer, which is driven by the attributes on the gxTpr_ properties.
 * readxml and writexml walk the elements by hand with the GeneXus reader and writer, and they
 * recurse into the nested record. ToJSON passes each field to AddObjectProperty, and
 * SdtCacheConnectionCli_RESTInterface wraps an instance for DataContract serialization.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML ;

namespace Jalnora.Security.API.MySQL {
   /// <summary>
   /// Values live in protected fields behind the gxTpr_ properties. XmlRoot and XmlType give
   /// XmlSerializer the CacheConnectionCli element in the jalnora.security namespace, and
   /// XmlInclude registers the nested WebService type with it.
   /// </summary>
   [XmlRoot(ElementName="CacheConnectionCli")]
   [XmlType(TypeName="CacheConnectionCli" , Namespace="jalnora.security" )]
   [XmlInclude(typeof(SdtCacheConnectionCli_WebService))]
   [XmlSerializerFormat]
   [Serializable]
   public class SdtCacheConnectionCli : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this public parameterless constructor. It blanks the string fields but
      /// leaves context null, so a WebService child that gxTpr_Webservice later creates on such an
      /// instance gets a null context. Key stays 0 and both flags stay false.
      /// </summary>
      public SdtCacheConnectionCli( )
      {
         /* Constructor for serialization */
         gxTv_SdtCacheConnectionCli_Name = "";
         gxTv_SdtCacheConnectionCli_Repository = "";
         gxTv_SdtCacheConnectionCli_Username = "";
         gxTv_SdtCacheConnectionCli_Userpassword = "";
         gxTv_SdtCacheConnectionCli_Type = "";
         gxTv_SdtCacheConnectionCli_Language = "";
         gxTv_SdtCacheConnectionCli_Server = "";
      }

      /// <summary>
      /// Stores the context before initialize runs. readxml writes its SOAP error text into this
      /// context, and any WebService child created on demand is given the same context.
      /// </summary>
      public SdtCacheConnectionCli(IGxContext context)
      {
         this.context = context;
         initialize();
      }
      #region Json
      /// <summary>
      /// The map is static, so all instances share it, and it is created on the first JsonMap call;
      /// nothing in this class adds entries to it.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         // A Hashtable indexer returns null for a key that was never added, so while the map is
         // empty every value maps to null.
         return (string)mapper[value]; ;
      }

      #endregion

      #region Xml Serialization
      /// <summary>
      /// Serializes the whole object into a memory stream with XmlSerializer and returns the
      /// stream's text.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXMLValue;

         System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream ms = new System.IO.MemoryStream();
         System.IO.MemoryStream stream_WithOmitted = ms;
         System.Xml.XmlWriter writer;
         System.Xml.Serialization.XmlSerializerNamespaces namespaces;
         System.IO.StreamReader sr;

         System.Xml.XmlWriterSettings wSettings = new System.Xml.XmlWriterSettings();
         // When includeHeader is true the <?xml ...?> declaration is kept; when it is false the
         // declaration is left out.
         wSettings.OmitXmlDeclaration = !includeHeader;

         writer = System.Xml.XmlWriter.Create(stream_WithOmitted, wSettings); 
         namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so elements
         // carry no prefix. Because an explicit namespace set is passed, the serializer does not
         // add its usual xsi/xsd declarations.
         namespaces.Add(String.Empty, sNameSpace);
         Serializer.Serialize(writer, this, namespaces);
         // Serialization leaves the stream position at the end, so the stream is rewound before it
         // is read back as text.
         ms.Seek(0, System.IO.SeekOrigin.Begin);
         sr = new System.IO.StreamReader(ms);
         sXMLValue = sr.ReadToEnd();
         ms.Close();

         return sXMLValue;
      }

      /// <summary>
      /// Fills this instance from XML in the XmlSerializer format. Blank or whitespace-only input
      /// returns at once and leaves every field as it was, and the namespace is fixed to
      /// jalnora.security whatever name is passed.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0)
         {
            return;
         }
         string sXMLValue = s;
         SdtCacheConnectionCli deserialized;

         System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader reader = new System.IO.StringReader(sXMLValue);
         // Deserializes into a separate instance built with the parameterless constructor and then
         // copies each value into this one. Callers that hold a reference to this object therefore
         // see the new data.
         deserialized = (SdtCacheConnectionCli)Serializer.Deserialize(reader);
         reader.Close();

         SdtCacheConnectionCli obj = this;
         obj.gxTpr_Name = deserialized.gxTpr_Name;
         obj.gxTpr_Repository = deserialized.gxTpr_Repository;
         obj.gxTpr_Username = deserialized.gxTpr_Username;
         obj.gxTpr_Userpassword = deserialized.gxTpr_Userpassword;
         obj.gxTpr_Key = deserialized.gxTpr_Key;
         obj.gxTpr_Type = deserialized.gxTpr_Type;
         obj.gxTpr_Language = deserialized.gxTpr_Language;
         obj.gxTpr_Server = deserialized.gxTpr_Server;
         obj.gxTpr_Trusted = deserialized.gxTpr_Trusted;
         obj.gxTpr_Expires = deserialized.gxTpr_Expires;
         // The WebService getter on the deserialized copy creates an empty child when the XML had
         // none, so after this call this instance's WebService field is never null.
         obj.gxTpr_Webservice = deserialized.gxTpr_Webservice;
      }
      #endregion

      #region GeneXus Serialize
      /// <summary>
      /// Reads the record from the GeneXus XML format, starting from the element the reader is on.
      /// It returns a positive value on success. When a child element is not recognized, it returns
      /// a negative value whose size is the loop pass on which that happened.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short readResult = 1;
         sTagName = oReader.Name;
         // An element with no content (IsSimple not 0) returns 1 without moving the reader, and
         // all fields keep their current values.
         if ( oReader.IsSimple == 0 )
         {
            readResult = oReader.Read();
            nOutParmCount = 0;
            // Loops until the reader reaches the end tag that matches the start tag (same name and
            // not an element start) or a read fails. The ifs below are tested in order within one
            // pass, so several consecutive children can be consumed in a single pass.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
            {
               // readOk records whether this pass consumed at least one known child, and the check
               // after the ifs uses it to decide whether the pass is an error.
               readOk = 0;
               // Each matching child stores the reader's Value and then advances with Read, and
               // that Read sets readResult for the tests that follow.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Name") )
               {
                  gxTv_SdtCacheConnectionCli_Name = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Repository") )
               {
                  gxTv_SdtCacheConnectionCli_Repository = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "UserName") )
               {
                  gxTv_SdtCacheConnectionCli_Username = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "UserPassword") )
               {
                  gxTv_SdtCacheConnectionCli_Userpassword = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Key") )
               {
                  // The Key text is parsed by NumberUtil.Val with '.' as the decimal separator and
                  // then cast to short; for example, "12" gives 12.
                  gxTv_SdtCacheConnectionCli_Key = (short)(NumberUtil.Val( oReader.Value, "."));
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Type") )
               {
                  gxTv_SdtCacheConnectionCli_Type = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Language") )
               {
                  gxTv_SdtCacheConnectionCli_Language = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Server") )
               {
                  gxTv_SdtCacheConnectionCli_Server = oReader.Value;
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Trusted") )
               {
                  // Only the exact text "true" or "1" gives true. Anything else, such as "false",
                  // "0" or an empty value, gives false.
                  gxTv_SdtCacheConnectionCli_Trusted = System.Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "Expires") )
               {
                  gxTv_SdtCacheConnectionCli_Expires = System.Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0);
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               if ( StringUtil.StrCmp2( oReader.LocalName, "WebService") )
               {
                  // The child is created on demand with this context so that reading can be handed
                  // to it.
                  if ( gxTv_SdtCacheConnectionCli_Webservice == null )
                  {
                     gxTv_SdtCacheConnectionCli_Webservice = new SdtCacheConnectionCli_WebService(context);
                  }
                  // Reading is handed to the child only when the element has content or
                  // attributes; an empty WebService element leaves the new child empty. If the
                  // child returns a negative result, readOk stays 0, so the failure is reported at
                  // this level as well.
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
                  {
                     readResult = gxTv_SdtCacheConnectionCli_Webservice.readxml(oReader, "WebService");
                  }
                  if (readResult > 0)
               {
                  readOk = 1;
               }
                  readResult = oReader.Read();
               }

               // nOutParmCount counts loop passes, not fields read.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known element appends the tag name and the raw XML to
               // context.sSOAPErrMsg. It then sets readResult to minus the pass count, which ends
               // the loop; for example, an unknown element met on the third pass returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  readResult = (short)((nOutParmCount)*(-1));
               }
            }
         }
         return readResult ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // Forwards with sIncludeState set to true.
         writexml( oWriter,  sName,  sNameSpace,  true);
      }

      /// <summary>
      /// Writes the record as an element named sName with the children in a fixed order, followed
      /// by the optional WebService child. A blank or space-only name or namespace falls back to
      /// CacheConnectionCli or jalnora.security.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {

         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "CacheConnectionCli";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" means the parent already
         // declared it. No xmlns is written, and the marker is stripped for the comparisons below.
         // Example: "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String fields are right-trimmed on output, so trailing spaces are not written.
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Name));
         // When the outer namespace differs, each child element gets its own xmlns so that it
         // stays in jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Repository", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Repository));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Username));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserPassword", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Userpassword));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Key is formatted by Str with length 4 and no decimals, then trimmed, so no padding
         // spaces are written.
         oWriter.WriteElement("Key", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtCacheConnectionCli_Key), 4, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Type));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Language", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Language));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Server", StringUtil.RTrim( gxTv_SdtCacheConnectionCli_Server));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Trusted", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheConnectionCli_Trusted)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Expires", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtCacheConnectionCli_Expires)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The WebService child is written only when the field is set. Reading gxTpr_Webservice
         // anywhere creates that child, and from then on it is always written.
         if ( gxTv_SdtCacheConnectionCli_Webservice != null )
         {
            string sNameSpace1;
            // When this element already declares jalnora.security, the child gets the namespace
            // with the nosend marker in front and writes no xmlns of its own. Otherwise it gets
            // the plain namespace and declares it itself.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtCacheConnectionCli_Webservice.writexml(oWriter, "WebService", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }
      #endregion

      #region GeneXus Json
      public override void ToJSON()
      {
         // Forwards with includeState set to true.
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         // Adds the fields as JSON properties in a fixed order, using the same names as the XML
         // elements.
         AddObjectProperty("Name", gxTv_SdtCacheConnectionCli_Name, false);
         AddObjectProperty("Repository", gxTv_SdtCacheConnectionCli_Repository, false);
         AddObjectProperty("UserName", gxTv_SdtCacheConnectionCli_Username, false);
         AddObjectProperty("UserPassword", gxTv_SdtCacheConnectionCli_Userpassword, false);
         AddObjectProperty("Key", gxTv_SdtCacheConnectionCli_Key, false);
         AddObjectProperty("Type", gxTv_SdtCacheConnectionCli_Type, false);
         AddObjectProperty("Language", gxTv_SdtCacheConnectionCli_Language, false);
         AddObjectProperty("Server", gxTv_SdtCacheConnectionCli_Server, false);
         AddObjectProperty("Trusted", gxTv_SdtCacheConnectionCli_Trusted, false);
         AddObjectProperty("Expires", gxTv_SdtCacheConnectionCli_Expires, false);

         // The field is tested directly rather than through the getter, so building JSON does not
         // create an empty WebService child; the child appears only when one is already set.
         if ( gxTv_SdtCacheConnectionCli_Webservice != null)
         {
            AddObjectProperty("WebService", gxTv_SdtCacheConnectionCli_Webservice, false);
         }
         return;
      }
      #endregion

      #region Properties

      /// <summary>
      /// The XmlElement and SoapElement names here, and on the properties below, decide the element
      /// names that ToXml and FromXml use.
      /// </summary>
      [  XmlElement(ElementName="Name")]
      [  SoapElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtCacheConnectionCli_Name ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Name = value;
         }

      }

      [  SoapElement(ElementName="Repository")]
      [  XmlElement(ElementName="Repository")]
      public string gxTpr_Repository
      {
         get {
            return gxTv_SdtCacheConnectionCli_Repository ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Repository = value;
         }

      }

      [  SoapElement(ElementName="UserName")]
      [  XmlElement(ElementName="UserName")]
      public string gxTpr_Username
      {
         get {
            return gxTv_SdtCacheConnectionCli_Username ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Username = value;
         }

      }

      [  XmlElement(ElementName="UserPassword")]
      [  SoapElement(ElementName="UserPassword")]
      public string gxTpr_Userpassword
      {
         get {
            return gxTv_SdtCacheConnectionCli_Userpassword ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Userpassword = value;
         }

      }

      [  XmlElement(ElementName="Key")]
      [  SoapElement(ElementName="Key")]
      public short gxTpr_Key
      {
         get {
            return gxTv_SdtCacheConnectionCli_Key ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Key = value;
         }

      }

      [  SoapElement(ElementName="Type")]
      [  XmlElement(ElementName="Type")]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtCacheConnectionCli_Type ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Type = value;
         }

      }

      [  SoapElement(ElementName="Language")]
      [  XmlElement(ElementName="Language")]
      public string gxTpr_Language
      {
         get {
            return gxTv_SdtCacheConnectionCli_Language ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Language = value;
         }

      }

      [  SoapElement(ElementName="Server")]
      [  XmlElement(ElementName="Server")]
      public string gxTpr_Server
      {
         get {
            return gxTv_SdtCacheConnectionCli_Server ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Server = value;
         }

      }

      [  XmlElement(ElementName="Trusted")]
      [  SoapElement(ElementName="Trusted")]
      public bool gxTpr_Trusted
      {
         get {
            return gxTv_SdtCacheConnectionCli_Trusted ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Trusted = value;
         }

      }

      [  SoapElement(ElementName="Expires")]
      [  XmlElement(ElementName="Expires")]
      public bool gxTpr_Expires
      {
         get {
            return gxTv_SdtCacheConnectionCli_Expires ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Expires = value;
         }

      }

      [  XmlElement(ElementName="WebService")]
      [  SoapElement(ElementName="WebService")]
      public SdtCacheConnectionCli_WebService gxTpr_Webservice
      {
         get {
            // The getter creates an empty child with this instance's context when none is set, so
            // it never returns null. Use gxTv_SdtCacheConnectionCli_Webservice_IsNull to test for
            // a child without creating one.
            if ( gxTv_SdtCacheConnectionCli_Webservice == null )
            {
               gxTv_SdtCacheConnectionCli_Webservice = new SdtCacheConnectionCli_WebService(context);
            }
            return gxTv_SdtCacheConnectionCli_Webservice ;
         }

         set {
            gxTv_SdtCacheConnectionCli_Webservice = value;
         }

      }
      /// <summary>
      /// Clearing the child makes writexml and ToJSON leave WebService out.
      /// </summary>
      public void gxTv_SdtCacheConnectionCli_Webservice_SetNull()
      {
         gxTv_SdtCacheConnectionCli_Webservice = null;
      }

      public bool gxTv_SdtCacheConnectionCli_Webservice_IsNull()
      {
         if (gxTv_SdtCacheConnectionCli_Webservice == null)
         {
            return true ;
         }
         return false ;
      }

      #endregion

      #region Initialization

      /// <summary>
      /// Resets the strings and sTagName to empty; Key, both flags and the WebService child keep
      /// their current values.
      /// </summary>
      public void initialize()
      {
         gxTv_SdtCacheConnectionCli_Name = "";
         gxTv_SdtCacheConnectionCli_Repository = "";
         gxTv_SdtCacheConnectionCli_Username = "";
         gxTv_SdtCacheConnectionCli_Userpassword = "";
         gxTv_SdtCacheConnectionCli_Type = "";
         gxTv_SdtCacheConnectionCli_Language = "";
         gxTv_SdtCacheConnectionCli_Server = "";
         sTagName = "";
         return  ;
      }
      #endregion

      #region Declaration

      /// <summary>
      /// readOk, nOutParmCount and sTagName are working state for readxml and stay on the instance
      /// between calls. The other fields back the gxTpr_ properties.
      /// </summary>
      protected short gxTv_SdtCacheConnectionCli_Key ;
      protected short readOk ;
      protected short nOutParmCount ;
      protected string gxTv_SdtCacheConnectionCli_Name ;
      protected string gxTv_SdtCacheConnectionCli_Repository ;
      protected string gxTv_SdtCacheConnectionCli_Username ;
      protected string gxTv_SdtCacheConnectionCli_Userpassword ;
      protected string gxTv_SdtCacheConnectionCli_Type ;
      protected string gxTv_SdtCacheConnectionCli_Language ;
      protected string gxTv_SdtCacheConnectionCli_Server ;
      protected string sTagName;
      protected bool gxTv_SdtCacheConnectionCli_Trusted ;
      protected bool gxTv_SdtCacheConnectionCli_Expires ;
      protected SdtCacheConnectionCli_WebService gxTv_SdtCacheConnectionCli_Webservice=null ;

      #endregion
   }
   #region Rest interface

   /// <summary>
   /// Wraps an instance for DataContract serialization under the name CacheConnectionCli, with
   /// Order fixing member order. The wrapped object lives in the base class's Sdt and is reached
   /// through the typed sdt property. IRequiresSessionState gives ASP.NET session state access to
   /// requests handled with this type.
   /// </summary>
   [DataContract(Name = @"CacheConnectionCli", Namespace = "jalnora.security")]
   public class SdtCacheConnectionCli_RESTInterface : GxGenericCollectionItem<SdtCacheConnectionCli>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtCacheConnectionCli_RESTInterface( ) : base()
      {	
      }

      public SdtCacheConnectionCli_RESTInterface( SdtCacheConnectionCli psdt ) : base(psdt)
      {	
      }
      #region Rest Properties

      /// <summary>
      /// String getters right-trim the wrapped value, and setters store the incoming text
      /// unchanged.
      /// </summary>
      [DataMember( Name = @"Name" , Order = 0 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set { 
            sdt.gxTpr_Name = value;
         }

      }
      [DataMember( Name = @"Repository" , Order = 1 )]
      public  string gxTpr_Repository
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Repository) ;
         }

         set { 
            sdt.gxTpr_Repository = value;
         }

      }
      [DataMember( Name = @"UserName" , Order = 2 )]
      public  string gxTpr_Username
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Username) ;
         }

         set { 
            sdt.gxTpr_Username = value;
         }

      }
      [DataMember( Name = @"UserPassword" , Order = 3 )]
      public  string gxTpr_Userpassword
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
         }

         set { 
            sdt.gxTpr_Userpassword = value;
         }

      }
      /// <summary>
      /// The type is nullable so that a null or missing Key in the payload is accepted; it is
      /// stored as 0. The getter always returns a value.
      /// </summary>
      [DataMember( Name = @"Key" , Order = 4 )]
      public  Nullable<short> gxTpr_Key
      {
         get {
            return  sdt.gxTpr_Key ;
         }

         set { 
            sdt.gxTpr_Key = (short)(value.HasValue ? value.Value : 0);
         }

      }
      [DataMember( Name = @"Type" , Order = 5 )]
      public  string gxTpr_Type
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Type) ;
         }

         set { 
            sdt.gxTpr_Type = value;
         }

      }
      [DataMember( Name = @"Language" , Order = 6 )]
      public  string gxTpr_Language
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Language) ;
         }

         set { 
            sdt.gxTpr_Language = value;
         }

      }
      [DataMember( Name = @"Server" , Order = 7 )]
      public  string gxTpr_Server
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Server) ;
         }

         set { 
            sdt.gxTpr_Server = value;
         }

      }
      [DataMember( Name = @"Trusted" , Order = 8 )]
      public  bool gxTpr_Trusted
      {
         get { 
            return sdt.gxTpr_Trusted ;
         }

         set { 
            sdt.gxTpr_Trusted = value;
         }

      }
      [DataMember( Name = @"Expires" , Order = 9 )]
      public  bool gxTpr_Expires
      {
         get { 
            return sdt.gxTpr_Expires ;
         }

         set { 
            sdt.gxTpr_Expires = value;
         }

      }
      [DataMember( Name = @"WebService" , Order = 10 )]
      public SdtCacheConnectionCli_WebService_RESTInterface gxTpr_Webservice
      {
         get { 
            // Each read builds a new wrapper around sdt.gxTpr_Webservice, which creates an empty
            // child if none is set, so serialized output always includes WebService.
            return new SdtCacheConnectionCli_WebService_RESTInterface(sdt.gxTpr_Webservice) ;
         }

         set { 
            // Stores the record held inside the incoming wrapper, not the wrapper itself.
            sdt.gxTpr_Webservice = value.sdt;
         }

      }
      #endregion

      public SdtCacheConnectionCli sdt
      {
         get { 
            return (SdtCacheConnectionCli)Sdt;
         }

         set { 
            Sdt = value;
         }

      }
      /// <summary>
      /// DataContractSerializer does not run constructors. This hook runs before any member is
      /// assigned and creates an empty record for the property setters to write into; without it
      /// the first setter would find sdt null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtCacheConnectionCli() ;
         }
      }
   }
   #endregion
}
