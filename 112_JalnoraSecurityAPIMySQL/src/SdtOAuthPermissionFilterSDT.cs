/*
 * A data carrier for OAuth permission filter criteria: thirteen text fields (user, client
 * application, permission and scope details), a ShowRevoked flag, and Start and Limit integers.
 * The class converts these values to and from three formats. ToXml and FromXml use the .NET
 * XmlSerializer, driven by the XmlElement names on the gxTpr_ properties. readxml and writexml
 * walk elements one by one through the GeneXus XML reader and writer. ToJSON adds each value to
 * the GxUserType base under the same names. Any of these paths can fill an instance, so one format
 * can be read and another written; readxml also reports errors through the context passed to the
 * second constructor.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.XML;
using System.Xml.Schema;
using GeneXus.Data;
using System.Data.SqlClient;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// XmlRoot and XmlType give the XmlSerializer its root element name and the "jalnora.security"
   /// type namespace. XmlSerializerFormat lets WCF-style services that use this type serialize it
   /// with XmlSerializer.
   /// </summary>
   [XmlRoot(ElementName="OAuthPermissionFilterSDT")]
   [XmlType(TypeName="OAuthPermissionFilterSDT", Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtOAuthPermissionFilterSDT : GxUserType
   {
      /// <summary>
      /// XmlSerializer needs this public parameterless constructor to create instances. It sets
      /// every string to "" and leaves ShowRevoked false and Start and Limit 0. The context stays
      /// unset, so this instance has no context to report readxml errors to.
      /// </summary>
      public SdtOAuthPermissionFilterSDT( )
      {
         /* Constructor for serialization */
         gxTv_SdtOAuthPermissionFilterSDT_Code = "";

         gxTv_SdtOAuthPermissionFilterSDT_Userguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Username = "";

         gxTv_SdtOAuthPermissionFilterSDT_Useremail = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionname = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram = "";

         gxTv_SdtOAuthPermissionFilterSDT_Scope = "";

      }

      /// <summary>
      /// Stores the context that readxml later uses for its SOAP error messages, then calls
      /// initialize to clear the text fields.
      /// </summary>
      public SdtOAuthPermissionFilterSDT(IGxContext context)
      {
         this.context = context;
         initialize();
      }

      #region Json
      /// <summary>
      /// One static table shared by every instance of this type and created on the first JsonMap
      /// call.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Maps a JSON property name to another name through the static table. Nothing in this class
      /// adds entries, so the lookup finds no key and returns null for every value.
      /// </summary>
      public override String JsonMap(String value)
      {
         if (mapper == null)
         {
            mapper = new Hashtable();
         }
         // The Hashtable indexer returns null for a missing key instead of throwing, so the cast
         // yields a null string.
         return (String)mapper[value]; ;
      }

      #endregion

      #region Xml Serialize

      /// <summary>
      /// Serializes the whole object with XmlSerializer into a memory stream and returns it as a
      /// string. The element names come from the XmlElement attributes on the properties, and
      /// sNameSpace becomes the default namespace.
      /// </summary>
      public override string ToXml(bool includeHeader, bool includeState, string name, string sNameSpace)
      {
         String sXml;
         XmlSerializer s1 = new XmlSerializer(this.GetType(), sNameSpace);

         MemoryStream stream = new MemoryStream();
         // With includeHeader false, the writer omits the "<?xml ...?>" declaration, so the result
         // can be embedded inside another document.
         XmlWriter w1 = XmlWriter.Create(stream, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader });
         XmlSerializerNamespaces ns1 = new XmlSerializerNamespaces();
         // Binding the empty prefix to sNameSpace makes it the default xmlns, so elements are
         // written without a prefix.
         ns1.Add(String.Empty, sNameSpace);
         s1.Serialize(w1, this, ns1);
         // The serializer leaves the stream positioned at its end. Without rewinding, ReadToEnd
         // would return an empty string.
         stream.Seek(0, SeekOrigin.Begin);
         StreamReader sr = new StreamReader(stream);
         sXml = sr.ReadToEnd();
         stream.Close();
         return sXml;
      }

      /// <summary>
      /// Deserializes into a temporary instance and copies all sixteen properties onto this one, so
      /// this object is updated in place. Any element missing from the input arrives as the default
      /// set by the parameterless constructor ("" for text, false, 0) and overwrites the current
      /// value. For example, XML that only contains &lt;Limit&gt;10&lt;/Limit&gt; clears Code and
      /// sets Start to 0.
      /// </summary>
      public override void FromXml(string s, string name)
      {
         // Empty or whitespace-only input returns at once and leaves every current value as it
         // was, unlike input with missing elements, which resets them.
         if (s.Trim().Length == 0) return;
         SdtOAuthPermissionFilterSDT deserialized;
         // The namespace here is fixed to "jalnora.security", unlike ToXml, which uses whatever
         // namespace the caller passes; input in another namespace will not map onto these
         // properties.
         XmlSerializer deserializer = new XmlSerializer(this.GetType(), "jalnora.security");
         StringReader reader = new StringReader(s);
         // A malformed document or a root element that does not match the XmlRoot name makes
         // Deserialize throw InvalidOperationException, and no field is changed.
         deserialized = (SdtOAuthPermissionFilterSDT)deserializer.Deserialize(reader);

         reader.Close();

         this.gxTpr_Code = deserialized.gxTpr_Code;
         this.gxTpr_Userguid = deserialized.gxTpr_Userguid;
         this.gxTpr_Username = deserialized.gxTpr_Username;
         this.gxTpr_Useremail = deserialized.gxTpr_Useremail;
         this.gxTpr_Clientapplicationid = deserialized.gxTpr_Clientapplicationid;
         this.gxTpr_Clientapplicationguid = deserialized.gxTpr_Clientapplicationguid;
         this.gxTpr_Clientapplicationname = deserialized.gxTpr_Clientapplicationname;
         this.gxTpr_Clientapplicationdescription = deserialized.gxTpr_Clientapplicationdescription;
         this.gxTpr_Permissionguid = deserialized.gxTpr_Permissionguid;
         this.gxTpr_Permissionname = deserialized.gxTpr_Permissionname;
         this.gxTpr_Permissiondescription = deserialized.gxTpr_Permissiondescription;
         this.gxTpr_Permissionprogram = deserialized.gxTpr_Permissionprogram;
         this.gxTpr_Scope = deserialized.gxTpr_Scope;
         this.gxTpr_Showrevoked = deserialized.gxTpr_Showrevoked;
         this.gxTpr_Start = deserialized.gxTpr_Start;
         this.gxTpr_Limit = deserialized.gxTpr_Limit;
      }
     
      #endregion
      #region Xml
      /// <summary>
      /// Reads the element the reader is positioned on, filling fields from its children by local
      /// name. It returns a positive value on success, 1 if the element is empty, or a negative
      /// number if a child is not recognised. Fields that have no child element keep their previous
      /// values, so a partial document updates only what it contains.
      /// </summary>
      public override short readxml(GeneXus.XML.GXXMLReader oReader, string sName)
      {
         short RETURN_VALUE = 1;
         // The container's name is remembered so the loop can tell when it reaches the matching
         // end tag.
         sTagName = oReader.Name;
         // An empty element such as <OAuthPermissionFilterSDT/> skips the loop, and the method
         // returns 1 without touching any field.
         if ( oReader.IsSimple == 0 )
         {
            RETURN_VALUE = oReader.Read();
            nOutParmCount = 0;
            // The loop runs until it reaches the container's end tag; NodeType 1 (element start)
            // keeps it going when a child has the same name. It also stops when a Read returns
            // zero or less, at end of input or on error.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( RETURN_VALUE > 0 ) )
            {
               readOk = 0;
               // The checks run in sequence, not as else-ifs. Each match reads forward, so the
               // next check sees the following element, and a document in the written order (Code,
               // UserGUID, …) can fill several fields in one pass. A child that comes before an
               // earlier-checked name is picked up on the next pass.
               if ( StringUtil.StrCmp2(oReader.LocalName, "Code") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Code = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               // readOk is set from the result of the previous Read, before this branch advances
               // the reader. A branch therefore counts as a success if the reader was still valid
               // when it arrived there.
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserGUID") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Userguid = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserName") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Username = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "UserEmail") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Useremail = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientApplicationId") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientApplicationGUID") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientApplicationName") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "ClientApplicationDescription") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionGUID") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Permissionguid = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionName") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Permissionname = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionDescription") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "PermissionProgram") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Scope") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Scope = oReader.Value;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               // Only the exact text "true" or "1" sets the flag; any other value, including an
               // empty element, makes it false.
               if ( StringUtil.StrCmp2(oReader.LocalName, "ShowRevoked") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Showrevoked = StringUtil.StrCmp(oReader.Value, "true") == 0 || StringUtil.StrCmp(oReader.Value, "1")  == 0;
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Start") )
               {
                  // The text is parsed with "." as the decimal separator, and the decimal is cast
                  // to int, which truncates toward zero. For example, "25" gives 25 and "2.7"
                  // gives 2.
                  gxTv_SdtOAuthPermissionFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               if ( StringUtil.StrCmp2(oReader.LocalName, "Limit") )
               {
                  gxTv_SdtOAuthPermissionFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( RETURN_VALUE > 0 )
                  {
                     readOk = 1;
                  }
                  RETURN_VALUE = oReader.Read();
               }
               // nOutParmCount counts passes through the loop, not fields read. One pass can
               // consume several consecutive children.
               nOutParmCount = (short)(nOutParmCount+1);
               // When no check in a pass matched, the element name and the raw XML at the current
               // position are appended to the context's SOAP error message. The return value
               // becomes minus the pass count, for example -3 if the third pass failed, which also
               // ends the loop.
               if ( readOk == 0 )
               {
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Error reading " + sTagName + StringUtil.NewLine( );
                  context.sSOAPErrMsg = context.sSOAPErrMsg + "Message: " + oReader.ReadRawXML();
                  RETURN_VALUE = (short)(nOutParmCount*-1);
               }
            }
         }
         // A positive result is the last Read's status; a negative one is the failing pass number,
         // negated.
         return RETURN_VALUE ;
      }

      /// <summary>
      /// Writes with state included; the four-argument overload holds the logic.
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         writexml(oWriter, sName, sNameSpace, true);
      }

      /// <summary>
      /// Writes the object as one element with sixteen children in a fixed order, the same order
      /// readxml checks them in. A blank name or namespace falls back to "OAuthPermissionFilterSDT"
      /// and "jalnora.security".
      /// </summary>
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace, bool sIncludeState)
      {
         // RTrim makes a name of only spaces count as blank, so the default is used.
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sName)) )
         {
            sName = "OAuthPermissionFilterSDT";
         }
         if ( String.IsNullOrEmpty( StringUtil.RTrim( sNameSpace)) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace starting with "[*:nosend]" means the container gets no xmlns attribute. The
         // marker is removed so the namespace comparisons below use the real namespace.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            // The prefix is exactly 10 characters, so "[*:nosend]jalnora.security" leaves
            // "jalnora.security".
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // Text values are written with trailing spaces removed: "abc  " is written as "abc",
         // while leading spaces stay.
         oWriter.WriteElement("Code", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Code));
         // When the container namespace differs from "jalnora.security", each child carries its
         // own xmlns attribute so it still lands in the type's namespace.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserGUID", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Userguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserName", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Username));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("UserEmail", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Useremail));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientApplicationId", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientApplicationGUID", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientApplicationName", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ClientApplicationDescription", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("PermissionGUID", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Permissionguid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("PermissionName", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Permissionname));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("PermissionDescription", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("PermissionProgram", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Scope", StringUtil.RTrim( gxTv_SdtOAuthPermissionFilterSDT_Scope));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // The flag is converted to text by BoolToStr before writing. readxml accepts only "true"
         // or "1" back as true.
         oWriter.WriteElement("ShowRevoked", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtOAuthPermissionFilterSDT_Showrevoked)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Str formats the number right-aligned in six characters with no decimals, and Trim
         // removes the padding. For example, 25 becomes "    25" and is written as "25".
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtOAuthPermissionFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtOAuthPermissionFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Closes the container element opened at the start, after all sixteen children.
         oWriter.WriteEndElement();
      }

      #endregion

      
      #region Json
      /// <summary>
      /// Builds the JSON form with state included, through the one-argument overload.
      /// </summary>
      override public void ToJSON()
      {
         ToJSON(true) ;
         return;
      }

      /// <summary>
      /// Adds each value to the base object's JSON properties under the same names writexml uses,
      /// in the same order. Strings are added untrimmed, and the bool and ints keep their native
      /// types.
      /// </summary>
      override public void ToJSON(bool includeState)
      {
         AddObjectProperty("Code", gxTv_SdtOAuthPermissionFilterSDT_Code, false);
         AddObjectProperty("UserGUID", gxTv_SdtOAuthPermissionFilterSDT_Userguid, false);
         AddObjectProperty("UserName", gxTv_SdtOAuthPermissionFilterSDT_Username, false);
         AddObjectProperty("UserEmail", gxTv_SdtOAuthPermissionFilterSDT_Useremail, false);
         AddObjectProperty("ClientApplicationId", gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid, false);
         AddObjectProperty("ClientApplicationGUID", gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid, false);
         AddObjectProperty("ClientApplicationName", gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname, false);
         AddObjectProperty("ClientApplicationDescription", gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription, false);
         AddObjectProperty("PermissionGUID", gxTv_SdtOAuthPermissionFilterSDT_Permissionguid, false);
         AddObjectProperty("PermissionName", gxTv_SdtOAuthPermissionFilterSDT_Permissionname, false);
         AddObjectProperty("PermissionDescription", gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription, false);
         AddObjectProperty("PermissionProgram", gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram, false);
         AddObjectProperty("Scope", gxTv_SdtOAuthPermissionFilterSDT_Scope, false);
         AddObjectProperty("ShowRevoked", gxTv_SdtOAuthPermissionFilterSDT_Showrevoked, false);
         AddObjectProperty("Start", gxTv_SdtOAuthPermissionFilterSDT_Start, false);
         AddObjectProperty("Limit", gxTv_SdtOAuthPermissionFilterSDT_Limit, false);
         return;
      }
      #endregion

      #region Properties

      /// <summary>
      /// Each gxTpr_ property is the name XmlSerializer, SOAP and the FromXml copy see. The getter
      /// and setter read and write the backing field directly, with no checks, and the XmlElement
      /// name sets the element name in ToXml.
      /// </summary>
      [SoapElement(ElementName="Code" )]
      [XmlElement(ElementName="Code" )]
      public string gxTpr_Code
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Code; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Code = (string)(value);
         }

      }

      [SoapElement(ElementName="UserGUID" )]
      [XmlElement(ElementName="UserGUID" )]
      public string gxTpr_Userguid
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Userguid; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Userguid = (string)(value);
         }

      }

      [SoapElement(ElementName="UserName" )]
      [XmlElement(ElementName="UserName" )]
      public string gxTpr_Username
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Username; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Username = (string)(value);
         }

      }

      [SoapElement(ElementName="UserEmail" )]
      [XmlElement(ElementName="UserEmail" )]
      public string gxTpr_Useremail
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Useremail; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Useremail = (string)(value);
         }

      }

      [SoapElement(ElementName="ClientApplicationId" )]
      [XmlElement(ElementName="ClientApplicationId" )]
      public string gxTpr_Clientapplicationid
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid = (string)(value);
         }

      }

      [SoapElement(ElementName="ClientApplicationGUID" )]
      [XmlElement(ElementName="ClientApplicationGUID" )]
      public string gxTpr_Clientapplicationguid
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid = (string)(value);
         }

      }

      [SoapElement(ElementName="ClientApplicationName" )]
      [XmlElement(ElementName="ClientApplicationName" )]
      public string gxTpr_Clientapplicationname
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname = (string)(value);
         }

      }

      [SoapElement(ElementName="ClientApplicationDescription" )]
      [XmlElement(ElementName="ClientApplicationDescription" )]
      public string gxTpr_Clientapplicationdescription
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription = (string)(value);
         }

      }

      [SoapElement(ElementName="PermissionGUID" )]
      [XmlElement(ElementName="PermissionGUID" )]
      public string gxTpr_Permissionguid
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Permissionguid; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Permissionguid = (string)(value);
         }

      }

      [SoapElement(ElementName="PermissionName" )]
      [XmlElement(ElementName="PermissionName" )]
      public string gxTpr_Permissionname
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Permissionname; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Permissionname = (string)(value);
         }

      }

      [SoapElement(ElementName="PermissionDescription" )]
      [XmlElement(ElementName="PermissionDescription" )]
      public string gxTpr_Permissiondescription
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription = (string)(value);
         }

      }

      [SoapElement(ElementName="PermissionProgram" )]
      [XmlElement(ElementName="PermissionProgram" )]
      public string gxTpr_Permissionprogram
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram = (string)(value);
         }

      }

      [SoapElement(ElementName="Scope" )]
      [XmlElement(ElementName="Scope" )]
      public string gxTpr_Scope
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Scope; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Scope = (string)(value);
         }

      }

      /// <summary>
      /// Through XmlSerializer this bool is read and written as xsd:boolean text. readxml instead
      /// parses it by hand and accepts only "true" or "1".
      /// </summary>
      [SoapElement(ElementName="ShowRevoked" )]
      [XmlElement(ElementName="ShowRevoked" )]
      public bool gxTpr_Showrevoked
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Showrevoked; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Showrevoked = (bool)(value);
         }

      }

      /// <summary>
      /// Start and Limit are plain ints with no range check here. Through XmlSerializer they
      /// round-trip at full int range, while writexml formats them to a six-character field before
      /// trimming.
      /// </summary>
      [SoapElement(ElementName="Start" )]
      [XmlElement(ElementName="Start" )]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Start; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Start = (int)(value);
         }

      }

      [SoapElement(ElementName="Limit" )]
      [XmlElement(ElementName="Limit" )]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtOAuthPermissionFilterSDT_Limit; }
         set {
            gxTv_SdtOAuthPermissionFilterSDT_Limit = (int)(value);
         }

      }

      #endregion

      /// <summary>
      /// Resets every text field and the readxml tag name to "". It leaves ShowRevoked, Start and
      /// Limit as they were, which after construction means false and 0.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtOAuthPermissionFilterSDT_Code = "";

         gxTv_SdtOAuthPermissionFilterSDT_Userguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Username = "";

         gxTv_SdtOAuthPermissionFilterSDT_Useremail = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname = "";

         gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionguid = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionname = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription = "";

         gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram = "";

         gxTv_SdtOAuthPermissionFilterSDT_Scope = "";

         sTagName = "";
      }

      /// <summary>
      /// readOk and nOutParmCount are per-instance scratch state for readxml. They hold the current
      /// pass's match flag and the pass count, and readxml resets the count at the start of each
      /// read.
      /// </summary>
      protected short readOk;
      protected short nOutParmCount;
      /// <summary>
      /// Start and Limit are ints that start at zero; readxml and FromXml set them from the input
      /// and writexml writes them back out.
      /// </summary>
      protected int gxTv_SdtOAuthPermissionFilterSDT_Start;
      protected int gxTv_SdtOAuthPermissionFilterSDT_Limit;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Code;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Userguid;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationid;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationguid;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationname;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Clientapplicationdescription;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Permissionguid;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Permissionname;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Permissiondescription;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Permissionprogram;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Scope;
      /// <summary>
      /// sTagName holds the name of the element readxml is reading. The loop compares against it to
      /// find the closing tag, and it appears in the error message.
      /// </summary>
      protected string sTagName;
      /// <summary>
      /// The ShowRevoked flag starts false and is set only from input through the property, readxml
      /// or FromXml.
      /// </summary>
      protected bool gxTv_SdtOAuthPermissionFilterSDT_Showrevoked;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Username;
      protected string gxTv_SdtOAuthPermissionFilterSDT_Useremail;
   }

   #region Rest interface
   #endregion
}
