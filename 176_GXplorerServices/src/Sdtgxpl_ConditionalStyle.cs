/*
 * Holds one conditional style rule as four strings (Operator, Value1, Value2, Style) and converts
 * it between object form, XML and JSON. ToXml and FromXml handle whole-object XML through .NET
 * XmlSerializer, which uses the XmlElement names on the gxTpr_ properties. readxml and writexml
 * instead step through a GeneXus XML reader or writer one child element at a time. ToJSON adds the
 * same four fields by name. The gxTpr_ properties and the protected gxTv_ fields are two views of
 * the same storage, and readOk, nOutParmCount and sTagName only carry state during one readxml
 * call.
 */
using System;
using System.Collections;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;

namespace GXplorer.Services
{
   [XmlRoot(ElementName = "gxpl_ConditionalStyle")]
   [XmlType(TypeName = "gxpl_ConditionalStyle", Namespace = "GXplorerServices")]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgxpl_ConditionalStyle : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless form to build the temporary instance in FromXml; it
      /// starts each field as an empty string, not null.
      /// </summary>
      public Sdtgxpl_ConditionalStyle()
      {
         gxTv_Sdtgxpl_ConditionalStyle_Operator = "";
         gxTv_Sdtgxpl_ConditionalStyle_Value1 = "";
         gxTv_Sdtgxpl_ConditionalStyle_Value2 = "";
         gxTv_Sdtgxpl_ConditionalStyle_Style = "";
      }

      /// <summary>
      /// Keeps the context because readxml appends its error text to context.sSOAPErrMsg, then
      /// empties the fields through initialize.
      /// </summary>
      public Sdtgxpl_ConditionalStyle(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// No entries are added to mapper in this class, so the lookup returns null for every name;
      /// the table itself is created on the first call.
      /// </summary>
      public override string JsonMap(string value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value];
      }

