/*
 * Holds one multi-valued user attribute entry as an Id and a Value string, and converts it to XML
 * in two ways. ToXml and FromXml use the .NET XmlSerializer. readxml and writexml walk a GeneXus
 * reader or writer in namespace GAM, and ToJSON fills the base object's property list. The file
 * also holds the DataContract REST wrapper for the login user record. That wrapper exposes the
 * code, names and email as trimmed strings, bridges the properties and attributes lists through
 * item wrappers, and passes the roles collection through. Every member reads and writes through
 * the wrapped user instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using System.Collections;
using System.Xml;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Http.Server;
using System.Web.Services.Protocols;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The serializer attributes root the XML at GAMWSLoginOutUserAttMVSDT in namespace GAM.
   /// </summary>
   [XmlRoot(ElementName="GAMWSLoginOutUserAttMVSDT")]
   [XmlType(TypeName="GAMWSLoginOutUserAttMVSDT" , Namespace="GAM" )]
   [XmlSerializerFormat]
   [Serializable]
   public class Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT : GxUserType
   {
      /// <summary>
      /// Starts both strings empty and does not set context.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT( )
      {
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id = "";
         gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value = "";
      }

      /// <summary>
      /// Sets context, which readxml uses to append its error text.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// The static table starts empty and nothing here fills it, so the lookup returns null for
      /// any key.
      /// </summary>
      private static Hashtable mapper;
      public override string JsonMap( string value )
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value]; ;
      }

      #endregion

      /// <summary>
      /// The given namespace becomes the default one, and the XML declaration is omitted unless
      /// includeHeader is true.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace  )
      {
         string value ;
         XmlSerializer serializer = new XmlSerializer( this.GetType(), sNameSpace );
         MemoryStream memStream = new MemoryStream();
         XmlWriterSettings  setting = new XmlWriterSettings();
         setting.OmitXmlDeclaration = !includeHeader;
         XmlWriter writer = XmlWriter.Create(memStream, setting);
         XmlSerializerNamespaces xNamespaces = new XmlSerializerNamespaces();
         xNamespaces.Add( string.Empty, sNameSpace);
         serializer.Serialize( writer , this, xNamespaces);
         // Rewinds the stream that the serializer filled, so the reader starts from the first
         // byte.
         memStream.Seek(0, SeekOrigin.Begin);
         StreamReader streamReader = new StreamReader(memStream);
         value = streamReader.ReadToEnd();
         memStream.Close();
         return value ;
      }

      /// <summary>
      /// Blank input leaves the entry unchanged; otherwise it parses a separate instance in
      /// namespace GAM and copies Id and Value into this one.
      /// </summary>
      public override void FromXml(string s, string name)
      {
	 if ( s.Trim().Length == 0 )
              return ;
         Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT sdt;
         XmlSerializer ser = new XmlSerializer(this.GetType(), "GAM");
         StringReader stringReader = new StringReader( s);
         sdt = (Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT) ser.Deserialize(stringReader);
         stringReader.Close();
         this.gxTpr_Id = (string)(sdt.gxTpr_Id);
         this.gxTpr_Value = (string)(sdt.gxTpr_Value);
      }

      /// <summary>
      /// Reads children until the closing tag named like the opening one, and returns a positive
      /// value on success. An element such as &lt;Id&gt;a&lt;/Id&gt;&lt;Value&gt;b&lt;/Value&gt; is
      /// consumed in one pass, because the two checks run in sequence.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GXSoapError = 1;
         sTagName = oReader.Name;
         // A self-closing element returns 1 and keeps the current values.
         if ( oReader.IsSimple == 0 )
         {
            GXSoapError = oReader.Read();
            nOutParmCount = 0;
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GXSoapError > 0 ) )
            {
               readOk = (short)(0);
               if ( StringUtil.StrCmp2( oReader.LocalName, "Id") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               if ( StringUtil.StrCmp2( oReader.LocalName, "Value") && ( oReader.NodeType != 2 ) && ( StringUtil.StrCmp(oReader.NamespaceURI, "GAM") == 0 ) )
               {
                  gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value = oReader.Value;
                  if ( GXSoapError > 0 )
                  {
                     readOk = (short)(1);
                  }
                  GXSoapError = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               // A pass that matches neither child appends the raw XML to the context's SOAP error
               // text and returns the pass count negated, so an unknown first child gives -1.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) + "Message: " + oReader.ReadRawXML();
                  GXSoapError = (short)(nOutParmCount*-1);
               }
            }
         }
         return GXSoapError ;
      }

      public override void writexml(    GeneXus.XML.GXXMLWriter oWriter ,
                                        string sName ,
                                        string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// An empty or blank name falls back to GAMWSLoginOutUserAttMVSDT, and an empty or blank
      /// namespace falls back to GAM.
      /// </summary>
      public override void writexml(    GeneXus.XML.GXXMLWriter oWriter ,
                                        string sName ,
                                        string sNameSpace ,
                                        bool sIncludeState  )
      {
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMWSLoginOutUserAttMVSDT";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "GAM";
         }
         oWriter.WriteStartElement(sName);
         // The "[*:nosend]" prefix suppresses the xmlns declaration when the parent already
         // carries it, and the remaining namespace is used for the checks below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         oWriter.WriteElement("Id", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id));
         // The child gets an xmlns attribute of GAM only when the container's namespace is not
         // GAM.
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteElement("Value", StringUtil.RTrim( gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value));
         if ( StringUtil.StrCmp(sNameSpace, "GAM") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "GAM");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds both strings whatever their content, and the includeState flag is not read.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Id", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id, false);
         AddObjectProperty("Value", gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value, false);
         return;
      }
	
	[SoapElement(ElementName="Id")]
	[XmlElement(ElementName="Id", Namespace="GAM")]
	public string gxTpr_Id
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id = (string)(value);
	   }
	}

	
	[SoapElement(ElementName="Value")]
	[XmlElement(ElementName="Value", Namespace="GAM")]
	public string gxTpr_Value
	{
	   // Simple property set wrappers
	   get {
	      return gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value ;
	   }
	   set {
	      gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value = (string)(value);
	   }
	}

   #region Initialization

   /// <summary>
   /// Called by the context constructor; it empties both values and the tag name used by readxml.
   /// </summary>
   public void initialize( )
      {
      gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id = "";
      gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value = "";
      sTagName = "";
      return  ;
   }
   #endregion

   #region Declaration
   protected short readOk;
   protected short nOutParmCount;
   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Id ;
   protected string gxTv_Sdtgamwslogin_v20GAMWSLoginOutUserAttMVSDT_Value ;
   protected string sTagName;
   #endregion
}
}
namespace Jalnora.Security.API.MySQL
{
    /// <summary>
    /// REST view of the login user record; each member forwards to the user instance held in sdt.
    /// </summary>
    [DataContract(Name="gamwslogin_v20GAMWSLoginOutUserSDT", Namespace="GAM")]
   public class Sdtgamwslogin_v20GAMWSLoginOutUserSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v20GAMWSLoginOutUserSDT>, System.Web.SessionState.IRequiresSessionState
   {	
      public Sdtgamwslogin_v20GAMWSLoginOutUserSDT_RESTInterface( ) : base()
      {	
      }

      public Sdtgamwslogin_v20GAMWSLoginOutUserSDT_RESTInterface( Sdtgamwslogin_v20GAMWSLoginOutUserSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      /// <summary>
      /// String members return the stored text with trailing spaces trimmed and store incoming text
      /// as given.
      /// </summary>
      [DataMember(Name="Code", Order=0)] 
      public  string gxTpr_Code
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Code) ;
         }
         set { 
            sdt.gxTpr_Code = value;
         }
      }

      [DataMember(Name="FirstName", Order=1)] 
      public  string gxTpr_Firstname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Firstname) ;
         }
         set { 
            sdt.gxTpr_Firstname = value;
         }
      }

      [DataMember(Name="LastName", Order=2)] 
      public  string gxTpr_Lastname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Lastname) ;
         }
         set { 
            sdt.gxTpr_Lastname = value;
         }
      }

      [DataMember(Name="Email", Order=3)] 
      public  string gxTpr_Email
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Email) ;
         }
         set { 
            sdt.gxTpr_Email = value;
         }
      }

      /// <summary>
      /// Reading builds a new collection of item wrappers over the user's properties, and writing
      /// loads the incoming items into the user's existing list through LoadCollection.
      /// </summary>
      [DataMember(Name="Properties", Order=4)]
      public GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_RESTInterface> gxTpr_Properties
      {
         get {
             return new  GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserPropSDT_RESTInterface>(sdt.gxTpr_Properties);
         }
         set { 
            value.LoadCollection(sdt.gxTpr_Properties);
         }
      }
      /// <summary>
      /// The attributes list is bridged the same way as the properties, through its own item
      /// wrapper type.
      /// </summary>
      [DataMember(Name="Attributes", Order=5)]
      public GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_RESTInterface> gxTpr_Attributes
      {
         get {
             return new  GxGenericCollection<Jalnora.Security.API.MySQL.Sdtgamwslogin_v20GAMWSLoginOutUserAttSDT_RESTInterface>(sdt.gxTpr_Attributes);
         }
         set { 
            value.LoadCollection(sdt.gxTpr_Attributes);
         }
      }
      /// <summary>
      /// Passes the user's roles collection through with only a cast, so reads and writes act on
      /// the same collection object.
      /// </summary>
      [DataMember(Name="Roles", Order=6)]
      public GxSimpleCollection gxTpr_Roles
      {
         get {
             return (GxSimpleCollection) sdt.gxTpr_Roles;
         }
         set {
             sdt.gxTpr_Roles = value;
         }
      }
#endregion
      /// <summary>
      /// Typed access to the user instance stored by the generic base class.
      /// </summary>
      public Sdtgamwslogin_v20GAMWSLoginOutUserSDT sdt
      {
         get {
            return (Sdtgamwslogin_v20GAMWSLoginOutUserSDT)Sdt ;
         }
         set { 
            Sdt = value;
         }
      }
      /// <summary>
      /// The DataContract serializer skips constructors, so this creates an empty user before the
      /// member setters and LoadCollection calls need it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v20GAMWSLoginOutUserSDT() ;
         }
      }
   }
}
