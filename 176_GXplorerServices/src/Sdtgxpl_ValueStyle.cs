/*
 * Holds the style for one value, made of the Value and Style strings and a Propagate flag, and
 * converts it between object form, XML and JSON. ToXml and FromXml go through .NET XmlSerializer
 * using the XmlElement names on the gxTpr_ properties. readxml and writexml step through a GeneXus
 * XML reader and writer one child element at a time. Propagate is a bool in the object and in
 * JSON, and writexml writes it as text. readOk, nOutParmCount and sTagName only carry state during
 * readxml.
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
   [XmlRoot(ElementName = "gxpl_ValueStyle")]
   [XmlType(TypeName = "gxpl_ValueStyle", Namespace = "GXplorerServices")]
   [Serializable]
   [XmlSerializerFormat]
   public class Sdtgxpl_ValueStyle : GxUserType
   {
      /// <summary>
      /// Propagate is not set here, so it starts as false, the bool default; FromXml needs this
      /// parameterless form for XmlSerializer.
      /// </summary>
      public Sdtgxpl_ValueStyle()
      {
         gxTv_Sdtgxpl_ValueStyle_Value = "";
         gxTv_Sdtgxpl_ValueStyle_Style = "";
      }

      /// <summary>
      /// The stored context receives readxml error text, and initialize then empties the strings.
      /// </summary>
      public Sdtgxpl_ValueStyle(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// No entries are added to mapper in this class, so every name maps to null; the table is
      /// created on the first call.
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
      /// Writes the public properties to a memory stream and reads them back as a string; the
      /// declaration appears only if includeHeader is set, and sNameSpace becomes the unprefixed
      /// default namespace.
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
         ns.Add(string.Empty, sNameSpace);
         s.Serialize(xmlWriter, this, ns);
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         streamReader = new System.IO.StreamReader(stream);
         sXml = streamReader.ReadToEnd();
         stream.Close();
         return sXml;
      }

      /// <summary>
      /// Deserializes into a temporary instance with the GXplorerServices namespace and copies
      /// Value, Style and Propagate onto this object; blank input changes nothing.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if (s.Trim().Length == 0) return;
         XmlSerializer deserializer = new XmlSerializer(GetType(), "GXplorerServices");
         System.IO.StringReader sr;
         Sdtgxpl_ValueStyle loDeserialized;
         sr = new System.IO.StringReader(s);
         loDeserialized = (Sdtgxpl_ValueStyle)deserializer.Deserialize(sr);
         sr.Close();
         Sdtgxpl_ValueStyle obj;
         obj = this;
         obj.gxTpr_Value = loDeserialized.gxTpr_Value;
         obj.gxTpr_Style = loDeserialized.gxTpr_Style;
         obj.gxTpr_Propagate = loDeserialized.gxTpr_Propagate;
      }

      /// <summary>
      /// Each pass tests Value, Style and Propagate in that order. The loop stops at the closing
      /// node named sTagName or when a read returns 0 or less. An element that matches none of the
      /// names records the raw XML in context.sSOAPErrMsg and makes the result minus the pass
      /// count.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while (((StringUtil.StrCmp(oReader.Name, sTagName) != 0) || (oReader.NodeType == 1)) && (GXSoapError > 0))
            {
               readOk = 0;
               if (StringUtil.StrCmp2(oReader.LocalName, "Value"))
               {
                  gxTv_Sdtgxpl_ValueStyle_Value = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "Style"))
               {
                  gxTv_Sdtgxpl_ValueStyle_Style = oReader.Value;
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if (StringUtil.StrCmp2(oReader.LocalName, "Propagate"))
               {
                  Sdtgxpl_ValueStyle obj;
                  obj = this;
                  // Only the texts "true" and "1" give true; any other text, such as "false", "0"
                  // or an empty value, gives false.
                  obj.gxTv_Sdtgxpl_ValueStyle_Propagate = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true") == 0) || (StringUtil.StrCmp(oReader.Value, "1") == 0)) ? 1 : 0));
                  if (GXSoapError > 0)
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               // Unknown element: the error is recorded and the negative result ends the loop, so
               // a miss in the second pass returns -2.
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
      /// Writes Value, Style and Propagate as child elements under sName, using gxpl_ValueStyle and
      /// GXplorerServices when sName or sNameSpace is blank.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         if (string.IsNullOrEmpty(StringUtil.RTrim(sName)))
         {
            sName = "gxpl_ValueStyle";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim(sNameSpace)))
         {
            sNameSpace = "GXplorerServices";
         }
         oWriter.WriteStartElement(sName);
         // The [*:nosend] prefix suppresses the outer xmlns attribute and is cut off before the
         // namespace checks that follow each field.
         if (StringUtil.StrCmp(StringUtil.Left(sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right(sNameSpace, (short)(StringUtil.Len(sNameSpace) - 10));
         }
         oWriter.WriteElement("Value", StringUtil.RTrim(gxTv_Sdtgxpl_ValueStyle_Value));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         oWriter.WriteElement("Style", StringUtil.RTrim(gxTv_Sdtgxpl_ValueStyle_Style));
         if (StringUtil.StrCmp(sNameSpace, "GXplorerServices") != 0)
         {
            oWriter.WriteAttribute("xmlns", "GXplorerServices");
         }
         // BoolToStr turns the flag into text so it can be written like the string fields; readxml
         // reads "true" or "1" back as true.
         oWriter.WriteElement("Propagate", StringUtil.RTrim(StringUtil.BoolToStr(gxTv_Sdtgxpl_ValueStyle_Propagate)));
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
         AddObjectProperty("Value", gxTv_Sdtgxpl_ValueStyle_Value, false);

         AddObjectProperty("Style", gxTv_Sdtgxpl_ValueStyle_Style, false);

         // Propagate is added as a bool, not as the text form that writexml writes.
         AddObjectProperty("Propagate", gxTv_Sdtgxpl_ValueStyle_Propagate, false);
      }

      [XmlElement(ElementName = "Value")]
      [SoapElement(ElementName = "Value")]
      public string gxTpr_Value
      {
         get { return gxTv_Sdtgxpl_ValueStyle_Value; }
         set { gxTv_Sdtgxpl_ValueStyle_Value = value; }
      }

      [XmlElement(ElementName = "Style")]
      [SoapElement(ElementName = "Style")]
      public string gxTpr_Style
      {
         get { return gxTv_Sdtgxpl_ValueStyle_Style; }
         set { gxTv_Sdtgxpl_ValueStyle_Style = value; }
      }

      [XmlElement(ElementName = "Propagate")]
      [SoapElement(ElementName = "Propagate")]
      public bool gxTpr_Propagate
      {
         get { return gxTv_Sdtgxpl_ValueStyle_Propagate; }
         set { gxTv_Sdtgxpl_ValueStyle_Propagate = value; }
      }

      /// <summary>
      /// One table is shared by every instance and created by JsonMap on first use.
      /// </summary>
      private static Hashtable mapper;
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_Sdtgxpl_ValueStyle_Value;
      protected string gxTv_Sdtgxpl_ValueStyle_Style;
      protected string sTagName;
      protected bool gxTv_Sdtgxpl_ValueStyle_Propagate;

      /// <summary>
      /// Empties Value, Style and sTagName; Propagate is not changed here.
      /// </summary>
      public void initialize()
      {
         gxTv_Sdtgxpl_ValueStyle_Value = "";
         gxTv_Sdtgxpl_ValueStyle_Style = "";
         sTagName = "";
      }
   }
}
