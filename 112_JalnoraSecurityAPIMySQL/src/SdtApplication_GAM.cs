/*
 * Holds one Id string for an Application record and converts it between XML and JSON. ToXml and
 * FromXml use the .NET XmlSerializer, driven by the attributes on the class and on gxTpr_Id.
 * readxml and writexml walk a GeneXus XML reader or writer element by element instead. readxml
 * reports bad input by appending to the context's sSOAPErrMsg, and the context-taking constructor
 * is what stores that context.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using System.Data.SqlClient;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security;
using GeneXus.Encryption ;
using System.Data.Common ;
using System.ServiceModel;
using Jalnora.Security ;



namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat]
   [Serializable]
	[XmlRoot(ElementName="Application")]
	[XmlType(TypeName="Application" , Namespace="" )]
   public class SdtApplication_GAM : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor. This one only empties Id and
      /// stores no context.
      /// </summary>
      public SdtApplication_GAM( )
      {
         /* Constructor for serialization */
         gxTv_SdtApplication_GAM_Id = "";

      }

      /// <summary>
      /// Keeps the context for readxml's error reporting, then resets the fields through
      /// initialize.
      /// </summary>
      public SdtApplication_GAM( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// The table is created on first use and this class never adds entries to it, so the
      /// Hashtable indexer returns null for any key.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value]; ;
      }

      /// <summary>
      /// Serializes into a memory stream and reads it back as text. The namespace is bound to the
      /// empty prefix so elements carry no prefix, and includeHeader decides whether an XML
      /// declaration is written.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String s;
         XmlSerializer xs = new XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream stream = new MemoryStream();
         XmlWriter writer;
         writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = ! includeHeader });
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace );
         xs.Serialize(writer, this, ns);
         // Rewinds so the reader sees the whole document that was just written.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         s = sr.ReadToEnd();
         stream.Close();
         return s;
      }

      /// <summary>
      /// Blank or whitespace-only input leaves the object unchanged. Otherwise a fresh instance is
      /// deserialized and only its Id is copied, so this object keeps its own context.
      /// </summary>
      public override void FromXml( String s, string name)
      {
         if ( s.Trim().Length == 0 )
            return;
         SdtApplication_GAM ob ;
         XmlSerializer xs = new XmlSerializer(this.GetType());
         StringReader stringReader = new StringReader(s);
         ob = (SdtApplication_GAM)xs.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Id = ob.gxTpr_Id;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName  )
      {
         short GXSoapError = 1 ;
         // Remembers the wrapper's name so the loop can recognise its end. A childless element
         // skips the loop and returns 1.
         sTagName = oReader.Name;
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Runs until a node with the wrapper's name appears that is not of type 1, or until
            // Read returns a non-positive status.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = (short)(0);
               // An Id counts only when it is in the empty namespace and its node is not of type
               // 2. Any other child leaves readOk at 0.
               if ( StringUtil.StrCmp2( oReader.LocalName, "Id") && oReader.NodeType != 2 && StringUtil.StrCmp( oReader.NamespaceURI, "") == 0 )
               {
                  gxTv_SdtApplication_GAM_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Error reading " + sTagName + StringUtil.NewLine() ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg+"Message: " + oReader.ReadRawXML();
                  // For example, an unrecognised second child gives nOutParmCount 2 and status -2,
                  // and the negative status also ends the loop.
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml( oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// An empty name or namespace falls back to Application and the empty namespace.
      /// </summary>
      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "Application" ;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "" ;
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the ten-character [*:nosend] marker writes no xmlns on the
         // wrapper and has the marker cut off, so [*:nosend]urn:a becomes urn:a.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_SdtApplication_GAM_Id));
         // When the remaining namespace is not empty, an empty xmlns follows Id, matching the
         // empty namespace declared for the type.
         if ( StringUtil.StrCmp(sNameSpace, "") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      public override void ToJSON( bool includeState )
      {
         // includeState has no effect here; Id is the only property added.
         AddObjectProperty("Id", gxTv_SdtApplication_GAM_Id, false);
         return  ;
      }



      [SoapElement(ElementName="Id" )]
      [XmlElement(ElementName="Id" )]
      public string gxTpr_Id
      {
         get {
            return gxTv_SdtApplication_GAM_Id ;
         }

         set {
            gxTv_SdtApplication_GAM_Id = value;
         }

      }

      public void initialize( )
      {
         gxTv_SdtApplication_GAM_Id = "";
         sTagName = "";
      }

      private static Hashtable mapper;
      /// <summary>
      /// Reset for each child in readxml; it becomes 1 only when that child matched Id.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Counts the children readxml has visited; its negation becomes the error status.
      /// </summary>
      protected short nOutParmCount;
      protected string gxTv_SdtApplication_GAM_Id ;
      protected string sTagName ;
   }

}
