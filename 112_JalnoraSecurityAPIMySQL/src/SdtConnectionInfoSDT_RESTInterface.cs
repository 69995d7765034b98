/*
 * Wraps an SdtConnectionInfoSDT so it can be serialized as the "ConnectionInfoSDT" data contract,
 * with every member getter and setter forwarding to the wrapped object held by the base class. The
 * eight text members are right-trimmed when read and stored unchanged when written. Properties is
 * carried by wrapping each inner item in SdtConnectionInfoSDT_Property_RESTInterface, and checkSdt
 * makes sure a wrapped object exists before deserialization fills the members.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"ConnectionInfoSDT", Namespace="jalnora.security")]
   public class SdtConnectionInfoSDT_RESTInterface : GxGenericCollectionItem<SdtConnectionInfoSDT>, IRequiresSessionState
   {
      public SdtConnectionInfoSDT_RESTInterface( ) : base()
      {
      }

      public SdtConnectionInfoSDT_RESTInterface( SdtConnectionInfoSDT psdt ) : base(psdt)
      {
      }

      [DataMember( Name="Name" , Order=0 )]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = value;
         }

      }

      [DataMember( Name="RepositoryName" , Order=1 )]
      public  string gxTpr_Repositoryname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Repositoryname) ;
         }

         set {
            sdt.gxTpr_Repositoryname = value;
         }

      }

      [DataMember( Name="RepositoryGUID" , Order=2 )]
      public  string gxTpr_Repositoryguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Repositoryguid) ;
         }

         set {
            sdt.gxTpr_Repositoryguid = value;
         }

      }

      [DataMember( Name="RepositoryNameSpace" , Order=3 )]
      public  string gxTpr_Repositorynamespace
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Repositorynamespace) ;
         }

         set {
            sdt.gxTpr_Repositorynamespace = value;
         }

      }

      [DataMember( Name="Type" , Order=4 )]
      public  string gxTpr_Type
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Type) ;
         }

         set {
            sdt.gxTpr_Type = value;
         }

      }

      [DataMember( Name="Language" , Order=5 )]
      public  string gxTpr_Language
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Language) ;
         }

         set {
            sdt.gxTpr_Language = value;
         }

      }

      [DataMember( Name="UserName" , Order=6 )]
      public  string gxTpr_Username
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Username) ;
         }

         set {
            sdt.gxTpr_Username = value;
         }

      }

      [DataMember( Name="UserPassword" , Order=7 )]
      public  string gxTpr_Userpassword
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userpassword) ;
         }

         set {
            sdt.gxTpr_Userpassword = value;
         }

      }

      /// <summary>
      /// Order fixes the member's position in the contract: Properties comes last, after the eight
      /// text members at 0 through 7.
      /// </summary>
      [DataMember( Name="Properties" , Order=8 )]
      public GxGenericCollection<SdtConnectionInfoSDT_Property_RESTInterface> gxTpr_Properties
      {
         get {
            // Builds a new wrapper collection around the inner Properties collection on every
            // read, so each item is presented through its own REST wrapper type.
            return new GxGenericCollection<SdtConnectionInfoSDT_Property_RESTInterface>(sdt.gxTpr_Properties);
         }

         set {
            // Pushes the received items into the wrapped object's Properties collection through
            // LoadCollection; sdt.gxTpr_Properties itself is not assigned here.
            value.LoadCollection(sdt.gxTpr_Properties);
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt, which every member above reads and writes through.
      /// </summary>
      public SdtConnectionInfoSDT sdt
      {
         get {
            return (SdtConnectionInfoSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// Runs before any member is deserialized; because the serializer skips constructors, sdt is
      /// null at that point, and an empty SdtConnectionInfoSDT is created for the setters to fill.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtConnectionInfoSDT() ;
         }
      }

   }
}
