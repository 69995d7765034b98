/*
 * Holds a set of user-filter criteria (identity strings, text flags, a role id, paging start and
 * limit, a list of role ids) and moves it between objects, XML and JSON. There are two XML routes.
 * ToXml and FromXml go through the .NET XmlSerializer and the attributes on the class and
 * properties. readxml and writexml instead walk a GeneXus reader or writer element by element,
 * using the same element names. ToJSON pushes each field into the base type's property map. All of
 * them read and write the same backing fields, so a new field needs matching changes in every
 * route. readxml also uses the instance fields sTagName, readOk and nOutParmCount and appends its
 * errors to context.
 */
using System;
using System.Collections;
using System.IO;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Properties;
using System.Xml.Serialization;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// These attributes drive only the XmlSerializer route used by ToXml and FromXml. readxml and
   /// writexml hard-code the root name "UserFilterSDT" and namespace "jalnora.security" separately,
   /// so a rename must be made in both places.
   /// </summary>
   [XmlRoot(ElementName="UserFilterSDT")]
   [XmlType(TypeName="UserFilterSDT" , Namespace="jalnora.security" )]
   [Serializable]
   [XmlSerializerFormat]
   public class SdtUserFilterSDT : GxUserType
   {
      /// <summary>
      /// Static, so every instance shares it. JsonMap creates it on first use; a key that is not in
      /// the table looks up as null.
      /// </summary>
      private static Hashtable mapper;
      /// <summary>
      /// Per-pass flag in readxml. It is reset to 0 at the start of each loop pass and set to 1
      /// when any known element is read in that pass. If it is still 0 at the end of the pass,
      /// readxml takes its error path.
      /// </summary>
      protected short readOk;
      /// <summary>
      /// Counts readxml loop passes. On failure its negated value becomes the return code, so the
      /// third pass failing gives -3.
      /// </summary>
      protected short nOutParmCount;
      /// <summary>
      /// Written by writexml with a width of 9 digits, while Start and Limit use 6.
      /// </summary>
      protected int gxTv_SdtUserFilterSDT_Securitypolicyid ;
      protected int gxTv_SdtUserFilterSDT_Start ;
      protected int gxTv_SdtUserFilterSDT_Limit ;
      /// <summary>
      /// Long rather than int; writexml formats it with a width of 12.
      /// </summary>
      protected long gxTv_SdtUserFilterSDT_Roleid ;
      protected string gxTv_SdtUserFilterSDT_Guid ;
      protected string gxTv_SdtUserFilterSDT_Namespace ;
      protected string gxTv_SdtUserFilterSDT_Authenticationtypename ;
      protected string gxTv_SdtUserFilterSDT_Names ;
      protected string gxTv_SdtUserFilterSDT_Gender ;
      /// <summary>
      /// IsBlocked, IsActive, IsDeleted, IsEnabledInRepository and Searchable are plain strings,
      /// not booleans. They are copied verbatim in every direction with no parsing or validation.
      /// </summary>
      protected string gxTv_SdtUserFilterSDT_Isblocked ;
      protected string gxTv_SdtUserFilterSDT_Isactive ;
      protected string gxTv_SdtUserFilterSDT_Isdeleted ;
      protected string gxTv_SdtUserFilterSDT_Isenabledinrepository ;
      protected string gxTv_SdtUserFilterSDT_Searchable ;
      /// <summary>
      /// Name of the element readxml was positioned on when it started. It serves as the loop
      /// terminator and appears in the error message.
      /// </summary>
      protected string sTagName;
      /// <summary>
      /// These three booleans are the only fields parsed from text. readxml turns only "true" or
      /// "1" into true.
      /// </summary>
      protected bool gxTv_SdtUserFilterSDT_Loadcustomattributes ;
      protected bool gxTv_SdtUserFilterSDT_Searchrolesinherited ;
      protected bool gxTv_SdtUserFilterSDT_Returnanonymoususer ;
      protected string gxTv_SdtUserFilterSDT_Name ;
      protected string gxTv_SdtUserFilterSDT_Email ;
      protected string gxTv_SdtUserFilterSDT_Externalid ;
      /// <summary>
      /// Null until something assigns it or a getter of gxTpr_Roles or
      /// gxTpr_Roles_GxSimpleCollection runs. A null collection is omitted entirely from writexml
      /// and ToJSON output.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      protected IGxCollection gxTv_SdtUserFilterSDT_Roles=null ;
      /// <summary>
      /// This is the constructor XmlSerializer uses, including for the temporary instance inside
      /// FromXml. It sets the strings to "", while numbers stay 0, booleans false and Roles null.
      /// It does not assign context, which readxml writes to on error.
      /// </summary>
      public SdtUserFilterSDT( )
      {
         gxTv_SdtUserFilterSDT_Guid = "";
         gxTv_SdtUserFilterSDT_Namespace = "";
         gxTv_SdtUserFilterSDT_Authenticationtypename = "";
         gxTv_SdtUserFilterSDT_Name = "";
         gxTv_SdtUserFilterSDT_Email = "";
         gxTv_SdtUserFilterSDT_Names = "";
         gxTv_SdtUserFilterSDT_Externalid = "";
         gxTv_SdtUserFilterSDT_Gender = "";
         gxTv_SdtUserFilterSDT_Isblocked = "";
         gxTv_SdtUserFilterSDT_Isactive = "";
         gxTv_SdtUserFilterSDT_Isdeleted = "";
         gxTv_SdtUserFilterSDT_Isenabledinrepository = "";
         gxTv_SdtUserFilterSDT_Searchable = "";
      }

      /// <summary>
      /// Stores context before initialize so the instance can report readxml errors. Note that
      /// initialize does not touch the numeric, boolean or Roles fields.
      /// </summary>
      public SdtUserFilterSDT(  IGxContext context )
      {
         this.context = context;
         initialize();
      }

      /// <summary>
      /// Returns the mapped name for value, or null when the key is absent, since the Hashtable
      /// indexer yields null for a missing key.
      /// </summary>
      public override string JsonMap( string value )
      {
         if ( mapper == null )
         {
            mapper = new Hashtable();
         }
         return (string)mapper[value] ;
      }

      /// <summary>
      /// Serializes the whole object with XmlSerializer into memory and returns it as a string.
      /// sNameSpace becomes the default namespace of the output.
      /// </summary>
      public override string ToXml( bool includeHeader ,
                                    bool includeState ,
                                    string name ,
                                    string sNameSpace )
      {
         String stringWriter;
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), sNameSpace);
         MemoryStream memoryStream = new MemoryStream();
         MemoryStream writer = memoryStream;
         System.Xml.XmlWriter xmlWriter;
         System.Xml.Serialization.XmlSerializerNamespaces ns;
         System.IO.StreamReader reader;
         System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
         // With includeHeader false the XML declaration line is left out, so the result can be
         // embedded in another document.
         settings.OmitXmlDeclaration = !includeHeader;
         xmlWriter = System.Xml.XmlWriter.Create(writer, settings) ;
         ns = new System.Xml.Serialization.XmlSerializerNamespaces();
         // Mapping the empty prefix to sNameSpace makes the serializer emit a default xmlns
         // instead of generating prefixes such as q1.
         ns.Add(String.Empty, sNameSpace);
         serializer.Serialize(xmlWriter, this, ns);
         // The serializer leaves the stream position at the end. Without rewinding, ReadToEnd
         // would return an empty string.
         memoryStream.Seek(0, SeekOrigin.Begin);
         reader = new StreamReader(memoryStream);
         stringWriter = reader.ReadToEnd();
         memoryStream.Close();
         return stringWriter ;
      }

      /// <summary>
      /// A string that is empty or only whitespace returns at once and leaves every field as it
      /// was. A null s throws on Trim.
      /// </summary>
      public override void FromXml( string s ,
                                    string name)
      {
         if ( s.Trim().Length == 0 )
         {
            return  ;
         }
         SdtUserFilterSDT deserialized;
         // The namespace is fixed here, so the input root must be in jalnora.security for it to
         // deserialize. A mismatch throws from Deserialize.
         System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType(), "jalnora.security");
         StringReader stringReader = new StringReader(s) ;
         deserialized = (SdtUserFilterSDT)(serializer.Deserialize(stringReader));
         stringReader.Close();
         // The XML is deserialized into a fresh instance, and each property is then copied onto
         // this one. That way the current object, and any references to it, stays in place. Every
         // serialized property needs a line in this block, or FromXml silently drops it.
         this.gxTpr_Guid = deserialized.gxTpr_Guid;
         this.gxTpr_Namespace = deserialized.gxTpr_Namespace;
         this.gxTpr_Authenticationtypename = deserialized.gxTpr_Authenticationtypename;
         this.gxTpr_Name = deserialized.gxTpr_Name;
         this.gxTpr_Email = deserialized.gxTpr_Email;
         this.gxTpr_Names = deserialized.gxTpr_Names;
         this.gxTpr_Externalid = deserialized.gxTpr_Externalid;
         this.gxTpr_Securitypolicyid = deserialized.gxTpr_Securitypolicyid;
         this.gxTpr_Gender = deserialized.gxTpr_Gender;
         this.gxTpr_Isblocked = deserialized.gxTpr_Isblocked;
         this.gxTpr_Isactive = deserialized.gxTpr_Isactive;
         this.gxTpr_Isdeleted = deserialized.gxTpr_Isdeleted;
         this.gxTpr_Isenabledinrepository = deserialized.gxTpr_Isenabledinrepository;
         this.gxTpr_Loadcustomattributes = deserialized.gxTpr_Loadcustomattributes;
         this.gxTpr_Roleid = deserialized.gxTpr_Roleid;
         this.gxTpr_Searchrolesinherited = deserialized.gxTpr_Searchrolesinherited;
         this.gxTpr_Searchable = deserialized.gxTpr_Searchable;
         this.gxTpr_Returnanonymoususer = deserialized.gxTpr_Returnanonymoususer;
         this.gxTpr_Start = deserialized.gxTpr_Start;
         this.gxTpr_Limit = deserialized.gxTpr_Limit;
         // This reads through the gxTpr_Roles getter, which creates an empty collection when the
         // parsed XML had no Roles element. As a result, Roles is never null after a successful
         // FromXml.
         this.gxTpr_Roles = deserialized.gxTpr_Roles;
      }

      /// <summary>
      /// Hand-written reader for the element the reader is currently on. It returns 1 at once for
      /// an element with no content, leaving fields unchanged. Otherwise it reads children until
      /// the matching end tag. It returns the last Read result, or minus the pass count when a pass
      /// recognises nothing.
      /// </summary>
      public override short readxml( GeneXus.XML.GXXMLReader oReader ,
                                     string sName )
      {
         short GX_ERR = 1;
         sTagName = oReader.Name;
         if ( oReader.IsSimple == 0 )
         {
            // Moves off the start element so the loop begins at the first child.
            GX_ERR = oReader.Read();
            nOutParmCount = 0;
            // The loop ends when the reader reaches a node with the starting tag's name that is
            // not a start element (NodeType 1), which is the closing tag. It also ends when a Read
            // returns zero or less, or when the error path makes GX_ERR negative.
            while ( ( ( StringUtil.StrCmp(oReader.Name, sTagName) != 0 ) || ( oReader.NodeType == 1 ) ) && ( GX_ERR > 0 ) )
            {
               // Cleared every pass, so a pass counts as successful only if at least one of the
               // checks below matches.
               readOk = 0;
               // Matching uses LocalName, so a namespace prefix on a child element does not
               // prevent it from being recognised.
               if ( StringUtil.StrCmp(oReader.LocalName, "GUID") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Guid = oReader.Value;
                  // GX_ERR here holds the latest Read result, either from the loop test or from an
                  // earlier match in this same pass. If that Read failed, readOk is not set by
                  // this match.
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               // The checks are separate ifs, not else-ifs. After one element is consumed, the
               // next node is tested by every later check in the same pass. Children that appear
               // in this order can therefore all be read in a single pass, while one that comes
               // back earlier in the list waits for the next pass.
               if ( StringUtil.StrCmp(oReader.LocalName, "NameSpace") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Namespace = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "AuthenticationTypeName") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Authenticationtypename = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Name") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Name = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "EMail") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Email = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Names") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Names = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "ExternalId") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Externalid = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "SecurityPolicyId") == 0 )
               {
                  // The text is converted by NumberUtil.Val with "." given as the decimal
                  // separator, and the result is cast to int.
                  gxTv_SdtUserFilterSDT_Securitypolicyid = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Gender") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Gender = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "IsBlocked") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Isblocked = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "IsActive") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Isactive = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "IsDeleted") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Isdeleted = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "IsEnabledInRepository") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Isenabledinrepository = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "LoadCustomAttributes") == 0 )
               {
                  // Only the exact values "true" and "1" produce true. Any other text, including
                  // an empty element, produces false.
                  gxTv_SdtUserFilterSDT_Loadcustomattributes = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "RoleId") == 0 )
               {
                  // Parsed the same way as SecurityPolicyId but cast to long, matching the
                  // 12-digit width used when writing.
                  gxTv_SdtUserFilterSDT_Roleid = (long)(NumberUtil.Val( oReader.Value, "."));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "SearchRolesInherited") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Searchrolesinherited = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Searchable") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Searchable = oReader.Value;
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "ReturnAnonymousUser") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Returnanonymoususer = (bool)(Convert.ToBoolean(((StringUtil.StrCmp(oReader.Value, "true")==0)||(StringUtil.StrCmp(oReader.Value, "1")==0)) ? 1 : 0));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Start") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Start = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               if ( StringUtil.StrCmp(oReader.LocalName, "Limit") == 0 )
               {
                  gxTv_SdtUserFilterSDT_Limit = (int)(NumberUtil.Val( oReader.Value, "."));
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  GX_ERR = oReader.Read();
               }
               // An existing collection is reused rather than replaced, so readxmlcollection
               // receives whatever it already holds. Its items are expected under "RoleId"
               // elements.
               if ( StringUtil.StrCmp(oReader.LocalName, "Roles") == 0 )
               {
                  if ( gxTv_SdtUserFilterSDT_Roles == null )
                  {
                     gxTv_SdtUserFilterSDT_Roles = new GxSimpleCollection();
                  }
                  // An empty <Roles/> element skips the collection read and leaves the collection
                  // as it was. The element still counts as read because GX_ERR is positive.
                  if ( oReader.IsSimple == 0 )
                  {
                     GX_ERR = gxTv_SdtUserFilterSDT_Roles.readxmlcollection(oReader, "Roles", "RoleId");
                  }
                  if ( GX_ERR > 0 )
                  {
                     readOk = 1;
                  }
                  // Advances past the Roles element after the collection reader has finished with
                  // it.
                  GX_ERR = oReader.Read();
               }
               // Incremented on every pass, successful or not, so on failure the count identifies
               // which pass stopped the read.
               nOutParmCount = (short)(nOutParmCount+1);
               if ( readOk == 0 )
               {
                  // The message is appended, not assigned, so errors from several objects
                  // accumulate in the same context. The raw XML of the unrecognised node is
                  // attached after a newline.
                  context.sSOAPErrMsg += "Error reading " + sTagName + "" + StringUtil.NewLine( );
                  context.sSOAPErrMsg += "Message: " + oReader.ReadRawXML();
                  // A negative value both ends the loop and becomes the return value. A failure on
                  // the second pass returns -2.
                  GX_ERR = (short)(nOutParmCount*-1);
               }
            }
         }
         return GX_ERR ;
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // Delegates with sIncludeState true, so both overloads produce the same XML.
         writexml(oWriter, sName, sNameSpace, true);
      }

      public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace ,
                                     bool sIncludeState )
      {
         // RTrim makes a name of only spaces count as blank, so it falls back to "UserFilterSDT".
         // The namespace falls back to "jalnora.security" in the same way.
         if ( (string.IsNullOrEmpty(StringUtil.RTrim( sName))) )
         {
            sName = "UserFilterSDT";
         }
         if ( (string.IsNullOrEmpty(StringUtil.RTrim( sNameSpace))) )
         {
            sNameSpace = "jalnora.security";
         }
         oWriter.WriteStartElement(sName);
         // A namespace that starts with the 10-character marker "[*:nosend]" suppresses the xmlns
         // attribute on the root. The marker is then stripped, so "[*:nosend]jalnora.security"
         // becomes "jalnora.security" for the comparisons below.
         if ( StringUtil.StrCmp(StringUtil.Left( sNameSpace, 10), "[*:nosend]") != 0 )
         {
            oWriter.WriteAttribute("xmlns", sNameSpace);
         }
         else
         {
            sNameSpace = StringUtil.Right( sNameSpace, (short)(StringUtil.Len( sNameSpace)-10));
         }
         // String values are right-trimmed before writing, so "abc  " goes out as "abc". ToJSON
         // sends the untrimmed value.
         oWriter.WriteElement("GUID", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Guid));
         // When the effective namespace is not jalnora.security, each child element gets its own
         // xmlns so that it still lands in jalnora.security. This repeats after every
         // WriteElement, and any new field needs the same pair of calls.
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("NameSpace", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Namespace));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("AuthenticationTypeName", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Authenticationtypename));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Name", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Name));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("EMail", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Email));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Names", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Names));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ExternalId", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Externalid));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // StringUtil.Str formats the number with a width of 9 and no decimals, and Trim removes
         // the padding. For example, 42 is written as "42".
         oWriter.WriteElement("SecurityPolicyId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Securitypolicyid), 9, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Gender", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Gender));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsBlocked", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Isblocked));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsActive", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Isactive));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsDeleted", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Isdeleted));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("IsEnabledInRepository", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Isenabledinrepository));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Booleans are written through BoolToStr. readxml reads back only "true" or "1" as true,
         // so the two methods must agree on the text.
         oWriter.WriteElement("LoadCustomAttributes", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Loadcustomattributes)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Width 12 for the long RoleId, matching its wider range.
         oWriter.WriteElement("RoleId", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Roleid), 12, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("SearchRolesInherited", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Searchrolesinherited)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Searchable", StringUtil.RTrim( gxTv_SdtUserFilterSDT_Searchable));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("ReturnAnonymousUser", StringUtil.RTrim( StringUtil.BoolToStr( gxTv_SdtUserFilterSDT_Returnanonymoususer)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // Start and Limit are both formatted with a width of 6 and no decimals.
         oWriter.WriteElement("Start", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Start), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         oWriter.WriteElement("Limit", StringUtil.Trim( StringUtil.Str( (decimal)(gxTv_SdtUserFilterSDT_Limit), 6, 0)));
         if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") != 0 )
         {
            oWriter.WriteAttribute("xmlns", "jalnora.security");
         }
         // A null collection writes no Roles element at all. Any call to a Roles getter creates an
         // empty collection, which then does produce a Roles element.
         if ( gxTv_SdtUserFilterSDT_Roles != null )
         {
            string sNameSpace1 = "" ;
            // When the parent is already in jalnora.security, the marker prefix keeps the
            // collection from repeating the xmlns attribute. Otherwise the namespace is sent
            // explicitly.
            if ( StringUtil.StrCmp(sNameSpace, "jalnora.security") == 0 )
            {
               sNameSpace1 = "[*:nosend]jalnora.security" ;
            }
            else
            {
               sNameSpace1 = "jalnora.security" ;
            }
            // The same namespace string is passed for both the collection element and its items.
            // Items are written as "RoleId" elements, the name readxml expects.
            gxTv_SdtUserFilterSDT_Roles.writexmlcollection(oWriter, "Roles", sNameSpace1, "RoleId", sNameSpace1);
         }
         // Closes the root element opened at the start, so every child above ends up nested inside
         // it.
         oWriter.WriteEndElement();
      }

      /// <summary>
      /// Delegates with includeState true.
      /// </summary>
      public override void ToJSON( )
      {
         ToJSON(true) ;
         return  ;
      }

      /// <summary>
      /// Adds each field to the base type's object map under the same names used in the XML.
      /// Strings go in as stored, without the trimming writexml applies. Roles is added only when
      /// it is not null.
      /// </summary>
      public override void ToJSON( bool includeState )
      {
         AddObjectProperty("GUID", gxTv_SdtUserFilterSDT_Guid, false);
         AddObjectProperty("NameSpace", gxTv_SdtUserFilterSDT_Namespace, false);
         AddObjectProperty("AuthenticationTypeName", gxTv_SdtUserFilterSDT_Authenticationtypename, false);
         AddObjectProperty("Name", gxTv_SdtUserFilterSDT_Name, false);
         AddObjectProperty("EMail", gxTv_SdtUserFilterSDT_Email, false);
         AddObjectProperty("Names", gxTv_SdtUserFilterSDT_Names, false);
         AddObjectProperty("ExternalId", gxTv_SdtUserFilterSDT_Externalid, false);
         AddObjectProperty("SecurityPolicyId", gxTv_SdtUserFilterSDT_Securitypolicyid, false);
         AddObjectProperty("Gender", gxTv_SdtUserFilterSDT_Gender, false);
         AddObjectProperty("IsBlocked", gxTv_SdtUserFilterSDT_Isblocked, false);
         AddObjectProperty("IsActive", gxTv_SdtUserFilterSDT_Isactive, false);
         AddObjectProperty("IsDeleted", gxTv_SdtUserFilterSDT_Isdeleted, false);
         AddObjectProperty("IsEnabledInRepository", gxTv_SdtUserFilterSDT_Isenabledinrepository, false);
         AddObjectProperty("LoadCustomAttributes", gxTv_SdtUserFilterSDT_Loadcustomattributes, false);
         AddObjectProperty("RoleId", gxTv_SdtUserFilterSDT_Roleid, false);
         AddObjectProperty("SearchRolesInherited", gxTv_SdtUserFilterSDT_Searchrolesinherited, false);
         AddObjectProperty("Searchable", gxTv_SdtUserFilterSDT_Searchable, false);
         AddObjectProperty("ReturnAnonymousUser", gxTv_SdtUserFilterSDT_Returnanonymoususer, false);
         AddObjectProperty("Start", gxTv_SdtUserFilterSDT_Start, false);
         AddObjectProperty("Limit", gxTv_SdtUserFilterSDT_Limit, false);
         if ( gxTv_SdtUserFilterSDT_Roles != null )
         {
            AddObjectProperty("Roles", gxTv_SdtUserFilterSDT_Roles, false);
         }
         return  ;
      }

      /// <summary>
      /// Each property's XmlElement and SoapElement names must match the literals in readxml and
      /// writexml. Those literals are what the XmlSerializer and the hand-written routes
      /// respectively rely on.
      /// </summary>
      [  XmlElement(ElementName="GUID")]
      [  SoapElement(ElementName="GUID" )]
      public string gxTpr_Guid
      {
         get {
            return gxTv_SdtUserFilterSDT_Guid ;
         }

         set {
            gxTv_SdtUserFilterSDT_Guid = (string)(value);
         }

      }

      [  SoapElement(ElementName="NameSpace" )]
      [  XmlElement(ElementName="NameSpace"   )]
      public string gxTpr_Namespace
      {
         get {
            return gxTv_SdtUserFilterSDT_Namespace ;
         }

         set {
            gxTv_SdtUserFilterSDT_Namespace = (string)(value);
         }

      }

      [  SoapElement(ElementName="AuthenticationTypeName" )]
      [  XmlElement(ElementName="AuthenticationTypeName"   )]
      public string gxTpr_Authenticationtypename
      {
         get {
            return gxTv_SdtUserFilterSDT_Authenticationtypename ;
         }

         set {
            gxTv_SdtUserFilterSDT_Authenticationtypename = (string)(value);
         }

      }

      [  SoapElement(ElementName="Name" )]
      [  XmlElement(ElementName="Name"   )]
      public string gxTpr_Name
      {
         get {
            return gxTv_SdtUserFilterSDT_Name ;
         }

         set {
            gxTv_SdtUserFilterSDT_Name = (string)(value);
         }

      }

      [  XmlElement(ElementName="EMail")]
      [  SoapElement(ElementName="EMail" )]
      public string gxTpr_Email
      {
         get {
            return gxTv_SdtUserFilterSDT_Email ;
         }

         set {
            gxTv_SdtUserFilterSDT_Email = (string)(value);
         }

      }

      [  XmlElement(ElementName="Names")]
      [  SoapElement(ElementName="Names" )]
      public string gxTpr_Names
      {
         get {
            return gxTv_SdtUserFilterSDT_Names ;
         }

         set {
            gxTv_SdtUserFilterSDT_Names = (string)(value);
         }

      }

      [  SoapElement(ElementName="ExternalId" )]
      [  XmlElement(ElementName="ExternalId"   )]
      public string gxTpr_Externalid
      {
         get {
            return gxTv_SdtUserFilterSDT_Externalid ;
         }

         set {
            gxTv_SdtUserFilterSDT_Externalid = (string)(value);
         }

      }

      [  XmlElement(ElementName="SecurityPolicyId")]
      [  SoapElement(ElementName="SecurityPolicyId" )]
      public int gxTpr_Securitypolicyid
      {
         get {
            return gxTv_SdtUserFilterSDT_Securitypolicyid ;
         }

         set {
            gxTv_SdtUserFilterSDT_Securitypolicyid = (int)(value);
         }

      }

      [  SoapElement(ElementName="Gender" )]
      [  XmlElement(ElementName="Gender"   )]
      public string gxTpr_Gender
      {
         get {
            return gxTv_SdtUserFilterSDT_Gender ;
         }

         set {
            gxTv_SdtUserFilterSDT_Gender = (string)(value);
         }

      }

      /// <summary>
      /// Accepts any string, including null. Only the constructors and initialize set these text
      /// flags to "".
      /// </summary>
      [  SoapElement(ElementName="IsBlocked" )]
      [  XmlElement(ElementName="IsBlocked"   )]
      public string gxTpr_Isblocked
      {
         get {
            return gxTv_SdtUserFilterSDT_Isblocked ;
         }

         set {
            gxTv_SdtUserFilterSDT_Isblocked = (string)(value);
         }

      }

      [  XmlElement(ElementName="IsActive")]
      [  SoapElement(ElementName="IsActive" )]
      public string gxTpr_Isactive
      {
         get {
            return gxTv_SdtUserFilterSDT_Isactive ;
         }

         set {
            gxTv_SdtUserFilterSDT_Isactive = (string)(value);
         }

      }

      [  XmlElement(ElementName="IsDeleted")]
      [  SoapElement(ElementName="IsDeleted" )]
      public string gxTpr_Isdeleted
      {
         get {
            return gxTv_SdtUserFilterSDT_Isdeleted ;
         }

         set {
            gxTv_SdtUserFilterSDT_Isdeleted = (string)(value);
         }

      }

      [  SoapElement(ElementName="IsEnabledInRepository" )]
      [  XmlElement(ElementName="IsEnabledInRepository"   )]
      public string gxTpr_Isenabledinrepository
      {
         get {
            return gxTv_SdtUserFilterSDT_Isenabledinrepository ;
         }

         set {
            gxTv_SdtUserFilterSDT_Isenabledinrepository = (string)(value);
         }

      }

      /// <summary>
      /// When read from XML by readxml, only "true" or "1" set this to true.
      /// </summary>
      [  SoapElement(ElementName="LoadCustomAttributes" )]
      [  XmlElement(ElementName="LoadCustomAttributes"   )]
      public bool gxTpr_Loadcustomattributes
      {
         get {
            return gxTv_SdtUserFilterSDT_Loadcustomattributes ;
         }

         set {
            gxTv_SdtUserFilterSDT_Loadcustomattributes = (bool)(value);
         }

      }

      [  XmlElement(ElementName="RoleId")]
      [  SoapElement(ElementName="RoleId" )]
      public long gxTpr_Roleid
      {
         get {
            return gxTv_SdtUserFilterSDT_Roleid ;
         }

         set {
            gxTv_SdtUserFilterSDT_Roleid = (long)(value);
         }

      }

      [  SoapElement(ElementName="SearchRolesInherited" )]
      [  XmlElement(ElementName="SearchRolesInherited"   )]
      public bool gxTpr_Searchrolesinherited
      {
         get {
            return gxTv_SdtUserFilterSDT_Searchrolesinherited ;
         }

         set {
            gxTv_SdtUserFilterSDT_Searchrolesinherited = (bool)(value);
         }

      }

      [  XmlElement(ElementName="Searchable")]
      [  SoapElement(ElementName="Searchable" )]
      public string gxTpr_Searchable
      {
         get {
            return gxTv_SdtUserFilterSDT_Searchable ;
         }

         set {
            gxTv_SdtUserFilterSDT_Searchable = (string)(value);
         }

      }

      [  SoapElement(ElementName="ReturnAnonymousUser" )]
      [  XmlElement(ElementName="ReturnAnonymousUser"   )]
      public bool gxTpr_Returnanonymoususer
      {
         get {
            return gxTv_SdtUserFilterSDT_Returnanonymoususer ;
         }

         set {
            gxTv_SdtUserFilterSDT_Returnanonymoususer = (bool)(value);
         }

      }

      /// <summary>
      /// The setter stores any int. readxml and writexml treat the value as a whole number
      /// formatted with a width of 6.
      /// </summary>
      [  SoapElement(ElementName="Start" )]
      [  XmlElement(ElementName="Start"   )]
      public int gxTpr_Start
      {
         get {
            return gxTv_SdtUserFilterSDT_Start ;
         }

         set {
            gxTv_SdtUserFilterSDT_Start = (int)(value);
         }

      }

      [  XmlElement(ElementName="Limit")]
      [  SoapElement(ElementName="Limit" )]
      public int gxTpr_Limit
      {
         get {
            return gxTv_SdtUserFilterSDT_Limit ;
         }

         set {
            gxTv_SdtUserFilterSDT_Limit = (int)(value);
         }

      }

      /// <summary>
      /// This is the view XmlSerializer uses for Roles, with each item written as a "RoleId"
      /// element of type long. The getter casts the field to GxSimpleCollection. If gxTpr_Roles was
      /// given a different IGxCollection, that cast throws InvalidCastException.
      /// </summary>
      [  SoapElement(ElementName="Roles" )]
      [  XmlArray(ElementName="Roles"  )]
      [  XmlArrayItemAttribute(ElementName="RoleId" , IsNullable=false , Type= typeof( long ))]
      public GxSimpleCollection gxTpr_Roles_GxSimpleCollection
      {
         get {
            if ( gxTv_SdtUserFilterSDT_Roles == null )
            {
               gxTv_SdtUserFilterSDT_Roles = new GxSimpleCollection();
            }
            return (GxSimpleCollection)gxTv_SdtUserFilterSDT_Roles ;
         }

         // The end result is that the field holds value, including null, whatever was there
         // before.
         set {
            if ( gxTv_SdtUserFilterSDT_Roles == null )
            {
               gxTv_SdtUserFilterSDT_Roles = new GxSimpleCollection();
            }
            gxTv_SdtUserFilterSDT_Roles = value;
         }

      }

      /// <summary>
      /// Hidden from both serializers so that Roles is serialized only once, through the property
      /// above. Code that uses this object should go through this interface-typed property.
      /// </summary>
      [  XmlIgnore]
      [  SoapIgnore]
      public IGxCollection gxTpr_Roles
      {
         // Creates an empty collection on first read. Reading this property therefore changes
         // later writexml and ToJSON output, because Roles is then no longer omitted.
         get {
            if ( gxTv_SdtUserFilterSDT_Roles == null )
            {
               gxTv_SdtUserFilterSDT_Roles = new GxSimpleCollection();
            }
            return gxTv_SdtUserFilterSDT_Roles ;
         }

         // Stores value as given; assigning null has the same effect as
         // gxTv_SdtUserFilterSDT_Roles_SetNull.
         set {
            gxTv_SdtUserFilterSDT_Roles = value;
         }

      }

      /// <summary>
      /// Makes writexml and ToJSON omit Roles until a Roles getter or readxml creates it again.
      /// </summary>
      public void gxTv_SdtUserFilterSDT_Roles_SetNull( )
      {
         gxTv_SdtUserFilterSDT_Roles = null;
         return  ;
      }

      /// <summary>
      /// Checks the field directly. Testing gxTpr_Roles for null would always be false, because its
      /// getter creates the collection.
      /// </summary>
      public bool gxTv_SdtUserFilterSDT_Roles_IsNull( )
      {
         if ( gxTv_SdtUserFilterSDT_Roles == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Resets only the strings and sTagName to "". SecurityPolicyId, RoleId, Start, Limit, the
      /// three booleans and Roles keep their current values.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtUserFilterSDT_Guid = "";
         gxTv_SdtUserFilterSDT_Namespace = "";
         gxTv_SdtUserFilterSDT_Authenticationtypename = "";
         gxTv_SdtUserFilterSDT_Name = "";
         gxTv_SdtUserFilterSDT_Email = "";
         gxTv_SdtUserFilterSDT_Names = "";
         gxTv_SdtUserFilterSDT_Externalid = "";
         gxTv_SdtUserFilterSDT_Gender = "";
         gxTv_SdtUserFilterSDT_Isblocked = "";
         gxTv_SdtUserFilterSDT_Isactive = "";
         gxTv_SdtUserFilterSDT_Isdeleted = "";
         gxTv_SdtUserFilterSDT_Isenabledinrepository = "";
         gxTv_SdtUserFilterSDT_Searchable = "";
         sTagName = "";
      }

   }

}
