/*
 * Exposes an SdtCacheConnectionSrv record to DataContract serialization under the name
 * CacheConnectionSrv, with members in a fixed order. Each property reads or writes the wrapped
 * record held by the base class. Strings are right-trimmed on the way out, a null Expire is stored
 * as 0, and Date travels as text through DateTimeUtil conversions. An OnDeserializing hook
 * supplies an empty record before any member is set.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
namespace Jalnora.Security.API.MySQL {
   [DataContract(Name = @"CacheConnectionSrv", Namespace = "jalnora.security")]
   public class SdtCacheConnectionSrv_RESTInterface : GxGenericCollectionItem<SdtCacheConnectionSrv>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtCacheConnectionSrv_RESTInterface( ) : base()
      {	
      }

      public SdtCacheConnectionSrv_RESTInterface( SdtCacheConnectionSrv psdt ) : base(psdt)
      {	
      }
      # region Rest Interface

      /// <summary>
      /// Getters right-trim trailing spaces from the wrapped strings, and setters store the
      /// incoming text unchanged.
      /// </summary>
      [DataMember( Name = @"Name" , Order = 0 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set { 
            sdt.gxTpr_Name = value;
         }

      }
      [DataMember( Name = @"UserName" , Order = 1 )]
      public  string gxTpr_Username
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Username) ;
         }

         set { 
            sdt.gxTpr_Username = value;
         }

      }
      [DataMember( Name = @"UserPassword" , Order = 2 )]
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
      /// Here Key is text, unlike the short Key of the client record, and it is trimmed like the
      /// other strings.
      /// </summary>
      [DataMember( Name = @"Key" , Order = 3 )]
      public  string gxTpr_Key
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Key) ;
         }

         set { 
            sdt.gxTpr_Key = value;
         }

      }
      [DataMember( Name = @"Language" , Order = 4 )]
      public  string gxTpr_Language
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Language) ;
         }

         set { 
            sdt.gxTpr_Language = value;
         }

      }
      /// <summary>
      /// The type is nullable so that a null or missing Expire is accepted, and the setter stores
      /// it as 0.
      /// </summary>
      [DataMember( Name = @"Expire" , Order = 5 )]
      public  Nullable<int> gxTpr_Expire
      {
         get {
            return  sdt.gxTpr_Expire ;
         }

         set { 
            sdt.gxTpr_Expire = (int)(value.HasValue ? value.Value : 0);
         }

      }
      [DataMember( Name = @"SpecifyServer" , Order = 6 )]
      public  bool gxTpr_Specifyserver
      {
         get { 
            return sdt.gxTpr_Specifyserver ;
         }

         set { 
            sdt.gxTpr_Specifyserver = value;
         }

      }
      /// <summary>
      /// Date is exposed as a string: TToC2 formats the wrapped date-time for output, and CToT2
      /// parses incoming text back into a date-time.
      /// </summary>
      [DataMember( Name = @"Date" , Order = 7 )]
      public  string gxTpr_Date
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Date) ;
         }

         set { 
            sdt.gxTpr_Date = DateTimeUtil.CToT2( value);
         }

      }
      [DataMember( Name = @"Server" , Order = 8 )]
      public  string gxTpr_Server
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Server) ;
         }

         set { 
            sdt.gxTpr_Server = value;
         }

      }
      [DataMember( Name = @"Challenge" , Order = 9 )]
      public  string gxTpr_Challenge
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Challenge) ;
         }

         set { 
            sdt.gxTpr_Challenge = value;
         }

      }
      #endregion

      public SdtCacheConnectionSrv sdt
      {
         get { 
            return (SdtCacheConnectionSrv)Sdt;
         }

         set { 
            Sdt = value;
         }

      }
      /// <summary>
      /// DataContractSerializer skips constructors, so this hook creates an empty record before any
      /// property setter writes through sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtCacheConnectionSrv() ;
         }
      }
   }
}
