/*
 * Holds one setting made of a text value written as DataField, a boolean written as NullExpanded
 * and an optional nested NotNullValues object, and moves it between XML, JSON and a REST data
 * contract. There are two XML paths. ToXml and FromXml go through XmlSerializer, driven by the
 * attributes on the gxTpr_ properties. readxml and writexml stream the elements by hand and hand
 * the nested object its own readxml or writexml call. The nested object is created lazily by its
 * getter and by readxml, and writexml and ToJSON leave it out only while its field is null; the
 * REST wrapper at the end forwards every member to a wrapped instance.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.Application;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Web.Services.Protocols;
using System.Web.Services;
using GeneXus.XML;
using System.Web.SessionState;
using System.ServiceModel;
namespace GXplorer.Services
{
   /// <summary>
   /// XmlSerializer, used by ToXml and FromXml, takes the root element name gxpl_ExpandCollapseInfo
   /// from these attributes.
   /// </summary>
   [XmlSerializerFormatAttribute()]
   [XmlRootAttribute(ElementName="gxpl_ExpandCollapseInfo")]
   [XmlTypeAttribute(TypeName="gxpl_ExpandCollapseInfo" , Namespace="GXplorerServices" )]
   [Serializable]
   [XmlInclude(typeof( Sdtgxpl_ExpandCollapseInfo_NotNullValues))]
   public class Sdtgxpl_ExpandCollapseInfo : GxUserType
   {
      /// <summary>
      /// XmlSerializer and the REST wrapper's checkSdt need this parameterless constructor; it sets
      /// DataField to empty but, unlike the other constructor, does not assign a context.
      /// </summary>
      public Sdtgxpl_ExpandCollapseInfo( )
      {
         gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield = "";
      }

      /// <summary>
      /// Stores the context, which readxml uses for error text and for building the nested object,
      /// then resets fields through initialize.
      /// </summary>
      public Sdtgxpl_ExpandCollapseInfo(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Shared by all instances and created on the first JsonMap call; nothing in this class adds
      /// entries.
      /// </summary>
      static Hashtable mapper;
      /// <summary>
      /// Because the map stays empty here, the Hashtable indexer returns null for every non-null
      /// key.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// Serializes the whole object into a memory stream with sNameSpace as the default unprefixed
      /// namespace, then reads the bytes back as the returned string; includeHeader only decides
      /// whether the XML declaration is written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXMLValue =  "";
         XmlSerializer serializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.StreamReader stringReader;

         System.IO.MemoryStream genericMemoryStream = new System.IO.MemoryStream();
         XmlWriter genericWriter;
         XmlSerializerNamespaces nsSerializer;
         
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         genericWriter = XmlWriter.Create(genericMemoryStream, settings);
         nsSerializer = new XmlSerializerNamespaces();
         nsSerializer.Add(String.Empty, sNameSpace);
         serializer.Serialize(genericWriter, this, nsSerializer);
         // Rewind so the reader starts at the first written byte instead of at the end of the
         // stream.
         genericMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         stringReader= new System.IO.StreamReader(genericMemoryStream);
         sXMLValue = stringReader.ReadToEnd();
         
         genericMemoryStream.Close();

         return sXMLValue;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves the object unchanged; otherwise a fresh instance is
      /// deserialized in namespace GXplorerServices and its values are copied onto this object, so
      /// existing references see the new data.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0) return ;
         Sdtgxpl_ExpandCollapseInfo deserialized;
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GXplorerServices");

         System.IO.StringReader reader = new System.IO.StringReader(s);
         deserialized = (Sdtgxpl_ExpandCollapseInfo)(serializer.Deserialize(reader));

         reader.Close();

         Sdtgxpl_ExpandCollapseInfo obj;
         obj = this;
         obj.gxTpr_Datafield=deserialized.gxTpr_Datafield;
         obj.gxTpr_Nullexpanded=deserialized.gxTpr_Nullexpanded;
         // Reading deserialized.gxTpr_Notnullvalues runs its lazy getter, so after this copy the
         // nested object is never null and writexml and ToJSON will include it.
         obj.gxTpr_Notnullvalues=deserialized.gxTpr_Notnullvalues;
      }


      /// <summary>
      /// The current element's name is saved in sTagName, and child nodes are consumed until a node
      /// with that name and a type code other than 1 comes up, or a read fails. When IsSimple is
      /// nonzero the method returns 1 at once without reading children. A positive result means
      /// success, a negative one an unrecognised child.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short readStatus = 1;
         sTagName = oReader.Name ;
         if ( oReader.IsSimple == 0 )
         {
            readStatus = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( readStatus > 0 ) )
            {
               readOk = 0;
               // The three checks are separate ifs, not else-ifs: after one field is consumed the
               // reader has moved on, so a following known field is handled in the same pass;
               // DataField then NullExpanded are both read while nOutParmCount grows by only 1.
               if ( StringUtil.StrCmp2(oReader.LocalName, "DataField") )
               {
                  gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "NullExpanded") )
               {
                  Sdtgxpl_ExpandCollapseInfo obj;
                  obj = this;
                  // Only the exact texts "true" and "1" give true; "0", "false", an empty value or
                  // any other text gives false.
                  obj.gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0) ;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "NotNullValues") )
               {
                  // An existing nested object is filled in place; one is created, with this
                  // object's context, only when absent.
                  if ( gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues == null )
                  {
                     gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues = new Sdtgxpl_ExpandCollapseInfo_NotNullValues(context);
                  }
                  // The nested reader runs only when the element has content or attributes;
                  // otherwise the nested object keeps its current or fresh default values.
                  if ( oReader.IsSimple == 0 || ( oReader.AttributeCount > 0 ) )
                  {
                     // The nested status only decides readOk below, since the following Read
                     // overwrites readStatus.
                     readStatus = (short)(gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues.readxml(oReader, "NotNullValues"));
                  }
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched no known field ends the loop: the error and the raw XML of
               // the node are appended to the context's SOAP message, and readStatus becomes minus
               // the pass count, e.g. -3 on the third pass, which fails the readStatus > 0 test.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML() ;
                  readStatus = (short)(nOutParmCount*-1);
               }
            }
         }
         return readStatus ;
      }

      /// <summary>
      /// Forwards to the four-argument overload with sIncludeState true.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
          writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the start element, DataField, NullExpanded and, if present, NotNullValues, then the
      /// end element; an empty name or namespace falls back to gxpl_ExpandCollapseInfo and
      /// GXplorerServices.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         string sNameSpace1;
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_ExpandCollapseInfo";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }

         oWriter.WriteStartElement(sName);

         // A namespace starting with the 10-character marker "[*:nosend]" gets no xmlns attribute
         // and has the marker stripped, so "[*:nosend]GXplorerServices" (26 characters) becomes
         // the 16-character "GXplorerServices" for the comparisons below.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
             
         }

         oWriter.WriteElement("DataField", StringUtil.RTrim( gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield));
         // When the element's namespace is not GXplorerServices, an xmlns attribute naming
         // GXplorerServices is written right after each field element.
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("NullExpanded", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded)));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // A null nested object is omitted entirely; otherwise the child receives the "[*:nosend]"
         // marker when this element is already in GXplorerServices, and the plain namespace name
         // in any other case.
         if (gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues != null)
         {
            if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0)
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues.writexml(oWriter, "NotNullValues", sNameSpace1);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

      /// <summary>
      /// Adds the same values as JSON properties in the XML order; NotNullValues is skipped only
      /// while its field is null.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("DataField", gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield, false);

         AddObjectProperty("NullExpanded", gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded, false);

         if (gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues != null)
         {
            AddObjectProperty("NotNullValues", gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues, false);
         }
      }

      /// <summary>
      /// Used by XmlSerializer for the DataField element, by FromXml and by the REST wrapper; the
      /// setter stores the value with no trimming or checks.
      /// </summary>
      [  XmlElement(ElementName="DataField")]
      [  SoapElement(ElementName="DataField")]
      public string gxTpr_Datafield
      {
         get {
            return gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield = (string)(value);
         }

      }

      [  XmlElement(ElementName="NullExpanded")]
      [  SoapElement(ElementName="NullExpanded")]
      public bool gxTpr_Nullexpanded
      {
         get {
            return gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded = (bool)(value);
         }

      }

      /// <summary>
      /// The getter creates the nested object on first read, so it never returns null, and from
      /// then on writexml and ToJSON emit it; the _IsNull method tests without creating one, and
      /// the setter accepts null.
      /// </summary>
      [  XmlElement(ElementName="NotNullValues")]
      [  SoapElement(ElementName="NotNullValues")]
      public Sdtgxpl_ExpandCollapseInfo_NotNullValues gxTpr_Notnullvalues
      {
         get {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues = new Sdtgxpl_ExpandCollapseInfo_NotNullValues(context);
            }
            return gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues = value;
         }

      }

      /// <summary>
      /// After clearing, writexml and ToJSON omit the nested object until the getter or readxml
      /// creates it again.
      /// </summary>
      public void gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues_SetNull( )
      {
         gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly, so unlike the getter it never creates the nested object.
      /// </summary>
      public bool gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues_IsNull( )
      {
         if ( gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Called by the context constructor; NullExpanded keeps its default false and the nested
      /// object stays null.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield = "";

         sTagName = "";
      }

      /// <summary>
      /// Scratch state for readxml: readOk marks whether the current pass matched a field,
      /// nOutParmCount counts passes for the negative error code, and sTagName holds the element
      /// name that ends the loop.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgxpl_ExpandCollapseInfo_Datafield;
      protected string sTagName;
      protected bool gxTv_Sdtgxpl_ExpandCollapseInfo_Nullexpanded;
      protected Sdtgxpl_ExpandCollapseInfo_NotNullValues gxTv_Sdtgxpl_ExpandCollapseInfo_Notnullvalues=null;
   }

   /// <summary>
   /// Every member reads and writes through sdt, so the wrapper keeps no copy of the values; the
   /// member orders follow the XML element order.
   /// </summary>
   [DataContract(Name = @"gxpl_ExpandCollapseInfo", Namespace = "GXplorerServices")]
   public class Sdtgxpl_ExpandCollapseInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ExpandCollapseInfo>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_ExpandCollapseInfo_RESTInterface() : base()
      {	
      }

      public Sdtgxpl_ExpandCollapseInfo_RESTInterface( Sdtgxpl_ExpandCollapseInfo psdt ) : base(psdt)
      {	
      }


      [DataMember( Name = "DataField" , Order = 0 )]
      public  string gxTpr_Datafield
      {
         get { 
            // Trailing spaces are trimmed on output only; the setter stores the text as given.
            return StringUtil.RTrim( sdt.gxTpr_Datafield) ;
         }

         set { 
            sdt.gxTpr_Datafield = (string)(value);
         }

      }

      [DataMember( Name = "NullExpanded" , Order = 1 )]
      public bool gxTpr_Nullexpanded
      {
         get { 
            return sdt.gxTpr_Nullexpanded ;
         }

         set { 
            sdt.gxTpr_Nullexpanded = (bool)(value);
         }

      }

      /// <summary>
      /// Each get builds a new wrapper around sdt.gxTpr_Notnullvalues, whose lazy getter creates
      /// the nested object, so REST output always contains NotNullValues; the setter stores the
      /// incoming wrapper's own sdt.
      /// </summary>
      [DataMember( Name = "NotNullValues" , Order = 2 )]
      public  Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface gxTpr_Notnullvalues
      {
         get { 
            return new Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface(sdt.gxTpr_Notnullvalues) ;
         }

         set { 
            sdt.gxTpr_Notnullvalues = value.sdt;
         }

      }

      public Sdtgxpl_ExpandCollapseInfo sdt
      {
         get { 
            return (Sdtgxpl_ExpandCollapseInfo)Sdt ;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Data contract deserialization does not run constructors, so sdt can be null when members
      /// start being set; this hook gives the setters an instance to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_ExpandCollapseInfo() ;
         }
      }
   }
}
