/*
 * Holds one record made of an id string and a value string, plus state: a mode string, modified
 * and initialized flags, copies of the id and value with a _Z suffix, and a null indicator for the
 * value. Every property setter except those for mode and the modified flag itself sets the
 * modified flag to 1, and assigning the value also clears its null indicator. ToXml and FromXml go
 * through the standard XmlSerializer, with cached serializers that drop the state fields. readxml
 * and writexml walk the elements one by one through the GeneXus XML reader and writer, and ToJSON
 * emits the same fields. GetMetadata describes the backing table, its key and its foreign key.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [Serializable]
   [XmlRoot("User.Attribute.MultiValue")]
   [XmlType(TypeName="User.Attribute.MultiValue", Namespace="jalnora.security" )]
   [XmlSerializerFormat]
   public class SdtUser_Attribute_MultiValue : GxSilentTrnSdt, IGxSilentTrnGridItem
   {
      /// <summary>
      /// Sets the strings to "" so no getter returns null. No context is stored here, so readxml,
      /// which writes errors to context, needs the other constructor.
      /// </summary>
      public SdtUser_Attribute_MultiValue( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval = "";
         gxTv_SdtUser_Attribute_MultiValue_Mode = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z = "";
      }

      /// <summary>
      /// Stores the context that readxml writes its error messages to, then resets the fields
      /// through initialize, which also clears the tag name.
      /// </summary>
      public SdtUser_Attribute_MultiValue(IGxContext context)
      {
         this.context = context;	
         // Keeps the assembly that called this constructor. Nothing else in this class reads the
         // field.
         constructorCallingAssembly = Assembly.GetCallingAssembly();	
         initialize();
      }

      /// <summary>
      /// Looks the name up in a static table that is created empty on first use. A Hashtable
      /// indexer returns null for a missing key, and this class adds no entries, so every name
      /// comes back as null here.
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
      /// Values are strings holding JSON. The key list has one column, the single foreign key has
      /// two columns with an empty map, and insert, update and delete are all allowed.
      /// </summary>
      public override GXProperties GetMetadata( )
      {
         GXProperties metadata = new GXProperties();
         metadata.Set("Name", "MultiValue");
         metadata.Set("BT", "UserAttMultiValue");
         metadata.Set("PK", "[ \"UserAttMVId\" ]");
         metadata.Set("FKList", "[ { \"FK\":[ \"UserGUID\",\"UserAttId\" ],\"FKMap\":[  ] } ]");
         metadata.Set("AllowInsert", "True");
         metadata.Set("AllowUpdate", "True");
         metadata.Set("AllowDelete", "True");
         return metadata ;
      }

      /// <summary>
      /// Shared by every instance and thread, so the Synchronized wrapper guards the table. Tuple
      /// keys compare by value, so the same type and namespace pair finds the serializer built
      /// earlier. An XmlSerializer built with overrides is not cached by .NET itself, so without
      /// this table each stateless call would generate a new serializer.
      /// </summary>
      private static Hashtable statelessSerializers = Hashtable.Synchronized(new Hashtable());
      public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
      {
         string sXMLData;
         XmlSerializer xmlSerializer;
         if ( ! includeState )
         {
            // Marks all six state properties as ignored, so the stateless XML holds only
            // UserAttMVId and UserAttMVVal, the same pair ToJSON writes when state is excluded.
            XmlAttributeOverrides xmloverrides = new XmlAttributeOverrides();
            XmlAttributes xmlAtts = new XmlAttributes();
            xmlAtts.XmlIgnore = true;
            xmloverrides.Add(GetType(), "gxTpr_Mode", xmlAtts);
            xmloverrides.Add(GetType(), "gxTpr_Modified", xmlAtts);
            xmloverrides.Add(GetType(), "gxTpr_Initialized", xmlAtts);
            xmloverrides.Add(GetType(), "gxTpr_Userattmvid_Z", xmlAtts);
            xmloverrides.Add(GetType(), "gxTpr_Userattmvval_Z", xmlAtts);
            xmloverrides.Add(GetType(), "gxTpr_Userattmvval_N", xmlAtts);
            // Two threads can both miss the cache and each build a serializer. The later
            // assignment replaces the earlier one.
            xmlSerializer = (XmlSerializer)statelessSerializers[Tuple.Create(GetType(), sNameSpace)];
            if ( xmlSerializer == null )
               statelessSerializers[Tuple.Create(GetType(), sNameSpace)] = xmlSerializer = new XmlSerializer(GetType(), xmloverrides, new Type[]{}, null, sNameSpace);
         }
         else
         {
            // The serializer that includes state is built on every call and is not cached.
            xmlSerializer = new XmlSerializer(GetType(), sNameSpace);
         }
         MemoryStream stream = new MemoryStream();
         System.Xml.XmlWriterSettings xmlWriterSet = new System.Xml.XmlWriterSettings();
         // The XML declaration is written only when includeHeader is true.
         xmlWriterSet.OmitXmlDeclaration = !includeHeader;
         System.Xml.XmlWriter xmlWriter =  System.Xml.XmlWriter.Create(stream, xmlWriterSet);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         // Maps the empty prefix to sNameSpace, so the output declares it as the default namespace
         // with no prefix.
         ns.Add( string.Empty, sNameSpace ) ;
         xmlSerializer.Serialize(xmlWriter, this, ns);
         // Rewinds the stream so the reader starts at the first byte written, not at the end.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(stream);
         sXMLData = streamReader.ReadToEnd();
         stream.Close();
         return sXMLData ;
      }

      /// <summary>
      /// Blank or whitespace-only input returns early and leaves the record as it was. Any other
      /// text must deserialize in the "jalnora.security" namespace.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         // A null string throws here, because Trim is called on it.
         if (s.Trim().Length == 0) return; 
         SdtUser_Attribute_MultiValue deserialized;
         XmlSerializer xmlSerializer = new XmlSerializer(GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         deserialized = (SdtUser_Attribute_MultiValue)xmlSerializer.Deserialize(reader);
         reader.Close();
         // Copies each field through its property setter, so setter side effects apply. Since the
         // initialized, _Z and _N setters each set the modified flag to 1 after it is copied, the
         // record ends with modified set to 1 whatever the input held.
         SdtUser_Attribute_MultiValue updated = this;
         updated.gxTpr_Userattmvid = deserialized.gxTpr_Userattmvid ;
         updated.gxTpr_Userattmvval = deserialized.gxTpr_Userattmvval ;
         updated.gxTpr_Mode = deserialized.gxTpr_Mode ;
         updated.gxTpr_Modified = deserialized.gxTpr_Modified ;
         updated.gxTpr_Initialized = deserialized.gxTpr_Initialized ;
         updated.gxTpr_Userattmvid_Z = deserialized.gxTpr_Userattmvid_Z ;
         updated.gxTpr_Userattmvval_Z = deserialized.gxTpr_Userattmvval_Z ;
         // Copied after the value, so the deserialized null indicator replaces the 0 that the
         // value setter wrote.
         updated.gxTpr_Userattmvval_N = deserialized.gxTpr_Userattmvval_N ;
      }

      /// <summary>
      /// Reads the children of the current element into the fields and returns a positive count on
      /// success. When an iteration matches no known child name, it returns minus the number of
      /// iterations so far. For example, an unknown third child gives -3.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         short cuantos = 1;
         sTagName = oReader.Name ;
         // A simple element has no children to read, so 1 is returned with nothing read.
         if ( oReader.IsSimple == 0 )
         {
            cuantos = oReader.Read();
            // Counts loop iterations. The count becomes the negative error code at the end.
            nOutParmCount = 0;
            // Stops at the first node that has the outer tag's name and whose type is not 1, or as
            // soon as a read returns 0 or less.
            while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && ( cuantos > 0 ) )
            {
               // The checks below are separate ifs tried in this order, so one iteration can
               // consume several consecutive children that appear in that same order.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttMVId") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Userattmvid = oReader.Value;
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttMVVal") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Userattmvval = oReader.Value;
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Mode") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Mode = oReader.Value;
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Modified") )
               {
                  // Parses with "." as the decimal separator and then casts to short.
                  gxTv_SdtUser_Attribute_MultiValue_Modified = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Initialized") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Initialized = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttMVId_Z") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z = oReader.Value;
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttMVVal_Z") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z = oReader.Value;
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserAttMVVal_N") )
               {
                  gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( cuantos > 0 )
                  {
                     readOk = 1;
                  }
                  cuantos = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               // No child name matched in this iteration. The raw XML of the node is added to the
               // error message, and the negative count ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  cuantos = ((short)(nOutParmCount*-1));
               }
            }
         }
         return cuantos ;
      }

      /// <summary>
      /// Writes the state fields by default.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         // A name that is empty or only spaces falls back to the record's own element name.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "User.Attribute.MultiValue";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with "[*:nosend]" suppresses the xmlns attribute on the outer
         // element, and the 10-character marker is stripped. For example,
         // "[*:nosend]jalnora.security" becomes "jalnora.security", and then no child gets an
         // xmlns attribute either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right(sNameSpace, StringUtil.Len( sNameSpace)-10);
         }
         // Trailing spaces are trimmed from every string before it is written.
         oWriter.WriteElement("UserAttMVId", StringUtil.RTrim( gxTv_SdtUser_Attribute_MultiValue_Userattmvid));
         // Each child gets its own xmlns attribute only when the outer namespace differs from the
         // record's namespace, so the children always end up in "jalnora.security".
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserAttMVVal", StringUtil.RTrim( gxTv_SdtUser_Attribute_MultiValue_Userattmvval));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The state elements are written only when sIncludeState is true. Otherwise only the id
         // and value go out.
         if ( sIncludeState )
         {
            oWriter.WriteElement("Mode", StringUtil.RTrim( gxTv_SdtUser_Attribute_MultiValue_Mode));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Formats as a number up to 4 characters wide with no decimals, then trims the
            // padding. For example, 1 becomes "1".
            oWriter.WriteElement("Modified", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_MultiValue_Modified), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("Initialized", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_MultiValue_Initialized), 4, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAttMVId_Z", StringUtil.RTrim( gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            oWriter.WriteElement("UserAttMVVal_Z", StringUtil.RTrim( gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
            // Width 1 is enough here, because the indicator is set to 0 or 1 everywhere in this
            // class except the property setter, which takes any short.
            oWriter.WriteElement("UserAttMVVal_N", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N), 1, 0)));
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
            {
               oWriter.WriteAttribute("xmlns", "jalnora.security");
            }
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Includes the state fields by default, as writexml does.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to the JSON object that the base class builds. With includeState false,
      /// only UserAttMVId and UserAttMVVal are added.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("UserAttMVId", gxTv_SdtUser_Attribute_MultiValue_Userattmvid, false);

         AddObjectProperty("UserAttMVVal", gxTv_SdtUser_Attribute_MultiValue_Userattmvval, false);
         if ( includeState )
         {
            AddObjectProperty("Mode", gxTv_SdtUser_Attribute_MultiValue_Mode, false);

            AddObjectProperty("Modified", gxTv_SdtUser_Attribute_MultiValue_Modified, false);

            AddObjectProperty("Initialized", gxTv_SdtUser_Attribute_MultiValue_Initialized, false);

            AddObjectProperty("UserAttMVId_Z", gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z, false);

            AddObjectProperty("UserAttMVVal_Z", gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z, false);

            AddObjectProperty("UserAttMVVal_N", gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N, false);
         }
         return  ;
      }



      [  SoapElement( ElementName = "UserAttMVId" )]
      [  XmlElement( ElementName = "UserAttMVId"   )]
      public string gxTpr_Userattmvid
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Userattmvid ;
         }

         // Any assignment sets the modified flag to 1, even when the new value equals the old one.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Userattmvid = (string)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      [  SoapElement( ElementName = "UserAttMVVal" )]
      [  XmlElement( ElementName = "UserAttMVVal"   )]
      public string gxTpr_Userattmvval
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Userattmvval ;
         }

         // Assigning any value, "" included, clears the null indicator, so IsNull returns false
         // afterwards.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N = 0;
            gxTv_SdtUser_Attribute_MultiValue_Userattmvval = (string)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      /// <summary>
      /// Empties the value and sets the null indicator without touching the modified flag, unlike
      /// the property setter.
      /// </summary>
      public void gxTv_SdtUser_Attribute_MultiValue_Userattmvval_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N = 1;
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval = "";
         return  ;
      }

      /// <summary>
      /// Reports only the indicator. A value of "" with the indicator at 0 is not null.
      /// </summary>
      public bool gxTv_SdtUser_Attribute_MultiValue_Userattmvval_IsNull( )
      {
         return (gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N==1) ;
      }

      [  SoapElement( ElementName = "Mode" )]
      [  XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Mode ;
         }

         // Unlike the other setters, this one leaves the modified flag unchanged.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Mode = (string)(value);
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Mode_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Mode = "";
         return  ;
      }

      /// <summary>
      /// Mode has no null indicator, so this returns false even right after SetNull.
      /// </summary>
      public bool gxTv_SdtUser_Attribute_MultiValue_Mode_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Modified" )]
      [  XmlElement( ElementName = "Modified"   )]
      public short gxTpr_Modified
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Modified ;
         }

         // Writes the flag directly, so it can be reset to 0 after other setters have set it to 1.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Modified = (short)(value);
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Modified_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Modified = 0;
         return  ;
      }

      public bool gxTv_SdtUser_Attribute_MultiValue_Modified_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "Initialized" )]
      [  XmlElement( ElementName = "Initialized"   )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Initialized ;
         }

         // Also sets the modified flag to 1, so it is not a pure state copy.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Initialized = (short)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Initialized_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtUser_Attribute_MultiValue_Initialized_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "UserAttMVId_Z" )]
      [  XmlElement( ElementName = "UserAttMVId_Z"   )]
      public string gxTpr_Userattmvid_Z
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z ;
         }

         set {
            gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z = (string)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "UserAttMVVal_Z" )]
      [  XmlElement( ElementName = "UserAttMVVal_Z"   )]
      public string gxTpr_Userattmvval_Z
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z ;
         }

         set {
            gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z = (string)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z = "";
         return  ;
      }

      public bool gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z_IsNull( )
      {
         return false ;
      }

      [  SoapElement( ElementName = "UserAttMVVal_N" )]
      [  XmlElement( ElementName = "UserAttMVVal_N"   )]
      public short gxTpr_Userattmvval_N
      {
         get {
            return gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N ;
         }

         // Changes only the indicator, not the value string. Setting 1 leaves the text in place,
         // yet IsNull then returns true.
         set {
            gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N = (short)(value);
            gxTv_SdtUser_Attribute_MultiValue_Modified = 1;
         }

      }

      public void gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N_SetNull( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N = 0;
         return  ;
      }

      public bool gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Numeric fields keep their default of 0. Only the strings and the tag name are reset here.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval = "";
         gxTv_SdtUser_Attribute_MultiValue_Mode = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z = "";
         gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z = "";
         sTagName = "";
      }


      /// <summary>
      /// Set to 1 by most property setters. FromXml and readxml can also load it from input.
      /// </summary>
      private short gxTv_SdtUser_Attribute_MultiValue_Modified ;
      private short gxTv_SdtUser_Attribute_MultiValue_Initialized ;
      /// <summary>
      /// A value of 1 means the value is null, and 0 means it holds a value, even an empty one.
      /// </summary>
      private short gxTv_SdtUser_Attribute_MultiValue_Userattmvval_N ;
      /// <summary>
      /// Scratch state for readxml. It is kept in instance fields, so it is reset at the start of
      /// each pass.
      /// </summary>
      private short readOk ;
      private short nOutParmCount ;
      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvid ;
      private string gxTv_SdtUser_Attribute_MultiValue_Mode ;
      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvid_Z ;
      /// <summary>
      /// The name of the element readxml started on. The loop stops when it reaches a node with
      /// this name again.
      /// </summary>
      private string sTagName ;
      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvval ;
      private string gxTv_SdtUser_Attribute_MultiValue_Userattmvval_Z ;
      private System.Reflection.Assembly constructorCallingAssembly ;
      /// <summary>
      /// Static, so every instance shares one lazily created table.
      /// </summary>
      private static System.Collections.Hashtable mapper ;
   }
}
