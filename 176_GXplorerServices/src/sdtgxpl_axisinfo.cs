/*
 * Holds an axis description (a data field name, a nested Sdtgxpl_Axis, an order string and a
 * subtotals flag) and converts it between objects, XML and JSON in the GXplorerServices namespace.
 * Sdtgxpl_AxisInfo stores the data and does every conversion. ToXml and FromXml go through the
 * .NET XmlSerializer. readxml and writexml walk GeneXus reader and writer objects element by
 * element and hand the Axis child to its own readxml and writexml. Sdtgxpl_AxisInfo_RESTInterface
 * is a DataContract view whose four members read and write one wrapped instance. The Axis is
 * created on first read through its property, so SetNull and IsNull are how an absent axis is told
 * apart from an empty one.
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
   /// XmlRoot and XmlType set the element name gxpl_AxisInfo and the namespace that ToXml and
   /// FromXml use. XmlInclude lets the serializer handle the nested Sdtgxpl_Axis type.
   /// </summary>
   [XmlSerializerFormat]
   [XmlRoot(ElementName="gxpl_AxisInfo")]
   [XmlType(TypeName="gxpl_AxisInfo" , Namespace="GXplorerServices" )]
   [Serializable]
   [XmlInclude( typeof( Sdtgxpl_Axis ))]
   public class Sdtgxpl_AxisInfo : GxUserType
   {
      /// <summary>
      /// XmlSerializer in FromXml and checkSdt need this parameterless form. It sets both strings
      /// to empty but leaves sTagName alone, and readxml assigns sTagName before using it.
      /// </summary>
      public Sdtgxpl_AxisInfo( )
      {
         /* Constructor for serialization */
         gxTv_Sdtgxpl_AxisInfo_Datafield = "";
         gxTv_Sdtgxpl_AxisInfo_Order = "";
      }

      /// <summary>
      /// Keeps the context, which readxml needs for error messages and for creating the nested
      /// Axis, then resets the fields through initialize.
      /// </summary>
      public Sdtgxpl_AxisInfo(IGxContext context)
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
         // The serializer is built for the runtime type with the caller's namespace as its
         // default. The empty prefix added below binds that namespace without an alias, e.g.
         // xmlns="GXplorerServices".
         System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.IO.MemoryStream sw = memoryStream;
         System.Xml.XmlWriter xwriter;
         System.Xml.Serialization.XmlSerializerNamespaces sn;
         System.IO.StreamReader sr;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // With includeHeader false, the <?xml ...?> declaration line is left out of the result.
         settings.OmitXmlDeclaration = !includeHeader;
         xwriter = System.Xml.XmlWriter.Create(sw, settings);

         sn = new System.Xml.Serialization.XmlSerializerNamespaces();
         sn.Add(string.Empty, sNameSpace);


         writer.Serialize(xwriter, this, sn);
         // Rewinds the stream so the reader below returns the text from its first byte.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         sr = new System.IO.StreamReader(memoryStream);
         sXML = sr.ReadToEnd();
         memoryStream.Close();
         return sXML;
      }

      public override void FromXml(String s, String name)
      {
         // Blank or whitespace-only input leaves every field unchanged.
         if ( s.Trim().Length == 0 ) { return ; }
         Sdtgxpl_AxisInfo deserialized;
         // Deserializes into a separate instance and then copies its fields, so this object keeps
         // its own context. The namespace here is always GXplorerServices, whatever namespace
         // ToXml was given.
         System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(this.GetType(), "GXplorerServices");
         System.IO.StringReader sr = new System.IO.StringReader(s);
         deserialized = (Sdtgxpl_AxisInfo)reader.Deserialize(sr);
         sr.Close();

         gxTpr_Datafield = deserialized.gxTpr_Datafield;
         // Reading gxTpr_Axis on the copy creates an Axis when the XML had none, so after FromXml
         // the Axis field is never null.
         gxTpr_Axis = deserialized.gxTpr_Axis;
         gxTpr_Order = deserialized.gxTpr_Order;
         gxTpr_Subtotals = deserialized.gxTpr_Subtotals;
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
            // end tag, or a read fails. The four checks are plain ifs in declared order, so one
            // pass can consume several children in a row, e.g. DataField, Axis, Order and
            // Subtotals in a single pass.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( sStateParm > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "DataField") )
               {
                  gxTv_Sdtgxpl_AxisInfo_Datafield = oReader.Value;
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Axis") )
               {
                  if ( gxTv_Sdtgxpl_AxisInfo_Axis == null )
                  {
                     gxTv_Sdtgxpl_AxisInfo_Axis = new Sdtgxpl_Axis(context);
                  }

                  // An Axis with no content and no attributes stays as the empty object created
                  // above and is not parsed.
                  if ( oReader.IsSimple == 0 || oReader.AttributeCount > 0 )
                  {
                     sStateParm = gxTv_Sdtgxpl_AxisInfo_Axis.readxml(oReader, "Axis");
                  }

                  // A negative result from the Axis's own readxml leaves readOk at 0, so the
                  // failure is reported for this element as well.
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Order") )
               {
                  gxTv_Sdtgxpl_AxisInfo_Order = oReader.Value;
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Subtotals") )
               {
                  // Only the exact texts "true" and "1" give true. Any other text, such as
                  // "false", "0" or an empty value, gives false.
                  gxTv_Sdtgxpl_AxisInfo_Subtotals = Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0));
                  if ( sStateParm > 0 )
                  {
                     readOk = 1;
                  }
                  sStateParm = oReader.Read();
               }
               // Counts loop passes, not elements, and this count becomes the failure code.
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matched none of the four names fails. The tag name and the raw XML at
               // the reader are appended to the context's SOAP error message, and the state
               // becomes minus the pass count, which ends the loop. For example, an unknown
               // element starting the second pass returns -2.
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
         // A blank name falls back to gxpl_AxisInfo and a blank namespace to GXplorerServices.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_AxisInfo";
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that begins with the 10-character marker [*:nosend] writes no xmlns
         // attribute and is cut to its remainder. For example, "[*:nosend]GXplorerServices" has 26
         // characters and keeps the right 16, "GXplorerServices".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Strings are written right-trimmed, so trailing spaces are lost on a round trip.
         oWriter.WriteElement("DataField", StringUtil.RTrim( gxTv_Sdtgxpl_AxisInfo_Datafield));
         // When the element's namespace is not GXplorerServices, an xmlns attribute naming
         // GXplorerServices is written after each scalar child.
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // A null Axis writes no Axis element at all, while the three scalar children are always
         // written.
         if ( gxTv_Sdtgxpl_AxisInfo_Axis != null )
         {
            string sNameSpace1;
            // Inside GXplorerServices the Axis gets the marker prefix, so its writexml emits no
            // repeated xmlns. Otherwise the Axis is told to declare GXplorerServices itself.
            if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") == 0 )
            {
               sNameSpace1 = "[*:nosend]GXplorerServices";
            }
            else
            {
               sNameSpace1 = "GXplorerServices";
            }
            gxTv_Sdtgxpl_AxisInfo_Axis.writexml(oWriter, "Axis", sNameSpace1);
         }
         oWriter.WriteElement("Order", StringUtil.RTrim( gxTv_Sdtgxpl_AxisInfo_Order));
         if ( StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Subtotals", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_Sdtgxpl_AxisInfo_Subtotals)));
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

      /// <summary>
      /// Adds the properties in declared order. Axis is skipped only while its field is null, and
      /// any earlier read of gxTpr_Axis makes it non-null.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("DataField", gxTv_Sdtgxpl_AxisInfo_Datafield, false);
         if (gxTv_Sdtgxpl_AxisInfo_Axis != null)
         {
            AddObjectProperty("Axis", gxTv_Sdtgxpl_AxisInfo_Axis, false);
         }
         AddObjectProperty("Order", gxTv_Sdtgxpl_AxisInfo_Order, false);
         AddObjectProperty("Subtotals", gxTv_Sdtgxpl_AxisInfo_Subtotals, false);
      }

      [SoapElement(ElementName = "DataField")]
      [XmlElement(ElementName="DataField")]
      public string gxTpr_Datafield
      {
         get {
            return gxTv_Sdtgxpl_AxisInfo_Datafield ;
         }

         set {
            gxTv_Sdtgxpl_AxisInfo_Datafield = value;
         }

      }

      [SoapElement(ElementName = "Axis")]
      [XmlElement(ElementName="Axis")]
      public Sdtgxpl_Axis gxTpr_Axis
      {
         get {
            // Lazy creation: any read of this property makes the Axis non-null, which changes what
            // writexml and ToJSON emit.
            if ( gxTv_Sdtgxpl_AxisInfo_Axis == null )
            {
               gxTv_Sdtgxpl_AxisInfo_Axis = new Sdtgxpl_Axis(context);
            }
            return gxTv_Sdtgxpl_AxisInfo_Axis ;
         }

         set {
            gxTv_Sdtgxpl_AxisInfo_Axis = value;
         }

      }

      public void gxTv_Sdtgxpl_AxisInfo_Axis_SetNull()
      {
         // Clearing the field drops the Axis element from writexml and ToJSON output. Assigning
         // null through the setter does the same.
         gxTv_Sdtgxpl_AxisInfo_Axis = null;
         return  ;
      }

      public bool gxTv_Sdtgxpl_AxisInfo_Axis_IsNull()
      {
         // Tests the field directly, so the check does not create an Axis the way the property
         // getter would.
         if (gxTv_Sdtgxpl_AxisInfo_Axis == null)
         {
            return true;
         }
         return false ;
      }

      [SoapElement(ElementName = "Order")]
      [XmlElement(ElementName="Order")]
      public string gxTpr_Order
      {
         get {
            return gxTv_Sdtgxpl_AxisInfo_Order ;
         }

         set {
            gxTv_Sdtgxpl_AxisInfo_Order = value;
         }

      }

      [SoapElement(ElementName = "Subtotals")]
      [XmlElement(ElementName="Subtotals")]
      public bool gxTpr_Subtotals
      {
         get {
            return gxTv_Sdtgxpl_AxisInfo_Subtotals ;
         }

         set {
            gxTv_Sdtgxpl_AxisInfo_Subtotals = value;
         }

      }

      public void initialize( )
      {
         // Called from the context constructor. Resets both strings and the tag name that readxml
         // uses.
         gxTv_Sdtgxpl_AxisInfo_Datafield = "";
         gxTv_Sdtgxpl_AxisInfo_Order = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are per-instance working state for readxml, overwritten
      /// on each call.
      /// </summary>
      protected short readOk;

      protected short nOutParmCount;

      protected string gxTv_Sdtgxpl_AxisInfo_Datafield;

      protected string gxTv_Sdtgxpl_AxisInfo_Order;

      protected string sTagName;
      protected bool gxTv_Sdtgxpl_AxisInfo_Subtotals;
      /// <summary>
      /// Stays null until it is set, read through the property or parsed. While null, no Axis
      /// element or JSON property is written.
      /// </summary>
      protected Sdtgxpl_Axis gxTv_Sdtgxpl_AxisInfo_Axis = null;
   }

   /// <summary>
   /// Each member reads or writes the wrapped instance. Order puts the members as DataField, Axis,
   /// Order, Subtotals.
   /// </summary>
   [DataContract(Name=@"gxpl_AxisInfo", Namespace="GXplorerServices")]
   public class Sdtgxpl_AxisInfo_RESTInterface : GxGenericCollectionItem<Sdtgxpl_AxisInfo>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_AxisInfo_RESTInterface( ) : base()
      {
      }

      public Sdtgxpl_AxisInfo_RESTInterface( Sdtgxpl_AxisInfo psdt ) : base(psdt)
      {
      }

      [DataMember(Name="DataField", Order=0)]
      public string gxTpr_Datafield
      {
         get {
            // Getters right-trim strings on the way out. Setters store the value as given.
            return StringUtil.RTrim( sdt.gxTpr_Datafield) ;
         }

         set {
            sdt.gxTpr_Datafield = value;
         }

      }

      [DataMember(Name="Axis", Order=1)]
      public Sdtgxpl_Axis_RESTInterface gxTpr_Axis
      {
         get {
            // Wraps the current Axis in a new view on each read. Going through gxTpr_Axis, this
            // creates the Axis if it was null.
            return new Sdtgxpl_Axis_RESTInterface(sdt.gxTpr_Axis);
         }

         set {
            // Stores the Axis wrapped by the incoming view, not the view itself.
            sdt.gxTpr_Axis = value.sdt;
         }

      }

      [DataMember(Name="Order", Order=2)]
      public string gxTpr_Order
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Order) ;
         }

         set {
            sdt.gxTpr_Order = value;
         }

      }

      [DataMember(Name="Subtotals", Order=3)]
      public bool gxTpr_Subtotals
      {
         get {
            return sdt.gxTpr_Subtotals ;
         }

         set {
            sdt.gxTpr_Subtotals = value;
         }

      }

      public Sdtgxpl_AxisInfo sdt
      {
         get {
            return (Sdtgxpl_AxisInfo)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before the DataContract serializer assigns members, so the property setters above
      /// have an instance to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_AxisInfo() ;
         }
      }

   }

}
