/*
 * Wraps a SdtSecurityPolicySDT so a data-contract serializer can read and write it as the
 * SecurityPolicySDT REST shape. Every property forwards to the wrapped object through the sdt
 * accessor and converts types on the way: Id and the two dates travel as text, nullable numbers
 * become plain values with null stored as 0, and child collections pass through their own REST
 * wrapper types. Before members are deserialized, checkSdt makes sure a wrapped object exists so
 * the setters have a target. The DataMember Order values fix the member order from 0 to 19.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The contract name and namespace are what clients see on the wire, so renaming them changes
   /// the serialized format.
   /// </summary>
   [DataContract(Name = @"SecurityPolicySDT", Namespace = "jalnora.security")]
   public class SdtSecurityPolicySDT_RESTInterface : GxGenericCollectionItem<SdtSecurityPolicySDT>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Leaves the wrapped object unset; checkSdt supplies one before deserialized values are
      /// assigned.
      /// </summary>
      public SdtSecurityPolicySDT_RESTInterface()
      {
      }

      /// <summary>
      /// Hands psdt to the base class, where the sdt property reads it back for every getter and
      /// setter.
      /// </summary>
      public SdtSecurityPolicySDT_RESTInterface( SdtSecurityPolicySDT psdt ) : base(psdt)
      {
      }

      [DataMember( Name = @"Id", Order = 0 )]


      public string gxTpr_Id
      {
         get { 
            // Formats the integer Id at width 9 with no decimals, and the left trim drops the
            // padding, so 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0)) ;
         }
         set { 
            // Parses the text with "." as the decimal separator, then casts it to int, so "42" is
            // stored as 42.
            sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
         }
      

      }

      [DataMember( Name = @"GUID", Order = 1 )]


      public string gxTpr_Guid
      {
         get { 
            // The right trim removes trailing spaces from the stored text before it is sent, while
            // the setter stores incoming text unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }
         set { 
            sdt.gxTpr_Guid = value;
         }
      

      }

      [DataMember( Name = @"Name", Order = 2 )]


      public string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }
         set { 
            sdt.gxTpr_Name = value;
         }
      

      }

      [DataMember( Name = @"AllowMultipleConcurrentWebSessions", Order = 3 )]


      public short? gxTpr_Allowmultipleconcurrentwebsessions
      {
         get { 
            return sdt.gxTpr_Allowmultipleconcurrentwebsessions ;
         }
         set { 
            // A null value is stored as 0, so the getter then returns 0 rather than null; the
            // numeric setters below follow the same rule.
            sdt.gxTpr_Allowmultipleconcurrentwebsessions = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"WebSessionTimeout", Order = 4 )]


      public short? gxTpr_Websessiontimeout
      {
         get { 
            return sdt.gxTpr_Websessiontimeout ;
         }
         set { 
            sdt.gxTpr_Websessiontimeout = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"OauthTokenExpire", Order = 5 )]


      public int? gxTpr_Oauthtokenexpire
      {
         get { 
            return sdt.gxTpr_Oauthtokenexpire ;
         }
         set { 
            // This is the only int-typed policy setting here; null again becomes 0.
            sdt.gxTpr_Oauthtokenexpire = (int)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"OauthTokenMaximumRenovations", Order = 6 )]


      public short? gxTpr_Oauthtokenmaximumrenovations
      {
         get { 
            return sdt.gxTpr_Oauthtokenmaximumrenovations ;
         }
         set { 
            sdt.gxTpr_Oauthtokenmaximumrenovations = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"PeriodChangePassword", Order = 7 )]


      public short? gxTpr_Periodchangepassword
      {
         get { 
            return sdt.gxTpr_Periodchangepassword ;
         }
         set { 
            sdt.gxTpr_Periodchangepassword = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MinimumTimeToChangePasswords", Order = 8 )]


      public short? gxTpr_Minimumtimetochangepasswords
      {
         get { 
            return sdt.gxTpr_Minimumtimetochangepasswords ;
         }
         set { 
            sdt.gxTpr_Minimumtimetochangepasswords = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MinimumLengthPassword", Order = 9 )]


      public short? gxTpr_Minimumlengthpassword
      {
         get { 
            return sdt.gxTpr_Minimumlengthpassword ;
         }
         set { 
            sdt.gxTpr_Minimumlengthpassword = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MinimumNumericCharactersPassword", Order = 10 )]


      public short? gxTpr_Minimumnumericcharacterspassword
      {
         get { 
            return sdt.gxTpr_Minimumnumericcharacterspassword ;
         }
         set { 
            sdt.gxTpr_Minimumnumericcharacterspassword = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MinimumUpperCaseCharactersPassword", Order = 11 )]


      public short? gxTpr_Minimumuppercasecharacterspassword
      {
         get { 
            return sdt.gxTpr_Minimumuppercasecharacterspassword ;
         }
         set { 
            sdt.gxTpr_Minimumuppercasecharacterspassword = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MinimumSpecialCharactersPassword", Order = 12 )]


      public short? gxTpr_Minimumspecialcharacterspassword
      {
         get { 
            return sdt.gxTpr_Minimumspecialcharacterspassword ;
         }
         set { 
            sdt.gxTpr_Minimumspecialcharacterspassword = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"MaximumPasswordHistoryEntries", Order = 13 )]


      public short? gxTpr_Maximumpasswordhistoryentries
      {
         get { 
            return sdt.gxTpr_Maximumpasswordhistoryentries ;
         }
         set { 
            sdt.gxTpr_Maximumpasswordhistoryentries = (short)(value.HasValue ? value.Value : 0);
         }
      

      }

      [DataMember( Name = @"DateCreated", Order = 14 )]


      public string gxTpr_Datecreated
      {
         get { 
            // The stored datetime is converted to text with TToC2, and the setter parses text back
            // with CToT2, so both directions depend on those helpers agreeing on a format.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }
         set { 
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      

      }

      [DataMember( Name = @"UserCreated", Order = 15 )]


      public string gxTpr_Usercreated
      {
         get { 
            // Unlike Guid and Name, the user fields are passed through without trimming.
            return sdt.gxTpr_Usercreated ;
         }
         set { 
            sdt.gxTpr_Usercreated = value;
         }
      

      }

      [DataMember( Name = @"DateUpdated", Order = 16 )]


      public string gxTpr_Dateupdated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }
         set { 
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      

      }

      [DataMember( Name = @"UserUpdated", Order = 17 )]


      public string gxTpr_Userupdated
      {
         get { 
            return sdt.gxTpr_Userupdated ;
         }
         set { 
            sdt.gxTpr_Userupdated = value;
         }
      

      }

      [DataMember( Name = @"Descriptions", Order = 18 )]


      public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get { 
            // Each read builds a new wrapper collection over the wrapped descriptions, so it does
            // not keep one instance between calls.
            return   new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions)  ;
         }
         set { 
            // The setter passes the wrapped collection to the incoming value's LoadCollection
            // instead of assigning a new collection to sdt.
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }
      

      }

      [DataMember( Name = @"Properties", Order = 19 )]


      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get { 
            // This works the same way as Descriptions, but for property entries.
            return   new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties)  ;
         }
         set { 
            value.LoadCollection(sdt.gxTpr_Properties);
         }
      

      }

      public SdtSecurityPolicySDT sdt
      {
         get { 
               // The explicit cast throws if the base class holds an object of any other type.
               return (SdtSecurityPolicySDT)Sdt;
            }
         set { 
               Sdt = value;
            }
      }

      /// <summary>
      /// Runs before any member is set during deserialization; without it, the first setter would
      /// dereference a null sdt. An existing wrapped object is left as it is.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSecurityPolicySDT() ;
         }
      }

   }
}
