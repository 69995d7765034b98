/*
 * Exposes a client application record to REST callers as a data contract by wrapping an
 * SdtClientApplicationSDT and forwarding each serialized member to it. Every getter reads the
 * wrapped object and every setter writes into it, so this class holds no field data of its own.
 * Plain-text members come back trimmed or untouched, date-times are turned into text and back with
 * DateTimeUtil, and the nested user and collection members are wrapped in their own REST interface
 * types. The member Order values fix the sequence in which the serializer writes the twenty
 * members.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using Jalnora.Security;
using Jalnora.Security.DynamicCall;
using GeneXus.Http.Client;
using GeneXus.Program;
using Jalnora.Security.Cache;
using Jalnora.Security.OAuthUtil;
using Jalnora.Security.BCO;
using Jalnora.Security.Cryptography;
using Jalnora.Security.BCO_History;
using Jalnora.Security.BCO_Rules;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The data contract name and namespace set the element name and namespace callers see.
   /// IRequiresSessionState is the ASP.NET marker that gives the request read and write access to
   /// session state.
   /// </summary>
   [System.Runtime.Serialization.DataContractAttribute(Name="ClientApplicationSDT", Namespace="jalnora.security")]
   public class SdtClientApplicationSDT_RESTInterface : GxGenericCollectionItem<SdtClientApplicationSDT>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Leaves the wrapped object unset; checkSdt supplies one when the serializer builds an
      /// instance this way.
      /// </summary>
      public SdtClientApplicationSDT_RESTInterface( )
      {
      }

      /// <summary>
      /// Passes the given record to the base item, so every property below reads and writes that
      /// same object.
      /// </summary>
      public SdtClientApplicationSDT_RESTInterface( SdtClientApplicationSDT psdt )
         : base(psdt)
      {
      }

      /// <summary>
      /// Getters for Id, GUID, Version, Name, Description, Secret and EncriptionKey pass the value
      /// through StringUtil.RTrim, which drops trailing spaces, so a stored "abc  " is sent as
      /// "abc". Setters store the text as received.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="Id", Order=0)]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set {
            sdt.gxTpr_Id = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="GUID", Order=1)]
      public  string gxTpr_Guid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Version", Order=2)]
      public  string gxTpr_Version
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Version) ;
         }

         set {
            sdt.gxTpr_Version = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Name", Order=3)]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Description", Order=4)]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = (string)(value);
         }

      }

      /// <summary>
      /// Each get wraps the current inner user in a new SdtUserSDT_RESTInterface. Set stores the
      /// inner sdt of the supplied wrapper.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="User", Order=5)]
      public  SdtUserSDT_RESTInterface gxTpr_User
      {
         get {
            return new SdtUserSDT_RESTInterface(sdt.gxTpr_User) ;
         }

         set {
            sdt.gxTpr_User = value.sdt;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Secret", Order=6)]
      public  string gxTpr_Secret
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secret) ;
         }

         set {
            sdt.gxTpr_Secret = (string)(value);
         }

      }

      /// <summary>
      /// Unlike the trimmed members, ImageURL, SiteURL, SiteDomain, UserCreated and UserUpdated are
      /// returned exactly as stored.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="ImageURL", Order=7)]
      public  string gxTpr_Imageurl
      {
         get {
            return sdt.gxTpr_Imageurl ;
         }

         set {
            sdt.gxTpr_Imageurl = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="SiteURL", Order=8)]
      public  string gxTpr_Siteurl
      {
         get {
            return sdt.gxTpr_Siteurl ;
         }

         set {
            sdt.gxTpr_Siteurl = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="SiteDomain", Order=9)]
      public  string gxTpr_Sitedomain
      {
         get {
            return sdt.gxTpr_Sitedomain ;
         }

         set {
            sdt.gxTpr_Sitedomain = (string)(value);
         }

      }

      /// <summary>
      /// Revoked, DateCreated and DateUpdated are carried as text. TToC2 formats the stored
      /// date-time on read, and CToT2 parses incoming text back into a date-time on write.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="Revoked", Order=10)]
      public  string gxTpr_Revoked
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Revoked) ;
         }

         set {
            sdt.gxTpr_Revoked = DateTimeUtil.CToT2( value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="AccessRequiresPermission", Order=11)]
      public  bool gxTpr_Accessrequirespermission
      {
         get {
            return sdt.gxTpr_Accessrequirespermission ;
         }

         set {
            sdt.gxTpr_Accessrequirespermission = value;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="AccessUniqueByUser", Order=12)]
      public  bool gxTpr_Accessuniquebyuser
      {
         get {
            return sdt.gxTpr_Accessuniquebyuser ;
         }

         set {
            sdt.gxTpr_Accessuniquebyuser = value;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="EncriptionKey", Order=13)]
      public  string gxTpr_Encriptionkey
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Encriptionkey) ;
         }

         set {
            sdt.gxTpr_Encriptionkey = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="DateCreated", Order=14)]
      public  string gxTpr_Datecreated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="UserCreated", Order=15)]
      public  string gxTpr_Usercreated
      {
         get {
            return sdt.gxTpr_Usercreated ;
         }

         set {
            sdt.gxTpr_Usercreated = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="DateUpdated", Order=16)]
      public  string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="UserUpdated", Order=17)]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated ;
         }

         set {
            sdt.gxTpr_Userupdated = (string)(value);
         }

      }

      /// <summary>
      /// Each get builds a new GxGenericCollection over the inner descriptions. Set calls
      /// LoadCollection on the incoming collection so its items are loaded into the wrapped
      /// record's own collection rather than replacing it.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="Descriptions", Order=18)]
      public  GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Descriptions) ;
         }

      }

      /// <summary>
      /// Follows the same pattern as Descriptions: get wraps the inner properties, and set loads
      /// the incoming items into the wrapped collection.
      /// </summary>
      [System.Runtime.Serialization.DataMemberAttribute(Name="Properties", Order=19)]
      public  GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Properties) ;
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt. The getter casts it to SdtClientApplicationSDT, and
      /// the setter stores it as a GxUserType.
      /// </summary>
      public SdtClientApplicationSDT sdt
      {
         get {
            return (SdtClientApplicationSDT)Sdt ;
         }

         set {
            Sdt = (GxUserType)(value);
         }

      }

      /// <summary>
      /// The data contract serializer creates instances without running a constructor, so sdt is
      /// null when deserialization starts. Creating an empty record here, before member values
      /// arrive, gives the property setters an object to write into; without it the first setter
      /// would throw a NullReferenceException.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtClientApplicationSDT() ;
         }
      }

   }
}
