/*
 * Carries an application numerator record over REST by wrapping an SdtApplication_Numerator in the
 * base collection item. Its three members turn the wrapped values into strings and back. The
 * identifier is trimmed on read, the last number is written as plain digits and parsed back, and
 * the date goes through the GeneXus date-text helpers in both directions.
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
   [DataContract(Name = @"Application.Numerator", Namespace = "jalnora.security")]
   public class SdtApplication_Numerator_RESTInterface : GxGenericCollectionItem<SdtApplication_Numerator>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplication_Numerator_RESTInterface( ) : base()
      {
      }

      public SdtApplication_Numerator_RESTInterface( SdtApplication_Numerator psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "AppNumId", Order = 0 )]
      public  string gxTpr_Appnumid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appnumid);
         }

         set {
            sdt.gxTpr_Appnumid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppNumLast", Order = 1 )]
      public  string gxTpr_Appnumlast
      {
         get {
            // Str pads the number to width 12 with no decimals, and LTrim then drops that padding,
            // so 42 is sent as "42". The setter parses with "." as the decimal separator, and the
            // long cast drops any fraction, so "42.9" is stored as 42.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appnumlast), 12, 0));
         }

         set {
            sdt.gxTpr_Appnumlast = (long)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppNumDate", Order = 2 )]
      public  string gxTpr_Appnumdate
      {
         get {
            // DToC2 and CToD2 are used as a pair, so a client must send the date in the same text
            // form that it receives.
            return DateTimeUtil.DToC2( sdt.gxTpr_Appnumdate);
         }

         set {
            sdt.gxTpr_Appnumdate = DateTimeUtil.CToD2( value);
         }

      }

      public SdtApplication_Numerator sdt
      {
         get {
            return (SdtApplication_Numerator)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // The deserializer skips constructors, so the wrapped numerator is created here, before
         // the member setters write into it.
         if ( sdt == null )
         {
            sdt = new SdtApplication_Numerator() ;
         }
      }

      #region Metadata
      #endregion
   }
}
