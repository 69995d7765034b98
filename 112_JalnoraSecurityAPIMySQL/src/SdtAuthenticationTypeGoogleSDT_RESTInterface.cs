/*
 * Exposes an SdtAuthenticationTypeGoogleSDT as a data contract named AuthenticationTypeGoogleSDT
 * in the jalnora.security namespace. Every member property reads and writes straight through to
 * the wrapped object returned by sdt. Values are reshaped on the way: Name and Description lose
 * trailing blanks on read, timestamps become strings through DateTimeUtil, and nested Google and
 * Descriptions values come back inside their own REST interface types. The OnDeserializing hook
 * makes sure a wrapped object exists before any setter runs, because every setter writes into it.
 */
namespace Jalnora.Security.API.MySQL {
   using GeneXus.Application;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Cryptography;
   using System.Xml.Serialization;
   using System.Runtime.Serialization;
   using GeneXus.Data.ADO;

   [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationTypeGoogleSDT", Namespace="jalnora.security")]
   public class SdtAuthenticationTypeGoogleSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeGoogleSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationTypeGoogleSDT_RESTInterface() : base()
      {
      }

      public SdtAuthenticationTypeGoogleSDT_RESTInterface( SdtAuthenticationTypeGoogleSDT psdt ) : base(psdt)
      {
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Name", Order=0)]
      public  string gxTpr_Name
      {
         get { 
            // Only the getter trims trailing blanks; the setter stores the value unchanged, so a
            // stored string can still carry them.
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="IsEnable", Order=1)]
      public  bool gxTpr_Isenable
      {
         get { 
            return sdt.gxTpr_Isenable;
         }

         set { 
            sdt.gxTpr_Isenable = value;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Description", Order=2)]
      public  string gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set { 
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Google", Order=3)]
      public  Jalnora.Security.API.MySQL.SdtAuthenticationGoogleSDT_RESTInterface gxTpr_Google
      {
         get { 
            // Each read builds a new wrapper around the current nested Google object.
            return new Jalnora.Security.API.MySQL.SdtAuthenticationGoogleSDT_RESTInterface(sdt.gxTpr_Google) ;
         }

         set { 
            // The setter dereferences value.sdt, so assigning null raises a
            // NullReferenceException.
            sdt.gxTpr_Google = value.sdt;
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="DateCreated", Order=4)]
      public  string gxTpr_Datecreated
      {
         get { 
            // The timestamp is turned into text by TToC2 on read and parsed back by CToT2 on
            // write, so the JSON side only ever sees a string.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
         }

         set { 
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="UserCreated", Order=5)]
      public  string gxTpr_Usercreated
      {
         get { 
            return sdt.gxTpr_Usercreated;
         }

         set { 
            sdt.gxTpr_Usercreated = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="DateUpdated", Order=6)]
      public  string gxTpr_Dateupdated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
         }

         set { 
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="UserUpdated", Order=7)]
      public  string gxTpr_Userupdated
      {
         get { 
            return sdt.gxTpr_Userupdated;
         }

         set { 
            sdt.gxTpr_Userupdated = (string)(value);
         }

      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="Descriptions", Order=8)]
      public GxGenericCollection<Jalnora.Security.API.MySQL.SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get { 
            return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
         }

         set { 
            // The setter never assigns a new collection; it passes the existing
            // sdt.gxTpr_Descriptions to value.LoadCollection.
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }

      }

      /// <summary>
      /// Casts the base class's Sdt to the concrete type that all the properties above use.
      /// </summary>
      public SdtAuthenticationTypeGoogleSDT sdt
      {
         get { 
            return (SdtAuthenticationTypeGoogleSDT)Sdt;
         }

         set { 
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so without this hook sdt would be null
      /// when the first member setter runs.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationTypeGoogleSDT() ;
         }
      }

   }

}
