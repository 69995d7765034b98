/*
 * Holds login options (an authentication type name, a remember-user code, a batch flag and a list
 * of property items) and converts them between object form, XML and JSON. There are two XML paths.
 * ToXml and FromXml go through the .NET XmlSerializer, driven by the attributes on the gxTpr_
 * properties. readxml and writexml walk the elements by hand with the GeneXus reader and writer.
 * ToJSON emits the same four values. The nested REST class exposes them through a data contract
 * over an inner instance, which it creates during deserialization if none is set.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml;
using System.Web;
using GeneXus.Metadata;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [Serializable]
   [XmlRoot(ElementName="LoginAdditionalParametersSDT")]
   [XmlType(TypeName="LoginAdditionalParametersSDT" , Namespace="jalnora.security" )]
   [XmlInclude(typeof( SdtPropertySDT ))]
   [XmlSerializerFormatAttribute()]
   public class SdtLoginAdditionalParametersSDT : GxUserType
   {
      /// <summary>
      /// Assigns only the name field and does not set context, so a Properties collection created
      /// later on this instance receives whatever context holds then.
      /// </summary>
      public SdtLoginAdditionalParametersSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename = "";
      }

      /// <summary>
      /// The context is stored before initialize runs so that it is in place for any collection
      /// created afterwards.
      /// </summary>
      public SdtLoginAdditionalParametersSDT( IGxContext context )
      {
         this.context = context;	
         initialize();
      }

      /// <summary>
      /// The table is created on first call and shared by every instance through the static field;
      /// a key with no entry yields null.
      /// </summary>
      public override String JsonMap( String value )
      {
         if ( mapper == null )
         {
            mapper = new System.Collections.Hashtable();
         }
         return (String)(mapper[value]) ;
      }

      /// <summary>
      /// Serializes the whole object into memory. includeHeader decides whether the XML declaration
      /// is written. Binding the empty prefix to sNameSpace makes the elements come out unprefixed
      /// in that namespace.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, String/*GxSimpleCollection<String>*/ name, String sNameSpace)
      {
         String sXMLStrand;
         XmlSerializer xmlSerializer = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
         System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(memoryStream, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = !includeHeader }); 
         System.Xml.Serialization.XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty, sNameSpace);
         xmlSerializer.Serialize(xmlWriter, this, ns);
         // The stream position is at the end after serializing, so it must be rewound or ReadToEnd
         // would return nothing.
         memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader streamReader = new System.IO.StreamReader(memoryStream);
         sXMLStrand = streamReader.ReadToEnd();
         memoryStream.Close();
         return sXMLStrand;
      }

      /// <summary>
      /// Blank or whitespace-only input returns early and leaves every field unchanged.
      /// </summary>
      public override void FromXml( String /*GxSimpleCollection<String>*/ s, String name )
      {
         if ( StringUtil.Trim(s)  == "")
         {
            return;
         }
         SdtLoginAdditionalParametersSDT obj;
         // Deserializes into a separate instance using the fixed "jalnora.security" namespace,
         // whatever name is passed in.
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(),"jalnora.security");
         System.IO.StringReader sr;
         sr = new System.IO.StringReader(s);
         // A document that carries a DTD makes the reader throw, and no resolver is available to
         // fetch external resources.
         System.Xml.XmlReader reader = System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null });
         obj = (SdtLoginAdditionalParametersSDT)serializer.Deserialize(reader);
         sr.Close();
         // The Properties assignment takes over the temporary object's collection reference rather
         // than merging items into the existing list.
         this.gxTpr_Authenticationtypename = obj.gxTpr_Authenticationtypename;
         this.gxTpr_Rememberusertype = obj.gxTpr_Rememberusertype;
         this.gxTpr_Isbatch = obj.gxTpr_Isbatch;
         this.gxTpr_Properties = obj.gxTpr_Properties;
      }

      /// <summary>
      /// Returns a positive value while reading succeeds, and minus the number of passes so far
      /// when a pass matches no known element. For example, an unrecognised element met on the
      /// second pass returns -2 and ends the loop. The loop runs until the reader is back on the
      /// closing tag of the starting element.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,String sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // A simple element has no child content, so the loop is skipped, 1 is returned and the
         // fields keep their values.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            // A node that has the outer tag's name but is a start element (NodeType 1) still
            // continues the loop, so only the matching end tag stops it.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               // Each matching branch advances the reader, so later checks in the same pass look
               // at the next node. Fields that appear in this order can therefore all be consumed
               // in a single pass.
               readOk = 0;
               if ( StringUtil.StrCmp2( oReader.LocalName, "AuthenticationTypeName") )
               {
                  gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "RememberUserType") )
               {
                  // The text is parsed with "." as the decimal separator and then cast to short.
                  gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype = (short)(NumberUtil.Val( oReader.Value, "."));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "isBatch") )
               {
                  // Only the texts "true" and "1" produce true; any other value stores false.
                  gxTv_SdtLoginAdditionalParametersSDT_Isbatch = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0) ||  (StringUtil.StrCmp(oReader.Value, "1")==0) ? 1 : 0)));
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Properties") )
               {
                  // The list is created before reading so that an empty Properties element still
                  // leaves a non-null, empty collection.
                  if ( gxTv_SdtLoginAdditionalParametersSDT_Properties == null )
                  {
                     gxTv_SdtLoginAdditionalParametersSDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL")  ;
                  }
                  if ( oReader.IsSimple == 0 )
                  {
                     // Items are expected as child elements named "Item".
                     GXSoapError = gxTv_SdtLoginAdditionalParametersSDT_Properties.readxmlcollection(oReader, "Properties", "Item");
                  }
                  if ( GXSoapError > 0 )
                  {
                     readOk = 1;
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  // The error text names the outer element and includes the raw XML of the node
                  // that was not recognised.
                  context.sSOAPErrMsg += "Error reading " + sTagName + GeneXus.Utils.StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount * -1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,String sName ,String sNameSpace )
      {
         // Delegates with includeState set to true.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,String sName ,String sNameSpace ,bool sIncludeState)
      {
         // A blank element name or namespace falls back to the defaults of this type.
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
         {
            sName = "LoginAdditionalParametersSDT" ;
         }
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security" ;
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute. The marker is removed so that later comparisons see the bare namespace:
         // "[*:nosend]jalnora.security" becomes "jalnora.security".
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // The name is right-trimmed before writing, so trailing spaces are not sent.
         oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename));
         // Adds xmlns for "jalnora.security" only when the enclosing namespace is different.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Formats the number with width 2 and no decimals, then trims it, so 1 is written as "1".
         oWriter.WriteElement("RememberUserType", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype), 2, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("isBatch", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtLoginAdditionalParametersSDT_Isbatch)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null list writes no Properties element at all; readxml then leaves the field as it
         // was.
         if ( gxTv_SdtLoginAdditionalParametersSDT_Properties != null )
         {
            String sStr = "";
            // When the parent namespace already matches, the marked namespace keeps the collection
            // from repeating xmlns on each item; otherwise the namespace is written explicitly.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sStr = "[*:nosend]jalnora.security";
            }
            else
            {
               sStr = "jalnora.security";
            }
            gxTv_SdtLoginAdditionalParametersSDT_Properties.writexmlcollection(oWriter, "Properties", sStr, "Item", sStr);
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         // Delegates with includeState set to true.
         ToJSON(true) ;
         return  ;
      }

      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("AuthenticationTypeName", gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename, false);
         AddObjectProperty("RememberUserType", gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype, false);
         AddObjectProperty("isBatch", gxTv_SdtLoginAdditionalParametersSDT_Isbatch, false);
         // The field is tested directly instead of through the getter, so serializing does not
         // create an empty list, and a null list is left out of the JSON.
         if (gxTv_SdtLoginAdditionalParametersSDT_Properties != null)
         {
            AddObjectProperty("Properties", gxTv_SdtLoginAdditionalParametersSDT_Properties, false);
         }
         return  ;
      }



      /// <summary>
      /// The element names here match the names used by readxml and writexml, so both XML paths
      /// read and write the same shape.
      /// </summary>
      [  SoapElement( ElementName = "AuthenticationTypeName" )]
      [  XmlElement( ElementName = "AuthenticationTypeName"   )]
      public string gxTpr_Authenticationtypename
      {
         get {
            return gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename ;
         }

         set {
            gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename = (string)(value);
         }

      }

      [  SoapElement( ElementName = "RememberUserType" )]
      [  XmlElement( ElementName = "RememberUserType"   )]
      public short gxTpr_Rememberusertype
      {
         get {
            return gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype ;
         }

         set {
            gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype = (short)(value);
         }

      }

      [  SoapElement( ElementName = "isBatch" )]
      [  XmlElement( ElementName = "isBatch"   )]
      public bool gxTpr_Isbatch
      {
         get {
            return gxTv_SdtLoginAdditionalParametersSDT_Isbatch ;
         }

         set {
            gxTv_SdtLoginAdditionalParametersSDT_Isbatch = (bool)(value);
         }

      }

      /// <summary>
      /// This empty subclass lets XmlSerializer accept items named "PropertySDT" as well as "Item"
      /// inside Properties.
      /// </summary>
      public class gxTv_SdtLoginAdditionalParametersSDT_Properties_SdtPropertySDT_80compatibility : SdtPropertySDT {}
      [  SoapElement( ElementName = "Properties" )]
      [  XmlArray( ElementName = "Properties"  )]
      [  XmlArrayItemAttribute( Type= typeof( SdtPropertySDT ), ElementName= "Item"  , Namespace= "jalnora.security"  , IsNullable=false )]
      [  XmlArrayItemAttribute( Type= typeof( gxTv_SdtLoginAdditionalParametersSDT_Properties_SdtPropertySDT_80compatibility ), ElementName= "PropertySDT"  , Namespace= "jalnora.security"  , IsNullable=false )]
      public GxObjectCollection gxTpr_Properties_GxObjectCollection
      {
         get {
            if ( gxTv_SdtLoginAdditionalParametersSDT_Properties == null )
            {
               gxTv_SdtLoginAdditionalParametersSDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL")  ;
            }
            return (GxObjectCollection)gxTv_SdtLoginAdditionalParametersSDT_Properties ;
         }

         set {
            if ( gxTv_SdtLoginAdditionalParametersSDT_Properties == null )
            {
               gxTv_SdtLoginAdditionalParametersSDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL")  ;
            }
            gxTv_SdtLoginAdditionalParametersSDT_Properties = (GxObjectCollection)(value);
         }

      }

      [ SoapIgnore]
      [XmlIgnore]
      public IGxCollection gxTpr_Properties
      {
         get {
            if ( gxTv_SdtLoginAdditionalParametersSDT_Properties == null )
            {
               gxTv_SdtLoginAdditionalParametersSDT_Properties = new GxObjectCollection( context, "PropertySDT", "jalnora.security", "SdtPropertySDT", "Jalnora.Security.API.MySQL")  ;
            }
            return gxTv_SdtLoginAdditionalParametersSDT_Properties ;
         }

         set {
            gxTv_SdtLoginAdditionalParametersSDT_Properties = value;
         }

      }

		/// <summary>
		/// After this call writexml and ToJSON omit Properties until a getter recreates an empty
		/// list.
		/// </summary>
		public void gxTv_SdtLoginAdditionalParametersSDT_Properties_SetNull()
		{
			gxTv_SdtLoginAdditionalParametersSDT_Properties = null;
			return  ;
		}

      /// <summary>
      /// Reads the field directly, so checking for null does not trigger lazy creation.
      /// </summary>
      public bool gxTv_SdtLoginAdditionalParametersSDT_Properties_IsNull()
      {
         if (  gxTv_SdtLoginAdditionalParametersSDT_Properties == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Clears sTagName along with the name, so readxml starts from an empty tag name.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename = "";
         sTagName = "";
      }

      /// <summary>
      /// Static, so one table is shared across all instances and threads.
      /// </summary>
      private static Hashtable mapper;
      protected short gxTv_SdtLoginAdditionalParametersSDT_Rememberusertype;
      /// <summary>
      /// readOk and nOutParmCount are per-instance scratch values used only during readxml.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtLoginAdditionalParametersSDT_Authenticationtypename;
      protected string sTagName;
      protected bool gxTv_SdtLoginAdditionalParametersSDT_Isbatch;
      /// <summary>
      /// The attribute records the item type of the collection, matching the type name passed when
      /// the collection is created.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtPropertySDT ))]
      protected IGxCollection gxTv_SdtLoginAdditionalParametersSDT_Properties=null ;
   }

   #region Rest interface
   /// <summary>
   /// Wraps an instance for data-contract serialization. The Order values fix the member sequence
   /// as AuthenticationTypeName, RememberUserType, isBatch, Properties.
   /// </summary>
   [DataContract(Name = @"LoginAdditionalParametersSDT", Namespace = "jalnora.security")]
   public class SdtLoginAdditionalParametersSDT_RESTInterface : GxGenericCollectionItem<SdtLoginAdditionalParametersSDT>, IRequiresSessionState
   {
      public SdtLoginAdditionalParametersSDT_RESTInterface( ) : base()
      {	
      }

      public SdtLoginAdditionalParametersSDT_RESTInterface( SdtLoginAdditionalParametersSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember(Name="AuthenticationTypeName", Order=0)]
      public  string gxTpr_Authenticationtypename
      {
         get {
            // Trailing spaces are stripped on output, matching what writexml sends.
            return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename) ;
         }

         set {
            sdt.gxTpr_Authenticationtypename = (string) value;
         }

      }

      [DataMember(Name="RememberUserType", Order=1)]
      public Nullable<short> gxTpr_Rememberusertype
      {
         get {
            return sdt.gxTpr_Rememberusertype ;
         }

         set {
            // A missing or null value is stored as 0.
            sdt.gxTpr_Rememberusertype = (short)(value.HasValue ? value.Value : 0);
         }

      }

      [DataMember(Name="isBatch", Order=2)]
      public bool gxTpr_Isbatch
      {
         get {
            return sdt.gxTpr_Isbatch ;
         }

         set {
            sdt.gxTpr_Isbatch = (bool)(value);
         }

      }

      [DataMember(Name="Properties", Order=3)]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            // Builds a new wrapper on each read. Going through the inner getter creates an empty
            // list if none existed.
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties) ;
         }
         set {
            // Hands the inner instance's collection to the incoming wrapper's LoadCollection, so
            // the inner list is never replaced by a new reference here.
            value.LoadCollection(sdt.gxTpr_Properties);
         }

      }

      #endregion
      #region Sdt
      /// <summary>
      /// Casts the base class's stored item to this type.
      /// </summary>
      public SdtLoginAdditionalParametersSDT sdt
      {
         get {
            return (SdtLoginAdditionalParametersSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before any member is assigned during deserialization, so the property setters above
      /// always have an inner instance to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtLoginAdditionalParametersSDT() ;
         }
      }
      #endregion

   }
   #endregion
}
