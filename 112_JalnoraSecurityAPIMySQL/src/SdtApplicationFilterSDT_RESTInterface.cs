/*
 * Exposes an application filter record as a DataContract shape named ApplicationFilterSDT for REST
 * payloads, by wrapping an SdtApplicationFilterSDT held by the base collection item. Each property
 * reads from and writes through to that wrapped record and converts the type on the way: numbers
 * become nullable values or text, strings lose trailing blanks, and nested records are wrapped in
 * their own REST interface types. The wrapped record must exist before any setter runs, and the
 * deserialization hook at the end makes sure of that.
 */
using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The contract name and namespace set the element name a DataContract serializer uses for this
   /// type, whatever the C# class is called, and each DataMember Order below fixes the member's
   /// position in the output.
   /// </summary>
   [DataContract(Name = @"ApplicationFilterSDT", Namespace = "jalnora.security")]
   public class SdtApplicationFilterSDT_RESTInterface : GxGenericCollectionItem<SdtApplicationFilterSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplicationFilterSDT_RESTInterface() : base()
      {
      }
      
      /// <summary>
      /// Wraps the given record, so every setter below writes into psdt through the sdt property.
      /// </summary>
      public SdtApplicationFilterSDT_RESTInterface( SdtApplicationFilterSDT psdt ) : base(psdt)
      {
      }
      
      [DataMember( Name = "Type", Order = 0 )]
      public Nullable<short> gxTpr_Type
      {
         get { 
            // The getter always returns a value with HasValue true, so a Type of 0 is sent as 0,
            // never as null.
            return new Nullable<short>(sdt.gxTpr_Type) ;
         }
         
         set { 
            // A null from the client is stored as 0, so null and 0 cannot be told apart after a
            // round trip.
            sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0);
         }
      }
      
      [DataMember( Name = "Id", Order = 1 )]
      public string gxTpr_Id
      {
         get { 
            // Str formats the long as 12 characters with no decimals and LTrim drops the left
            // padding, so an Id of 42 goes out as the string "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 12, 0));
         }
         
         set { 
            // Val parses with '.' as the decimal separator, and the cast to long drops any
            // fraction, so "12.9" would be stored as 12.
            sdt.gxTpr_Id = (long)(NumberUtil.Val( value, "."));
         }
      }
      
      [DataMember( Name = "GUID", Order = 2 )]
      public string gxTpr_Guid
      {
         get { 
            // Trailing blanks are removed only on read; the setter stores the client's string
            // unchanged, as do the other string setters.
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }
         
         set { 
            sdt.gxTpr_Guid = (string)(value);
         }
      }
      
      [DataMember( Name = "Name", Order = 3 )]
      public string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }
         
         set { 
            sdt.gxTpr_Name = (string)(value);
         }
      }
      
      [DataMember( Name = "Description", Order = 4 )]
      public string gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }
         
         set { 
            sdt.gxTpr_Description = (string)(value);
         }
      }
      
      [DataMember( Name = "Environment", Order = 5 )]
      public SdtApplicationEnvironmentSDT_RESTInterface gxTpr_Environment
      {
         get { 
            // Each get builds a new wrapper around the current nested record rather than caching
            // one.
            return new SdtApplicationEnvironmentSDT_RESTInterface(sdt.gxTpr_Environment);
         }
         
         set { 
            // Only the wrapper's inner record is stored, so the nested record is replaced as a
            // whole.
            sdt.gxTpr_Environment = value.sdt;
         }
      }
      
      [DataMember( Name = "CompanyName", Order = 6 )]
      public string gxTpr_Companyname
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Companyname);
         }
         
         set { 
            sdt.gxTpr_Companyname = (string)(value);
         }
      }
      
      [DataMember( Name = "IsBasedApplications", Order = 7 )]
      public string gxTpr_Isbasedapplications
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Isbasedapplications);
         }
         
         set { 
            sdt.gxTpr_Isbasedapplications = (string)(value);
         }
      }
      
      [DataMember( Name = "Descriptions", Order = 8 )]
      public SdtDescriptionSDT_RESTInterface gxTpr_Descriptions
      {
         get { 
            return new SdtDescriptionSDT_RESTInterface(sdt.gxTpr_Descriptions);
         }
         
         set { 
            sdt.gxTpr_Descriptions = value.sdt;
         }
      }
      
      [DataMember( Name = "Properties", Order = 9 )]
      public SdtPropertySDT_RESTInterface gxTpr_Properties
      {
         get { 
            return new SdtPropertySDT_RESTInterface(sdt.gxTpr_Properties);
         }
         
         set { 
            sdt.gxTpr_Properties = value.sdt;
         }
      }
      
      [DataMember( Name = "LoadEnvironments", Order = 10 )]
      public bool gxTpr_Loadenvironments
      {
         get { 
            return sdt.gxTpr_Loadenvironments;
         }
         
         set { 
            sdt.gxTpr_Loadenvironments = value;
         }
      }
      
      [DataMember( Name = "LoadDescriptions", Order = 11 )]
      public bool gxTpr_Loaddescriptions
      {
         get { 
            return sdt.gxTpr_Loaddescriptions;
         }
         
         set { 
            sdt.gxTpr_Loaddescriptions = value;
         }
      }
      
      [DataMember( Name = "LoadProperties", Order = 12 )]
      public bool gxTpr_Loadproperties
      {
         get { 
            return sdt.gxTpr_Loadproperties;
         }
         
         set { 
            sdt.gxTpr_Loadproperties = value;
         }
      }
      
      [DataMember( Name = "Start", Order = 13 )]
      public Nullable<int> gxTpr_Start
      {
         get { 
            // As with Type, a stored 0 is returned as a present value, and a null on set becomes
            // 0, for both Start and Limit.
            return new Nullable<int>((int)(sdt.gxTpr_Start)) ;
         }
         
         set { 
            sdt.gxTpr_Start = (int)(value.HasValue ? value.Value : 0);
         }
      }
      
      [DataMember( Name = "Limit", Order = 14 )]
      public Nullable<int> gxTpr_Limit
      {
         get { 
            return new Nullable<int>((int)(sdt.gxTpr_Limit)) ;
         }
         
         set { 
            sdt.gxTpr_Limit = (int)(value.HasValue ? value.Value : 0);
         }
      }
      
      /// <summary>
      /// Typed view of the base class's Sdt; every property above reads and writes through this
      /// cast.
      /// </summary>
      public SdtApplicationFilterSDT sdt
      {
         get { 
            return (SdtApplicationFilterSDT)Sdt;
         }
         
         set { 
            Sdt = value;
         }
      }
      
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtApplicationFilterSDT() ;
         }
      }
   }
}
