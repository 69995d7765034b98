/*
 * Holds two string lists, Expanded and Collapsed, plus a DefaultAction string, and converts them
 * between objects, XML and JSON in the GXplorerServices namespace.
 * Sdtgxpl_ExpandCollapseInfo_NotNullValues stores the data. ToXml and FromXml use the .NET
 * XmlSerializer, which sees each list through a GxSimpleCollection property whose items are Value
 * elements. readxml and writexml walk GeneXus reader and writer objects and hand each list to the
 * collection's readxmlcollection and writexmlcollection.
 * Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface is a DataContract view whose three
 * members read and write one wrapped instance. Both lists are created on first read through any of
 * their properties, so the SetNull and IsNull pairs are what tell an absent list from an empty
 * one.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.XML;
using System.Xml;
using GeneXus.Encryption;
using System.Xml.Schema;
namespace GXplorer.Services
{
   /// <summary>
   /// XmlRoot and XmlType set the element name, dot included, and the namespace that ToXml and
   /// FromXml use.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="gxpl_ExpandCollapseInfo.NotNullValues")]
   [XmlType(TypeName="gxpl_ExpandCollapseInfo.NotNullValues" , Namespace="GXplorerServices" )]
   [Serializable]
   public class Sdtgxpl_ExpandCollapseInfo_NotNullValues : GxUserType
   {
      /// <summary>
      /// XmlSerializer in FromXml and checkSdt need this parameterless form. It leaves both lists
      /// null and sets DefaultAction to empty.
      /// </summary>
      public Sdtgxpl_ExpandCollapseInfo_NotNullValues( )
      {
         /* Constructor for serialization */
         gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction = "";
      }

      /// <summary>
      /// Stores the context that readxml uses for error messages, then resets the fields through
      /// initialize.
      /// </summary>
      public Sdtgxpl_ExpandCollapseInfo_NotNullValues(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      private static Hashtable mapper;
      public override String JsonMap( String value )
      {
         // The map starts empty and nothing in this class adds entries, so every lookup returns
         // null, since Hashtable yields null for an absent key.
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (String)(mapper[value]) ;
      }

      public override String ToXml(bool includeHeader, bool includeState, String name, String sNameSpace)
      {
         System.String sXML;
         // The serializer uses the caller's namespace as its default. The empty prefix added below
         // binds it without an alias, e.g. xmlns="GXplorerServices".
         System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.IO.MemoryStream sw = memoryStream;
         System.Xml.XmlWriter xwriter;
         System.Xml.Serialization.XmlSerializerNamespaces sn;
         System.IO.StreamReader sr;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // With includeHeader false, the <?xml ...?> declaration line is left out.
         settings.OmitXmlDeclaration = !includeHeader;
         xwriter = System.Xml.XmlWriter.Create(sw, settings);

         sn = new System.Xml.Serialization.XmlSerializerNamespaces();
         sn.Add(string.Empty, sNameSpace);


         writer.Serialize(xwriter, this, sn);
         // Rewinds the stream so the reader below returns the whole text from the start.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         sr = new System.IO.StreamReader(memoryStream);
         sXML = sr.ReadToEnd();
         memoryStream.Close();
         return sXML;
      }

      public override void FromXml(String s, String name)
      {
         // Blank or whitespace-only input returns early and leaves every field unchanged.
         if ( s.Trim().Length == 0 ) { return ; }
         Sdtgxpl_ExpandCollapseInfo_NotNullValues deserialized;
         // Deserializes into a separate instance and then copies its fields, so this object keeps
         // its own context. The namespace here is always GXplorerServices, whatever ToXml was
         // given.
         System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
         System.IO.StringReader sr = new System.IO.StringReader(s);
         deserialized = (Sdtgxpl_ExpandCollapseInfo_NotNullValues)reader.Deserialize(sr);
         sr.Close();

         // Reading the list properties on the copy creates empty lists when the XML lacked them.
         // After FromXml both fields are non-null, so a later writexml emits both list elements.
         gxTpr_Expanded = deserialized.gxTpr_Expanded;
         gxTpr_Collapsed = deserialized.gxTpr_Collapsed;
         gxTpr_Defaultaction = deserialized.gxTpr_Defaultaction;
      }

      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         // A positive result means reading went on. A result of -n marks a failure on the nth loop
         // pass. The initial 1 comes back untouched for a simple element.
         short sStateParm = 1;
         sTagName = oReader.Name;
         // Only a non-simple element has children to walk. A simple one returns 1 at once and
         // changes no field.
         if ( ( oReader.IsSimple == 0 ) )
         {
            sStateParm = oReader.Read();
            nOutParmCount = 0;
            // Loops until the reader sits on a non-start node named like the opening tag, i.e. the
            // end tag, or a read fails. The three checks are plain ifs in declared order, so one
            // pass can consume Expanded, Collapsed and DefaultAction in a row.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( sStateParm > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "Expanded") )
               {
                  // The list is created before any parsing, so even a self-closing <Expanded/>
                  // leaves an empty list rather than null.
                  if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded == null )
                  {
                     gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = new GxSimpleCollection();
                  }
                  // Only a non-simple element is parsed. readxmlcollection is told that items are
                  // named Value, and its result becomes the state checked next.
                  if ( oReader.IsSimple == 0 )
                  {
                     sStateParm = gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded.readxmlcollection(oReader, "Expanded", "Value");
                  }
                  // A negative result from readxmlcollection leaves readOk at 0, so this pass is
                  // reported as failed.
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Collapsed") )
               {
                  // Same as Expanded: an empty list exists from here on, even when the element has
                  // no items.
                  if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed == null )
                  {
                     gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = new GxSimpleCollection();
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     sStateParm = gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed.readxmlcollection(oReader, "Collapsed", "Value");
                  }
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "DefaultAction") )
               {
                  // DefaultAction text is stored as read, with no trimming. writexml right-trims
                  // it on output.
                  gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction = oReader.Value;
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               // Counts loop passes, not elements, and this count becomes the failure code.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched none of the three names fails. The tag name and the raw XML
               // at the reader are appended to the context's SOAP error message, and the state
               // becomes minus the pass count. For example, an unknown element starting the third
               // pass returns -3.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  sStateParm = (short)(nOutParmCount*-1);
               }
            }
         }
         return sStateParm ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, String sName, String sNameSpace, bool sIncludeState)
      {
         // A blank name falls back to the type's XML name. The namespace gets no such default
         // here.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_ExpandCollapseInfo.NotNullValues";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that begins with the 10-character marker [*:nosend] writes no xmlns
         // attribute and is cut to its remainder. For example, "[*:nosend]GXplorerServices" (26
         // characters) keeps the right 16, "GXplorerServices".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Each list is written only when its field is non-null. A list that was never set, read
         // or parsed is left out.
         if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded != null )
         {
            string sNameSpace1;
            // Inside GXplorerServices, both the list element and its Value items get the marker
            // prefix, so no repeated xmlns is emitted. Otherwise they declare GXplorerServices
            // themselves.
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded.writexmlcollection(oWriter, "Expanded", sNameSpace1, "Value", sNameSpace1);
         }
         if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed != null )
         {
            string sNameSpace2;
            // Same namespace choice as for Expanded, applied to the Collapsed list and its items.
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace2 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace2 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed.writexmlcollection(oWriter, "Collapsed", sNameSpace2, "Value", sNameSpace2);
         }
         // DefaultAction is always written, right-trimmed. When the element's namespace differs,
         // an xmlns naming GXplorerServices is written after it.
         oWriter.WriteElement("DefaultAction", StringUtil.RTrim( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      public override void ToJSON(bool includeState)
      {
         // Lists are added only when non-null, while DefaultAction is always added. A prior read
         // of either list property therefore makes that list appear in the JSON.
         if (gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded != null)
         {
            AddObjectProperty("Expanded", gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded, false);

         }
         if (gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed != null)
         {
            AddObjectProperty("Collapsed", gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed, false);

         }
         AddObjectProperty("DefaultAction", gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction, false);


      }

      /// <summary>
      /// The XmlSerializer view of Expanded: XmlArray wraps the items in an Expanded element, and
      /// each string becomes a Value item. The cast requires the stored collection to be a
      /// GxSimpleCollection.
      /// </summary>
      [  SoapElement( ElementName = "Expanded" )]
      [XmlArray( ElementName = "Expanded"   )]
      [  XmlArrayItemAttribute( Type = typeof( string ), ElementName = "Value"  , IsNullable=false)]
      public GxSimpleCollection gxTpr_Expanded_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = new GxSimpleCollection();
            }
            return (GxSimpleCollection)gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded ;
         }

         set {
            // The setter ends by storing value, so assigning null leaves the field null.
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = new GxSimpleCollection();
            }
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = value;
         }

      }

      /// <summary>
      /// The code-facing view of the same field. It is hidden from XmlSerializer and SOAP, so the
      /// list is serialized only through the property above.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Expanded
      {
         get {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = new GxSimpleCollection();
            }
            return gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = value;
         }

      }

      public void gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded_SetNull()
      {
         // Clearing the field removes Expanded from writexml and ToJSON output. Any later read of
         // an Expanded property recreates an empty list.
         gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded_IsNull()
      {
         // Tests the field directly, so the check does not create the list the way the getters
         // would.
         if (gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded == null)
         {
            return true;
         }
         return false ;
      }

      /// <summary>
      /// Mirrors the Expanded pair for the Collapsed list, with the same Value item name and the
      /// same cast requirement.
      /// </summary>
      [   SoapElement( ElementName = "Collapsed" )]
      [  XmlArray( ElementName = "Collapsed"   )]
      [  XmlArrayItemAttribute( Type= typeof( string ), ElementName = "Value"  , IsNullable=false)]
      public GxSimpleCollection gxTpr_Collapsed_GxSimpleCollection
      {
         get {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = new GxSimpleCollection();
            }
            return (GxSimpleCollection)gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed ;
         }

         set {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = new GxSimpleCollection();
            }
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = value;
         }

      }

      /// <summary>
      /// The code-facing view of Collapsed, hidden from XmlSerializer and SOAP like its Expanded
      /// counterpart.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Collapsed
      {
         get {
            if ( gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed == null )
            {
               gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = new GxSimpleCollection();
            }
            return gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = value;
         }

      }

      public void gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed_SetNull()
      {
         // Clearing the field removes Collapsed from writexml and ToJSON output until it is read
         // or set again.
         gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed_IsNull()
      {
         if (gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed == null)
         {
            return true;
         }
         return false ;
      }

      [   SoapElement( ElementName = "DefaultAction" )]
      [  XmlElement( ElementName = "DefaultAction"   )]
      public string gxTpr_Defaultaction
      {
         get {
            return gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction ;
         }

         set {
            gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction = value;
         }

      }

      public void initialize( )
      {
         // Leaves both lists null. The getters or readxml create them later, as needed.
         gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are per-instance working state for readxml, overwritten
      /// on each call.
      /// </summary>
      protected short readOk;

      protected short nOutParmCount;

      protected string gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Defaultaction;

      protected string sTagName;
      /// <summary>
      /// Both lists hold strings, as the ObjectCollection attribute declares. A null list is
      /// omitted by writexml and ToJSON.
      /// </summary>
      [ObjectCollection(ItemType=typeof( string ))]
      protected IGxCollection gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Expanded = null;
      [ObjectCollection(ItemType=typeof( string ))]
      protected IGxCollection gxTv_Sdtgxpl_ExpandCollapseInfo_NotNullValues_Collapsed = null;
   }

   /// <summary>
   /// Each member reads or writes the wrapped instance. Order puts the members as Expanded,
   /// Collapsed, DefaultAction.
   /// </summary>
   [DataContract(Name=@"gxpl_ExpandCollapseInfo.NotNullValues", Namespace="GXplorerServices")]
   public class Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface : GxGenericCollectionItem<Sdtgxpl_ExpandCollapseInfo_NotNullValues>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface( ) : base()
      {
      }

      public Sdtgxpl_ExpandCollapseInfo_NotNullValues_RESTInterface( Sdtgxpl_ExpandCollapseInfo_NotNullValues psdt ) : base(psdt)
      {
      }

      [DataMember(Name="Expanded", Order=0)]
      public GxSimpleCollection gxTpr_Expanded
      {
         get {
            // The cast requires a GxSimpleCollection. Reading through gxTpr_Expanded creates an
            // empty list if none exists. The returned object is the wrapped instance's own list,
            // so changes to it show in the wrapped object.
            return (GxSimpleCollection)sdt.gxTpr_Expanded ;
         }

         set {
            // Stores the given collection reference in the wrapped instance. Null clears the list
            // there.
            sdt.gxTpr_Expanded = value;
         }

      }

      [DataMember(Name="Collapsed", Order=1)]
      public GxSimpleCollection gxTpr_Collapsed
      {
         get {
            // Same as Expanded: returns the wrapped instance's own Collapsed list, creating it if
            // needed.
            return (GxSimpleCollection)sdt.gxTpr_Collapsed ;
         }

         set {
            sdt.gxTpr_Collapsed = value;
         }

      }

      [DataMember(Name="DefaultAction", Order=2)]
      public string gxTpr_Defaultaction
      {
         get {
            // Right-trims on the way out. The setter stores the value untrimmed.
            return StringUtil.RTrim( sdt.gxTpr_Defaultaction) ;
         }

         set {
            sdt.gxTpr_Defaultaction = value;
         }

      }

      public Sdtgxpl_ExpandCollapseInfo_NotNullValues sdt
      {
         get {
            return (Sdtgxpl_ExpandCollapseInfo_NotNullValues)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before the DataContract serializer assigns members, so the property setters have an
      /// instance to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_ExpandCollapseInfo_NotNullValues() ;
         }
      }

   }

}