      /// <summary>
      /// Serializes the public gxTpr_ properties into a memory stream and reads the stream back as
      /// text; includeHeader decides whether the XML declaration is written.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXml = "";
         XmlSerializer s;
         s = new XmlSerializer(GetType(), sNameSpace);

         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         System.Xml.XmlWriter xmlWriter;
         System.IO.StreamReader streamReader;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(stream, settings);
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes it the default namespace, so the elements
         // are written without a prefix.
         ns.Add(string.Empty, sNameSpace);
         s.Serialize(xmlWriter, this, ns);
         // Rewinds the stream so the reader starts at its first byte.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         streamReader = new System.IO.StreamReader(stream);
         sXml = streamReader.ReadToEnd();
         stream.Close();
         return sXml;
      }

      /// <summary>
      /// Parses s into a fresh instance with the namespace fixed to GXplorerServices, then copies
      /// its four values onto this object, so the caller's reference and context stay the same.
      /// Empty or whitespace-only input returns at once and changes nothing.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0) return;
         XmlSerializer deserializer = new XmlSerializer(GetType(), "GXplorerServices");
         System.IO.StringReader sr;
         Sdtgxpl_ConditionalStyle loDeserialized;
         sr = new System.IO.StringReader(s);
         loDeserialized = (Sdtgxpl_ConditionalStyle)deserializer.Deserialize(sr);
         sr.Close();
         Sdtgxpl_ConditionalStyle obj;
         obj = this;
         obj.gxTpr_Operator = loDeserialized.gxTpr_Operator;
         obj.gxTpr_Value1 = loDeserialized.gxTpr_Value1;
         obj.gxTpr_Value2 = loDeserialized.gxTpr_Value2;
         obj.gxTpr_Style = loDeserialized.gxTpr_Style;
      }

      /// <summary>
      /// Each loop pass tests the four names in a fixed order and reads past any that match, so
      /// consecutive children in that order can be taken in one pass. The loop ends at the closing
      /// node named sTagName (a same-named node of type 1 keeps it going) or when a read returns 0
      /// or less. The result is the last read's value, or minus the pass count on an unknown
      /// element.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // When IsSimple is not 0, nothing is read, the fields keep their values and 1 is
         // returned.
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
            {
               readOk = 0;
               if (StringUtil.StrCmp2(oReader.LocalName, "Operator"))
               {
                  gxTv_Sdtgxpl_ConditionalStyle_Operator = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "Value1"))
               {
                  gxTv_Sdtgxpl_ConditionalStyle_Value1 = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "Value2"))
               {
                  gxTv_Sdtgxpl_ConditionalStyle_Value2 = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "Style"))
               {
                  gxTv_Sdtgxpl_ConditionalStyle_Style = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               // No name matched in this pass, so the raw XML goes into the error message and the
               // result turns negative, which also ends the loop; an unknown element met in the
               // third pass returns -3.
               if (readOk == 0)
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount * -1);
               }
            }
         }
         return GXSoapError;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes one child per field with trailing blanks trimmed, using gxpl_ConditionalStyle and
      /// GXplorerServices when sName or sNameSpace is blank.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
         {
            sName = "gxpl_ConditionalStyle";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim(sNameSpace)))
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker [*:nosend] gets no xmlns on the outer
         // element and loses the marker; "[*:nosend]Other" writes no xmlns there and leaves
         // "Other" for the checks below.
         if (StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace) - 10));
         }
         oWriter.WriteElement("Operator", StringUtil.RTrim(gxTv_Sdtgxpl_ConditionalStyle_Operator));
         // When the namespace in effect is not GXplorerServices, an xmlns of GXplorerServices is
         // written after each field element.
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Value1", StringUtil.RTrim(gxTv_Sdtgxpl_ConditionalStyle_Value1));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Value2", StringUtil.RTrim(gxTv_Sdtgxpl_ConditionalStyle_Value2));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Style", StringUtil.RTrim(gxTv_Sdtgxpl_ConditionalStyle_Style));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON()
      {
         ToJSON(true);
      }

      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Operator", gxTv_Sdtgxpl_ConditionalStyle_Operator, false);

         AddObjectProperty("Value1", gxTv_Sdtgxpl_ConditionalStyle_Value1, false);

         AddObjectProperty("Value2", gxTv_Sdtgxpl_ConditionalStyle_Value2, false);

         AddObjectProperty("Style", gxTv_Sdtgxpl_ConditionalStyle_Style, false);
      }

      /// <summary>
      /// ToXml and FromXml use the XmlElement name, and SoapElement gives the same name for SOAP
      /// encoding.
      /// </summary>
      [XmlElement(ElementName = "Operator")]
      [SoapElement(ElementName = "Operator")]
      public string gxTpr_Operator
      {
         get { return gxTv_Sdtgxpl_ConditionalStyle_Operator; }
         set { gxTv_Sdtgxpl_ConditionalStyle_Operator = value; }
      }

      [XmlElement(ElementName = "Value1")]
      [SoapElement(ElementName = "Value1")]
      public string gxTpr_Value1
      {
         get { return gxTv_Sdtgxpl_ConditionalStyle_Value1; }
         set { gxTv_Sdtgxpl_ConditionalStyle_Value1 = value; }
      }

      [XmlElement(ElementName = "Value2")]
      [SoapElement(ElementName = "Value2")]
      public string gxTpr_Value2
      {
         get { return gxTv_Sdtgxpl_ConditionalStyle_Value2; }
         set { gxTv_Sdtgxpl_ConditionalStyle_Value2 = value; }
      }

      [XmlElement(ElementName = "Style")]
      [SoapElement(ElementName = "Style")]
      public string gxTpr_Style
      {
         get { return gxTv_Sdtgxpl_ConditionalStyle_Style; }
         set { gxTv_Sdtgxpl_ConditionalStyle_Style = value; }
      }

      /// <summary>
      /// Static, so one table is shared by every instance of this type.
      /// </summary>
      private static Hashtable mapper;
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgxpl_ConditionalStyle_Operator;
      protected string gxTv_Sdtgxpl_ConditionalStyle_Value1;
      protected string gxTv_Sdtgxpl_ConditionalStyle_Value2;
      protected string gxTv_Sdtgxpl_ConditionalStyle_Style;
      protected string sTagName;

      /// <summary>
      /// Empties the four fields and sTagName; the context constructor calls this.
      /// </summary>
      public void initialize()
      {
         gxTv_Sdtgxpl_ConditionalStyle_Operator = "";
         gxTv_Sdtgxpl_ConditionalStyle_Value1 = "";
         gxTv_Sdtgxpl_ConditionalStyle_Value2 = "";
         gxTv_Sdtgxpl_ConditionalStyle_Style = "";
         sTagName = "";
      }
   }
}
