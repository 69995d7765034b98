/*
 * Holds one authentication-type record made of three strings and two booleans, and converts it to
 * and from XML and JSON. Two XML paths exist: ToXml and FromXml use the .NET XmlSerializer over
 * the attributed gxTpr_ properties, while readxml and writexml walk elements by hand through the
 * GeneXus reader and writer. The second class is a data-contract view for REST that wraps one
 * record and forwards every member to it. readxml writes its error text through context, and only
 * the IGxContext constructor assigns context here.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using GeneXus.Utils;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Storage;
namespace Jalnora.Security.API.MySQL
{
   [XmlSerializerFormat()]
   [XmlRoot(ElementName="AuthenticationTypeSimpleSDT")]
   [XmlType(TypeName="AuthenticationTypeSimpleSDT" , Namespace="")]
   [Serializable]
   public class SdtAuthenticationTypeSimpleSDT : GxUserType
   {
      /// <summary>
      /// Used by serializers. It sets the three strings to empty so they are never null, leaves
      /// both booleans false, and sets neither context nor sTagName.
      /// </summary>
      public SdtAuthenticationTypeSimpleSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtAuthenticationTypeSimpleSDT_Name = "";

         gxTv_SdtAuthenticationTypeSimpleSDT_Description = "";

         gxTv_SdtAuthenticationTypeSimpleSDT_Type = "";

      }

      /// <summary>
      /// Stores the context that readxml uses for error text, then calls initialize, which also
      /// clears sTagName.
      /// </summary>
      public SdtAuthenticationTypeSimpleSDT( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by every instance and created empty on first use. Nothing in this class adds
      /// entries, so JsonMap returns null for any key here.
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

      /// <summary>
      /// Serializes the whole object into a memory stream. includeHeader only controls the XML
      /// declaration; name and includeState are not read. The empty prefix maps to sNameSpace, so
      /// that namespace becomes the default one.
      /// </summary>
      public override String ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         string sXml;
         XmlSerializer ser = new XmlSerializer(this.GetType(), sNameSpace);
         var stringWriter = new System.IO.MemoryStream();
         var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
         var xmlns = new XmlSerializerNamespaces();
         xmlns.Add("", sNameSpace);
         ser.Serialize(writer, this, xmlns);
         // Writing leaves the stream position at the end, so without this rewind ReadToEnd would
         // return an empty string.
         stringWriter.Seek(0, System.IO.SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stringWriter);
         sXml = sr.ReadToEnd();
         stringWriter.Close();
         return sXml;
      }

      /// <summary>
      /// Blank or whitespace-only input returns with the object unchanged. Otherwise a separate
      /// instance is deserialized and its five values are copied onto this one, so this object
      /// keeps its own context.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         if(s.Trim().Length == 0)return;
         SdtAuthenticationTypeSimpleSDT obj;
         XmlSerializer ser = new XmlSerializer(this.GetType());
         StringReader sr = new StringReader(s);
         obj = (SdtAuthenticationTypeSimpleSDT)ser.Deserialize(sr);
         sr.Close();
         SdtAuthenticationTypeSimpleSDT sdt = this;
         sdt.gxTpr_Name = obj.gxTpr_Name;
         sdt.gxTpr_Description = obj.gxTpr_Description;
         sdt.gxTpr_Type = obj.gxTpr_Type;
         sdt.gxTpr_Needusername = obj.gxTpr_Needusername;
         sdt.gxTpr_Redirtoauthenticate = obj.gxTpr_Redirtoauthenticate;
      }

      /// <summary>
      /// Reads the child elements of the element the reader is on. It returns 1 when the element
      /// has no content or when parsing finishes normally, and the reader's non-positive Read
      /// result if the input runs out. When a pass matches none of the five names, it returns minus
      /// the pass count. For example, if the first child is an unknown element, nOutParmCount is 1
      /// and the result is -1, which ends the loop.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short result = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            result = oReader.Read();
            nOutParmCount = 0;
            // Keeps looping until the reader reaches a node named like the opening tag whose
            // NodeType is not 1, or until Read stops returning a positive value.
            while ( ( (StringUtil.StrCmp(oReader.Name, sTagName) != 0) || ( oReader.NodeType == 1 ) ) && ( result > 0 ) )
            {
               // Reset on every pass; any of the five matching blocks sets it back to 1.
               readOk = 0;
               // These checks are sequential ifs, not else-ifs. After one field is read, the next
               // check can take the following element in the same pass, but only when the elements
               // arrive in this order.
               if ( (StringUtil.StrCmp2(oReader.LocalName, "Name")&&(oReader.NodeType!=2)) && (StringUtil.StrCmp(oReader.NamespaceURI, "")==0) )
               {
                  gxTv_SdtAuthenticationTypeSimpleSDT_Name = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( (StringUtil.StrCmp2(oReader.LocalName, "Description")&&(oReader.NodeType!=2)) && (StringUtil.StrCmp(oReader.NamespaceURI, "")==0) )
               {
                  gxTv_SdtAuthenticationTypeSimpleSDT_Description = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( (StringUtil.StrCmp2(oReader.LocalName, "Type")&&(oReader.NodeType!=2)) && (StringUtil.StrCmp(oReader.NamespaceURI, "")==0) )
               {
                  gxTv_SdtAuthenticationTypeSimpleSDT_Type = oReader.Value;
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( (StringUtil.StrCmp2(oReader.LocalName, "NeedUserName")&&(oReader.NodeType!=2)) && (StringUtil.StrCmp(oReader.NamespaceURI, "")==0) )
               {
                  // Only the exact text "true" or "1" yields true; any other value yields false.
                  gxTv_SdtAuthenticationTypeSimpleSDT_Needusername = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               if ( (StringUtil.StrCmp2(oReader.LocalName, "RedirToAuthenticate")&&(oReader.NodeType!=2)) && (StringUtil.StrCmp(oReader.NamespaceURI, "")==0) )
               {
                  gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate = (bool)(StringUtil.StrCmp(oReader.Value, "true")==0||StringUtil.StrCmp(oReader.Value, "1")==0);
                  if ( result > 0 )
                  {
                     readOk = 1;
                  }
                  result = oReader.Read();
               }
               // Counts loop passes so that a failure can report how far parsing got as a negative
               // number.
               nOutParmCount = (short)(nOutParmCount + 1);
               if ( readOk == 0 )
               {
                  // Appends the tag name and the raw XML of the unmatched node to the context's
                  // SOAP error text. The negative result set below then ends the loop.
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  result = (short)(nOutParmCount*-1);
               }
            }
         }
         return result ;
      }

      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // Delegates with sIncludeState true; the four-argument overload never reads that flag.
         writexml(oWriter, sName, sNameSpace, true);
      }
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         // A blank name falls back to the record's own element name.
         if (string.IsNullOrEmpty(StringUtil.RTrim( sName)))
         {
            sName = "AuthenticationTypeSimpleSDT";
         }
         if (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)))
         {
            sNameSpace = "";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that begins with "[*:nosend]" suppresses the xmlns attribute on the root
         // element, and the 10-character prefix is stripped before the checks below. For example,
         // "[*:nosend]urn:x" writes no xmlns on the root but leaves sNameSpace as "urn:x", so
         // every child is still followed by an empty xmlns.
         if (StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0)
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
         sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Strings are written with trailing spaces removed, and the booleans go through
         // BoolToStr. Each child is followed by an empty xmlns attribute whenever the namespace is
         // non-empty.
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtAuthenticationTypeSimpleSDT_Name));
         if (StringUtil.StrCmp(sNameSpace, "") != 0)
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteElement("Description", StringUtil.RTrim( gxTv_SdtAuthenticationTypeSimpleSDT_Description));
         if (StringUtil.StrCmp(sNameSpace, "") != 0)
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteElement("Type", StringUtil.RTrim( gxTv_SdtAuthenticationTypeSimpleSDT_Type));
         if (StringUtil.StrCmp(sNameSpace, "") != 0)
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteElement("NeedUserName", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAuthenticationTypeSimpleSDT_Needusername)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0)
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteElement("RedirToAuthenticate", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate)));
         if (StringUtil.StrCmp(sNameSpace, "") != 0)
         {
            oWriter.WriteAttribute("xmlns", "");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds the five values in a fixed order under the same names the XML uses. includeState is
      /// not read.
      /// </summary>
      public override void ToJSON(bool includeState)
      {
         AddObjectProperty("Name", gxTv_SdtAuthenticationTypeSimpleSDT_Name, false);

         AddObjectProperty("Description", gxTv_SdtAuthenticationTypeSimpleSDT_Description, false);

         AddObjectProperty("Type", gxTv_SdtAuthenticationTypeSimpleSDT_Type, false);

         AddObjectProperty("NeedUserName", gxTv_SdtAuthenticationTypeSimpleSDT_Needusername, false);

         AddObjectProperty("RedirToAuthenticate", gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate, false);
         return  ;
      }
      #endregion

      #region Properties

      [SoapElement(ElementName="Name")]
      [XmlElement(ElementName="Name")]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtAuthenticationTypeSimpleSDT_Name ;
         }

         set {
            gxTv_SdtAuthenticationTypeSimpleSDT_Name = value;
         }

      }

      [SoapElement(ElementName="Description")]
      [XmlElement(ElementName="Description")]
      public string gxTpr_Description
      {
         get {
            return gxTv_SdtAuthenticationTypeSimpleSDT_Description ;
         }

         set {
            gxTv_SdtAuthenticationTypeSimpleSDT_Description = value;
         }

      }

      [SoapElement(ElementName="Type")]
      [XmlElement(ElementName="Type")]
      public string gxTpr_Type
      {
         get {
            return gxTv_SdtAuthenticationTypeSimpleSDT_Type ;
         }

         set {
            gxTv_SdtAuthenticationTypeSimpleSDT_Type = value;
         }

      }

      [SoapElement(ElementName="NeedUserName")]
      [XmlElement(ElementName="NeedUserName")]
      public bool gxTpr_Needusername
      {
         get {
            return gxTv_SdtAuthenticationTypeSimpleSDT_Needusername ;
         }

         set {
            gxTv_SdtAuthenticationTypeSimpleSDT_Needusername = value;
         }

      }

      [SoapElement(ElementName="RedirToAuthenticate")]
      [XmlElement(ElementName="RedirToAuthenticate")]
      public bool gxTpr_Redirtoauthenticate
      {
         get {
            return gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate ;
         }

         set {
            gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate = value;
         }

      }

      #endregion

      /// <summary>
      /// Resets the strings and the parse tag name; the booleans keep their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtAuthenticationTypeSimpleSDT_Name = "";
         gxTv_SdtAuthenticationTypeSimpleSDT_Description = "";
         gxTv_SdtAuthenticationTypeSimpleSDT_Type = "";
         sTagName = "";
         return  ;
      }



      #region Declaration

      /// <summary>
      /// Parse state that readxml writes on the instance itself, so each readxml call overwrites
      /// the values left by the previous one.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      protected string gxTv_SdtAuthenticationTypeSimpleSDT_Name;
      protected string gxTv_SdtAuthenticationTypeSimpleSDT_Description;
      protected string gxTv_SdtAuthenticationTypeSimpleSDT_Type;
      protected string sTagName;
      protected bool gxTv_SdtAuthenticationTypeSimpleSDT_Needusername;
      protected bool gxTv_SdtAuthenticationTypeSimpleSDT_Redirtoauthenticate;
      #endregion
   }

   /// <summary>
   /// Data-contract view of one record. String getters strip trailing spaces while setters store
   /// values as given, and the booleans pass through unchanged. Order fixes the member sequence in
   /// the output.
   /// </summary>
   [DataContract(Name = @"AuthenticationTypeSimpleSDT", Namespace = "")]
   public class SdtAuthenticationTypeSimpleSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeSimpleSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationTypeSimpleSDT_RESTInterface( ) : base()
      {
      }

      public SdtAuthenticationTypeSimpleSDT_RESTInterface( SdtAuthenticationTypeSimpleSDT psdt ) : base(psdt)
      {
      }

      #region Json
      [DataMember(Name="Name", Order=0)]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember(Name="Description", Order=1)]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [DataMember(Name="Type", Order=2)]
      public  string gxTpr_Type
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Type) ;
         }

         set {
            sdt.gxTpr_Type = (string)(value);
         }

      }

      [DataMember(Name="NeedUserName", Order=3)]
      public  bool gxTpr_Needusername
      {
         get {
            return sdt.gxTpr_Needusername ;
         }

         set {
            sdt.gxTpr_Needusername = value;
         }

      }

      [DataMember(Name="RedirToAuthenticate", Order=4)]
      public  bool gxTpr_Redirtoauthenticate
      {
         get {
            return sdt.gxTpr_Redirtoauthenticate ;
         }

         set {
            sdt.gxTpr_Redirtoauthenticate = value;
         }

      }


      #endregion

      #region Json
      /// <summary>
      /// Casts the base item's stored object to this record type; the setter replaces the wrapped
      /// object.
      /// </summary>
      public SdtAuthenticationTypeSimpleSDT sdt
      {
         get {
            return (SdtAuthenticationTypeSimpleSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContract deserialization does not run constructors. Without this hook the property
      /// setters would have no record to write into, so a default record is created when none is
      /// wrapped.
      /// </summary>
      [OnDeserializing]
      void checkSdt(StreamingContext ctx)
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationTypeSimpleSDT() ;
         }
      }


      #endregion
   }
}
