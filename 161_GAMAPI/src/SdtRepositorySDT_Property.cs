/*
 * Holds one Id/Value string pair and moves it in and out of XML and JSON. Four routes share the
 * two backing fields. ToXml and FromXml use the framework XmlSerializer over the public gxTpr_
 * properties. readxml and writexml walk elements with the GeneXus reader and writer. ToJSON adds
 * both strings as object properties. The constructor that takes a context stores it so readxml can
 * append parse errors to it. readOk, nOutParmCount and sTagName are scratch state used only by
 * readxml.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;

namespace GAM.API
{
   [XmlRoot(ElementName="RepositorySDT.Property")]
   [XmlType(TypeName="RepositorySDT.Property" , Namespace="GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtRepositorySDT_Property : GxUserType
   {
      /// <summary>
      /// XmlSerializer builds instances through this parameterless form, for example the temporary
      /// object in FromXml; only the two values are set to empty here.
      /// </summary>
      public SdtRepositorySDT_Property( )
      {
         /* Constructor for serialization */
         gxTv_SdtRepositorySDT_Property_Id = "";

         gxTv_SdtRepositorySDT_Property_Value = "";

      }

      public SdtRepositorySDT_Property( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Shared by all instances and created on the first JsonMap call; nothing here adds entries,
      /// so the Hashtable indexer returns null for every key.
      /// </summary>
      static System.Collections.Hashtable mapper;
      public override string JsonMap( string value )
      {
         if (mapper == null)
         {
            mapper = new System.Collections.Hashtable();
         }
         return (string)mapper[value];
      }

      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string metadata = String.Empty;
         // The caller's namespace becomes the default namespace and is bound to an empty prefix
         // below, so elements are written without a prefix.
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.Xml.XmlWriterSettings writerSettings = new System.Xml.XmlWriterSettings();
         // With includeHeader false, the output starts directly at the root element, with no XML
         // declaration.
         writerSettings.OmitXmlDeclaration = !includeHeader;
         System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, writerSettings);
         System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         ns.Add(string.Empty, sNameSpace);
         serializer.Serialize(xmlWriter, this, ns);
         // The writer leaves the stream at its end, so it is rewound before reading; without this,
         // ReadToEnd would return an empty string.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
         metadata = streamReader.ReadToEnd();
         memoryStream.Close();
         return metadata;
      }

      public override void FromXml( string s ,  string name )
      {
         // Empty or whitespace-only input returns early and leaves the current values untouched.
         if ( s.Trim().Length == 0 )
            return ;
         // The GAM namespace is always expected, whatever the name argument holds.
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(GetType(),"GAM");
         System.IO.StringReader memoryStream = new System.IO.StringReader(s);
         SdtRepositorySDT_Property metadata = (SdtRepositorySDT_Property)serializer.Deserialize(memoryStream);
         memoryStream.Close();
         // Deserialize returns a new object, so its two values are copied onto this instance.
         this.gxTpr_Id = metadata.gxTpr_Id;
         this.gxTpr_Value = metadata.gxTpr_Value;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         short GXSoapError = 1;
         // The opening tag name is kept so the loop can stop at the matching closing node.
         sTagName = oReader.Name;
         // A simple element skips the loop and returns 1, leaving both values as they were.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Loops until it reaches a node with the starting tag name that is not of node type 1,
            // or until GXSoapError drops to zero or below.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               // Id and Value are tested one after the other in the same pass, so an Id followed
               // directly by a Value is consumed in one iteration; matching is on the local name
               // only.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Id") )
               {
                  gxTv_SdtRepositorySDT_Property_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Value") )
               {
                  gxTv_SdtRepositorySDT_Property_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // When no known child matched in this pass, the tag name and the raw XML of the
               // node are appended to the context message. The code becomes minus the pass count,
               // so an unknown element on the third pass returns -3 and ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine();
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         this.writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {

         // A blank or whitespace-only name falls back to RepositorySDT.Property.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "RepositorySDT.Property";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker [*:nosend] writes no xmlns on the
         // outer element and loses the marker. For example, [*:nosend]GAM becomes GAM, which also
         // suppresses the per-child attributes below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed, so trailing spaces never reach the XML.
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtRepositorySDT_Property_Id));
         // When the outer namespace is not GAM, an xmlns attribute of GAM is written right after
         // each child element.
         if ( StringUtil.StrCmp(sNameSpace,"GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_SdtRepositorySDT_Property_Value));
         if ( StringUtil.StrCmp(sNameSpace,"GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }
      public override void ToJSON( )
      {
         ToJSON(true) ;
      }

      public override void ToJSON(bool includeState)
      {
         // Both values go out untrimmed, unlike in writexml.
         AddObjectProperty("Id", gxTv_SdtRepositorySDT_Property_Id, false);
         AddObjectProperty("Value", gxTv_SdtRepositorySDT_Property_Value, false);
      }

      #region Properties
      [SoapElement(ElementName="Id")]
      [XmlElement(ElementName="Id")]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtRepositorySDT_Property_Id;
         }

         set {
            gxTv_SdtRepositorySDT_Property_Id = value;
         }
      }
      [SoapElement(ElementName="Value")]
      [XmlElement(ElementName="Value")]
      public string gxTpr_Value
      {
         get {
            return gxTv_SdtRepositorySDT_Property_Value;
         }

         set {
            gxTv_SdtRepositorySDT_Property_Value = value;
         }
      }
      #endregion

      public void initialize( )
      {
         gxTv_SdtRepositorySDT_Property_Id = "";
         gxTv_SdtRepositorySDT_Property_Value = "";
         sTagName = "";
         return  ;
      }

      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtRepositorySDT_Property_Id ;
      protected string sTagName;
      protected string gxTv_SdtRepositorySDT_Property_Value ;
   }
}
