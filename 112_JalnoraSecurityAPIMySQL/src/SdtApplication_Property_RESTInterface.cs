/*
 * Carries an application property record over REST by wrapping an SdtApplication_Property in the
 * base collection item. The id, token and value members read and write directly through the
 * wrapped record. Only the id and token are trimmed on read.
 */
using System.Runtime.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"Application.Property", Namespace = "jalnora.security")]
   public class SdtApplication_Property_RESTInterface : GxGenericCollectionItem<SdtApplication_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplication_Property_RESTInterface( ) : base()
      {
      }

      public SdtApplication_Property_RESTInterface( SdtApplication_Property psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "AppPropId", Order = 0 )]
      public  string gxTpr_Apppropid
      {
         get {
            // Trailing blanks are removed only when reading; a value written through the setter is
            // stored exactly as it was received.
            return StringUtil.RTrim( sdt.gxTpr_Apppropid);
         }

         set {
            sdt.gxTpr_Apppropid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppPropToken", Order = 1 )]
      public  string gxTpr_Appproptoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appproptoken);
         }

         set {
            sdt.gxTpr_Appproptoken = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppPropValue", Order = 2 )]
      public  string gxTpr_Apppropvalue
      {
         get {
            // The value is returned as stored, without the trim applied to the id and token, so
            // any trailing spaces in it reach the client.
            return sdt.gxTpr_Apppropvalue;
         }

         set {
            sdt.gxTpr_Apppropvalue = value;
         }

      }

      public SdtApplication_Property sdt
      {
         get {
            return (SdtApplication_Property)Sdt ;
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
            // DataContract deserialization does not run constructors, so an empty property record
            // is created here before members are assigned through sdt.
            sdt = new SdtApplication_Property() ;
         }
      }

      #region Metadata
      #endregion
   }
}
