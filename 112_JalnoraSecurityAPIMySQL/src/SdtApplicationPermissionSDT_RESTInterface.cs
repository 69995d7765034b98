/*
 * Exposes an application permission record to DataContract serialization for REST. It holds the
 * wrapped SdtApplicationPermissionSDT through the base item's Sdt and forwards each contract
 * member to it. Reads trim trailing spaces from most text fields, turn dates into text, and wrap
 * nested records and collections in their own REST interface types; writes go the other way. The
 * Order values fix member order in the serialized contract, and the OnDeserializing hook supplies
 * an empty record before any setter runs.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Clients see the contract name and namespace given here, not the class name, so renaming the
   /// class leaves the wire format as it is while changing these strings alters it.
   /// </summary>
   [DataContract(Name=@"ApplicationPermissionSDT", Namespace="jalnora.security")]
   public class SdtApplicationPermissionSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationPermissionSDT>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// The deserializer can create the item through this constructor, and checkSdt then supplies
      /// the wrapped record before any member is set.
      /// </summary>
      public SdtApplicationPermissionSDT_RESTInterface()
      {
      }

      /// <summary>
      /// Wraps an existing record for output, so every getter and setter below reads and writes
      /// psdt through the sdt property.
      /// </summary>
      public SdtApplicationPermissionSDT_RESTInterface( SdtApplicationPermissionSDT psdt ) : base(psdt)
      {
      }

      [DataMember( Name="GUID" , Order=0 )]
      public  string gxTpr_Guid
      {
         get {
            // RTrim drops trailing padding, so a stored "Admin   " is sent as "Admin"; the setter
            // stores the value unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = (string)(value);
         }

      }

      [DataMember( Name="Environment" , Order=1 )]
      public  SdtApplicationEnvironmentSDT_RESTInterface gxTpr_Environment
      {
         get {
            // A new wrapper is built on every read around whatever Environment record the wrapped
            // permission currently holds.
            return new SdtApplicationEnvironmentSDT_RESTInterface(sdt.gxTpr_Environment);
         }

         set {
            // Stores the record carried by the incoming wrapper rather than the wrapper itself.
            sdt.gxTpr_Environment = (SdtApplicationEnvironmentSDT)(value.sdt);
         }

      }

      [DataMember( Name="Name" , Order=2 )]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember( Name="Description" , Order=3 )]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [DataMember( Name="Program" , Order=4 )]
      public  string gxTpr_Program
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Program) ;
         }

         set {
            sdt.gxTpr_Program = (string)(value);
         }

      }

      [DataMember( Name="ProgramParameters" , Order=5 )]
      public  string gxTpr_Programparameters
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Programparameters) ;
         }

         set {
            sdt.gxTpr_Programparameters = (string)(value);
         }

      }

      [DataMember( Name="AccessType" , Order=6 )]
      public  string gxTpr_Accesstype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Accesstype) ;
         }

         set {
            sdt.gxTpr_Accesstype = (string)(value);
         }

      }

      [DataMember( Name="Token" , Order=7 )]
      public  SdtApplicationTokenSDT_RESTInterface gxTpr_Token
      {
         get {
            return new SdtApplicationTokenSDT_RESTInterface(sdt.gxTpr_Token);
         }

         set {
            sdt.gxTpr_Token = (SdtApplicationTokenSDT)(value.sdt);
         }

      }

      [DataMember( Name="IsParent" , Order=8 )]
      public bool gxTpr_Isparent
      {
         get {
            return sdt.gxTpr_Isparent;
         }

         set {
            sdt.gxTpr_Isparent = value;
         }

      }

      [DataMember( Name="IsAutomaticPermission" , Order=9 )]
      public bool gxTpr_Isautomaticpermission
      {
         get {
            return sdt.gxTpr_Isautomaticpermission;
         }

         set {
            sdt.gxTpr_Isautomaticpermission = value;
         }

      }

      [DataMember( Name="DateCreated" , Order=10 )]
      public  string gxTpr_Datecreated
      {
         get {
            // TToC2 formats the stored date-time as text for the contract, and CToT2 in the setter
            // parses text back, so both directions rely on the same textual format.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="UserCreated" , Order=11 )]
      public  string gxTpr_Usercreated
      {
         get {
            // Unlike the other text members, the user fields are passed through in both directions
            // without trimming.
            return sdt.gxTpr_Usercreated;
         }

         set {
            sdt.gxTpr_Usercreated = value;
         }

      }

      [DataMember( Name="DateUpdated" , Order=12 )]
      public  string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name="UserUpdated" , Order=13 )]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated;
         }

         set {
            sdt.gxTpr_Userupdated = value;
         }

      }

      [DataMember( Name="Properties" , Order=14 )]
      public  GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            // Each read builds a new REST collection over the record's current Properties.
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
         }

         set {
            // The incoming collection is loaded into the record's existing Properties through
            // LoadCollection instead of replacing the record's reference.
            value.LoadCollection(sdt.gxTpr_Properties);
         }

      }

      [DataMember( Name="Descriptions" , Order=15 )]
      public  GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }

      }

      #pragma warning disable 109
      public SdtApplicationPermissionSDT sdt
      #pragma warning restore 109
      {
         get {
            // Casts the base item's untyped Sdt to the concrete record type, which every member
            // above depends on.
            return (SdtApplicationPermissionSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data contract deserialization does not run constructors, so without this check the
         // record behind the setters would be null when member values arrive.
         if ( sdt == null )
         {
            sdt = new SdtApplicationPermissionSDT() ;
         }
      }

   }
}
