/*
 * Holds one language row of an app permission as a serializable record: an id, a name and a
 * description, plus state values (a mode string, modified and initialized flags, and the three _Z
 * fields). The same fields are converted four ways: XmlSerializer in ToXml and FromXml, the
 * GeneXus reader and writer in readxml and writexml, and AddObjectProperty in ToJSON. An
 * includeState flag on ToXml, writexml and ToJSON decides whether the six state values go out or
 * only the three row values. Every property setter except those of Mode and Modified also sets the
 * modified flag to 1, while readxml writes the backing fields directly and so leaves the flag as
 * read. GetMetadata describes the row's base table, key and foreign keys as text.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Mime;
using GeneXus.Properties;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.XML;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName = "AppPermission.Language")]
   [XmlType(TypeName = "AppPermission.Language" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtAppPermission_Language : GxSilentTrnSdt , IGxSilentTrnGridItem
   {
      /// <summary>
      /// Static, so it is shared by all instances and created on the first JsonMap call. A
      /// Hashtable indexer returns null for a missing key, so any name without an entry comes back
      /// from JsonMap as null.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value];
      }

      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml builds its temporary
      /// copy through this one. It sets every string field to "" so none is null, but leaves
      /// context unset and sTagName null; the short flags start at 0.
      /// </summary>
      public SdtAppPermission_Language( )
      {
         /* Constructor for serialization */
         gxTv_SdtAppPermission_Language_Appprmlngid = "";
         gxTv_SdtAppPermission_Language_Appprmnamelng = "";
         gxTv_SdtAppPermission_Language_Appprmdsclng = "";
         gxTv_SdtAppPermission_Language_Mode = "";
         gxTv_SdtAppPermission_Language_Appprmlngid_Z = "";
         gxTv_SdtAppPermission_Language_Appprmnamelng_Z = "";
         gxTv_SdtAppPermission_Language_Appprmdsclng_Z = "";
      }

      /// <summary>
      /// The stored context is where readxml appends its error text. initialize() runs last, so all
      /// strings, sTagName included, start as "", and the short flags keep their default of 0.
      /// </summary>
      public SdtAppPermission_Language(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// A new GXProperties is built on every call. The key and foreign key entries are JSON text:
      /// the key is the single column AppPrmLngId, and there are two foreign keys, (RepId, AppId)
      /// and (RepId, AppId, AppPrmGUID), each with an empty map.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "AppPermissionLng");
         metadata.Set("PK", "[ \"AppPrmLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppPrmGUID\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Building an XmlSerializer with attribute overrides generates new serializer code each
      /// time, so ToXml keeps one per (type, namespace) pair. Tuple equality compares its items, so
      /// the same type and namespace always find the same entry. The table is wrapped as
      /// synchronized because it is static and shared by all instances.
      /// </summary>
      private static System.Collections.Hashtable statelessSerializers = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXMLOutput;
         XmlSerializer xmlSerializer;
         // Without state, the six state properties get XmlIgnore, so only AppPrmLngId,
         // AppPrmNameLng and AppPrmDscLng are written. The overrides are built on every call, but
         // they are used only when no cached serializer exists yet.
         if ( ! includeState )
         {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true ;
            overrides.Add(GetType(), "gxTpr_Mode", attrs);
            overrides.Add(GetType(), "gxTpr_Modified", attrs);
            overrides.Add(GetType(), "gxTpr_Initialized", attrs);
            overrides.Add(GetType(), "gxTpr_Appprmlngid_Z", attrs);
            overrides.Add(GetType(), "gxTpr_Appprmnamelng_Z", attrs);
            overrides.Add(GetType(), "gxTpr_Appprmdsclng_Z", attrs);
            xmlSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            if ( xmlSerializer == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = xmlSerializer = new XmlSerializer(GetType(), overrides, new Type[]{}, null, sNameSpace);
         }
         else
         {
            // With state, a plain serializer is built on each call and writes all nine properties
            // under their XmlElement names.
            xmlSerializer = new XmlSerializer(GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         using ( stream )
         {
            // When includeHeader is false the XML declaration line is left out, which suits
            // embedding the result inside another document.
            XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings(){OmitXmlDeclaration=(! includeHeader)});
            XmlSerializerNamespaces xmlSerializerNS = new XmlSerializerNamespaces();
            // Mapping the empty prefix to sNameSpace makes the elements carry a default xmlns
            // instead of a prefix.
            xmlSerializerNS.Add("", sNameSpace);
            xmlSerializer.Serialize( writer, this, xmlSerializerNS);
            // The stream must be rewound before reading, or ReadToEnd would return an empty
            // string. It is read back as UTF-8, the encoding XmlWriter uses by default.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            sXMLOutput = sr.ReadToEnd();
            stream.Close();
         }
         return sXMLOutput ;
      }

      public override void FromXml(string s, string name)
      {
         // Empty or all-whitespace input returns at once and leaves every field unchanged.
         if (s.Trim().Length == 0 )
            return ;
         SdtAppPermission_Language deserialized;
         // The namespace is fixed to "jalnora.security" here, whatever namespace ToXml was given,
         // so only XML in that namespace maps onto the properties.
         XmlSerializer xmlSerializer = new XmlSerializer(GetType(), "jalnora.security");
         using(var reader = new System.IO.StringReader(s))
         {
            deserialized = (SdtAppPermission_Language) xmlSerializer.Deserialize(reader);
            reader.Close();
         }
         // The values are copied through the public setters one by one, so each setter's side
         // effect on the modified flag also happens here, in the order of these lines.
         var updated = this;
         updated.gxTpr_Appprmlngid = deserialized.gxTpr_Appprmlngid;
         updated.gxTpr_Appprmnamelng = deserialized.gxTpr_Appprmnamelng;
         updated.gxTpr_Appprmdsclng = deserialized.gxTpr_Appprmdsclng;
         updated.gxTpr_Mode = deserialized.gxTpr_Mode;
         updated.gxTpr_Modified = deserialized.gxTpr_Modified;
         updated.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         updated.gxTpr_Appprmlngid_Z = deserialized.gxTpr_Appprmlngid_Z;
         updated.gxTpr_Appprmnamelng_Z = deserialized.gxTpr_Appprmnamelng_Z;
         updated.gxTpr_Appprmdsclng_Z = deserialized.gxTpr_Appprmdsclng_Z;
      }

      /// <summary>
      /// Returns 1 without reading anything when the current element is simple. Otherwise it reads
      /// child nodes until it reaches the closing tag named like the start element. Each pass of
      /// the loop tries the nine names in the order shown, and each match stores the node value in
      /// the backing field directly, bypassing the setters, then advances the reader. So elements
      /// that arrive in that order can all be consumed in one pass.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short RC = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            RC = oReader.Read();
            nOutParmCount = 0;
            // The loop goes on while the reader is not on the outer tag's name or is on a start
            // element (node type 1), and while the last read succeeded.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == ( short ) (1) ) ) && ( RC > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmLngId") )
               {
                  gxTv_SdtAppPermission_Language_Appprmlngid = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmNameLng") )
               {
                  gxTv_SdtAppPermission_Language_Appprmnamelng = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmDscLng") )
               {
                  gxTv_SdtAppPermission_Language_Appprmdsclng = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppPermission_Language_Mode = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // The text is parsed as a number with "." as decimal separator, then cast to
                  // short. For example "1" gives 1.
                  gxTv_SdtAppPermission_Language_Modified = (short)((short)(NumberUtil.Val( oReader.Value, ".")));
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppPermission_Language_Initialized = (short)((short)(NumberUtil.Val( oReader.Value, ".")));
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmLngId_Z") )
               {
                  gxTv_SdtAppPermission_Language_Appprmlngid_Z = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmNameLng_Z") )
               {
                  gxTv_SdtAppPermission_Language_Appprmnamelng_Z = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppPrmDscLng_Z") )
               {
                  gxTv_SdtAppPermission_Language_Appprmdsclng_Z = oReader.Value;
                  if ( RC > 0 )
                  {
                     readOk = 1;
                  }
                  RC = oReader.Read();
               }
               // nOutParmCount counts loop passes. If a pass matched none of the nine names, the
               // current raw XML is appended to the SOAP error text and RC becomes the pass count
               // negated, which ends the loop. For example, an unknown element met on the third
               // pass returns -3.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  RC = (short)((nOutParmCount*-1));
               }
            }
         }
         return RC ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Delegates with includeState true, so this overload always writes all nine elements.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A null, empty or all-blank name falls back to the element name
         // "AppPermission.Language", the same name as the XmlRoot attribute.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppPermission.Language";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" suppresses the xmlns
         // on the outer element. The marker is removed so the comparisons below use the real
         // namespace. For example, "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String values are right-trimmed before writing, so trailing spaces never reach the XML.
         oWriter.WriteElement("AppPrmLngId", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmlngid));
         // A child gets its own xmlns attribute only when the outer namespace differs from
         // "jalnora.security". Otherwise it inherits that namespace from the outer element.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmNameLng", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmnamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppPrmDscLng", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmdsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Without state only the three row values are written, matching what the stateless ToXml
         // serializer emits.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The flag is formatted as a number of up to four digits with no decimals and then
            // trimmed, so a value of 1 is written as "1". readxml parses it back with
            // NumberUtil.Val.
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppPermission_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmLngId_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmlngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmNameLng_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmnamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppPrmDscLng_Z", StringUtil.RTrim( gxTv_SdtAppPermission_Language_Appprmdsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// The JSON property names are the same as the XML element names. With includeState false
      /// only the three row values are added, as in writexml and ToXml.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("AppPrmLngId", gxTv_SdtAppPermission_Language_Appprmlngid, false);
         AddObjectProperty("AppPrmNameLng", gxTv_SdtAppPermission_Language_Appprmnamelng, false);
         AddObjectProperty("AppPrmDscLng", gxTv_SdtAppPermission_Language_Appprmdsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppPermission_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppPermission_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppPermission_Language_Initialized, false);
            AddObjectProperty("AppPrmLngId_Z", gxTv_SdtAppPermission_Language_Appprmlngid_Z, false);
            AddObjectProperty("AppPrmNameLng_Z", gxTv_SdtAppPermission_Language_Appprmnamelng_Z, false);
            AddObjectProperty("AppPrmDscLng_Z", gxTv_SdtAppPermission_Language_Appprmdsclng_Z, false);
         }
         return  ;
      }

      /// <summary>
      /// Any assignment sets the modified flag to 1, even when the new value equals the old one.
      /// </summary>
      [ SoapElement( ElementName = "AppPrmLngId" )]
      [ XmlElement( ElementName = "AppPrmLngId"   )]
      public string gxTpr_Appprmlngid
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmlngid ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmlngid = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      [ SoapElement( ElementName = "AppPrmNameLng" )]
      [ XmlElement( ElementName = "AppPrmNameLng"   )]
      public string gxTpr_Appprmnamelng
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmnamelng ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmnamelng = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      [ SoapElement( ElementName = "AppPrmDscLng" )]
      [ XmlElement( ElementName = "AppPrmDscLng"   )]
      public string gxTpr_Appprmdsclng
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmdsclng ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmdsclng = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      /// <summary>
      /// The Mode setter is the only string setter that leaves the modified flag unchanged.
      /// </summary>
      [ SoapElement( ElementName = "Mode" )]
      [ XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppPermission_Language_Mode ;
         }

         set {
            gxTv_SdtAppPermission_Language_Mode = (string)(value);
         }

      }

      /// <summary>
      /// SetNull only resets the field to "", and IsNull always returns false, so this field never
      /// reports null. The same holds for every SetNull and IsNull pair below, the numeric ones
      /// resetting to 0.
      /// </summary>
      public void gxTv_SdtAppPermission_Language_Mode_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// This setter assigns the flag directly without side effects. Besides SetNull, readxml and
      /// FromXml, it is the only way to clear the flag back to 0.
      /// </summary>
      [ SoapElement( ElementName = "Modified" )]
      [ XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppPermission_Language_Modified ;
         }

         set {
            gxTv_SdtAppPermission_Language_Modified = (short)(value);
         }

      }

      public void gxTv_SdtAppPermission_Language_Modified_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Unlike Modified, assigning Initialized also sets the modified flag to 1.
      /// </summary>
      [ SoapElement( ElementName = "Initialized" )]
      [ XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppPermission_Language_Initialized ;
         }

         set {
            gxTv_SdtAppPermission_Language_Initialized = (short)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      public void gxTv_SdtAppPermission_Language_Initialized_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z setters raise the modified flag like the row-value setters do, so assigning any of
      /// them counts as a change.
      /// </summary>
      [ SoapElement( ElementName = "AppPrmLngId_Z" )]
      [ XmlElement( ElementName = "AppPrmLngId_Z"   )]
      public string gxTpr_Appprmlngid_Z
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmlngid_Z ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmlngid_Z = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      public void gxTv_SdtAppPermission_Language_Appprmlngid_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Appprmlngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Appprmlngid_Z_IsNull( )
      {
         return false ;
      }

      [ SoapElement( ElementName = "AppPrmNameLng_Z" )]
      [ XmlElement( ElementName = "AppPrmNameLng_Z"   )]
      public string gxTpr_Appprmnamelng_Z
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmnamelng_Z ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmnamelng_Z = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      public void gxTv_SdtAppPermission_Language_Appprmnamelng_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Appprmnamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Appprmnamelng_Z_IsNull( )
      {
         return false ;
      }

      [ SoapElement( ElementName = "AppPrmDscLng_Z" )]
      [ XmlElement( ElementName = "AppPrmDscLng_Z"   )]
      public string gxTpr_Appprmdsclng_Z
      {
         get {
            return gxTv_SdtAppPermission_Language_Appprmdsclng_Z ;
         }

         set {
            gxTv_SdtAppPermission_Language_Appprmdsclng_Z = (string)(value);
            gxTv_SdtAppPermission_Language_Modified = 1 ;
         }

      }

      public void gxTv_SdtAppPermission_Language_Appprmdsclng_Z_SetNull( )
      {
         gxTv_SdtAppPermission_Language_Appprmdsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppPermission_Language_Appprmdsclng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets only the string fields, sTagName included, to "". The modified and initialized
      /// flags, readOk and nOutParmCount keep whatever values they have.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppPermission_Language_Appprmlngid = "";
         gxTv_SdtAppPermission_Language_Appprmnamelng = "";
         gxTv_SdtAppPermission_Language_Appprmdsclng = "";
         gxTv_SdtAppPermission_Language_Mode = "";
         gxTv_SdtAppPermission_Language_Appprmlngid_Z = "";
         gxTv_SdtAppPermission_Language_Appprmnamelng_Z = "";
         gxTv_SdtAppPermission_Language_Appprmdsclng_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// In the code shown, the setters only ever store 1 here and SetNull stores 0, but readxml
      /// and FromXml can load any short value.
      /// </summary>
      private short gxTv_SdtAppPermission_Language_Modified ;
      private short gxTv_SdtAppPermission_Language_Initialized ;
      /// <summary>
      /// readOk and nOutParmCount are scratch values used by readxml. They are kept as fields, so
      /// they live on in the instance between calls.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtAppPermission_Language_Appprmlngid ;
      private string gxTv_SdtAppPermission_Language_Appprmnamelng ;
      private string gxTv_SdtAppPermission_Language_Appprmdsclng ;
      private string gxTv_SdtAppPermission_Language_Mode ;
      private string gxTv_SdtAppPermission_Language_Appprmlngid_Z ;
      private string gxTv_SdtAppPermission_Language_Appprmnamelng_Z ;
      private string gxTv_SdtAppPermission_Language_Appprmdsclng_Z ;
      /// <summary>
      /// Holds the name of the element readxml started on, which is the tag its loop stops at.
      /// </summary>
      private string sTagName ;
      private System.Reflection.Assembly constructorCallingAssembly;
   }

}
