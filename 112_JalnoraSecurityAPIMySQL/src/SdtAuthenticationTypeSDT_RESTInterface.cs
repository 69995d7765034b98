/*
 * Exposes an authentication-type record to REST clients as a data contract by wrapping a
 * SdtAuthenticationTypeSDT held by the base collection item. Each serialized property reads from
 * or writes to the wrapped object, converting on the way. Text fields are trimmed, date-times
 * become strings, and nested lists are wrapped as their REST counterparts. The deserializing hook
 * creates the wrapped object first, so the property setters have a target during deserialization.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Net.Security;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The wire uses this contract name and namespace rather than the class name, and each member is
   /// emitted under its DataMember Name in ascending Order.
   /// </summary>
   [DataContract(Name = @"AuthenticationTypeSDT", Namespace = "jalnora.security")]
   public class SdtAuthenticationTypeSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationTypeSDT_RESTInterface( ) : base()
      {	
      }

      /// <summary>
      /// Property reads and writes on this wrapper pass through to psdt rather than to a separate
      /// set of fields.
      /// </summary>
      public SdtAuthenticationTypeSDT_RESTInterface( SdtAuthenticationTypeSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"Name", Order = 0 )]
      public  string gxTpr_Name
      {
         get {
            // Only the read side trims trailing blanks, so the setter stores the value exactly as
            // received.
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = (string)(value);
         }

      }

      [DataMember( Name = @"TypeId", Order = 1 )]
      public  string gxTpr_Typeid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Typeid) ;
         }

         set {
            sdt.gxTpr_Typeid = (string)(value);
         }

      }

      [DataMember( Name = @"FunctionId", Order = 2 )]
      public  string gxTpr_Functionid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Functionid) ;
         }

         set {
            sdt.gxTpr_Functionid = (string)(value);
         }

      }

      [DataMember( Name = @"IsEnable", Order = 3 )]
      public  bool gxTpr_Isenable
      {
         get {
            return sdt.gxTpr_Isenable ;
         }

         set {
            sdt.gxTpr_Isenable = value;
         }

      }

      [DataMember( Name = @"Description", Order = 4 )]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = (string)(value);
         }

      }

      [DataMember( Name = @"DateCreated", Order = 5 )]
      public  string gxTpr_Datecreated
      {
         get {
            // The stored value is a date-time, and TToC2 renders it as a string for the contract.
            // The setter parses incoming text back with CToT2 before storing it.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"UserCreated", Order = 6 )]
      public  string gxTpr_Usercreated
      {
         get {
            // Unlike Name and Description, this string is returned without trimming.
            return sdt.gxTpr_Usercreated ;
         }

         set {
            sdt.gxTpr_Usercreated = (string)(value);
         }

      }

      [DataMember( Name = @"DateUpdated", Order = 7 )]
      public  string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"UserUpdated", Order = 8 )]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated ;
         }

         set {
            sdt.gxTpr_Userupdated = (string)(value);
         }

      }

      [DataMember( Name = @"Descriptions", Order = 9 )]
      public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            // Each read builds a new REST-typed collection over the wrapped object's Descriptions
            // list.
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions) ;
         }

         set {
            // The incoming items are loaded into the wrapped object's existing Descriptions list,
            // and the list object itself is not replaced.
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }

      }

      [DataMember( Name = @"Properties", Order = 10 )]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Properties);
         }

      }

      #endregion

      #region Sdt
      /// <summary>
      /// This is a typed view of the base Sdt value. The cast throws InvalidCastException if the
      /// base holds an object of another type.
      /// </summary>
      public SdtAuthenticationTypeSDT sdt
      {
         get {
            return (SdtAuthenticationTypeSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }
      #endregion

      /// <summary>
      /// DataContractSerializer does not run constructors, so sdt would still be null when the
      /// first setter runs. This hook ensures a wrapped object exists before any member is
      /// assigned.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationTypeSDT() ;
         }
      }

   }
}
