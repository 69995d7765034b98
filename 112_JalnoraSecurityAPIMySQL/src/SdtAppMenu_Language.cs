/*
 * Holds one menu-language record (an id, a name and a description) together with state fields:
 * Mode, Modified, Initialized, the _Z copies and the _N null flags for name and description. It
 * converts to and from XML along two paths: ToXml/FromXml use System.Xml.Serialization, while
 * readxml/writexml walk a GeneXus reader and writer element by element. ToJSON fills the base
 * object's property list. Every setter except those of Mode and Modified sets Modified to 1, and
 * the name and description setters also clear their null flags. Each output path leaves the state
 * fields out when its include-state flag is false.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml.Serialization;
using System.Collections;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XML root and type name match the default element name that writexml uses when no name is
   /// given, so both XML paths name the record the same way.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="AppMenu.Language")]
   [XmlType(TypeName="AppMenu.Language" , Namespace="jalnora.security" )]
   [Serializable]
   public class SdtAppMenu_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// XmlSerializer builds instances through this constructor, including the temporary object in
      /// FromXml. It sets no context and leaves sTagName null, so readxml can only run on an
      /// instance made with the other constructor. Short fields start at 0, so a new record is
      /// unmodified and has no null flags set.
      /// </summary>
      public SdtAppMenu_Language( )
      {
         gxTv_SdtAppMenu_Language_Appmnulngid = "";
         gxTv_SdtAppMenu_Language_Appmnunamelng = "";
         gxTv_SdtAppMenu_Language_Appmnudsclng = "";
         gxTv_SdtAppMenu_Language_Mode = "";
         gxTv_SdtAppMenu_Language_Appmnulngid_Z = "";
         gxTv_SdtAppMenu_Language_Appmnunamelng_Z = "";
         gxTv_SdtAppMenu_Language_Appmnudsclng_Z = "";
      }

      /// <summary>
      /// The context is kept for readxml, which appends its error text to context.sSOAPErrMsg.
      /// initialize() sets the same empty strings as the parameterless constructor and also sets
      /// sTagName.
      /// </summary>
      public SdtAppMenu_Language( IGxContext context )
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// The static mapper is created on first use and shared by all instances. The shown code
      /// never adds entries, so a lookup for any key returns null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// A new GXProperties is built on each call. The PK and FKList values are JSON text: the key
      /// is the single id column, and the one foreign key spans three columns with an empty FKMap.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "AppMenuLng");
         metadata.Set("PK", "[ \"AppMnuLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Shared by all instances and threads. The key is a Tuple, which compares by value, so each
      /// call with the same type and namespace finds the entry an earlier call stored.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// When includeState is false, the output has only the id, name and description, because the
      /// eight state members are ignored. When it is true, the serializer writes every public
      /// property. includeHeader decides whether the XML declaration is emitted.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         string s;
         XmlSerializer ser;
         // Without state, the overrides mark each state property XmlIgnore. The overrides object
         // is rebuilt on every call, but it is only used when the cache has no serializer for this
         // type and namespace.
         if ( ! includeState )
         {
            XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            // Ignoring properties...
            attrOverrides.Add(GetType(), "gxTpr_Mode", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Modified", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Initialized", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Appmnulngid_Z", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Appmnunamelng_Z", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Appmnudsclng_Z", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Appmnunamelng_N", attrs);
            attrOverrides.Add(GetType(), "gxTpr_Appmnudsclng_N", attrs);
            // A serializer built with overrides is not cached by XmlSerializer, so it is kept
            // here per type and namespace.
            ser = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            // On a cache miss, a serializer is built with the overrides, no extra types and no
            // default root, then stored under the same tuple key it was looked up with.
            if ( ser == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = ser = new XmlSerializer(GetType(), attrOverrides, new Type[] {}, null,  sNameSpace);
         }
         else
         {
            // The framework caches the serializer generated for this (type, namespace) constructor
            // form, so building it on each call does not generate new code each time.
            ser = new XmlSerializer(GetType(), sNameSpace);
         }
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // The XmlWriter emits a declaration unless it is told to omit it, so includeHeader false
         // suppresses it.
         settings.OmitXmlDeclaration = !(includeHeader);
         System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces xmlSerializerNamespace = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes that namespace the default one, so
         // elements carry no generated prefix.
         xmlSerializerNamespace.Add(String.Empty, sNameSpace);
         ser.Serialize( writer,  this, xmlSerializerNamespace);
         // Serialization leaves the stream position at the end. Rewinding is needed, or ReadToEnd
         // would return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Blank or whitespace-only input returns early and leaves every field unchanged. Otherwise
      /// the text is always read in the "jalnora.security" namespace, whatever name is passed. A
      /// malformed document makes Deserialize throw, and nothing here catches it.
      /// </summary>
      public override void FromXml( string s, string name )
      {
         if ( s.Trim().Length == 0 )
            return;

         XmlSerializer ser = new XmlSerializer(GetType(), "jalnora.security");
         System.IO.StringReader reader = new System.IO.StringReader(s);
         SdtAppMenu_Language obj;
         obj = (SdtAppMenu_Language)(ser.Deserialize(reader));
         reader.Close();
         SdtAppMenu_Language sdt;
         sdt = this;
         // The values are copied through the public setters, so order matters. The _N flags are
         // copied after name and description, whose setters reset them to 0, so the incoming flags
         // are the ones that remain. The Initialized, _Z and _N setters run after Modified is
         // copied and set it to 1 again, so the record always ends marked modified.
         sdt.gxTpr_Appmnulngid =  obj.gxTpr_Appmnulngid;
         sdt.gxTpr_Appmnunamelng =  obj.gxTpr_Appmnunamelng;
         sdt.gxTpr_Appmnudsclng =  obj.gxTpr_Appmnudsclng;
         sdt.gxTpr_Mode =  obj.gxTpr_Mode;
         sdt.gxTpr_Modified =  obj.gxTpr_Modified;
         sdt.gxTpr_Initialized =  obj.gxTpr_Initialized;
         sdt.gxTpr_Appmnulngid_Z =  obj.gxTpr_Appmnulngid_Z;
         sdt.gxTpr_Appmnunamelng_Z =  obj.gxTpr_Appmnunamelng_Z;
         sdt.gxTpr_Appmnudsclng_Z =  obj.gxTpr_Appmnudsclng_Z;
         sdt.gxTpr_Appmnunamelng_N =  obj.gxTpr_Appmnunamelng_N;
         sdt.gxTpr_Appmnudsclng_N =  obj.gxTpr_Appmnudsclng_N;
      }

      /// <summary>
      /// Returns 1 for success when the current element is simple (IsSimple not 0), without reading
      /// any children. Otherwise the result is the last Read() status, or a negative pass count
      /// when a child is not recognised. sTagName holds the outer element's name so that the loop
      /// can find its end tag.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short errorOccurred =  1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            errorOccurred = oReader.Read();
            nOutParmCount = 0;
            // The loop ends at a node named like the outer element that is not of node type 1, or
            // when Read() returns 0 or less. A nested start element with the outer name therefore
            // does not end it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorOccurred > 0 ) )
            {
               // Each pass tests the current node against every known child name in this fixed
               // order. A match stores the value and advances the reader, so when the children
               // arrive in this order, one pass can consume several of them.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuLngId") )
               {
                  // The element's text is stored directly in the field, not through the setter, so
                  // neither Modified nor the null flag changes while reading.
                  gxTv_SdtAppMenu_Language_Appmnulngid = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuNameLng") )
               {
                  gxTv_SdtAppMenu_Language_Appmnunamelng = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDscLng") )
               {
                  gxTv_SdtAppMenu_Language_Appmnudsclng = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppMenu_Language_Mode = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // The text is parsed with "." as the decimal separator and narrowed to short.
                  // Modified, Initialized and the _N flags are all read this way.
                  gxTv_SdtAppMenu_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppMenu_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuLngId_Z") )
               {
                  gxTv_SdtAppMenu_Language_Appmnulngid_Z = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuNameLng_Z") )
               {
                  gxTv_SdtAppMenu_Language_Appmnunamelng_Z = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDscLng_Z") )
               {
                  gxTv_SdtAppMenu_Language_Appmnudsclng_Z = oReader.Value;
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuNameLng_N") )
               {
                  gxTv_SdtAppMenu_Language_Appmnunamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "AppMnuDscLng_N") )
               {
                  gxTv_SdtAppMenu_Language_Appmnudsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( errorOccurred > 0 )
                  {
                     readOk = 1;
                  }
                  errorOccurred = oReader.Read();
               }
               // Counts passes, not elements. It is the number reported when a pass recognises
               // nothing.
               nOutParmCount = (short)(nOutParmCount+1);
               // If no branch matched in this pass, the unknown element and its raw XML are
               // appended to the context's SOAP error message. The result becomes the negated pass
               // count; for example, an unknown child on the third pass returns -3, which also
               // ends the loop.
               if ( ( readOk == 0 ) )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  errorOccurred = (short)(nOutParmCount * -1);
               }
            }
         }
         return errorOccurred ;
      }

      /// <summary>
      /// The three-argument overload always includes the state fields.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// A blank or all-space sName falls back to "AppMenu.Language". Each value is written as a
      /// child element, and writing the state block depends on sIncludeState.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppMenu.Language";
         }
         oWriter.WriteStartElement( sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root element. The marker is stripped, and the remainder is still used
         // for the comparisons below. For example, "[*:nosend]jalnora.security" becomes
         // "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         // Values are right-trimmed, so trailing spaces in the id, name or description are not
         // written.
         oWriter.WriteElement("AppMnuLngId", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnulngid));
         // Each child gets its own xmlns attribute whenever the effective namespace differs from
         // this type's namespace. This keeps the children in "jalnora.security" even when the
         // record is nested under another namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuNameLng", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnunamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuDscLng", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnudsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // With sIncludeState false, the output matches what ToXml emits without state: only id,
         // name and description.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Str formats the short with width 4 and no decimals, and Trim removes the padding, so
            // a Modified value of 1 is written as "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuLngId_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnulngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuNameLng_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnunamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuDscLng_Z", StringUtil.RTrim( gxTv_SdtAppMenu_Language_Appmnudsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The null flags use width 1, since they hold 0 or 1. A flag of 1 is written as "1".
            oWriter.WriteElement("AppMnuNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Language_Appmnunamelng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenu_Language_Appmnudsclng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         // Closes the element opened at the top, after every child has been written.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// The parameterless form includes the state fields, like the three-argument writexml.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds the same members, in the same order, as writexml. The seven state members are added
      /// only when includeState is true. Calling this adds properties to the object held by the
      /// base class.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AppMnuLngId", gxTv_SdtAppMenu_Language_Appmnulngid, false);
         AddObjectProperty("AppMnuNameLng", gxTv_SdtAppMenu_Language_Appmnunamelng, false);
         AddObjectProperty("AppMnuDscLng", gxTv_SdtAppMenu_Language_Appmnudsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppMenu_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppMenu_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppMenu_Language_Initialized, false);
            AddObjectProperty("AppMnuLngId_Z", gxTv_SdtAppMenu_Language_Appmnulngid_Z, false);
            AddObjectProperty("AppMnuNameLng_Z", gxTv_SdtAppMenu_Language_Appmnunamelng_Z, false);
            AddObjectProperty("AppMnuDscLng_Z", gxTv_SdtAppMenu_Language_Appmnudsclng_Z, false);
            AddObjectProperty("AppMnuNameLng_N", gxTv_SdtAppMenu_Language_Appmnunamelng_N, false);
            AddObjectProperty("AppMnuDscLng_N", gxTv_SdtAppMenu_Language_Appmnudsclng_N, false);
         }
         return  ;
      }

      /// <summary>
      /// The id has no null flag or SetNull pair, unlike name and description. Assigning it only
      /// stores the value and marks the record modified.
      /// </summary>
      [SoapElement(ElementName="AppMnuLngId" )]
      [XmlElement(ElementName="AppMnuLngId" )]
      public string gxTpr_Appmnulngid
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnulngid ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnulngid = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Assigning any value, even an empty string, clears the null flag. A name set to "" is
      /// therefore not null, while one cleared with SetNull is.
      /// </summary>
      [SoapElement(ElementName="AppMnuNameLng" )]
      [XmlElement(ElementName="AppMnuNameLng" )]
      public string gxTpr_Appmnunamelng
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnunamelng ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnunamelng_N = 0;
            gxTv_SdtAppMenu_Language_Appmnunamelng = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the null flag to 1 and empties the text, so IsNull returns true and writexml writes
      /// an empty AppMnuNameLng.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Appmnunamelng_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnunamelng_N = 1;
         gxTv_SdtAppMenu_Language_Appmnunamelng = "";
         return  ;
      }

      /// <summary>
      /// Reads only the flag. The text may be empty either way, so the flag is the only thing that
      /// tells null from empty.
      /// </summary>
      public bool gxTv_SdtAppMenu_Language_Appmnunamelng_IsNull( )
      {
         return (gxTv_SdtAppMenu_Language_Appmnunamelng_N==1) ;
      }

      /// <summary>
      /// Same rules as the name: assigning clears the null flag and sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="AppMnuDscLng" )]
      [XmlElement(ElementName="AppMnuDscLng" )]
      public string gxTpr_Appmnudsclng
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnudsclng ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnudsclng_N = 0;
            gxTv_SdtAppMenu_Language_Appmnudsclng = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the null flag to 1 and empties the description text.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Appmnudsclng_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnudsclng_N = 1;
         gxTv_SdtAppMenu_Language_Appmnudsclng = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnudsclng_IsNull( )
      {
         return (gxTv_SdtAppMenu_Language_Appmnudsclng_N==1) ;
      }

      /// <summary>
      /// Unlike the other setters, assigning Mode does not change Modified.
      /// </summary>
      [SoapElement(ElementName="Mode" )]
      [XmlElement(ElementName="Mode" )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppMenu_Language_Mode ;
         }

         set {
            gxTv_SdtAppMenu_Language_Mode = (string)(value);
         }

      }

      /// <summary>
      /// Mode has no null flag, so SetNull only empties it and IsNull always reports false.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Mode_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Mode = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// A plain store: it is the one setter that can set Modified back to 0.
      /// </summary>
      [SoapElement(ElementName="Modified" )]
      [XmlElement(ElementName="Modified" )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppMenu_Language_Modified ;
         }

         set {
            gxTv_SdtAppMenu_Language_Modified = (short)(value);
         }

      }

      /// <summary>
      /// Resets the modified mark to 0. IsNull for this field always returns false.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Modified_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Assigning Initialized also sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="Initialized" )]
      [XmlElement(ElementName="Initialized" )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppMenu_Language_Initialized ;
         }

         set {
            gxTv_SdtAppMenu_Language_Initialized = (short)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Resets Initialized to 0 without touching Modified.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Initialized_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The _Z members appear in output only with state included, and their setters also set
      /// Modified to 1.
      /// </summary>
      [SoapElement(ElementName="AppMnuLngId_Z" )]
      [XmlElement(ElementName="AppMnuLngId_Z" )]
      public string gxTpr_Appmnulngid_Z
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnulngid_Z ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnulngid_Z = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Empties the stored id copy. There is no flag, so IsNull is always false.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Appmnulngid_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnulngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnulngid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stores the name copy and sets Modified to 1, but leaves the name's null flag unchanged.
      /// </summary>
      [SoapElement(ElementName="AppMnuNameLng_Z" )]
      [XmlElement(ElementName="AppMnuNameLng_Z" )]
      public string gxTpr_Appmnunamelng_Z
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnunamelng_Z ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnunamelng_Z = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Language_Appmnunamelng_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnunamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnunamelng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Stores the description copy and sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="AppMnuDscLng_Z" )]
      [XmlElement(ElementName="AppMnuDscLng_Z" )]
      public string gxTpr_Appmnudsclng_Z
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnudsclng_Z ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnudsclng_Z = (string)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      public void gxTv_SdtAppMenu_Language_Appmnudsclng_Z_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnudsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnudsclng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Setting the flag directly to 1 marks the name null without emptying its text, unlike
      /// SetNull, and also sets Modified to 1.
      /// </summary>
      [SoapElement(ElementName="AppMnuNameLng_N" )]
      [XmlElement(ElementName="AppMnuNameLng_N" )]
      public short gxTpr_Appmnunamelng_N
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnunamelng_N ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnunamelng_N = (short)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the flag to 0, the same value the name setter writes, so IsNull for the name then
      /// returns false.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Appmnunamelng_N_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnunamelng_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnunamelng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same as the name flag: 1 marks the description null, and any assignment sets Modified to
      /// 1.
      /// </summary>
      [SoapElement(ElementName="AppMnuDscLng_N" )]
      [XmlElement(ElementName="AppMnuDscLng_N" )]
      public short gxTpr_Appmnudsclng_N
      {
         get {
            return gxTv_SdtAppMenu_Language_Appmnudsclng_N ;
         }

         set {
            gxTv_SdtAppMenu_Language_Appmnudsclng_N = (short)(value);
            gxTv_SdtAppMenu_Language_Modified = 1;
         }

      }

      /// <summary>
      /// Sets the description flag to 0, so IsNull for the description then returns false.
      /// </summary>
      public void gxTv_SdtAppMenu_Language_Appmnudsclng_N_SetNull( )
      {
         gxTv_SdtAppMenu_Language_Appmnudsclng_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenu_Language_Appmnudsclng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets only the strings, and also sets sTagName. Short fields keep their current values,
      /// so calling this on a used record leaves Modified, Initialized and the null flags as they
      /// were.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppMenu_Language_Appmnulngid = "";
         gxTv_SdtAppMenu_Language_Appmnunamelng = "";
         gxTv_SdtAppMenu_Language_Appmnudsclng = "";
         gxTv_SdtAppMenu_Language_Mode = "";
         gxTv_SdtAppMenu_Language_Appmnulngid_Z = "";
         gxTv_SdtAppMenu_Language_Appmnunamelng_Z = "";
         gxTv_SdtAppMenu_Language_Appmnudsclng_Z = "";
         sTagName = "";
      }

      /// <summary>
      /// Scratch state for readxml. readOk records whether the current pass matched any child, and
      /// nOutParmCount counts passes.
      /// </summary>
      private short readOk;
      private short nOutParmCount;
      /// <summary>
      /// Set to 1 by most setters and by FromXml. It changes only through its own setter or
      /// SetNull, or when readxml reads a value for it.
      /// </summary>
      private short gxTv_SdtAppMenu_Language_Modified;
      private short gxTv_SdtAppMenu_Language_Initialized;
      /// <summary>
      /// Null flags for name and description: 1 means null and 0 means a value is present.
      /// </summary>
      private short gxTv_SdtAppMenu_Language_Appmnunamelng_N;
      private short gxTv_SdtAppMenu_Language_Appmnudsclng_N;
      private string gxTv_SdtAppMenu_Language_Appmnulngid;
      private string gxTv_SdtAppMenu_Language_Appmnunamelng;
      private string gxTv_SdtAppMenu_Language_Appmnudsclng;
      private string gxTv_SdtAppMenu_Language_Mode;
      private string gxTv_SdtAppMenu_Language_Appmnulngid_Z;
      private string gxTv_SdtAppMenu_Language_Appmnunamelng_Z;
      private string gxTv_SdtAppMenu_Language_Appmnudsclng_Z;
      /// <summary>
      /// Name of the element readxml is reading. The loop compares against it to find the closing
      /// tag.
      /// </summary>
      private string sTagName;

      /// <summary>
      /// Static, so every instance shares the table that JsonMap creates.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Captured with GetCallingAssembly only in the context constructor, so it stays null for
      /// instances made with the parameterless constructor.
      /// </summary>
      private Assembly constructorCallingAssembly;
   }
}
