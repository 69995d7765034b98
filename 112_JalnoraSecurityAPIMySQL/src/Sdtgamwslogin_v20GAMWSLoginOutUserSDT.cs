/*
 * Carries a user record made of four text fields (code, first name, last name, email) plus a
 * collection of property items, a collection of attribute items and a list of role strings. It
 * converts that record to and from XML and JSON. There are two XML paths. ToXml and FromXml go
 * through the .NET XmlSerializer and use the attributed *_GxObjectCollection and
 * *_GxSimpleCollection properties. readxml and writexml work element by element through the
 * GeneXus reader and writer, and both key every child on the GAM namespace. ToJSON adds the same
 * fields through the base type's AddObjectProperty. Collections start null and are created on
 * first get, so reading a collection property changes what writexml and ToJSON emit.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http;
using System.Xml;
using System.IO;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// SDT: Sdtgamwslogin_v20GAMWSLoginOutUserSDT
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName = "GAMWSLoginOutUserSDT"  )]
   [XmlType(TypeName = "GAMWSLoginOutUserSDT" , Namespace = "GAM" )]
   [XmlInclude(typeof(Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT))]
   [XmlInclude(typeof(Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT ))]
   [Serializable]
   public class Sdtgamwslogin_v20GAMWSLoginOutUserSDT : GxUserType
   {
      /// <summary>
      /// Shared by all instances and created lazily by JsonMap. Nothing in this class adds entries,
      /// so every lookup returns null.
      /// </summary>
      private static System.Collections.Hashtable mapper;
      /// <summary>
      /// XmlSerializer builds instances through this public parameterless constructor, including
      /// the temporary instance in FromXml. Unlike the context constructor, it assigns neither
      /// context nor sTagName.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutUserSDT( )
      {
         /* Constructor for serialization */
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email = "";
      }

      /// <summary>
      /// Stores the context before calling initialize. The lazily built property and attribute
      /// collections and the readxml error text both use this context.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutUserSDT(IGxContext context)
      {
         this.context = context;	
         initialize();
      }


      /// <summary>
      /// Creates the shared table on the first call and then looks up value. A missing key yields
      /// null because Hashtable indexing returns null rather than throwing.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (String)mapper[value];
      }

      /// <summary>
      /// Serializes through XmlSerializer into a memory stream. sNameSpace serves both as the
      /// default namespace and as the empty-prefix mapping, so no prefixes appear. With
      /// includeHeader false the XML declaration is dropped.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXMLSerialized ;
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.IO.StreamReader streamReader;
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings);
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add("", sNameSpace);
         xmlserializer.Serialize(writer, this, ns);
         // Rewinds to the start first, because serialization leaves the position at the end and
         // ReadToEnd would otherwise return an empty string.
         stream.Seek(0, SeekOrigin.Begin);
         streamReader = new System.IO.StreamReader(stream);
         sXMLSerialized = streamReader.ReadToEnd();
         stream.Close();
         return  sXMLSerialized ;
      }

      /// <summary>
      /// Empty or whitespace-only input returns at once and leaves every field as it was.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0 )
            return ;
         Sdtgamwslogin_v20GAMWSLoginOutUserSDT sdt;
         // Deserializes into a separate instance in the GAM namespace, then copies each value onto
         // this object, so references the caller already holds keep pointing at it.
         XmlSerializer xmlserializer = new XmlSerializer(this.GetType(), "GAM");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         sdt = (Sdtgamwslogin_v20GAMWSLoginOutUserSDT)xmlserializer.Deserialize(stringReader);
         stringReader.Close();
         Sdtgamwslogin_v20GAMWSLoginOutUserSDT obj ;
         obj = this ;
         obj.gxTpr_Code = sdt.gxTpr_Code ;
         obj.gxTpr_Firstname = sdt.gxTpr_Firstname ;
         obj.gxTpr_Lastname = sdt.gxTpr_Lastname ;
         obj.gxTpr_Email = sdt.gxTpr_Email ;
         // Collections are assigned as whole objects, not item by item. Reading them on sdt goes
         // through getters that create an empty collection when the XML had none, so after this
         // call all three collections here are non-null.
         obj.gxTpr_Properties = sdt.gxTpr_Properties ;
         obj.gxTpr_Attributes = sdt.gxTpr_Attributes ;
         obj.gxTpr_Roles = sdt.gxTpr_Roles ;
      }

      /// <summary>
      /// Reads the current element's children into the fields and returns a status. The status is
      /// positive while reading succeeds, or the negated iteration count when a child is not
      /// recognised. A simple element (IsSimple nonzero) returns 1 without reading anything.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                                  string sName
                                                  )
      {
         short errorOccured = 1 ;
         // Remembers the outer tag name so the loop can stop at its matching node and the error
         // text can name it.
         sTagName = (string)(oReader.Name);
         if ( (oReader.IsSimple == 0) )
         {
            errorOccured = oReader.Read();
            nOutParmCount = 0;
            // Loops until the reader sits on a node named like the outer tag that is not of node
            // type 1, or until a read reports zero or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( errorOccured > 0 ) )
            {
               readOk = 0;
               // Each branch requires the local name, a node type other than 2 and the GAM
               // namespace. The branches are separate ifs, so after one field is read and the
               // reader advances, a later branch can match in the same iteration. Children in
               // declaration order can therefore all be consumed in one pass.
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Code") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code = oReader.Value;
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "FirstName") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname = oReader.Value;
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "LastName") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname = oReader.Value;
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Email") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email = oReader.Value;
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Properties") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  // Created on demand with the context. If the element is simple, nothing is read
                  // into it, so the collection stays empty but non-null.
                  if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties == null )
                  {
                     gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = new GxObjectCollection( context, "GAMWSLoginOutUserPropSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT", "Jalnora.Security.API.MySQL")  ;
                  }
                  if ( (oReader.IsSimple == 0) )
                  {
                     // The collection reads its own items under this element, and its return value
                     // replaces the status.
                     errorOccured = gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties.readxmlcollection(oReader, "Properties", "GAMWSLoginOutUserPropSDT") ;
                  }
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Attributes") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes == null )
                  {
                     gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = new GxObjectCollection( context, "GAMWSLoginOutUserAttSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT", "Jalnora.Security.API.MySQL")  ;
                  }
                  if ( (oReader.IsSimple == 0) )
                  {
                     errorOccured = gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes.readxmlcollection(oReader, "Attributes", "GAMWSLoginOutUserAttSDT") ;
                  }
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               if ( ( StringUtil.StrCmp2(oReader.LocalName, "Roles") && ( oReader.NodeType != 2 ) ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles == null )
                  {
                     // Roles are plain strings, so a simple collection is used and each entry is
                     // read from an element named item.
                     gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = new GeneXus.Utils.GxSimpleCollection();
                  }
                  if ( (oReader.IsSimple == 0) )
                  {
                     errorOccured = gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles.readxmlcollection(oReader, "Roles", "item") ;
                  }
                  if ( errorOccured > 0 )
                  {
                     readOk = 1 ;
                  }
                  errorOccured = oReader.Read();
               }
               // Counts loop iterations, not fields read; the count becomes the magnitude of the
               // error code.
               nOutParmCount = (short)(nOutParmCount+1);
               // No branch matched in this iteration. Example: two iterations pass and an unknown
               // element arrives in the third. The count is 3, the message names the outer tag and
               // includes the raw XML, and -3 is returned, which also ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading "+sTagName+StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: "+oReader.ReadRawXML();
                  errorOccured = (short)(nOutParmCount*-1);
               }
            }
         }
         return errorOccured ;
      }

      /// <summary>
      /// Delegates with sIncludeState set to true.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                                 string sName ,
                                                 string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the outer element, then the children in the order Code, FirstName, LastName, Email,
      /// Properties, Attributes, Roles. This is the same order in which readxml's branches can
      /// consume them in a single pass.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                                 string sName ,
                                                 string sNameSpace ,
                                                 bool sIncludeState)
      {
         string sNameSpace1;
         // A blank name falls back to GAMWSLoginOutUserSDT, and a blank namespace falls back to
         // GAM.
         if ( StringUtil.StrCmp(StringUtil.RTrim( sName), "") == 0 )
         {
            sName = "GAMWSLoginOutUserSDT";
         }
         if ( StringUtil.StrCmp(StringUtil.RTrim( sNameSpace), "") == 0 )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten-character marker [*:nosend] suppresses the xmlns
         // attribute, and the marker is stripped. For example, [*:nosend]GAM writes no xmlns and
         // continues with GAM.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, (short)(10)), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces are never written: Ann followed by spaces
         // goes out as Ann. Leading spaces are kept.
         oWriter.WriteElement("Code", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code));
         // When the outer namespace is not GAM, an xmlns attribute naming GAM is written after
         // each field element.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("FirstName", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("LastName", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Email", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         // Null collections are left out entirely. When the outer namespace is already GAM, the
         // collection gets the marker-prefixed form that this method itself strips without writing
         // xmlns. Otherwise the collection is passed plain GAM.
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties != null )
         {
            sNameSpace1 = sNameSpace;
            if ( StringUtil.StrCmp(sNameSpace1, "GAM") == 0 )
            {
               sNameSpace1 = "[*:nosend]GAM";
            }
            else
            {
               sNameSpace1 = "GAM";
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties.writexmlcollection(oWriter, "Properties", sNameSpace1, "GAMWSLoginOutUserPropSDT", sNameSpace1);
         }
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes != null )
         {
            sNameSpace1 = sNameSpace;
            if ( StringUtil.StrCmp(sNameSpace1, "GAM") == 0 )
            {
               sNameSpace1 = "[*:nosend]GAM";
            }
            else
            {
               sNameSpace1 = "GAM";
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes.writexmlcollection(oWriter, "Attributes", sNameSpace1, "GAMWSLoginOutUserAttSDT", sNameSpace1);
         }
         // Role entries are written as item elements, the name readxml looks for when reading them
         // back.
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles != null )
         {
            sNameSpace1 = sNameSpace;
            if ( StringUtil.StrCmp(sNameSpace1, "GAM") == 0 )
            {
               sNameSpace1 = "[*:nosend]GAM";
            }
            else
            {
               sNameSpace1 = "GAM";
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles.writexmlcollection(oWriter, "Roles", sNameSpace1, "item", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Delegates with includeState set to true.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// The four text fields are always added, even when empty. Each collection is added only when
      /// non-null, so calling a collection getter beforehand puts an empty list into the output.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Code", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code, false);

         AddObjectProperty("FirstName", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname, false);

         AddObjectProperty("LastName", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname, false);

         AddObjectProperty("Email", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email, false);
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties != null )
         {
            AddObjectProperty("Properties", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties, false);
         }
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes != null )
         {
            AddObjectProperty("Attributes", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes, false);
         }
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles != null )
         {
            AddObjectProperty("Roles", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles, false);
         }
         return;
      }

      /// <summary>
      /// The four text properties read and write their backing fields directly, with no trimming or
      /// null check. Their attributes map them to GAM elements for XmlSerializer.
      /// </summary>
      [SoapElement( ElementName = "Code" )]
      [XmlElement( ElementName = "Code", Namespace = "GAM"   )]
      public  string gxTpr_Code
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code = (string)(value);
         }
      }
      [SoapElement( ElementName = "FirstName" )]
      [XmlElement( ElementName = "FirstName", Namespace = "GAM"   )]
      public  string gxTpr_Firstname
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname = (string)(value);
         }
      }
      [SoapElement( ElementName = "LastName" )]
      [XmlElement( ElementName = "LastName", Namespace = "GAM"   )]
      public  string gxTpr_Lastname
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname = (string)(value);
         }
      }
      [SoapElement( ElementName = "Email" )]
      [XmlElement( ElementName = "Email", Namespace = "GAM"   )]
      public  string gxTpr_Email
      {
         get {
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email = (string)(value);
         }
      }

      /// <summary>
      /// View used by XmlSerializer, whose attributes map the list to a Properties element holding
      /// GAMWSLoginOutUserPropSDT items. The getter casts the field, so it throws
      /// InvalidCastException if the field holds an IGxCollection that is not a GxObjectCollection.
      /// </summary>
      [SoapElement(ElementName = "Properties" )]
      [XmlArray(ElementName = "Properties" , Namespace = "GAM" )]
      [XmlArrayItemAttribute(Type= typeof( Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT ), ElementName= "GAMWSLoginOutUserPropSDT" , Namespace = "GAM" , IsNullable=false )]
      public GxObjectCollection gxTpr_Properties_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = new GxObjectCollection( context, "GAMWSLoginOutUserPropSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT", "Jalnora.Security.API.MySQL")  ;
            }
            return (GxObjectCollection)gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties ;
         }

         set {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = new GxObjectCollection( context, "GAMWSLoginOutUserPropSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT", "Jalnora.Security.API.MySQL")  ;
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = value;
         }
      }
       

      /// <summary>
      /// View for program code, hidden from XML serialization. The getter never returns null
      /// because it creates an empty collection. The setter accepts null, which makes writexml and
      /// ToJSON leave Properties out.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Properties
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = new GxObjectCollection( context, "GAMWSLoginOutUserPropSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT", "Jalnora.Security.API.MySQL")  ;
            }
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = value;
         }
      }
      /// <summary>
      /// After this, Properties is missing from writexml and ToJSON output until a getter recreates
      /// an empty collection.
      /// </summary>
      public void gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties_SetNull()
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly. Use this instead of comparing the getter's result to null,
      /// because the getter creates a collection and so never returns null.
      /// </summary>
      public bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties_IsNull()
      {
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Same pattern as the Properties view, with GAMWSLoginOutUserAttSDT items; the cast in its
      /// getter has the same type requirement.
      /// </summary>
      [SoapElement(ElementName = "Attributes" )]
      [XmlArray(ElementName = "Attributes" , Namespace = "GAM" )]
      [XmlArrayItemAttribute(Type= typeof( Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT ), ElementName= "GAMWSLoginOutUserAttSDT" , Namespace = "GAM" , IsNullable=false )]
      public GxObjectCollection gxTpr_Attributes_GxObjectCollection
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = new GxObjectCollection( context, "GAMWSLoginOutUserAttSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT", "Jalnora.Security.API.MySQL")  ;
            }
            return (GxObjectCollection)gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes ;
         }

         set {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = new GxObjectCollection( context, "GAMWSLoginOutUserAttSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT", "Jalnora.Security.API.MySQL")  ;
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = value;
         }
      }
       

      /// <summary>
      /// Attribute collection view for program code, created on first get just like
      /// gxTpr_Properties.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Attributes
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = new GxObjectCollection( context, "GAMWSLoginOutUserAttSDT", "GAM", "Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT", "Jalnora.Security.API.MySQL")  ;
            }
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = value;
         }
      }
      public void gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes_SetNull()
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes = null;
         return  ;
      }

      /// <summary>
      /// Checks the field without creating a collection, as the Properties check does.
      /// </summary>
      public bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes_IsNull()
      {
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// XmlSerializer view of the roles as string item elements in GAM. The getter casts to
      /// GxSimpleCollection, so the field must hold that type.
      /// </summary>
      [SoapElement(ElementName = "Roles" )]
      [XmlArray(ElementName = "Roles" , Namespace = "GAM" )]
      [XmlArrayItemAttribute(Type= typeof( string), ElementName= "item" , Namespace = "GAM" , IsNullable=false )]
      public GeneXus.Utils.GxSimpleCollection gxTpr_Roles_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = new GeneXus.Utils.GxSimpleCollection();
            }
            return (GeneXus.Utils.GxSimpleCollection)gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles ;
         }

         set {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = new GeneXus.Utils.GxSimpleCollection();
            }
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = value;
         }
      }
       

      /// <summary>
      /// Role list for program code, created on first get. Assigning null removes Roles from
      /// writexml and ToJSON output.
      /// </summary>
      [XmlIgnore]
      [SoapIgnore]
      public IGxCollection gxTpr_Roles
      {
         get {
            if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles == null )
            {
               gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = new GeneXus.Utils.GxSimpleCollection();
            }
            return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles ;
         }

         set {
            gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = value;
         }
      }
      public void gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles_SetNull()
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles = null;
         return  ;
      }

      /// <summary>
      /// Checks the field without creating a collection, so it can report null.
      /// </summary>
      public bool gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles_IsNull()
      {
         if ( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Empty subclasses of the two item types; they add no members or behavior.
      /// </summary>
      public class gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties_Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_80compatibility:Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT {}
      public class gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes_Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_80compatibility:Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT {}

      /// <summary>
      /// Resets the four text fields and sTagName to empty strings and leaves the collections as
      /// they are.
      /// </summary>
      public  void initialize( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email = "";
         sTagName = "";
         
         return  ;
      }

      /// <summary>
      /// Scratch state for readxml kept on the instance. readOk is reset at the start of each loop
      /// iteration, and nOutParmCount when an element's children start being read.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Code ;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Firstname ;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Lastname ;
      protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Email ;
      /// <summary>
      /// Outer element name recorded by readxml for its stop test and its error message.
      /// </summary>
      protected string sTagName ;
      /// <summary>
      /// The ObjectCollection attributes record each collection's item type. All three fields start
      /// null and are filled lazily by the getters or by readxml.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      protected IGxCollection gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Roles=null ;
      [ObjectCollection(ItemType=typeof( Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT ))]
      protected IGxCollection gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Properties=null ;
      [ObjectCollection(ItemType=typeof( Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT ))]
      protected IGxCollection gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserSDT_Attributes=null ;
   }

}
