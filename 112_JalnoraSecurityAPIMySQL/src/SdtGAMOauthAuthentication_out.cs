/*
 * Holds an OAuth authentication result (access token, scope, refresh token and user GUID) and
 * moves it to and from XML and JSON. ToXml and FromXml go through the framework XmlSerializer
 * under the jalnora.security namespace, while readxml and writexml walk a GeneXus XML reader or
 * writer element by element, and readxml reports failures in the context's SOAP error message.
 * ToJSON adds the same four values as object properties. The constructor taking a context calls
 * initialize, which sets every string field to empty.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Properties;
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Web.Services.Protocols;
using System.Xml;
using GeneXus.XML;
using System.Xml.Schema;
using System.ServiceModel;
namespace Jalnora.Security.API.MySQL
{
   [XmlType(TypeName =  "GAMOauthAuthentication_out" , Namespace = "jalnora.security" )]
   [XmlRoot(ElementName = "GAMOauthAuthentication_out" )]
   [XmlSerializerFormat]
   [Serializable]
   public class SdtGAMOauthAuthentication_out : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this parameterless constructor; it sets the four value fields to empty
      /// strings and leaves the context unset.
      /// </summary>
      public SdtGAMOauthAuthentication_out( )
      {
         /* Constructor for serialization */
         gxTv_SdtGAMOauthAuthentication_out_Access_token = "";

         gxTv_SdtGAMOauthAuthentication_out_Scope = "";

         gxTv_SdtGAMOauthAuthentication_out_Refresh_token = "";

         gxTv_SdtGAMOauthAuthentication_out_User_guid = "";

      }

      public SdtGAMOauthAuthentication_out( IGxContext context )
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// Shared by every instance and created on the first JsonMap call; nothing in this class adds
      /// entries, so each lookup here returns null.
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
      /// Serializes this object into an in-memory stream and returns it as a string; includeHeader
      /// false omits the XML declaration, and mapping the empty prefix to sNameSpace writes that
      /// namespace as the default instead of under a prefix.
      /// </summary>
      public override string ToXml( bool includeHeader ,  bool includeState ,  string name ,  string sNameSpace )
      {
         XmlSerializer s = new XmlSerializer(this.GetType(), sNameSpace);
         System.IO.MemoryStream stream = new System.IO.MemoryStream();
         XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings() { OmitXmlDeclaration = !includeHeader});
         XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
         ns.Add(String.Empty , sNameSpace );
         s.Serialize(writer, this, ns);
         // Rewinds to the start, since writing left the position at the end and ReadToEnd would
         // otherwise return an empty string.
         stream.Seek(0, System.IO.SeekOrigin.Begin);
         System.IO.StreamReader sr = new System.IO.StreamReader(stream);
         string sXMLStringOutput = sr.ReadToEnd() ;
         stream.Close();
         return sXMLStringOutput ;
      }

      /// <summary>
      /// Parses s into a temporary instance and copies the four values onto this one, so the object
      /// callers hold, with its context, stays the same.
      /// </summary>
      public override void FromXml( string s ,  string name )
      {
         // Empty or whitespace-only input returns early and leaves the current values unchanged.
         if (s.Trim().Length == 0) return;

         SdtGAMOauthAuthentication_out deserialized ;
         XmlSerializer xmlSerializer = new XmlSerializer(this.GetType() , "jalnora.security");
         System.IO.StringReader stringReader = new System.IO.StringReader(s);
         deserialized = (SdtGAMOauthAuthentication_out)(xmlSerializer.Deserialize(stringReader));
         stringReader.Close() ;
         SdtGAMOauthAuthentication_out sdt = this;
         sdt.gxTpr_Access_token = deserialized.gxTpr_Access_token;
         sdt.gxTpr_Scope = deserialized.gxTpr_Scope;
         sdt.gxTpr_Refresh_token = deserialized.gxTpr_Refresh_token;
         sdt.gxTpr_User_guid = deserialized.gxTpr_User_guid;
      }

      /// <summary>
      /// Reads the element the reader is on and takes each recognised child's value; returns 1 when
      /// no children are walked, the last Read result when all goes well, or minus the pass count
      /// when a child is not recognised.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,  string sName )
      {
         short readElements = 1;
         sTagName = oReader.Name ;
         // Only when IsSimple is 0 are child elements walked; otherwise the fields stay as they
         // are and 1 is returned.
         if ( oReader.IsSimple == 0 )
         {
            readElements = oReader.Read() ;
            nOutParmCount = 0 ;
            // Stops at the closing tag of the outer element (same name, not a start node), when
            // Read reports no more input, or when a failure below makes readElements negative.
            while ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 || ( oReader.NodeType == 1 ) ) && ( readElements > 0 ) )
            {
               // readOk records whether any child matched in this pass; the four checks are
               // separate ifs, so after one child matches, the next element the reader lands on
               // can match in the same pass, for example access_token and then scope.
               readOk = 0 ;
               if ( StringUtil.StrCmp2(oReader.LocalName, "access_token") )
               {
                  gxTv_SdtGAMOauthAuthentication_out_Access_token = oReader.Value;
                  if ( readElements > 0 )
                  {
                     readOk = 1 ;
                  }
                  readElements = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "scope") )
               {
                  gxTv_SdtGAMOauthAuthentication_out_Scope = oReader.Value;
                  if ( readElements > 0 )
                  {
                     readOk = 1 ;
                  }
                  readElements = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "refresh_token") )
               {
                  gxTv_SdtGAMOauthAuthentication_out_Refresh_token = oReader.Value;
                  if ( readElements > 0 )
                  {
                     readOk = 1 ;
                  }
                  readElements = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "user_guid") )
               {
                  gxTv_SdtGAMOauthAuthentication_out_User_guid = oReader.Value;
                  if ( readElements > 0 )
                  {
                     readOk = 1 ;
                  }
                  readElements = oReader.Read();
               }
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + "" + StringUtil.NewLine( ) ;
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  // A pass that matched nothing ends the loop by making readElements negative; for
                  // example, an unrecognised element on the third pass yields -3.
                  readElements = (short)(nOutParmCount*-1);
               }
            }
         }
         return readElements ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace )
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,  string sName ,  string sNameSpace ,  bool sIncludeState )
      {
         // A blank element name or namespace falls back to GAMOauthAuthentication_out and
         // jalnora.security.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sName)) )
         {
            sName = "GAMOauthAuthentication_out";
         }
         if ( string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with the 10-character marker [*:nosend] gets no xmlns attribute
         // and is cut down to the rest, for example [*:nosend]jalnora.security becomes
         // jalnora.security, which in turn stops the per-child xmlns attributes below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Values are right-trimmed on output, so trailing spaces never reach the XML.
         oWriter.WriteElement("access_token", StringUtil.RTrim( gxTv_SdtGAMOauthAuthentication_out_Access_token));
         // When the outer namespace differs, each child gets its own xmlns so it stays in
         // jalnora.security.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("scope", StringUtil.RTrim( gxTv_SdtGAMOauthAuthentication_out_Scope));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("refresh_token", StringUtil.RTrim( gxTv_SdtGAMOauthAuthentication_out_Refresh_token));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("user_guid", StringUtil.RTrim( gxTv_SdtGAMOauthAuthentication_out_User_guid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteEndElement();
      }

      public override void ToJSON( )
      {
         ToJSON( true) ;
         return  ;
      }

      /// <summary>
      /// Adds the four values under the same lower-case names used in the XML, in the same order.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("access_token", gxTv_SdtGAMOauthAuthentication_out_Access_token, false);


         AddObjectProperty("scope", gxTv_SdtGAMOauthAuthentication_out_Scope, false);


         AddObjectProperty("refresh_token", gxTv_SdtGAMOauthAuthentication_out_Refresh_token, false);


         AddObjectProperty("user_guid", gxTv_SdtGAMOauthAuthentication_out_User_guid, false);

      }

      [SoapElement(ElementName = "access_token" )]
      [XmlElement(ElementName = "access_token"   )]
      public string gxTpr_Access_token
      {
         get {
            return gxTv_SdtGAMOauthAuthentication_out_Access_token ;
         }

         set {
            gxTv_SdtGAMOauthAuthentication_out_Access_token = value;
         }

      }

      [SoapElement(ElementName = "scope" )]
      [XmlElement(ElementName = "scope"   )]
      public string gxTpr_Scope
      {
         get {
            return gxTv_SdtGAMOauthAuthentication_out_Scope ;
         }

         set {
            gxTv_SdtGAMOauthAuthentication_out_Scope = value;
         }

      }

      [SoapElement(ElementName = "refresh_token" )]
      [XmlElement(ElementName = "refresh_token"   )]
      public string gxTpr_Refresh_token
      {
         get {
            return gxTv_SdtGAMOauthAuthentication_out_Refresh_token ;
         }

         set {
            gxTv_SdtGAMOauthAuthentication_out_Refresh_token = value;
         }

      }

      [SoapElement(ElementName = "user_guid" )]
      [XmlElement(ElementName = "user_guid"   )]
      public string gxTpr_User_guid
      {
         get {
            return gxTv_SdtGAMOauthAuthentication_out_User_guid ;
         }

         set {
            gxTv_SdtGAMOauthAuthentication_out_User_guid = value;
         }

      }

      /// <summary>
      /// Resets the four values and the tag name that readxml uses as its stop marker.
      /// </summary>
      public  void initialize( )
      {
         gxTv_SdtGAMOauthAuthentication_out_Access_token = "";
         gxTv_SdtGAMOauthAuthentication_out_Scope = "";
         gxTv_SdtGAMOauthAuthentication_out_Refresh_token = "";
         gxTv_SdtGAMOauthAuthentication_out_User_guid = "";
         sTagName = "";
      }

      /// <summary>
      /// Per-pass match flag for readxml: 0 until a child element is recognised, then 1.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Number of passes readxml has made over child elements; set to 0 at the start of each call
      /// that walks children.
      /// </summary>
      protected short nOutParmCount;
      protected string gxTv_SdtGAMOauthAuthentication_out_Access_token ;
      protected string gxTv_SdtGAMOauthAuthentication_out_Scope ;
      protected string gxTv_SdtGAMOauthAuthentication_out_Refresh_token ;
      protected string gxTv_SdtGAMOauthAuthentication_out_User_guid ;
      /// <summary>
      /// Name of the element readxml started on; the loop ends at the closing tag with this name.
      /// </summary>
      protected string sTagName;
   }
}
