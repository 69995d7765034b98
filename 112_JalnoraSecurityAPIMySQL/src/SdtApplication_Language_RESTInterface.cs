/*
 * Carries an application-language record over REST by wrapping an SdtApplication_Language held in
 * the base collection item. Each data member reads and writes straight through to the wrapped
 * record, and the sdt property is where the base Sdt value is cast to its concrete type.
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
   [DataContract(Name = @"Application.Language", Namespace = "jalnora.security")]
   public class SdtApplication_Language_RESTInterface : GxGenericCollectionItem<SdtApplication_Language>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplication_Language_RESTInterface( ) : base()
      {
      }

      public SdtApplication_Language_RESTInterface( SdtApplication_Language psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "AppLngId", Order = 0 )]
      public  string gxTpr_Applngid
      {
         get {
            // RTrim strips trailing blanks on the way out, so a padded "ab   " is sent as "ab";
            // the setter stores whatever the client sends, untrimmed.
            return StringUtil.RTrim( sdt.gxTpr_Applngid);
         }

         set {
            sdt.gxTpr_Applngid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppNameLng", Order = 1 )]
      public  string gxTpr_Appnamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appnamelng);
         }

         set {
            sdt.gxTpr_Appnamelng = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppDscLng", Order = 2 )]
      public  string gxTpr_Appdsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appdsclng);
         }

         set {
            sdt.gxTpr_Appdsclng = value;
         }

      }

      public SdtApplication_Language sdt
      {
         get {
            return (SdtApplication_Language)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // DataContract deserialization creates the object without running a constructor, so the
         // wrapped record can be null here. Creating an empty one before any member is set gives
         // the setters, which all write through sdt, a target instead of a null reference.
         if ( sdt == null )
         {
            sdt = new SdtApplication_Language() ;
         }
      }

      #region Metadata
      #endregion
   }
}
