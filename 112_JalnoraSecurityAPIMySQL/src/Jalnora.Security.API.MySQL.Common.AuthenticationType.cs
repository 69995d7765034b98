/*
 * Keeps one record keyed by AutTypePropId and AutTypePropToken, with a value that has its own null
 * flag, and moves it between object, XML and JSON forms. Alongside the three data members it
 * carries state members (Mode, Modified, Initialized, the _Z copies and the _N flag), and every
 * serializer here can leave that state out. Most setters raise Modified to 1. ToXml and FromXml go
 * through XmlSerializer, while readxml and writexml walk the elements by hand. A second class
 * exposes an SdtAuthenticationType record through data-contract members, turning numbers and dates
 * into text and back.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Reports;
using GeneXus.XML;
using GeneXus.Web;
using GeneXus.Mail;
using GeneXus.Metadata;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Maps the class to the element "AuthenticationType.Property" in namespace "jalnora.security".
   /// writexml falls back to this element name, and FromXml always deserializes with this
   /// namespace.
   /// </summary>
   [XmlType(TypeName = "AuthenticationType.Property", Namespace = "jalnora.security")]
   [XmlRoot(ElementName = "AuthenticationType.Property")]
   [XmlSerializerFormat()]
   [Serializable]
   public class SdtAuthenticationType_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor, and FromXml relies on it through
      /// Deserialize. Every string member starts as "" so the RTrim calls and serializers never see
      /// null, while the short flags start at 0.
      /// </summary>
      public SdtAuthenticationType_Property( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropid = "";
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue = "";
         gxTv_SdtAuthenticationType_Property_Mode = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropid_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z = "";
      }

      /// <summary>
      /// The context stored here is where readxml appends its error text, so an instance that will
      /// run readxml needs this constructor. It also records the calling assembly and resets the
      /// strings through initialize.
      /// </summary>
      public SdtAuthenticationType_Property(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly() ;
         initialize();
      }

      /// <summary>
      /// The static table is created on first use. Nothing in this class adds entries, and a
      /// Hashtable indexer yields null for a missing key, so every name looked up here maps to
      /// null.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      /// <summary>
      /// Builds a fresh property set on each call. The PK and FKList values are JSON text: the key
      /// is the pair AutTypePropId and AutTypePropToken, and the foreign key lists RepId and
      /// AutTypeName with an empty FKMap.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Property");
         metadata.Set("BT", "AuthenticationTypeProp");
         metadata.Set("PK", "[ \"AutTypePropId\",\"AutTypePropToken\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\",\"AutTypeName\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Holds stateless serializers keyed by the pair of runtime type and namespace. The framework
      /// does not reuse serializers built with attribute overrides, so without this cache each
      /// stateless ToXml would build a new one. The Synchronized wrapper makes single reads and
      /// writes thread-safe.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Returns the record as an XML string. When includeState is false, XmlIgnore overrides hide
      /// the seven state members, so only AutTypePropId, AutTypePropToken and AutTypePropValue are
      /// emitted. The name argument is not used.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         XmlSerializer xmlSerializer ;
         if ( ! includeState )
         {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes attributes = new XmlAttributes();
            attributes.XmlIgnore = true;
            overrides.Add(this.GetType(), "gxTpr_Mode", attributes);
            overrides.Add(this.GetType(), "gxTpr_Modified", attributes);
            overrides.Add(this.GetType(), "gxTpr_Initialized", attributes);
            overrides.Add(this.GetType(), "gxTpr_Auttypepropid_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Auttypeproptoken_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Auttypepropvalue_Z", attributes);
            overrides.Add(this.GetType(), "gxTpr_Auttypepropvalue_N", attributes);
            // If two threads miss the cache at once, each builds a serializer and the last one
            // stored stays in the table.
            xmlSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)];
            if ( xmlSerializer == null )
               statelessSerializers[Tuple.Create(this.GetType(), sNameSpace)] = xmlSerializer = new XmlSerializer(this.GetType(), overrides, new Type[]{}, null, sNameSpace);
         }
         else
         {
            // With state included, the plain type-and-namespace constructor is used, which the
            // framework caches by itself, so no local cache is kept for this path.
            xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
         // A false includeHeader drops the XML declaration, so the string starts directly at the
         // root element.
         settings.OmitXmlDeclaration = ! includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to the namespace makes the root carry a default xmlns rather
         // than a generated prefix.
         ns.Add(string.Empty, sNameSpace);
         xmlSerializer.Serialize(writer, this, ns);
         // The serializer leaves the stream position at the end, so it is rewound before the text
         // is read back.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader reader = new StreamReader(stream);
         String stringXml = reader.ReadToEnd();
         stream.Close();
         return stringXml ;
      }

      /// <summary>
      /// Input that is empty or only whitespace returns at once and leaves the object untouched.
      /// Otherwise the text is deserialized into a temporary instance in namespace
      /// "jalnora.security", ignoring name, and its members are copied onto this one.
      /// </summary>
      public override void FromXml( string s ,
                                    string name )
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         {
         XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader = new StringReader(s);
         SdtAuthenticationType_Property deserialized ;
         deserialized = (SdtAuthenticationType_Property)xmlSerializer.Deserialize(stringReader);
         stringReader.Close();
         // The copy goes through the public setters, so order matters. Initialized, the _Z members
         // and _N are assigned after Modified, and their setters set Modified to 1, so Modified
         // ends as 1 whatever the XML held. The value setter clears _N, but the later _N copy
         // restores it.
         gxTpr_Auttypepropid = deserialized.gxTpr_Auttypepropid ;
         gxTpr_Auttypeproptoken = deserialized.gxTpr_Auttypeproptoken ;
         gxTpr_Auttypepropvalue = deserialized.gxTpr_Auttypepropvalue ;
         gxTpr_Mode = deserialized.gxTpr_Mode ;
         gxTpr_Modified = deserialized.gxTpr_Modified ;
         gxTpr_Initialized = deserialized.gxTpr_Initialized ;
         gxTpr_Auttypepropid_Z = deserialized.gxTpr_Auttypepropid_Z ;
         gxTpr_Auttypeproptoken_Z = deserialized.gxTpr_Auttypeproptoken_Z ;
         gxTpr_Auttypepropvalue_Z = deserialized.gxTpr_Auttypepropvalue_Z ;
         gxTpr_Auttypepropvalue_N = deserialized.gxTpr_Auttypepropvalue_N ;
         }
      }

      /// <summary>
      /// Reads this record from an XML reader positioned on its start element. An element with no
      /// children returns 1 without reading further. Otherwise it returns the last Read result, or
      /// a negative pass count when an unknown element stops the loop.
      /// </summary>
      public override short readxml( GXXMLReader oReader ,
                                     string sName )
      {
         short aux = 1 ;

         // The start tag name is kept so the loop can stop at the matching end tag, and so an
         // error message can name the element.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            aux = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until the reader reaches an end node with the saved name, or until aux
            // drops to zero or below. A nested start element with the same name does not stop it,
            // because NodeType 1 keeps the condition true.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( aux > 0 ) )
            {
               // Each pass tests every known name in a fixed order, and a match advances the
               // reader. Elements arriving in this order are all consumed in one pass, while
               // out-of-order ones take more passes. For example, Id, Token, Value in that order
               // take one pass, but Token then Id takes two.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropId") )
               {
                  // Fields are assigned directly rather than through the setters, so unlike
                  // FromXml this path changes Modified only when a Modified element is present.
                  gxTv_SdtAuthenticationType_Property_Auttypepropid = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropToken") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypeproptoken = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropValue") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypepropvalue = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtAuthenticationType_Property_Mode = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
               {
                  // Numeric text is parsed with "." as the decimal separator and cast to short, so
                  // "1" becomes 1.
                  gxTv_SdtAuthenticationType_Property_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtAuthenticationType_Property_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropId_Z") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypepropid_Z = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropToken_Z") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropValue_Z") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z = oReader.Value;
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "AutTypePropValue_N") )
               {
                  gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( aux > 0 )
                  {
                     readOk = 1;
                  }
                  aux = oReader.Read();
               }
               // Counts passes, and the count becomes the negative result on failure.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known name appends the tag name and the raw XML of the
               // offending node to context.sSOAPErrMsg. It then sets aux to minus the pass count,
               // which ends the loop: an unknown element met on the third pass returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  aux = (short)(nOutParmCount*-1);
               }
            }
         }
         return aux ;
      }

      /// <summary>
      /// Writes with state included by default.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         writexml( oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the record as an element named sName, with its children in the fixed order Id,
      /// Token, Value, then the state members only when sIncludeState is true.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // A name made only of spaces counts as missing after RTrim and falls back to
         // "AuthenticationType.Property".
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "AuthenticationType.Property";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root. The marker is then removed, so "[*:nosend]jalnora.security"
         // becomes "jalnora.security" for the checks below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // RTrim drops trailing spaces from each text value, while leading spaces are kept.
         oWriter.WriteElement("AutTypePropId", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypepropid));
         // Each child is tagged with the record's own namespace only when it differs from the
         // parent's. Under "jalnora.security" no child gets an xmlns attribute.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AutTypePropToken", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypeproptoken));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AutTypePropValue", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypepropvalue));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Leaving state out writes the same three data elements that a stateless ToXml keeps.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The flags are formatted as whole numbers up to four digits wide, then trimmed, so
            // Modified 1 is written as "1" and readxml parses it back to 1.
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Property_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Property_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AutTypePropId_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypepropid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AutTypePropToken_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("AutTypePropValue_Z", StringUtil.RTrim( gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The null flag is formatted one digit wide, which fits its 0 and 1 values.
            oWriter.WriteElement("AutTypePropValue_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Serializes with state included by default.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
      }

      /// <summary>
      /// Passes the three data members to AddObjectProperty on every call, and the seven state
      /// members only when includeState is true, the same split as the XML writers.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("AutTypePropId", gxTv_SdtAuthenticationType_Property_Auttypepropid, false);

         AddObjectProperty("AutTypePropToken", gxTv_SdtAuthenticationType_Property_Auttypeproptoken, false);

         AddObjectProperty("AutTypePropValue", gxTv_SdtAuthenticationType_Property_Auttypepropvalue, false);

         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtAuthenticationType_Property_Mode, false);

            AddObjectProperty("Modified", gxTv_SdtAuthenticationType_Property_Modified, false);

            AddObjectProperty("Initialized", gxTv_SdtAuthenticationType_Property_Initialized, false);

            AddObjectProperty("AutTypePropId_Z", gxTv_SdtAuthenticationType_Property_Auttypepropid_Z, false);

            AddObjectProperty("AutTypePropToken_Z", gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z, false);

            AddObjectProperty("AutTypePropValue_Z", gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z, false);

            AddObjectProperty("AutTypePropValue_N", gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N, false);
         }
         return  ;
      }

      /// <summary>
      /// The XmlElement name is what ToXml and FromXml use, and it matches the element name that
      /// readxml and writexml handle by hand. The setter marks the record modified.
      /// </summary>
      [  SoapElement( ElementName = "AutTypePropId" )]
      [  XmlElement( ElementName = "AutTypePropId"   )]
      public string gxTpr_Auttypepropid
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypepropid ;
         }

         set {
            gxTv_SdtAuthenticationType_Property_Auttypepropid = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      [  SoapElement( ElementName = "AutTypePropToken" )]
      [  XmlElement( ElementName = "AutTypePropToken"   )]
      public string gxTpr_Auttypeproptoken
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypeproptoken ;
         }

         set {
            gxTv_SdtAuthenticationType_Property_Auttypeproptoken = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      [  SoapElement( ElementName = "AutTypePropValue" )]
      [  XmlElement( ElementName = "AutTypePropValue"   )]
      public string gxTpr_Auttypepropvalue
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypepropvalue ;
         }

         set {
            // The null flag is cleared before the value is stored, so any assignment, even "",
            // makes the value non-null.
            gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N = 0;
            gxTv_SdtAuthenticationType_Property_Auttypepropvalue = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      /// <summary>
      /// Marks the value null and empties it. Unlike the setter, it leaves Modified unchanged.
      /// </summary>
      public void gxTv_SdtAuthenticationType_Property_Auttypepropvalue_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N = 1;
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue = "";
         return  ;
      }

      /// <summary>
      /// Reports true when the null flag is set.
      /// </summary>
      public bool gxTv_SdtAuthenticationType_Property_Auttypepropvalue_IsNull( )
      {
         // Only the flag is read, so a value set to "" through the setter is not null, while one
         // emptied here is.
         return (gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N==1) ;
      }

      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Mode ;
         }

         // Unlike the data setters, assigning Mode does not touch Modified.
         set {
            gxTv_SdtAuthenticationType_Property_Mode = value;

         }

      }

      public void gxTv_SdtAuthenticationType_Property_Mode_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode, Modified, Initialized, the _Z members and _N have no null tracking, so their IsNull
      /// methods return false, and their SetNull methods only reset them to "" or 0.
      /// </summary>
      public bool gxTv_SdtAuthenticationType_Property_Mode_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Modified ;
         }

         // Stores the value as given, so assigning 0 clears the flag that the other setters raise.
         set {
            gxTv_SdtAuthenticationType_Property_Modified = value;

         }

      }

      public void gxTv_SdtAuthenticationType_Property_Modified_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Modified_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Initialized ;
         }

         set {
            // Assigning Initialized also marks the record modified.
            gxTv_SdtAuthenticationType_Property_Initialized = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAuthenticationType_Property_Initialized_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Initialized_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AutTypePropId_Z" )]
      [  XmlElement( ElementName = "AutTypePropId_Z"   )]
      public string gxTpr_Auttypepropid_Z
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypepropid_Z ;
         }

         set {
            gxTv_SdtAuthenticationType_Property_Auttypepropid_Z = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAuthenticationType_Property_Auttypepropid_Z_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropid_Z = "";
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Auttypepropid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AutTypePropToken_Z" )]
      [  XmlElement( ElementName = "AutTypePropToken_Z"   )]
      public string gxTpr_Auttypeproptoken_Z
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z ;
         }

         set {
            gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z = "";
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AutTypePropValue_Z" )]
      [  XmlElement( ElementName = "AutTypePropValue_Z"   )]
      public string gxTpr_Auttypepropvalue_Z
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z ;
         }

         // Like the other _Z setters, this one also raises Modified.
         set {
            gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z_SetNull( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z = "";
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "AutTypePropValue_N" )]
      [  XmlElement( ElementName = "AutTypePropValue_N"   )]
      public short gxTpr_Auttypepropvalue_N
      {
         get {
            return gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N ;
         }

         set {
            // Stores the raw flag and marks the record modified. A value of 1 makes
            // Auttypepropvalue_IsNull return true.
            gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N = value;
            gxTv_SdtAuthenticationType_Property_Modified = 1;
         }

      }

      public void gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N_SetNull( )
      {
         // Resetting the flag to 0 makes Auttypepropvalue_IsNull return false without changing the
         // value.
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N = 0;
         return  ;
      }

      public bool gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Resets the same strings as the parameterless constructor, plus sTagName. The short flags
      /// are left alone, so calling this on a used object keeps Modified, Initialized and _N as
      /// they were.
      /// </summary>
      public  void initialize( )
      {
         gxTv_SdtAuthenticationType_Property_Auttypepropid = "";
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue = "";
         gxTv_SdtAuthenticationType_Property_Mode = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropid_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z = "";
         gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Modified holds 0 or 1, read and written by both serializer pairs and raised by most
      /// setters.
      /// </summary>
      private short gxTv_SdtAuthenticationType_Property_Modified ;
      private short gxTv_SdtAuthenticationType_Property_Initialized ;
      private short gxTv_SdtAuthenticationType_Property_Auttypepropvalue_N ;
      /// <summary>
      /// readOk, nOutParmCount and sTagName are working state for readxml, kept per instance.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtAuthenticationType_Property_Auttypepropid ;
      private string gxTv_SdtAuthenticationType_Property_Auttypeproptoken ;
      private string gxTv_SdtAuthenticationType_Property_Mode ;
      private string gxTv_SdtAuthenticationType_Property_Auttypepropid_Z ;
      private string gxTv_SdtAuthenticationType_Property_Auttypeproptoken_Z ;
      private string sTagName ;
      private string gxTv_SdtAuthenticationType_Property_Auttypepropvalue ;
      private string gxTv_SdtAuthenticationType_Property_Auttypepropvalue_Z ;
      private Assembly constructorCallingAssembly;
      /// <summary>
      /// The table is static, so all instances share it.
      /// </summary>
      private static Hashtable mapper;
   }

   /// <summary>
   /// Presents an SdtAuthenticationType as a data contract named "AuthenticationType". Each member
   /// forwards to the wrapped record held by the base class as Sdt, in order 0 to 11, with the hash
   /// placed last at order 25.
   /// </summary>
   [DataContract(Name = @"AuthenticationType", Namespace = "jalnora.security")]
   public class SdtAuthenticationType_RESTInterface : GxGenericCollectionItem<SdtAuthenticationType>, IRequiresSessionState
   {
      public SdtAuthenticationType_RESTInterface( ) : base()
      {
      }

      public SdtAuthenticationType_RESTInterface( SdtAuthenticationType psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// The integer RepId is exposed as text, formatted with up to nine digits and no decimals,
      /// with LTrim removing the leading padding, so 42 reads as "42". The setter parses with "."
      /// as the separator, and the decimal-to-int cast truncates toward zero, so "42.9" stores 42.
      /// </summary>
      [GxSeudo()]
      [DataMember( Name = "RepId", Order = 0 )]
      public string gxTpr_Repid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeName", Order = 1 )]
      public string gxTpr_Auttypename
      {
         // String members lose trailing spaces on read, while setters pass incoming text through
         // unchanged.
         get {
            return StringUtil.RTrim( sdt.gxTpr_Auttypename);
         }

         set {
            sdt.gxTpr_Auttypename = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeType", Order = 2 )]
      public string gxTpr_Auttypetype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Auttypetype);
         }

         set {
            sdt.gxTpr_Auttypetype = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeFunc", Order = 3 )]
      public string gxTpr_Auttypefunc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Auttypefunc);
         }

         set {
            sdt.gxTpr_Auttypefunc = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeIsEna", Order = 4 )]
      public bool gxTpr_Auttypeisena
      {
         get {
            return sdt.gxTpr_Auttypeisena;
         }

         set {
            sdt.gxTpr_Auttypeisena = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeDsc", Order = 5 )]
      public string gxTpr_Auttypedsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Auttypedsc);
         }

         set {
            sdt.gxTpr_Auttypedsc = value;
         }

      }

      /// <summary>
      /// Each read wraps the record's language collection in a new generic collection. A write
      /// hands sdt.gxTpr_Lng to the incoming collection's LoadCollection.
      /// </summary>
      [DataMember( Name = "Lng", Order = 6 )]
      public GxGenericCollection<SdtAuthenticationType_Language_RESTInterface> gxTpr_Lng
      {
         get {
            return new GxGenericCollection<SdtAuthenticationType_Language_RESTInterface>(sdt.gxTpr_Lng) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      /// <summary>
      /// Same pattern as Lng, over the record's property collection.
      /// </summary>
      [DataMember( Name = "Prop", Order = 7 )]
      public GxGenericCollection<SdtAuthenticationType_Property_RESTInterface> gxTpr_Prop
      {
         get {
            return new GxGenericCollection<SdtAuthenticationType_Property_RESTInterface>(sdt.gxTpr_Prop) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Prop);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeCreDate", Order = 8 )]
      public string gxTpr_Auttypecredate
      {
         // The date-time is turned into text with TToC2 on read, and text is parsed back with
         // CToT2 on write.
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Auttypecredate);
         }

         set {
            sdt.gxTpr_Auttypecredate = DateTimeUtil.CToT2( value);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeCreUser", Order = 9 )]
      public string gxTpr_Auttypecreuser
      {
         // Unlike the other string members, the user names are passed without RTrim.
         get {
            return sdt.gxTpr_Auttypecreuser;
         }

         set {
            sdt.gxTpr_Auttypecreuser = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeUpdDate", Order = 10 )]
      public string gxTpr_Auttypeupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Auttypeupddate);
         }

         set {
            sdt.gxTpr_Auttypeupddate = DateTimeUtil.CToT2( value);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AutTypeUpdUser", Order = 11 )]
      public string gxTpr_Auttypeupduser
      {
         get {
            return sdt.gxTpr_Auttypeupduser;
         }

         set {
            sdt.gxTpr_Auttypeupduser = value;
         }

      }

      /// <summary>
      /// Typed view of the base Sdt, cast to SdtAuthenticationType.
      /// </summary>
      public SdtAuthenticationType sdt
      {
         get {
            return (SdtAuthenticationType)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so without this hook sdt would be null
      /// when the member setters run. The attribute makes it run before any member is assigned.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationType() ;
         }
      }

      [DataMember( Name = "gx_md5_hash", Order = 25 )]
      public string Hash
      {
         // The hash is computed through getHash on the first read while md5Hash is still null,
         // then cached. A value assigned through the setter is returned as is instead of being
         // computed.
         get {
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = value;
         }

      }

      /// <summary>
      /// Cached hash text, null until computed or assigned.
      /// </summary>
      private string md5Hash ;
   }

}
