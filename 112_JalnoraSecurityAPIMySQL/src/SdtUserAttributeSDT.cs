/*
 * Defines a user-attribute record and its nested Id/Value item type, each able to move between its
 * fields, XML text, streamed XML and JSON. ToXml runs XmlSerializer into a memory stream and
 * returns the text, while FromXml deserializes into a temporary instance and copies its properties
 * onto this one. readxml and writexml walk child elements by local name, and the parent hands its
 * MultiValues element to the collection's readxmlcollection and writexmlcollection. The collection
 * is built on demand naming SdtUserAttributeSDT_MultiValue as its item type. ToJSON adds each
 * field as an object property and leaves out MultiValues while it is null.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Encryption;
using Jalnora.Security.API.Cryptography;
using Jalnora.Security.API.DynamicCall;
using Jalnora.Security.API.OAuthLib;
using Jalnora.Security.API.Cache;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Record for one user attribute: Id, an IsMultiValue flag, a single Value, and a MultiValues
   /// list of Id/Value pairs. It reads and writes itself as XML (the serializer and GeneXus
   /// reader/writer) and as JSON, always in the jalnora.security namespace.
   /// </summary>
   [XmlRoot(ElementName="UserAttributeSDT")]
   [XmlType(TypeName="UserAttributeSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   [XmlInclude(typeof(SdtUserAttributeSDT_MultiValue ))]
   public class SdtUserAttributeSDT : GxUserType
   {
      /// <summary>
      /// Parameterless constructor used by XmlSerializer; it sets only the two strings and, unlike
      /// the context constructor, assigns no context.
      /// </summary>
      public SdtUserAttributeSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtUserAttributeSDT_Id = "";
         gxTv_SdtUserAttributeSDT_Value = "";

      }

      /// <summary>
      /// Runtime constructor: stores the context, which readxml uses for error text and the
      /// collection getters pass to each new GxObjectCollection, then resets the strings and
      /// sTagName through initialize.
      /// </summary>
      public SdtUserAttributeSDT(  IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// Looks up a JSON name in a static map shared by all instances, creating it empty on the
      /// first call; a key with no entry yields null.
      /// </summary>
      public override String JsonMap(String value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value];
      }

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLStringFromSDT ;
         // The namespace argument becomes the serializer's default namespace, and the empty-prefix
         // mapping added below makes elements use it without a prefix.
         System.Xml.Serialization.XmlSerializer ser =  new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream() ;
         System.IO.StreamReader reader ;
         System.Xml.XmlWriter writer ;
         System.Xml.Serialization.XmlSerializerNamespaces ns ;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // includeHeader true keeps the XML declaration at the top of the text; false omits it.
         settings.OmitXmlDeclaration = !includeHeader;
         writer = System.Xml.XmlWriter.Create(stream, settings);
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         ns.Add( String.Empty , sNameSpace);
         ser.Serialize( writer, this , ns );
         // Rewinds the stream so the reader starts at the first written byte; left at the end,
         // ReadToEnd would return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         reader = new System.IO.StreamReader( stream) ;
         sXMLStringFromSDT = reader.ReadToEnd();
         stream.Close() ;
         return sXMLStringFromSDT ;

      }

      public override void FromXml(string s, string name)
      {
         SdtUserAttributeSDT currentObj;
         // Blank or whitespace-only input returns at once and leaves every field unchanged; a null
         // string would throw on Trim.
         if (s.Trim().Length==0) return;
         // The namespace is fixed to jalnora.security here, whereas ToXml takes it as an argument.
         System.Xml.Serialization.XmlSerializer ser =  new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader sr;
         sr = new System.IO.StringReader(s) ;
         currentObj = (SdtUserAttributeSDT) ser.Deserialize(sr);
         sr.Close();
         // Deserialization builds a separate instance, so its values are copied onto this one;
         // MultiValues is assigned by reference, so both objects then hold the same collection.
         SdtUserAttributeSDT obj = this;
         obj.gxTpr_Id = currentObj.gxTpr_Id;
         obj.gxTpr_Ismultivalue = currentObj.gxTpr_Ismultivalue;
         obj.gxTpr_Value = currentObj.gxTpr_Value;
         obj.gxTpr_Multivalues = currentObj.gxTpr_Multivalues;
      }

      #endregion
      /// <summary>
      /// Reads the element the reader is on, saving its name in sTagName so the loop can stop at
      /// the matching closing tag. A self-closing element skips the loop and returns 1. The result
      /// is positive on success, or the negated pass count when a child was not recognized.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
      {

         short GXSoapError = 1 ;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0 ;
            // The loop goes on until it reaches a node named sTagName whose NodeType is not 1, or
            // until a read returns zero or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // readOk records whether this pass matched any known child. The checks are separate
               // ifs, not else-ifs, so after one field consumes its element and reads ahead, the
               // next check can match the following element in the same pass.
               readOk = 0 ;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  gxTv_SdtUserAttributeSDT_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "IsMultiValue") )
               {
                  // Only the values true and 1 give true; any other value, such as false, 0 or an
                  // empty string, gives false.
                  gxTv_SdtUserAttributeSDT_Ismultivalue = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  gxTv_SdtUserAttributeSDT_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "MultiValues") )
               {
                  // The collection is created on demand so an incoming MultiValues element always
                  // has a target, even after SetNull cleared it.
                  if ( gxTv_SdtUserAttributeSDT_Multivalues == null )
                  {
                     gxTv_SdtUserAttributeSDT_Multivalues = new GxObjectCollection( context, "UserAttributeSDT.MultiValue", "jalnora.security", "SdtUserAttributeSDT_MultiValue", "Jalnora.Security.API.MySQL");
                  }
                  // A self-closing MultiValues skips the collection read but leaves the collection
                  // non-null, so writexml and ToJSON will then emit it.
                  if ( oReader.IsSimple == 0 )
                  {
                     GXSoapError = gxTv_SdtUserAttributeSDT_Multivalues.readxmlcollection(oReader, "MultiValues", "MultiValue");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               // nOutParmCount counts passes. On an unrecognized child the error code is its
               // negation: Id and Value read, then an unknown element on the third pass, gives -3,
               // which also ends the loop.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading "+sTagName+ StringUtil.NewLine( ) ;
                  // The error text is appended to the context's SOAP message, including the raw
                  // markup of the unrecognized element, so messages from several reads accumulate
                  // there.
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML()  ;
                  GXSoapError = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace )
      {
         // Delegates to the four-argument overload with sIncludeState set to true.
         this.writexml(oWriter, sName, sNameSpace, true);

      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState)
      {
         // Namespace handed to the MultiValues collection writer, chosen below from the enclosing
         // namespace.
         string sNameSpace1;
         // A blank or whitespace name falls back to UserAttributeSDT, and a blank namespace falls
         // back to jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "UserAttributeSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute and is stripped. For example, "[*:nosend]jalnora.security" (27 chars) keeps
         // its right 17 chars, "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Strings are right-trimmed on output, so trailing spaces in Id or Value are not written.
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtUserAttributeSDT_Id));
         // When the enclosing namespace is not jalnora.security, an xmlns attribute naming
         // jalnora.security is written after each child element.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsMultiValue", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserAttributeSDT_Ismultivalue)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtUserAttributeSDT_Value));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null collection writes no MultiValues element at all.
         if ( gxTv_SdtUserAttributeSDT_Multivalues != null )
         {
            // When the enclosing namespace is already jalnora.security, the collection gets the
            // [*:nosend] marker so it does not declare xmlns again; otherwise it gets the plain
            // namespace and declares it.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security";
            }
            else
            {
               sNameSpace1 = "jalnora.security";
            }
            gxTv_SdtUserAttributeSDT_Multivalues.writexmlcollection(oWriter, "MultiValues", sNameSpace1, "MultiValue", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         // Each field is added under its XML element name, with false as the last argument for
         // every property.
         AddObjectProperty("Id", gxTv_SdtUserAttributeSDT_Id, false);


         AddObjectProperty("IsMultiValue", gxTv_SdtUserAttributeSDT_Ismultivalue, false);


         AddObjectProperty("Value", gxTv_SdtUserAttributeSDT_Value, false);

         // A null collection is left out of the JSON. Reading gxTpr_Multivalues first creates an
         // empty collection, which then makes MultiValues appear in the output.
         if (gxTv_SdtUserAttributeSDT_Multivalues != null)
         {
            AddObjectProperty("MultiValues", gxTv_SdtUserAttributeSDT_Multivalues, false);
         }
         return;
      }

      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id"   )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtUserAttributeSDT_Id ;
         }

         set {
            gxTv_SdtUserAttributeSDT_Id = value;
         }

      }

      [SoapElement(ElementName="IsMultiValue" )]
      [XmlElement(ElementName="IsMultiValue"   )]
      public bool gxTpr_Ismultivalue
      {
         get {
            return gxTv_SdtUserAttributeSDT_Ismultivalue ;
         }

         set {
            gxTv_SdtUserAttributeSDT_Ismultivalue = value;
         }

      }

      [SoapElement(ElementName="Value" )]
      [XmlElement(ElementName="Value"   )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtUserAttributeSDT_Value ;
         }

         set {
            gxTv_SdtUserAttributeSDT_Value = value;
         }

      }

      [SoapElement(ElementName="MultiValues" )]
      [XmlArray(ElementName="MultiValues"  )]
      [XmlArrayItemAttribute(ElementName="UserAttributeSDT.MultiValue", Type=typeof( gxTv_SdtUserAttributeSDT_Multivalues_SdtUserAttributeSDT_MultiValue_80compatibility ), IsNullable=false)]
      [XmlArrayItemAttribute(ElementName="MultiValue", Type=typeof( SdtUserAttributeSDT_MultiValue ), IsNullable=false)]
      public GxObjectCollection gxTpr_Multivalues_GxObjectCollection
      {
         // XmlSerializer reads and fills MultiValues through this property, and the getter creates
         // the collection when it is null so items can be added. Items may be named MultiValue, or
         // UserAttributeSDT.MultiValue, which maps to the nested subclass below.
         get {
            if ( gxTv_SdtUserAttributeSDT_Multivalues == null )
            {
               gxTv_SdtUserAttributeSDT_Multivalues = new GxObjectCollection( context, "UserAttributeSDT.MultiValue", "jalnora.security", "SdtUserAttributeSDT_MultiValue", "Jalnora.Security.API.MySQL");
            }
            return (GxObjectCollection)gxTv_SdtUserAttributeSDT_Multivalues ;
         }

         set {
            if ( gxTv_SdtUserAttributeSDT_Multivalues == null )
            {
               gxTv_SdtUserAttributeSDT_Multivalues = new GxObjectCollection( context, "UserAttributeSDT.MultiValue", "jalnora.security", "SdtUserAttributeSDT_MultiValue", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtUserAttributeSDT_Multivalues = value;
         }

      }

      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Multivalues
      {
         get {
            if ( gxTv_SdtUserAttributeSDT_Multivalues == null )
            {
               gxTv_SdtUserAttributeSDT_Multivalues = new GxObjectCollection( context, "UserAttributeSDT.MultiValue", "jalnora.security", "SdtUserAttributeSDT_MultiValue", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtUserAttributeSDT_Multivalues ;
         }

         set {
            // Assigning null here has the same effect as SetNull.
            gxTv_SdtUserAttributeSDT_Multivalues = value;
         }

      }

      public void gxTv_SdtUserAttributeSDT_Multivalues_SetNull( )
      {
         // Clearing the field makes writexml and ToJSON omit MultiValues; a later get through
         // either property recreates it empty.
         gxTv_SdtUserAttributeSDT_Multivalues = null;
         return  ;
      }

      public bool gxTv_SdtUserAttributeSDT_Multivalues_IsNull( )
      {
         if ( gxTv_SdtUserAttributeSDT_Multivalues == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets both strings and sTagName to empty; IsMultiValue and the collection keep their
      /// current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUserAttributeSDT_Id = "";
         gxTv_SdtUserAttributeSDT_Value = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Parsing state for readxml: readOk applies to the current pass, and nOutParmCount counts
      /// the passes so far.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtUserAttributeSDT_Id;

      /// <summary>
      /// Name of the element readxml started on, used to recognize its closing tag.
      /// </summary>
      protected string sTagName;
      protected bool gxTv_SdtUserAttributeSDT_Ismultivalue;
      protected string gxTv_SdtUserAttributeSDT_Value;
      [ObjectCollection(ItemType=typeof( SdtUserAttributeSDT_MultiValue ))]
      protected IGxCollection gxTv_SdtUserAttributeSDT_Multivalues=null ;

      /// <summary>
      /// Subclass that lets XmlSerializer accept items named UserAttributeSDT.MultiValue, per the
      /// XmlArrayItem attribute on gxTpr_Multivalues_GxObjectCollection; it adds no members.
      /// </summary>
      public class gxTv_SdtUserAttributeSDT_Multivalues_SdtUserAttributeSDT_MultiValue_80compatibility : SdtUserAttributeSDT_MultiValue
      {
         public gxTv_SdtUserAttributeSDT_Multivalues_SdtUserAttributeSDT_MultiValue_80compatibility( )
         {
         }

      }
   }

   /// <summary>
   /// One Id/Value pair of a multi-valued attribute, serialized in the same jalnora.security
   /// namespace as its parent.
   /// </summary>
   [XmlRoot(ElementName="UserAttributeSDT.MultiValue")]
   [XmlType(TypeName="UserAttributeSDT.MultiValue" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtUserAttributeSDT_MultiValue : GxUserType
   {
      /// <summary>
      /// Parameterless constructor used by XmlSerializer; it sets only the two strings and assigns
      /// no context.
      /// </summary>
      public SdtUserAttributeSDT_MultiValue( )
      {
         /* Constructor for serialization */
         gxTv_SdtUserAttributeSDT_MultiValue_Id = "";
         gxTv_SdtUserAttributeSDT_MultiValue_Value = "";

      }

      public SdtUserAttributeSDT_MultiValue(  IGxContext context )
      {
         // Stores the context, which readxml needs for its error text, then resets the fields
         // through initialize.
         this.context = context;
         initialize();
      }

      #region Json
      private static Hashtable mapper;
      /// <summary>
      /// Same lazily created static name map as the parent's, but a separate table shared only by
      /// item instances.
      /// </summary>
      public override String JsonMap(String value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value];
      }

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXMLStringFromSDT ;
         System.Xml.Serialization.XmlSerializer ser =  new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream() ;
         System.IO.StreamReader reader ;
         System.Xml.XmlWriter writer ;
         System.Xml.Serialization.XmlSerializerNamespaces ns ;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // includeHeader true keeps the XML declaration at the top of the text; false omits it.
         settings.OmitXmlDeclaration = !includeHeader;
         writer = System.Xml.XmlWriter.Create(stream, settings);
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         ns.Add( String.Empty , sNameSpace);
         ser.Serialize( writer, this , ns );
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         reader = new System.IO.StreamReader( stream) ;
         sXMLStringFromSDT = reader.ReadToEnd();
         stream.Close() ;
         return sXMLStringFromSDT ;

      }

      public override void FromXml(string s, string name)
      {
         SdtUserAttributeSDT_MultiValue currentObj;
         // Blank or whitespace-only input returns at once and leaves both fields unchanged.
         if (s.Trim().Length==0) return;
         System.Xml.Serialization.XmlSerializer ser =  new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         System.IO.StringReader sr;
         sr = new System.IO.StringReader(s) ;
         currentObj = (SdtUserAttributeSDT_MultiValue) ser.Deserialize(sr);
         sr.Close();
         SdtUserAttributeSDT_MultiValue obj = this;
         // Only Id and Value exist on an item, so these two are the only properties copied from
         // the deserialized copy.
         obj.gxTpr_Id = currentObj.gxTpr_Id;
         obj.gxTpr_Value = currentObj.gxTpr_Value;
      }

      #endregion
      /// <summary>
      /// Same loop as the parent's readxml, but only Id and Value are recognized. An element such
      /// as IsMultiValue inside an item ends the read with the negated pass count, for example -2
      /// if it is the second child.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName )
      {

         short GXSoapError = 1 ;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0 ;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0 ;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Id") )
               {
                  gxTv_SdtUserAttributeSDT_MultiValue_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  gxTv_SdtUserAttributeSDT_MultiValue_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1 ;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading "+sTagName+ StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML()  ;
                  GXSoapError = (short)(nOutParmCount*-1) ;
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                    string sName ,
                                    string sNameSpace )
      {
         this.writexml(oWriter, sName, sNameSpace, true);

      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState)
      {
         // A blank name falls back to UserAttributeSDT.MultiValue. A blank namespace is not given
         // a default, so it is written as an empty xmlns value, and each child then gets xmlns
         // jalnora.security.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "UserAttributeSDT.MultiValue";
         }
         oWriter.WriteStartElement(sName);
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // When the parent passes [*:nosend]jalnora.security, this strips the 10-character
            // marker to leave jalnora.security, so no per-child xmlns attributes follow.
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces are dropped from the written Id and Value.
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtUserAttributeSDT_MultiValue_Id));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtUserAttributeSDT_MultiValue_Value));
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

      public override void ToJSON(bool includeState)
      {
         // Both fields are always added, even when they are empty strings.
         AddObjectProperty("Id", gxTv_SdtUserAttributeSDT_MultiValue_Id, false);

         AddObjectProperty("Value", gxTv_SdtUserAttributeSDT_MultiValue_Value, false);
         return;
      }

      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id"   )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtUserAttributeSDT_MultiValue_Id ;
         }

         set {
            gxTv_SdtUserAttributeSDT_MultiValue_Id = value;
         }

      }

      [SoapElement(ElementName="Value" )]
      [XmlElement(ElementName="Value"   )]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtUserAttributeSDT_MultiValue_Value ;
         }

         set {
            gxTv_SdtUserAttributeSDT_MultiValue_Value = value;
         }

      }

      /// <summary>
      /// Resets both strings and sTagName to empty, matching the parameterless constructor's
      /// values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUserAttributeSDT_MultiValue_Id = "";
         gxTv_SdtUserAttributeSDT_MultiValue_Value = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// Parsing state for readxml: readOk applies to the current pass, and nOutParmCount counts
      /// the passes so far.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtUserAttributeSDT_MultiValue_Id;

      /// <summary>
      /// Name of the element readxml started on, used to recognize its closing tag.
      /// </summary>
      protected string sTagName;
      protected string gxTv_SdtUserAttributeSDT_MultiValue_Value;
   }
}
