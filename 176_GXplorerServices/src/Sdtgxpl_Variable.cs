/*
 * Holds a text Name and a decimal Value and converts them to and from XML, JSON and a REST data
 * contract. ToXml and FromXml rely on XmlSerializer, which sees Value only through a double-typed
 * property. readxml and writexml instead handle the Name and Value elements by hand, with Value as
 * text carrying two decimals. The REST wrapper at the end forwards to a wrapped instance and
 * presents Value as a string.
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
   [XmlSerializerFormatAttribute()]
   [XmlRootAttribute(ElementName="gxpl_Variable")]
   [XmlTypeAttribute(TypeName="gxpl_Variable" , Namespace="GXplorerServices" )]
   [Serializable]
   public class Sdtgxpl_Variable : GxUserType
   {
      /// <summary>
      /// Needed by XmlSerializer and the REST wrapper; sets Name to empty without assigning a
      /// context.
      /// </summary>
      public Sdtgxpl_Variable( )
      {
         gxTv_Sdtgxpl_Variable_Name = "";
      }

      public Sdtgxpl_Variable(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Shared, lazily created and never filled in this class, so JsonMap returns null for every
      /// non-null key.
      /// </summary>
      static Hashtable mapper;
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      /// <summary>
      /// XmlSerializer writes this object into a memory stream with sNameSpace as the default
      /// namespace, and the rewound stream is read back as the result; Value is emitted through
      /// gxTpr_Value_double.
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
         genericMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         stringReader= new System.IO.StreamReader(genericMemoryStream);
         sXMLValue = stringReader.ReadToEnd();
         
         genericMemoryStream.Close();

         return sXMLValue;
      }

      /// <summary>
      /// Whitespace-only input is ignored; otherwise Name and Value are copied from a freshly
      /// deserialized instance, Value having gone from double to decimal through
      /// gxTpr_Value_double.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0) return ;
         Sdtgxpl_Variable deserialized;
         XmlSerializer serializer = new XmlSerializer(this.GetType(), "GXplorerServices");

         System.IO.StringReader reader = new System.IO.StringReader(s);
         deserialized = (Sdtgxpl_Variable)(serializer.Deserialize(reader));

         reader.Close();

         Sdtgxpl_Variable obj;
         obj = this;
         obj.gxTpr_Name=deserialized.gxTpr_Name;
         obj.gxTpr_Value=deserialized.gxTpr_Value;
      }


      /// <summary>
      /// Consumes children until a node named like the enclosing element with a type code other
      /// than 1 comes up, or a read fails. Name and Value are separate ifs, so a Name followed by a
      /// Value is read in one pass. A pass matching neither appends an error to context.sSOAPErrMsg
      /// and ends with minus the pass count, e.g. -2 on the second pass.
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
               if ( StringUtil.StrCmp2(oReader.LocalName, "Name") )
               {
                  gxTv_Sdtgxpl_Variable_Name = oReader.Value;
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Value") )
               {
                  // Parsed with "." as the decimal separator, so "12.50" stores 12.50.
                  gxTv_Sdtgxpl_Variable_Value = NumberUtil.Val( oReader.Value, ".");
                  if ( readStatus > 0 )
                  {
                     readOk = 1;
                  }
                  readStatus = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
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

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
          writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "gxpl_Variable";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GXplorerServices";
         }

         oWriter.WriteStartElement(sName);

         // The "[*:nosend]" marker suppresses the xmlns attribute and is stripped before the
         // comparisons below; without it the namespace is declared on this element.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, StringUtil.Len( sNameSpace)-10);
             
         }

         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_Sdtgxpl_Variable_Name));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // Value is written with two decimals and its padding trimmed, so 1234.5 becomes
         // "1234.50", which readxml parses back.
         oWriter.WriteElement("Value", StringUtil.Trim( StringUtil.Str( gxTv_Sdtgxpl_Variable_Value, 12, 2)));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true) ;
      }

      /// <summary>
      /// JSON carries Value as the decimal itself rather than the formatted text used by writexml
      /// and REST.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Name", gxTv_Sdtgxpl_Variable_Name, false);

         AddObjectProperty("Value", gxTv_Sdtgxpl_Variable_Value, false);
      }

      [  XmlElement(ElementName="Name")]
      [  SoapElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {
            return gxTv_Sdtgxpl_Variable_Name ;
         }

         set {
            gxTv_Sdtgxpl_Variable_Name = (string)(value);
         }

      }

      /// <summary>
      /// XmlSerializer maps the Value element only through this double view, so decimals with more
      /// significant digits than a double holds come back rounded after ToXml and FromXml.
      /// </summary>
      [  XmlElement(ElementName="Value")]
      [  SoapElement(ElementName="Value")]
      public double gxTpr_Value_double
      {
         get {
            return Convert.ToDouble(gxTv_Sdtgxpl_Variable_Value) ;
         }

         set {
            gxTv_Sdtgxpl_Variable_Value = Convert.ToDecimal(value);
         }

      }

      /// <summary>
      /// The decimal used by the rest of the code; hidden from XmlSerializer so that the Value
      /// element is mapped only once.
      /// </summary>
      [  SoapIgnore]
      [  XmlIgnore]
      public decimal gxTpr_Value
      {
         get {
            return gxTv_Sdtgxpl_Variable_Value ;
         }

         set {
            gxTv_Sdtgxpl_Variable_Value = (decimal)(value);
         }

      }



      /// <summary>
      /// Called from the context constructor; Value keeps its default 0.
      /// </summary>
      public void initialize( )
      {
         gxTv_Sdtgxpl_Variable_Name = "";

         sTagName = "";
      }

      /// <summary>
      /// readOk, nOutParmCount and sTagName are scratch state for readxml's loop and its negative
      /// error code.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected decimal gxTv_Sdtgxpl_Variable_Value;
      protected string gxTv_Sdtgxpl_Variable_Name;
      protected string sTagName;
   }

   [DataContract(Name = @"gxpl_Variable", Namespace = "GXplorerServices")]
   public class Sdtgxpl_Variable_RESTInterface : GxGenericCollectionItem<Sdtgxpl_Variable>, System.Web.SessionState.IRequiresSessionState
   {
      public Sdtgxpl_Variable_RESTInterface() : base()
      {	
      }

      public Sdtgxpl_Variable_RESTInterface( Sdtgxpl_Variable psdt ) : base(psdt)
      {	
      }


      [DataMember( Name = "Name" , Order = 0 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember( Name = "Value" , Order = 1 )]
      public  string gxTpr_Value
      {
         get { 
            // Left-trimming the fixed-width text of width 12 with 2 decimals makes 7 come out as
            // "7.00"; the setter parses with "." as separator.
            return StringUtil.LTrim( StringUtil.Str( sdt.gxTpr_Value, 12, 2)) ;
         }

         set { 
            sdt.gxTpr_Value = NumberUtil.Val( value, ".");
         }

      }

      public Sdtgxpl_Variable sdt
      {
         get { 
            return (Sdtgxpl_Variable)Sdt ;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// Supplies an instance for the member setters, because deserialization skips constructors.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgxpl_Variable() ;
         }
      }
   }
}
