/*
 * Holds the settings for a repository import: a package directory path, three boolean switches and
 * an optional list of applications. It converts them to and from XML in two ways. ToXml and
 * FromXml go through the .NET XmlSerializer, driven by the attributes on the properties. readxml
 * and writexml walk a GeneXus reader or writer element by element and hand the
 * ApplicationsToImport list to the collection's own methods. ToJSON adds the same five values as
 * object properties, and the REST class wraps an instance and exposes them as ordered data
 * members.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.IO;
using GeneXus.XML;

namespace Jalnora.Security.API.MySQL
{ 
   /// <summary>
   /// Settings for updating the security repository from an import package; the XML name, the
   /// namespace "jalnora.security" and the element names below are the wire contract, so renaming
   /// any of them breaks existing XML and REST clients.
   /// </summary>
   [XmlRoot(ElementName = "UpdateRepositoryConfigurationSDT")]
   [XmlType(TypeName =  "UpdateRepositoryConfigurationSDT" , Namespace = "jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   [XmlInclude(typeof(SdtUpdateRepositoryConfigurationSDT_Application))]
   public class SdtUpdateRepositoryConfigurationSDT : GxUserType
   {
      /// <summary>
      /// Parameterless constructor, which XmlSerializer and the REST wrapper's checkSdt rely on. It
      /// sets only the path to empty and leaves context unset; readxml writes its error text to
      /// context, so reading needs an instance built with the context constructor.
      /// </summary>
      public SdtUpdateRepositoryConfigurationSDT( )
      {
         gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath = "";
      }

      /// <summary>
      /// Stores the context, then lets initialize set the path and the read tag name to empty. The
      /// booleans keep their default false and the list stays null until something assigns or reads
      /// it.
      /// </summary>
      public SdtUpdateRepositoryConfigurationSDT( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// Shared by every instance and created on the first JsonMap call; nothing in this class adds
      /// entries, so each lookup gets null from the Hashtable indexer.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Goes through the XmlSerializer attributes, not writexml. Binding the empty prefix to
      /// sNameSpace keeps elements unprefixed, and includeHeader decides whether the XML
      /// declaration is written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string s;
         // The caller's namespace is passed to the serializer, but the type's attributes already
         // fix "jalnora.security" for the type's elements.
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace)	;
         MemoryStream stream = new MemoryStream();
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(stream, settings );
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         ser.Serialize( writer,  this, ns);
         // Rewinds the memory stream so the reader starts at the beginning of the serialized text
         // rather than at its end.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         s  = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves the object unchanged. Otherwise the text is
      /// deserialized into a temporary instance and its five values are copied onto this one, so
      /// this object keeps its own context. The list is assigned by reference, so this object ends
      /// up holding the temporary instance's collection.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if ( s.Trim().Length == 0)
            return;
         // The root element must be UpdateRepositoryConfigurationSDT in jalnora.security, whatever
         // the name argument says.
         System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security")	;
         StringReader reader = new StringReader(s);
         SdtUpdateRepositoryConfigurationSDT obj;
         obj = (SdtUpdateRepositoryConfigurationSDT)(ser.Deserialize(reader));
         reader.Close();

         SdtUpdateRepositoryConfigurationSDT aux = this;
         aux.gxTpr_Packagedirectorypath = obj.gxTpr_Packagedirectorypath;
         aux.gxTpr_Fullimport = obj.gxTpr_Fullimport;
         aux.gxTpr_Importallroles = obj.gxTpr_Importallroles;
         aux.gxTpr_Importallapplications = obj.gxTpr_Importallapplications;
         aux.gxTpr_Applicationstoimport = obj.gxTpr_Applicationstoimport;
      }

      /// <summary>
      /// Reads the element the reader is on. It returns a positive value on success, or the negated
      /// count of children visited when a child matches none of the five names. An element with
      /// IsSimple not 0 returns 1 without touching any field.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short readResult ;
         readResult = 1;
         // Remembered so the loop can recognise the matching end tag by name.
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            readResult = oReader.Read();
            nOutParmCount = 0;
            // Stops at a node with the opening tag's name whose type is not 1, which the loop
            // treats as the closing tag, or as soon as a read returns 0 or less.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readResult > 0 ) )
            {
               // Reset for each pass. The checks below are separate ifs, not else-ifs, so once one
               // branch advances the reader, later branches can consume further children in the
               // same pass when those come in this order.
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "PackageDirectoryPath") )
               {
                  gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath = oReader.Value;
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "FullImport") )
               {  
                  SdtUpdateRepositoryConfigurationSDT aux = this;
                  // Only the exact values "true" and "1" give true; any other text gives false.
                  aux.gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport = ((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? true : false);
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ImportAllRoles") )
               {
                  SdtUpdateRepositoryConfigurationSDT aux = this;
                  aux.gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles = ((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? true : false);
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ImportAllApplications") )
               {
                  SdtUpdateRepositoryConfigurationSDT aux = this;
                  aux.gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications = ((StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0) ? true : false);
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ApplicationsToImport") )
               {
                  // Created on demand with this context and the jalnora.security item type. An
                  // existing collection is reused rather than replaced.
                  if ( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport == null )
                  {
                     gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = new GxObjectCollection(context, "UpdateRepositoryConfigurationSDT.Application", "jalnora.security", "SdtUpdateRepositoryConfigurationSDT_Application", "Jalnora.Security.API.MySQL");
                  }
                  // An empty ApplicationsToImport element skips item reading, and the reader just
                  // moves past it.
                  if ( oReader.IsSimple == 0 )
                  {
                     readResult = gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport.readxmlcollection(oReader, "ApplicationsToImport", "Application");
                  }
                  if ( readResult > 0 )
                     readOk = 1;
                  readResult = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  // Errors are not thrown: text accumulates on the shared context, and the caller
                  // learns of the failure only through this message and the negative return.
                  context.sSOAPErrMsg  = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine()  ;
                  context.sSOAPErrMsg  = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML()  ;
                  // For example, if the third child is unknown, nOutParmCount is 3, readxml
                  // returns -3, and the loop ends because readResult is no longer positive.
                  readResult = (short)(nOutParmCount*-1);
               }
            }
         }

         return readResult;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes children by hand in a fixed order: path, the three flags, then the list. A blank
      /// name or namespace falls back to the type's own.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         string sStateNameSpace;

         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "UpdateRepositoryConfigurationSDT";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // "[*:nosend]" is 10 characters. "[*:nosend]jalnora.security" (26 characters) therefore
         // skips the xmlns attribute and keeps its right 16 characters, "jalnora.security", for
         // the comparisons below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
            sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace)-10))  ;

         // Trailing spaces are right-trimmed on output, so they do not survive an XML round trip.
         oWriter.WriteElement("PackageDirectoryPath", StringUtil.RTrim( gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath));
         // Each child gets its own xmlns only when the parent's namespace differs from
         // "jalnora.security", so the children stay in that namespace under any parent.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // readxml reads back only "true" or "1" as true, so a true flag survives a round trip
         // only if BoolToStr produces one of those.
         oWriter.WriteElement("FullImport", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ImportAllRoles", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ImportAllApplications", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Only a null list is skipped. Reading gxTpr_Applicationstoimport or the serializer
         // property creates an empty list, and after that the list is always handed to
         // writexmlcollection.
         if (gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport != null)
         {
            // When the parent is already in "jalnora.security" the items are told not to repeat
            // the xmlns attribute.
            sStateNameSpace = (StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0) ? "[*:nosend]jalnora.security" : "jalnora.security";
            gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport.writexmlcollection(oWriter, "ApplicationsToImport", sStateNameSpace, "Application", sStateNameSpace);
         }
         oWriter.WriteEndElement();

      }

      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds properties in the same order as the XML. The path is not trimmed here, unlike in
      /// writexml and the REST getter, and a null list is left out.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("PackageDirectoryPath", gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath, false);

         AddObjectProperty("FullImport", gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport, false);

         AddObjectProperty("ImportAllRoles", gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles, false);

         AddObjectProperty("ImportAllApplications", gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications, false);

         if (gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport != null)
         {
            AddObjectProperty("ApplicationsToImport", gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport, false);
         }
         return;
      }

      /// <summary>
      /// These attributes name the elements for XmlSerializer in ToXml and FromXml; readxml and
      /// writexml hard-code the same names separately, so a rename must change both.
      /// </summary>
      [SoapElement(ElementName="PackageDirectoryPath")]
      [XmlElement(ElementName="PackageDirectoryPath")]
      public string gxTpr_Packagedirectorypath
      {
         get {
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath; 
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath = value;
         }
      }

      [SoapElement(ElementName="FullImport")]
      [XmlElement(ElementName="FullImport")]
      public bool gxTpr_Fullimport
      {
         get {
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport; 
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport = value;
         }
      }

      [SoapElement(ElementName="ImportAllRoles")]
      [XmlElement(ElementName="ImportAllRoles")]
      public bool gxTpr_Importallroles
      {
         get {
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles; 
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles = value;
         }
      }

      [SoapElement(ElementName="ImportAllApplications")]
      [XmlElement(ElementName="ImportAllApplications")]
      public bool gxTpr_Importallapplications
      {
         get {
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications; 
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications = value;
         }
      }

      /// <summary>
      /// The list as XmlSerializer sees it. Items are written as Application, and elements named
      /// UpdateRepositoryConfigurationSDT.Application map to the nested subclass. The getter
      /// creates the collection when it is null, so serialization never meets null here.
      /// </summary>
      [SoapElement(ElementName="ApplicationsToImport")]
      [XmlArray(ElementName="ApplicationsToImport"), XmlArrayItemAttribute(Type=typeof( SdtUpdateRepositoryConfigurationSDT_Application ), ElementName="Application"  , IsNullable=false)]
      [XmlArrayItemAttribute(Type=typeof( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport_SdtUpdateRepositoryConfigurationSDT_Application_80compatibility ), ElementName="UpdateRepositoryConfigurationSDT.Application"  , IsNullable=false)]
      public GxObjectCollection gxTpr_Applicationstoimport_GxObjectCollection
      {
         get {
            if ( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport == null )
            {
               gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = new GxObjectCollection(context, "UpdateRepositoryConfigurationSDT.Application", "jalnora.security", "SdtUpdateRepositoryConfigurationSDT_Application", "Jalnora.Security.API.MySQL");
            }
            return (GxObjectCollection)gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport ;
         }
         set {
            if ( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport == null )
            {
               gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = new GxObjectCollection(context, "UpdateRepositoryConfigurationSDT.Application", "jalnora.security", "SdtUpdateRepositoryConfigurationSDT_Application", "Jalnora.Security.API.MySQL");
            }
            gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = (GxObjectCollection)(value);
         }
      }

      /// <summary>
      /// The list as code sees it, hidden from both serializers. Reading it creates an empty
      /// collection, which makes writexml and ToJSON emit the list from then on. The setter takes
      /// any IGxCollection, including null.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Applicationstoimport
      {
         get {
            if ( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport == null )
            {
               gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = new GxObjectCollection(context, "UpdateRepositoryConfigurationSDT.Application", "jalnora.security", "SdtUpdateRepositoryConfigurationSDT_Application", "Jalnora.Security.API.MySQL");
            }
            return gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport ;
         }
         set {
            gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = value;
         }
      }

      /// <summary>
      /// With the list null, writexml and ToJSON leave it out; the next getter call creates an
      /// empty one again.
      /// </summary>
      public void gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport_SetNull()
      {
         gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport = null;
         return  ;
      }

      public bool gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport_IsNull()
      {
         if ( gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Adds nothing to the Application type; it exists so the second XmlArrayItem attribute above
      /// has a distinct type for its element name.
      /// </summary>
      public class gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport_SdtUpdateRepositoryConfigurationSDT_Application_80compatibility : SdtUpdateRepositoryConfigurationSDT_Application
      {
      }

      /// <summary>
      /// Called by the context constructor only. With the parameterless constructor, sTagName stays
      /// null until readxml sets it.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk and nOutParmCount are working values of readxml that carry state between loop
      /// passes; they mean nothing outside a call.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtUpdateRepositoryConfigurationSDT_Packagedirectorypath ;
      protected string sTagName;
      protected bool gxTv_SdtUpdateRepositoryConfigurationSDT_Fullimport ;
      protected bool gxTv_SdtUpdateRepositoryConfigurationSDT_Importallroles ;
      protected bool gxTv_SdtUpdateRepositoryConfigurationSDT_Importallapplications ;
      /// <summary>
      /// Holds the Application items. It stays null until readxml, a getter or a setter assigns it,
      /// and null is what makes writexml and ToJSON skip the list.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtUpdateRepositoryConfigurationSDT_Application ))]
      protected IGxCollection gxTv_SdtUpdateRepositoryConfigurationSDT_Applicationstoimport=null ;
   }

   /// <summary>
   /// Data contract for REST with members in Order 0 to 4. It stores no values of its own and reads
   /// and writes everything through the wrapped sdt.
   /// </summary>
   [DataContract(Name = @"UpdateRepositoryConfigurationSDT", Namespace = "jalnora.security")]
   public class SdtUpdateRepositoryConfigurationSDT_RESTInterface : GxGenericCollectionItem<SdtUpdateRepositoryConfigurationSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtUpdateRepositoryConfigurationSDT_RESTInterface( ) : base()
      {	
      }

      public SdtUpdateRepositoryConfigurationSDT_RESTInterface( SdtUpdateRepositoryConfigurationSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name="PackageDirectoryPath", Order=0)]
      public  string gxTpr_Packagedirectorypath
      {
         get {
            // Trailing spaces are removed when read but not when written.
            return StringUtil.RTrim( sdt.gxTpr_Packagedirectorypath) ;
         }

         set {
            sdt.gxTpr_Packagedirectorypath = value;
         }

      }

      [DataMember( Name="FullImport", Order=1)]
      public  bool gxTpr_Fullimport
      {
         get {
            return sdt.gxTpr_Fullimport ;
         }

         set {
            sdt.gxTpr_Fullimport = value;
         }

      }

      [DataMember( Name="ImportAllRoles", Order=2)]
      public  bool gxTpr_Importallroles
      {
         get {
            return sdt.gxTpr_Importallroles ;
         }

         set {
            sdt.gxTpr_Importallroles = value;
         }

      }

      [DataMember( Name="ImportAllApplications", Order=3)]
      public  bool gxTpr_Importallapplications
      {
         get {
            return sdt.gxTpr_Importallapplications ;
         }

         set {
            sdt.gxTpr_Importallapplications = value;
         }

      }

      [DataMember( Name="ApplicationsToImport", Order=4)]
      public GxGenericCollection<SdtUpdateRepositoryConfigurationSDT_Application_RESTInterface> gxTpr_Applicationstoimport
      {
         get {
            // Every get builds a new wrapper over the current list, and reading the wrapped
            // property creates that list when it is null.
            return new GxGenericCollection<SdtUpdateRepositoryConfigurationSDT_Application_RESTInterface>(sdt.gxTpr_Applicationstoimport);
         }

         set {
            // The incoming collection loads into the wrapped object's existing list, created if
            // needed, instead of the property being assigned a new list.
            value.LoadCollection(sdt.gxTpr_Applicationstoimport);
         }

      }
      #endregion

      public SdtUpdateRepositoryConfigurationSDT sdt
      {
         get {
            return (SdtUpdateRepositoryConfigurationSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// The data contract serializer does not call a constructor, so this runs before members are
      /// set and gives the property setters above an object to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtUpdateRepositoryConfigurationSDT() ;
         }
      }

   }
}
