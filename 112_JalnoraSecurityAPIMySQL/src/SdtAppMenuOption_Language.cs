/*
 * Holds one language row of a menu option: an id, a name and a description, plus state data (Mode,
 * Modified, Initialized, the _Z copies and the _N null flags). Values move in and out by four
 * routes: ToXml and FromXml through the .NET XmlSerializer, readxml and writexml through the
 * GeneXus reader and writer, and ToJSON through AddObjectProperty. Every route carries the three
 * data fields always, and carries the state members only when state is included. Most property
 * setters raise Modified to 1. The name and description setters also clear their _N flag, while
 * their SetNull methods raise it.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Application;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The XmlRoot element name and the XmlType name and namespace set the names that ToXml writes
   /// and that FromXml expects when they use the XmlSerializer.
   /// </summary>
   [XmlRoot(ElementName="AppMenuOption.Language")]
   [XmlType(TypeName="AppMenuOption.Language" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtAppMenuOption_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// Created empty on first use by JsonMap. Looking up a key that has no entry in a Hashtable
      /// returns null.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml relies on this one. It
      /// sets every data and _Z string to "" so the getters never return null. Unlike the context
      /// constructor, it leaves sTagName and the calling assembly unset.
      /// </summary>
      public SdtAppMenuOption_Language( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptlngid = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng = "";
         gxTv_SdtAppMenuOption_Language_Mode = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z = "";
      }

      /// <summary>
      /// The calling assembly is recorded before initialize runs. The short flags start at 0, which
      /// is the language default for fields.
      /// </summary>
      public SdtAppMenuOption_Language(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// Casts the lookup result to String, so any key not in mapper yields null.
      /// </summary>
      public override String JsonMap(String value)
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value] ;
      }

      /// <summary>
      /// Builds a new property set on each call, so callers can change it without affecting later
      /// calls. The primary key and the two foreign-key lists are stored as JSON text, not as
      /// nested objects.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "AppMenuOptionLng");
         metadata.Set("PK", "[ \"AppMnuOptLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AppId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"AppId\",\"AppMnuId\",\"AppMnuOptId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Caches one serializer per (type, namespace) pair, for the stateless path only. The
      /// framework does not cache XmlSerializer instances built with attribute overrides, so
      /// without this table every stateless ToXml call would generate a new serializer. The
      /// Synchronized wrapper makes concurrent stores into the table safe.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Chooses a serializer by includeState, writes this object to a memory stream, and reads the
      /// stream back as a string. sNameSpace becomes both the serializer's default namespace and
      /// the unprefixed xmlns on the output.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState,
                              String name, String sNameSpace)
      {
         String s = "" ;
         System.Xml.Serialization.XmlSerializer ser;
         System.Xml.Serialization.XmlAttributeOverrides overridesObj ;
         System.Xml.Serialization.XmlAttributes attrs;
         // Without state, all eight state members (Mode, Modified, Initialized, the three _Z
         // copies and the two _N flags) are marked XmlIgnore, so only the three data fields are
         // written.
         if ( ! includeState )
         {
            overridesObj = new System.Xml.Serialization.XmlAttributeOverrides();
            attrs = new System.Xml.Serialization.XmlAttributes();
            attrs.XmlIgnore = true;
            overridesObj.Add(this.GetType(),"gxTpr_Mode", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Modified", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Initialized", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Appmnuoptlngid_Z", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Appmnuoptnamelng_Z", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Appmnuoptdsclng_Z", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Appmnuoptnamelng_N", attrs);
            overridesObj.Add(this.GetType(),"gxTpr_Appmnuoptdsclng_N", attrs);
            // Tuple.Create compares by value, so later calls with the same type and namespace
            // reuse the cached serializer. If two threads miss at once, each builds a serializer
            // and the last store wins.
            ser = (System.Xml.Serialization.XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( ser == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = ser = new System.Xml.Serialization.XmlSerializer( this.GetType(),overridesObj, new System.Type[0],  null ,sNameSpace);
         }
         else
         {
            // With state, a plain serializer is built on every call and writes all eleven public
            // members.
            ser = new System.Xml.Serialization.XmlSerializer( this.GetType(), sNameSpace);
         }
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // When includeHeader is false, the output starts directly at the root element with no XML
         // declaration.
         settings.OmitXmlDeclaration = ! includeHeader;
         System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create( stream, settings);
         System.Xml.Serialization.XmlSerializerNamespaces xmlns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes it the default namespace, so elements are
         // written without a prefix.
         xmlns.Add("", sNameSpace);
         ser.Serialize( writer, this, xmlns);
         // Serialize leaves the stream position at the end. Without rewinding, ReadToEnd would
         // return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader( stream);
         s = sr.ReadToEnd();
         sr.Close();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Replaces this instance's values with those parsed from s. An empty or whitespace-only
      /// string returns with the object unchanged. Parsing always uses the "jalnora.security"
      /// namespace, whatever name is passed.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0) return;
         SdtAppMenuOption_Language deserialized;
         // Builds a new serializer on each call, always for the "jalnora.security" namespace.
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(),"jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         deserialized = (SdtAppMenuOption_Language) ser.Deserialize(stringReader);
         stringReader.Close();
         SdtAppMenuOption_Language obj = this;
         obj.gxTpr_Appmnuoptlngid = deserialized.gxTpr_Appmnuoptlngid;
         obj.gxTpr_Appmnuoptnamelng = deserialized.gxTpr_Appmnuoptnamelng;
         obj.gxTpr_Appmnuoptdsclng = deserialized.gxTpr_Appmnuoptdsclng;
         obj.gxTpr_Mode = deserialized.gxTpr_Mode;
         obj.gxTpr_Modified = deserialized.gxTpr_Modified;
         obj.gxTpr_Initialized = deserialized.gxTpr_Initialized;
         obj.gxTpr_Appmnuoptlngid_Z = deserialized.gxTpr_Appmnuoptlngid_Z;
         obj.gxTpr_Appmnuoptnamelng_Z = deserialized.gxTpr_Appmnuoptnamelng_Z;
         obj.gxTpr_Appmnuoptdsclng_Z = deserialized.gxTpr_Appmnuoptdsclng_Z;
         obj.gxTpr_Appmnuoptnamelng_N = deserialized.gxTpr_Appmnuoptnamelng_N;
         obj.gxTpr_Appmnuoptdsclng_N = deserialized.gxTpr_Appmnuoptdsclng_N;
         return;
      }

      /// <summary>
      /// Reads the children of the current element into this object and returns a status code. A
      /// simple element (IsSimple not 0) is not entered, and the method returns 1. Otherwise each
      /// loop pass tests the current node against all eleven child names in a fixed order. A match
      /// stores the value and advances the reader, so children that arrive in that order can all be
      /// taken in a single pass.
      /// </summary>
      public override Int16 readxml(GeneXus.XML.GXXMLReader oReader, String sName)
      {
         Int16 ErrCode = 1 ;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            ErrCode = oReader.Read();
            nOutParmCount = 0;
            // The loop stops at the closing tag of the element it started on. A node with that
            // same name that is a start element (NodeType 1) keeps the loop going. The loop also
            // stops once Read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( ErrCode > 0 ) )
            {
               // Reset on every pass. It becomes 1 only if some child name matched while ErrCode
               // was still positive.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptLngId") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptlngid = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptNameLng") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDscLng") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAppMenuOption_Language_Mode = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
               {
                  gxTv_SdtAppMenuOption_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAppMenuOption_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptLngId_Z") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptNameLng_Z") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDscLng_Z") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z = oReader.Value;
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptNameLng_N") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AppMnuOptDscLng_N") )
               {
                  gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( ErrCode > 0 )
                  {
                     readOk = 1;
                  }
                  ErrCode = oReader.Read();
               }
               // Counts loop passes, so a failure can report which pass stopped the read.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The element name and the raw XML at the point of failure are appended to any
                  // message already in sSOAPErrMsg, not written in its place.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // A negative value ends the loop. For example, an unknown child found on the
                  // second pass makes ErrCode -2.
                  ErrCode = (short)(nOutParmCount*-1);
               }
            }
         }
         // Returns 1 for a simple element, the last positive Read result after a normal end, a
         // non-positive Read result if reading failed, or minus the pass count when a pass matched
         // nothing.
         return ErrCode ;
      }

      /// <summary>
      /// Defaults to including state, so a caller using this overload gets all eleven children.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }
      /// <summary>
      /// Writes one element with the three data children, plus the eight state children when
      /// sIncludeState is true. The children follow the same order as readxml's tests, so readxml
      /// can take them all in one pass.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         // A name that is null, empty or only trailing blanks falls back to the type's element
         // name.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AppMenuOption.Language";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the outer element; the marker is then cut off, so
         // "[*:nosend]jalnora.security" leaves "jalnora.security" for the comparisons below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String values are RTrim-ed, so trailing spaces are dropped: a value of "abc  " is
         // written as "abc".
         oWriter.WriteElement("AppMnuOptLngId", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptlngid));
         // Each child gets its own xmlns attribute whenever the effective namespace is not this
         // type's namespace, so the children still resolve to "jalnora.security" inside a foreign
         // parent.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptNameLng", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AppMnuOptDscLng", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // State children are written only on request, in the same order that ToJSON adds them.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Str with length 4 and no decimals, then Trim, turns a Modified value of 1 into "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptLngId_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptNameLng_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptDscLng_Z", StringUtil.RTrim( gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The _N flags use a field length of 1, which fits their 0 or 1 values. A flag of 1 is
            // written as "1".
            oWriter.WriteElement("AppMnuOptNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AppMnuOptDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Defaults to including state, like the single-argument writexml.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds the three data fields always, and the eight state fields only when includeState is
      /// true. Values are passed from the backing fields, so no setter side effects run.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("AppMnuOptLngId", gxTv_SdtAppMenuOption_Language_Appmnuoptlngid, false);
         AddObjectProperty("AppMnuOptNameLng", gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng, false);
         AddObjectProperty("AppMnuOptDscLng", gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAppMenuOption_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtAppMenuOption_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtAppMenuOption_Language_Initialized, false);
            AddObjectProperty("AppMnuOptLngId_Z", gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z, false);
            AddObjectProperty("AppMnuOptNameLng_Z", gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z, false);
            AddObjectProperty("AppMnuOptDscLng_Z", gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z, false);
            AddObjectProperty("AppMnuOptNameLng_N", gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N, false);
            AddObjectProperty("AppMnuOptDscLng_N", gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N, false);
         }
         return;
      }

      /// <summary>
      /// The id has no _N flag. Its setter only stores the value and raises Modified.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptLngId" )]
      [  XmlElement( ElementName = "AppMnuOptLngId"   )]
      public string gxTpr_Appmnuoptlngid
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptlngid ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptlngid = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      /// <summary>
      /// The _N flag is cleared before the value is stored, so assigning even "" marks the name as
      /// not null.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptNameLng" )]
      [  XmlElement( ElementName = "AppMnuOptNameLng"   )]
      public string gxTpr_Appmnuoptnamelng
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N = 0;
            gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      /// <summary>
      /// Raises the null flag and empties the value, but leaves Modified unchanged.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N = 1;
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng = "";
         return  ;
      }

      /// <summary>
      /// Reads only the flag. A name set to "" through the property is therefore not null, while a
      /// name emptied by SetNull is.
      /// </summary>
      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N==1) ;
      }

      /// <summary>
      /// Follows the same rules as the name: setting the value clears its _N flag and raises
      /// Modified.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptDscLng" )]
      [  XmlElement( ElementName = "AppMnuOptDscLng"   )]
      public string gxTpr_Appmnuoptdsclng
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N = 0;
            gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N = 1;
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_IsNull( )
      {
         return (gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N==1) ;
      }

      /// <summary>
      /// This is the one setter in the class that does not raise Modified, so assigning Mode alone
      /// leaves the object unmodified.
      /// </summary>
      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Mode ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Mode = value;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Mode_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode has no null flag, so this always reports false. The same holds for every IsNull
      /// method below whose field has no _N flag.
      /// </summary>
      public bool gxTv_SdtAppMenuOption_Language_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Writes Modified directly. Apart from readxml and SetNull, this is the only way to bring
      /// the flag back to 0.
      /// </summary>
      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Modified ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Modified = value;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Modified_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Modified_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Unlike the Mode setter, assigning Initialized raises Modified.
      /// </summary>
      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Initialized ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Initialized = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Initialized_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Assigning a _Z copy also raises Modified, as the data setters do.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptLngId_Z" )]
      [  XmlElement( ElementName = "AppMnuOptLngId_Z"   )]
      public string gxTpr_Appmnuoptlngid_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptNameLng_Z" )]
      [  XmlElement( ElementName = "AppMnuOptNameLng_Z"   )]
      public string gxTpr_Appmnuoptnamelng_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptDscLng_Z" )]
      [  XmlElement( ElementName = "AppMnuOptDscLng_Z"   )]
      public string gxTpr_Appmnuoptdsclng_Z
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Assigning 1 here marks the name as null but, unlike SetNull, leaves its text in place.
      /// </summary>
      [  SoapElement( ElementName = "AppMnuOptNameLng_N" )]
      [  XmlElement( ElementName = "AppMnuOptNameLng_N"   )]
      public short gxTpr_Appmnuoptnamelng_N
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      /// <summary>
      /// Sets the flag to 0, which means "not null". After this call, the name's IsNull returns
      /// false.
      /// </summary>
      public void gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AppMnuOptDscLng_N" )]
      [  XmlElement( ElementName = "AppMnuOptDscLng_N"   )]
      public short gxTpr_Appmnuoptdsclng_N
      {
         get {
            return gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N ;
         }
         set {
            gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N = value;
            gxTv_SdtAppMenuOption_Language_Modified = 1;
         }
      }

      public void gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N_SetNull( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N = 0;
         return  ;
      }

      public bool gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the data and _Z strings and sTagName to "". Modified, Initialized and the _N flags
      /// keep their values, so calling this on a used object does not clear its state flags.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAppMenuOption_Language_Appmnuoptlngid = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng = "";
         gxTv_SdtAppMenuOption_Language_Mode = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z = "";
         gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// 1 after any setter other than Mode runs. 0 at construction or after SetNull, and otherwise
      /// as set directly or parsed.
      /// </summary>
      private short gxTv_SdtAppMenuOption_Language_Modified ;
      private short gxTv_SdtAppMenuOption_Language_Initialized ;
      /// <summary>
      /// A value of 1 means the name is null. The next field plays the same role for the
      /// description.
      /// </summary>
      private short gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_N ;
      private short gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_N ;
      /// <summary>
      /// Per-instance scratch for readxml, reset at the start of each call (nOutParmCount) and of
      /// each pass (readOk).
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptlngid ;
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng ;
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng ;
      private string gxTv_SdtAppMenuOption_Language_Mode ;
      /// <summary>
      /// Read or written with the other state members only when state is included.
      /// </summary>
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptlngid_Z ;
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptnamelng_Z ;
      private string gxTv_SdtAppMenuOption_Language_Appmnuoptdsclng_Z ;
      /// <summary>
      /// Name of the element readxml started on. It is used to detect that element's closing tag
      /// and in the error message.
      /// </summary>
      private string sTagName ;
      /// <summary>
      /// Set only by the context constructor.
      /// </summary>
      private System.Reflection.Assembly constructorCallingAssembly ;
   }
}
