/*
 * Holds one role's per-language record: an id, a name and a description, null flags for the name
 * and description, "_Z" copies of the three text fields, and Mode, Modified and Initialized state
 * values. The record is converted to and from XML in two ways: ToXml and FromXml go through
 * XmlSerializer over the gxTpr_ properties, while readxml and writexml walk elements one at a time
 * through the framework reader and writer. ToJSON fills the same members as object properties.
 * Every writer takes an include-state switch that drops the state, "_Z" and "_N" members. Most
 * property setters set Modified to 1, so copying values in through properties changes that flag
 * too.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.IO;
using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="Role.Language")]
   [XmlType(TypeName="Role.Language" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtRole_Language : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// Every string field starts as "" and every short field keeps its default 0. Neither context
      /// nor sTagName is set here; readxml assigns sTagName itself before using it.
      /// </summary>
      public SdtRole_Language( )
      {
         /* Constructor for serialization */
         gxTv_SdtRole_Language_Rolelngid = "";
         gxTv_SdtRole_Language_Rolenamelng = "";
         gxTv_SdtRole_Language_Roledsclng = "";
         gxTv_SdtRole_Language_Mode = "";
         gxTv_SdtRole_Language_Rolelngid_Z = "";
         gxTv_SdtRole_Language_Rolenamelng_Z = "";
         gxTv_SdtRole_Language_Roledsclng_Z = "";
      }

      /// <summary>
      /// readxml appends its error text to context.sSOAPErrMsg, and this is the only constructor
      /// here that sets context. initialize then puts "" into every string field.
      /// </summary>
      public SdtRole_Language(IGxContext context)
      {
         this.context = context;
         constructorCallingAssembly = Assembly.GetCallingAssembly();
         initialize();
      }

      /// <summary>
      /// The private static mapper is created on first use, and nothing in this class adds entries
      /// to it. As a result, the Hashtable indexer returns null for every value passed in.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)(mapper[value]) ;
      }

      /// <summary>
      /// Describes the table behind the record: the primary key and two foreign-key groups are
      /// given as JSON text, and insert, update and delete are all allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "Language");
         metadata.Set("BT", "RoleLng");
         metadata.Set("PK", "[ \"RoleLngId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"RepId\" ],\"FKMap\":[  ] },{ \"FK\":[ \"RepId\",\"RoleId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// The name argument is not used. includeHeader only controls whether the XML declaration is
      /// written. includeState picks between two serializers: one that writes every property, and
      /// one that hides the eight state properties.
      /// </summary>
      public override String ToXml( bool includeHeader ,
                                    bool includeState ,
                                    String name ,
                                    String sNameSpace )
      {
         String sXMLString ;
         XmlSerializer serializer;
         // The ignore list must name every state property by its C# name. A state property added
         // to the class but left out of this list would appear in the stateless XML.
         if ( ! includeState )
         {
            XmlAttributeOverrides xover = new XmlAttributeOverrides();
            XmlAttributes xignore = new XmlAttributes();
            xignore.XmlIgnore = true;
            xover.Add(GetType(), "gxTpr_Mode", xignore);
            xover.Add(GetType(), "gxTpr_Modified", xignore);
            xover.Add(GetType(), "gxTpr_Initialized", xignore);
            xover.Add(GetType(), "gxTpr_Rolelngid_Z", xignore);
            xover.Add(GetType(), "gxTpr_Rolenamelng_Z", xignore);
            xover.Add(GetType(), "gxTpr_Roledsclng_Z", xignore);
            xover.Add(GetType(), "gxTpr_Rolenamelng_N", xignore);
            xover.Add(GetType(), "gxTpr_Roledsclng_N", xignore);
            // A serializer built with overrides is kept per type and namespace. The XmlSerializer
            // class caches generated assemblies only for its simpler constructors.
            serializer = (XmlSerializer)noStateSerializers[Tuple.Create(GetType(), sNameSpace)] ;
            if ( serializer == null )
               noStateSerializers[Tuple.Create(GetType(), sNameSpace)] = serializer = new XmlSerializer(GetType(), xover, new Type[]{}, null,  sNameSpace ) ;
         }
         else
         {
            // With state included nothing is ignored, so the plain constructor is enough here and
            // no cache entry is used.
            serializer = new XmlSerializer(this.GetType(),  sNameSpace) ;
         }
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes the elements come out unprefixed in that
         // namespace.
         ns.Add(String.Empty, sNameSpace);
         serializer.Serialize(writer, this, ns);
         // The serializer left the stream positioned at its end, so it is rewound before the text
         // is read back.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sreader = new StreamReader(stream);
         sXMLString = sreader.ReadToEnd();
         stream.Close();
         return sXMLString ;
      }

      /// <summary>
      /// An empty or all-whitespace string leaves the object as it was.
      /// </summary>
      public override void FromXml( String s ,
                                    String name )
      {
         if (s.Trim().Length == 0)
            return;
         // Deserialization always uses the "jalnora.security" namespace; the name argument is not
         // used.
         XmlSerializer serializer = new XmlSerializer( this.GetType(),  "jalnora.security") ;
         // sObj is built by the parameterless constructor, so any element missing from the XML
         // comes through as "" or 0.
         SdtRole_Language sObj;
         StringReader sreader = new StringReader(s);
         sObj = (SdtRole_Language)serializer.Deserialize(sreader);
         sreader.Close();
         // Values are copied through the setters, and the order decides the final flags. The
         // Modified value read from the XML is assigned at step five, but the Initialized, "_Z"
         // and "_N" setters after it each set Modified to 1 again, so it always ends at 1. The
         // "_N" flags are copied after the name and description, which restores the flags those
         // setters had cleared to 0.
         gxTpr_Rolelngid = sObj.gxTpr_Rolelngid ;
         gxTpr_Rolenamelng = sObj.gxTpr_Rolenamelng ;
         gxTpr_Roledsclng = sObj.gxTpr_Roledsclng ;
         gxTpr_Mode = sObj.gxTpr_Mode ;
         gxTpr_Modified = sObj.gxTpr_Modified ;
         gxTpr_Initialized = sObj.gxTpr_Initialized ;
         gxTpr_Rolelngid_Z = sObj.gxTpr_Rolelngid_Z ;
         gxTpr_Rolenamelng_Z = sObj.gxTpr_Rolenamelng_Z ;
         gxTpr_Roledsclng_Z = sObj.gxTpr_Roledsclng_Z ;
         gxTpr_Rolenamelng_N = sObj.gxTpr_Rolenamelng_N ;
         gxTpr_Roledsclng_N = sObj.gxTpr_Roledsclng_N ;
      }

      /// <summary>
      /// When the element is simple (IsSimple not 0), the method returns 1 without reading
      /// anything. Otherwise it loops over the child nodes. The loop leaves when it reaches a node
      /// named like the opening tag whose NodeType is not 1, or when a read returns 0 or less.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     String sName )
      {
         short nRet ;
         nRet = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            nRet = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( nRet > 0 ) )
            {
               // In one pass every name is tested in order. A matching branch reads ahead, so the
               // next test looks at the following node, and several consecutive fields can be
               // consumed in a single pass.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleLngId") )
               {
                  gxTv_SdtRole_Language_Rolelngid = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleNameLng") )
               {
                  gxTv_SdtRole_Language_Rolenamelng = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDscLng") )
               {
                  gxTv_SdtRole_Language_Roledsclng = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Mode") )
               {
                  gxTv_SdtRole_Language_Mode = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Modified") )
               {
                  // The text is parsed with "." as the decimal separator and then cast to short,
                  // so "1" becomes 1.
                  gxTv_SdtRole_Language_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtRole_Language_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleLngId_Z") )
               {
                  gxTv_SdtRole_Language_Rolelngid_Z = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleNameLng_Z") )
               {
                  gxTv_SdtRole_Language_Rolenamelng_Z = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDscLng_Z") )
               {
                  gxTv_SdtRole_Language_Roledsclng_Z = oReader.Value;
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleNameLng_N") )
               {
                  gxTv_SdtRole_Language_Rolenamelng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RoleDscLng_N") )
               {
                  gxTv_SdtRole_Language_Roledsclng_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( nRet > 0 )
                  {
                     readOk = 1;
                  }
                  nRet = oReader.Read();
               }
               // The pass counter only serves to build the negative return value below.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  // A pass in which no name matched ends the read. If that happens on the third
                  // pass, nRet becomes -3, which also stops the loop because it is not above 0.
                  nRet = (short)(nOutParmCount*-1);
               }
            }
         }
         return nRet ;
      }

      /// <summary>
      /// Writing with this overload always includes the state members.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     String sName ,
                                     String sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     String sName ,
                                     String sNameSpace ,
                                     bool sIncludeState )
      {
         // A name that is null, empty or only spaces falls back to "Role.Language".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "Role.Language";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root. The marker is then stripped, so "[*:nosend]jalnora.security"
         // becomes "jalnora.security" for the child checks below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("RoleLngId", StringUtil.RTrim( gxTv_SdtRole_Language_Rolelngid));
         // Each child gets its own xmlns only when the namespace in effect differs from this
         // type's, so that children still resolve to "jalnora.security".
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleNameLng", StringUtil.RTrim( gxTv_SdtRole_Language_Rolenamelng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("RoleDscLng", StringUtil.RTrim( gxTv_SdtRole_Language_Roledsclng));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The state, "_Z" and "_N" elements are written only when sIncludeState is true. They
         // follow the three data fields in the same order that ToJSON uses.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtRole_Language_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Modified and Initialized are formatted with width 4 and no decimals, then trimmed,
            // so 1 is written as "1". readxml parses the text back with NumberUtil.Val.
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Language_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Language_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleLngId_Z", StringUtil.RTrim( gxTv_SdtRole_Language_Rolelngid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleNameLng_Z", StringUtil.RTrim( gxTv_SdtRole_Language_Rolenamelng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleDscLng_Z", StringUtil.RTrim( gxTv_SdtRole_Language_Roledsclng_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // The null flags are formatted with width 1, which is enough for the values 0 and 1
            // that SetNull and the text setters assign.
            oWriter.WriteElement("RoleNameLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Language_Rolenamelng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("RoleDscLng_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtRole_Language_Roledsclng_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
      }

      /// <summary>
      /// The id, name and description are always added. With includeState true, the same nine state
      /// members that writexml emits are added as well.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("RoleLngId", gxTv_SdtRole_Language_Rolelngid, false);
         AddObjectProperty("RoleNameLng", gxTv_SdtRole_Language_Rolenamelng, false);
         AddObjectProperty("RoleDscLng", gxTv_SdtRole_Language_Roledsclng, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtRole_Language_Mode, false);
            AddObjectProperty("Modified", gxTv_SdtRole_Language_Modified, false);
            AddObjectProperty("Initialized", gxTv_SdtRole_Language_Initialized, false);
            AddObjectProperty("RoleLngId_Z", gxTv_SdtRole_Language_Rolelngid_Z, false);
            AddObjectProperty("RoleNameLng_Z", gxTv_SdtRole_Language_Rolenamelng_Z, false);
            AddObjectProperty("RoleDscLng_Z", gxTv_SdtRole_Language_Roledsclng_Z, false);
            AddObjectProperty("RoleNameLng_N", gxTv_SdtRole_Language_Rolenamelng_N, false);
            AddObjectProperty("RoleDscLng_N", gxTv_SdtRole_Language_Roledsclng_N, false);
         }
         return  ;
      }



      [  SoapElement( ElementName = "RoleLngId" )]
      [  XmlElement( ElementName = "RoleLngId"   )]
      public String gxTpr_Rolelngid
      {
         get {
            return gxTv_SdtRole_Language_Rolelngid ;
         }

         // Assigning the id marks the record as modified. The Mode and Modified setters are the
         // only ones that leave Modified unchanged.
         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Rolelngid = (String)(value);
         }

      }

      [  SoapElement( ElementName = "RoleNameLng" )]
      [  XmlElement( ElementName = "RoleNameLng"   )]
      public String gxTpr_Rolenamelng
      {
         get {
            return gxTv_SdtRole_Language_Rolenamelng ;
         }

         // Assigning any value, including "", clears the null flag. Only SetNull makes the name
         // null.
         set {
            gxTv_SdtRole_Language_Rolenamelng_N = 0;
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Rolenamelng = (String)(value);
         }

      }

      /// <summary>
      /// SetNull raises the null flag and empties the text; IsNull below then reports true.
      /// </summary>
      public void gxTv_SdtRole_Language_Rolenamelng_SetNull( )
      {
         gxTv_SdtRole_Language_Rolenamelng_N = 1;
         gxTv_SdtRole_Language_Rolenamelng = "";
         return  ;
      }

      /// <summary>
      /// Only a flag value of exactly 1 counts as null. Any other value, for example 2 arriving
      /// through XML, reads as not null.
      /// </summary>
      public bool gxTv_SdtRole_Language_Rolenamelng_IsNull( )
      {
         return (gxTv_SdtRole_Language_Rolenamelng_N==1) ;
      }

      [  SoapElement( ElementName = "RoleDscLng" )]
      [  XmlElement( ElementName = "RoleDscLng"   )]
      public String gxTpr_Roledsclng
      {
         get {
            return gxTv_SdtRole_Language_Roledsclng ;
         }

         set {
            gxTv_SdtRole_Language_Roledsclng_N = 0;
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Roledsclng = (String)(value);
         }

      }

      public void gxTv_SdtRole_Language_Roledsclng_SetNull( )
      {
         gxTv_SdtRole_Language_Roledsclng_N = 1;
         gxTv_SdtRole_Language_Roledsclng = "";
         return  ;
      }

      public bool gxTv_SdtRole_Language_Roledsclng_IsNull( )
      {
         return (gxTv_SdtRole_Language_Roledsclng_N==1) ;
      }

      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public String gxTpr_Mode
      {
         get {
            return gxTv_SdtRole_Language_Mode ;
         }

         // Changing Mode does not touch Modified.
         set {
            gxTv_SdtRole_Language_Mode = (String)(value);
         }

      }

      public void gxTv_SdtRole_Language_Mode_SetNull( )
      {
         gxTv_SdtRole_Language_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode cannot be null. Its SetNull just stores "", and this check always returns false. The
      /// same holds for the other members without an "_N" flag.
      /// </summary>
      public bool gxTv_SdtRole_Language_Mode_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtRole_Language_Modified ;
         }

         set {
            gxTv_SdtRole_Language_Modified = (short)(value);
         }

      }

      public void gxTv_SdtRole_Language_Modified_SetNull( )
      {
         gxTv_SdtRole_Language_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Language_Modified_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtRole_Language_Initialized ;
         }

         // Unlike the Modified setter, this setter also sets Modified to 1.
         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Initialized = (short)(value);
         }

      }

      public void gxTv_SdtRole_Language_Initialized_SetNull( )
      {
         gxTv_SdtRole_Language_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Language_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The "_Z" members are carried through XML, JSON and FromXml only together with the state
      /// members. No code in this class compares them to the current fields.
      /// </summary>
      [  SoapElement( ElementName = "RoleLngId_Z" )]
      [  XmlElement( ElementName = "RoleLngId_Z"   )]
      public String gxTpr_Rolelngid_Z
      {
         get {
            return gxTv_SdtRole_Language_Rolelngid_Z ;
         }

         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Rolelngid_Z = (String)(value);
         }

      }

      public void gxTv_SdtRole_Language_Rolelngid_Z_SetNull( )
      {
         gxTv_SdtRole_Language_Rolelngid_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Language_Rolelngid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleNameLng_Z" )]
      [  XmlElement( ElementName = "RoleNameLng_Z"   )]
      public String gxTpr_Rolenamelng_Z
      {
         get {
            return gxTv_SdtRole_Language_Rolenamelng_Z ;
         }

         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Rolenamelng_Z = (String)(value);
         }

      }

      public void gxTv_SdtRole_Language_Rolenamelng_Z_SetNull( )
      {
         gxTv_SdtRole_Language_Rolenamelng_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Language_Rolenamelng_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleDscLng_Z" )]
      [  XmlElement( ElementName = "RoleDscLng_Z"   )]
      public String gxTpr_Roledsclng_Z
      {
         get {
            return gxTv_SdtRole_Language_Roledsclng_Z ;
         }

         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Roledsclng_Z = (String)(value);
         }

      }

      public void gxTv_SdtRole_Language_Roledsclng_Z_SetNull( )
      {
         gxTv_SdtRole_Language_Roledsclng_Z = "";
         return  ;
      }

      public bool gxTv_SdtRole_Language_Roledsclng_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleNameLng_N" )]
      [  XmlElement( ElementName = "RoleNameLng_N"   )]
      public short gxTpr_Rolenamelng_N
      {
         get {
            return gxTv_SdtRole_Language_Rolenamelng_N ;
         }

         // Setting a null flag directly through this property also marks the record as modified.
         // Assigning 1 makes IsNull for the name report true while leaving the name text
         // unchanged.
         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Rolenamelng_N = (short)(value);
         }

      }

      /// <summary>
      /// This method resets the flag to 0, which means "not null". That is the opposite of
      /// gxTv_SdtRole_Language_Rolenamelng_SetNull, which sets the flag to 1. It does not touch
      /// Modified.
      /// </summary>
      public void gxTv_SdtRole_Language_Rolenamelng_N_SetNull( )
      {
         gxTv_SdtRole_Language_Rolenamelng_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Language_Rolenamelng_N_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "RoleDscLng_N" )]
      [  XmlElement( ElementName = "RoleDscLng_N"   )]
      public short gxTpr_Roledsclng_N
      {
         get {
            return gxTv_SdtRole_Language_Roledsclng_N ;
         }

         set {
            gxTv_SdtRole_Language_Modified = 1;
            gxTv_SdtRole_Language_Roledsclng_N = (short)(value);
         }

      }

      public void gxTv_SdtRole_Language_Roledsclng_N_SetNull( )
      {
         gxTv_SdtRole_Language_Roledsclng_N = 0;
         return  ;
      }

      public bool gxTv_SdtRole_Language_Roledsclng_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Only the string fields and sTagName are reset here. The short fields (Modified,
      /// Initialized and both null flags) keep whatever values they already hold.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtRole_Language_Rolelngid = "";
         gxTv_SdtRole_Language_Rolenamelng = "";
         gxTv_SdtRole_Language_Roledsclng = "";
         gxTv_SdtRole_Language_Mode = "";
         gxTv_SdtRole_Language_Rolelngid_Z = "";
         gxTv_SdtRole_Language_Rolenamelng_Z = "";
         gxTv_SdtRole_Language_Roledsclng_Z = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Static, so the table is shared by all instances.
      /// </summary>
      private static Hashtable mapper ;
      /// <summary>
      /// The key is a (type, namespace) tuple, which compares by value, so each pair builds its
      /// serializer once. The synchronized wrapper lets concurrent ToXml calls share the cache.
      /// </summary>
      private static readonly Hashtable noStateSerializers = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// Set to 1 by every setter except those of Mode and Modified. It is reset to 0 only by
      /// assigning it directly or by calling its SetNull.
      /// </summary>
      private short gxTv_SdtRole_Language_Modified ;
      private short gxTv_SdtRole_Language_Initialized ;
      /// <summary>
      /// A value of 1 means the name, or the description on the next line, is null. In that case
      /// the text field holds "".
      /// </summary>
      private short gxTv_SdtRole_Language_Rolenamelng_N ;
      private short gxTv_SdtRole_Language_Roledsclng_N ;
      /// <summary>
      /// Scratch values for readxml. They are instance fields, so two readxml calls running at once
      /// on the same object would share them.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private String gxTv_SdtRole_Language_Rolelngid ;
      private String gxTv_SdtRole_Language_Rolenamelng ;
      private String gxTv_SdtRole_Language_Roledsclng ;
      private String gxTv_SdtRole_Language_Mode ;
      private String gxTv_SdtRole_Language_Rolelngid_Z ;
      private String gxTv_SdtRole_Language_Rolenamelng_Z ;
      private String gxTv_SdtRole_Language_Roledsclng_Z ;
      private String sTagName ;
      /// <summary>
      /// Recorded from Assembly.GetCallingAssembly in the context constructor.
      /// </summary>
      private Assembly constructorCallingAssembly ;
   }

}
