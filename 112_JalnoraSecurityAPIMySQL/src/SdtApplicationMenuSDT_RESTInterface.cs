/*
 * Exposes an application menu record to REST clients by wrapping an SdtApplicationMenuSDT and
 * presenting its fields as ordered data-contract members. Every getter reads from the wrapped
 * object and every setter writes back into it, so the wrapper holds no values of its own. Numeric
 * ids and timestamps are converted to and from strings on the way through. Nested description and
 * property lists are exposed through their own REST wrapper types. A deserialization hook creates
 * the wrapped object before any member is set.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"ApplicationMenuSDT", Namespace = "jalnora.security")]
   public class SdtApplicationMenuSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationMenuSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplicationMenuSDT_RESTInterface( ) : base()
      {	
      }

      public SdtApplicationMenuSDT_RESTInterface( SdtApplicationMenuSDT psdt ) : base(psdt)
      {	
      }

   
      [DataMember( Name = @"ApplicationId" , Order = 0 )]
      public  string gxTpr_Applicationid
      {
         get {
            // The id is formatted 12 wide with no decimals and then left-trimmed, so 42 becomes
            // "42". The setter parses with "." as the decimal separator and casts to long, which
            // drops any fraction.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
         }
         set {
            sdt.gxTpr_Applicationid = (long)NumberUtil.Val( value, ".");
         }
      }
   
      [DataMember( Name = @"Id" , Order = 1 )]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
         }
         set {
            sdt.gxTpr_Id = (long)NumberUtil.Val( value, ".");
         }
      }
   
      [DataMember( Name = @"GUID" , Order = 2 )]
      public  string gxTpr_Guid
      {
         get {
            // RTrim strips trailing padding only on output. The setter stores the incoming value
            // unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }
         set {
            sdt.gxTpr_Guid = value;
         }
      }
   
      [DataMember( Name = @"Token" , Order = 3 )]
      public  string gxTpr_Token
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Token);
         }
         set {
            sdt.gxTpr_Token = value;
         }
      }
   
      [DataMember( Name = @"Name" , Order = 4 )]
      public  string gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }
         set {
            sdt.gxTpr_Name = value;
         }
      }
   
      [DataMember( Name = @"Description" , Order = 5 )]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }
         set {
            sdt.gxTpr_Description = value;
         }
      }
   
      [DataMember( Name = @"DateCreated" , Order = 6 )]
      public  string gxTpr_Datecreated
      {
         get {
            // The timestamp is turned into text by TToC2 on output and parsed back by CToT2 on
            // input.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
         }
         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      }
   
      [DataMember( Name = @"UserCreated" , Order = 7 )]
      public  string gxTpr_Usercreated
      {
         get {
            // Unlike Name or GUID, this value is passed through without trimming.
            return sdt.gxTpr_Usercreated;
         }
         set {
            sdt.gxTpr_Usercreated = value;
         }
      }
   
      [DataMember( Name = @"DateUpdated" , Order = 8 )]
      public  string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
         }
         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      }
   
      [DataMember( Name = @"UserUpdated" , Order = 9 )]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated;
         }
         set {
            sdt.gxTpr_Userupdated = value;
         }
      }
   
      [DataMember( Name = @"Descriptions" , Order = 10 )]
      public GxGenericCollection<Jalnora.Security.API.MySQL.SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            // Each read builds a new wrapper collection over the inner list. The setter loads the
            // incoming items into the existing inner list instead of replacing its reference.
            return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
         }
         set {
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }
      }
   
      [DataMember( Name = @"Properties" , Order = 11 )]
      public GxGenericCollection<Jalnora.Security.API.MySQL.SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            return new GxGenericCollection<Jalnora.Security.API.MySQL.SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
         }
         set {
            value.LoadCollection(sdt.gxTpr_Properties);
         }
      }
   
   
      #region Wrapper methods

      public SdtApplicationMenuSDT sdt
      {
         get { 
            // This casts the base class's Sdt storage, so the wrapper and its base share a single
            // inner object.
            return (SdtApplicationMenuSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// The data-contract serializer does not run constructors, so without this hook sdt would be
      /// null when the first setter runs.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationMenuSDT() ;
         }
      }


      #endregion
   }
}
