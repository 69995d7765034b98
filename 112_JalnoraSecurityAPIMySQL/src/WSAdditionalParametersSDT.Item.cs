/*
 * Holds one id/value pair of strings and moves it between XML, SOAP-style XML and JSON, plus a
 * REST wrapper class that exposes the same two fields. The main class keeps both strings in
 * protected fields. ToXml and FromXml go through XmlSerializer under the "GAM" namespace, while
 * readxml and writexml walk a GeneXus reader or writer element by element. The wrapper forwards
 * every read and write to a wrapped item reached through sdt. readxml writes its errors into
 * context, which among the shown constructors only the context-taking one sets.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Collections;
using System.Web.SessionState;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Security;
using GeneXus.XML;
using GeneXus.Metadata;
namespace Jalnora.Security.API.MySQL
{
   [XmlRoot(ElementName="WSAdditionalParametersSDT.Item" )]
   [XmlType(TypeName =  "WSAdditionalParametersSDT.Item" , Namespace = "GAM" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtWSAdditionalParametersSDT_Item : GxUserType
   {
      /// <summary>
      /// Used by XmlSerializer. It clears both values but, unlike initialize, leaves sTagName
      /// unset.
      /// </summary>
      public SdtWSAdditionalParametersSDT_Item( )
      {
         /* Constructor for serialization */
         gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid = "";

         gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue = "";

      }

      public SdtWSAdditionalParametersSDT_Item( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// The shared table is created empty on first use and the shown code adds no entries to it,
      /// so every lookup here returns null.
      /// </summary>
      public override String JsonMap(String value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (String)mapper[value] ;
      }

      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXML;
         // Mapping the empty prefix to sNameSpace makes the serializer write the elements
         // unprefixed in that default namespace.
         XmlSerializer updater = new XmlSerializer(this.GetType(),sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         XmlWriter writer;
         XmlSerializerNamespaces nsslist;
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = !includeHeader;
         writer = XmlWriter.Create(stream, settings);
         nsslist = new XmlSerializerNamespaces();
         nsslist.Add(string.Empty, sNameSpace );
         updater.Serialize(writer,this, nsslist);
         // The writer leaves the stream position at the end, so the stream is rewound before it is
         // read back as text.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader rdr = new System.IO.StreamReader(stream);
         sXML = rdr.ReadToEnd( );
         stream.Close();
         return sXML ;
      }

      public override void FromXml( string s ,  string name )
      {
         // Input that is empty or only whitespace leaves the current values unchanged.
         if ( s.Trim().Length == 0 )
         {
            return;
         }
         SdtWSAdditionalParametersSDT_Item obj;
         // The namespace is always "GAM", whatever name is passed. A separate instance is
         // deserialized and only its two values are copied onto this one.
         XmlSerializer updater = new XmlSerializer(this.GetType(),"GAM");
         System.IO.StringReader oReader = new System.IO.StringReader(s);
         obj = (SdtWSAdditionalParametersSDT_Item)updater.Deserialize(oReader);
         oReader.Close();
         this.gxTpr_Gamaddparid = obj.gxTpr_Gamaddparid ;
         this.gxTpr_Gamaddparvalue = obj.gxTpr_Gamaddparvalue ;
      }

      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         // A positive result means success. On failure the result is minus the number of loop
         // passes made, so an unknown first child gives -1.
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // A simple (empty) element skips the loop, so the fields stay as they were and 1 is
         // returned.
         if (oReader.IsSimple == 0)
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // Reading goes on until the closing tag of the starting element is reached, or a read
            // returns a non-positive status.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = 0;
               if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParId") )
               {
                  gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "GAMAddParValue") )
               {
                  gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // No known child matched in this pass. The tag and the raw XML are appended to the
               // context message, and the negative status ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine();
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         // A blank element name falls back to the type's own name.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "WSAdditionalParametersSDT.Item";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character "[*:nosend]" marker suppresses xmlns here,
         // and the marker is stripped. For example, "[*:nosend]GAM" becomes "GAM", so the children
         // get no xmlns either.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("GAMAddParId", StringUtil.RTrim( gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid));
         // When the effective namespace is not "GAM", an xmlns="GAM" attribute is written after
         // each child element.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("GAMAddParValue", StringUtil.RTrim( gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // Passes includeState as true, although the shown overload does not read that flag.
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("GAMAddParId", gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid, false);

         AddObjectProperty("GAMAddParValue", gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue, false);
      }

      [  XmlElement( ElementName = "GAMAddParId")]
      [  SoapElement( ElementName = "GAMAddParId" )]
      public string gxTpr_Gamaddparid
      {
         get {
            return gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid ;
         }
         set {
            gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid = value;
         }
      }

      [  SoapElement( ElementName = "GAMAddParValue" )]
      [  XmlElement( ElementName = "GAMAddParValue")]
      public string gxTpr_Gamaddparvalue
      {
         get {
            return gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue ;
         }
         set {
            gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue = value;
         }
      }

      /// <summary>
      /// Resets both values and the tag name read by readxml.
      /// </summary>
      public  void initialize( )
      {
         gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid = "";
         gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue = "";
         sTagName = "";
         return  ;
      }

      /// <summary>
      /// readxml uses this as a per-pass flag and nOutParmCount as the pass counter that feeds its
      /// negative error code.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparid ;
      protected string gxTv_SdtWSAdditionalParametersSDT_Item_Gamaddparvalue ;
      protected String sTagName ;
      /// <summary>
      /// Static, so a single table is shared by every instance.
      /// </summary>
      private static Hashtable mapper;

   }

   /// <summary>
   /// Data-contract view of one item for REST use. It holds no values of its own and stores
   /// everything in the wrapped item.
   /// </summary>
   [DataContract(Name = @"WSAdditionalParametersSDT.Item", Namespace = "GAM")]
   public class SdtWSAdditionalParametersSDT_Item_RESTInterface : GxGenericCollectionItem<SdtWSAdditionalParametersSDT_Item>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtWSAdditionalParametersSDT_Item_RESTInterface() : base()
      {
      }

      public SdtWSAdditionalParametersSDT_Item_RESTInterface( SdtWSAdditionalParametersSDT_Item psdt ) : base(psdt)
      {
      }

      #region Rest interface
      [DataMember(Name = @"GAMAddParId", Order = 0)]
      public  string gxTpr_Gamaddparid
      {
         get {
        	// Trailing blanks are trimmed on read only. The setter stores the value as given, so
        	// the wrapped item keeps any blanks.
        	return StringUtil.RTrim(sdt.gxTpr_Gamaddparid); 
         }

         set {
        	sdt.gxTpr_Gamaddparid = value;
         }

      }

      [DataMember(Name = @"GAMAddParValue", Order = 1)]
      public  string gxTpr_Gamaddparvalue
      {
         get {
        	return StringUtil.RTrim(sdt.gxTpr_Gamaddparvalue); 
         }

         set {
        	sdt.gxTpr_Gamaddparvalue = value;
         }

      }

      #endregion

      /// <summary>
      /// Casts the base class's Sdt to this item type. Assigning a different type would make later
      /// reads throw.
      /// </summary>
      public SdtWSAdditionalParametersSDT_Item sdt
      {
         get {
            return (SdtWSAdditionalParametersSDT_Item )Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before data members are set. Without it, the property setters would write through a
      /// null sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtWSAdditionalParametersSDT_Item() ;
         }
      }

   }

}
