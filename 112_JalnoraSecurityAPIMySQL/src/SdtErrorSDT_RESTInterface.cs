/*
 * Exposes an error record with a numeric code and a message as a data contract for REST. All reads
 * and writes are forwarded to the SdtErrorSDT held in the base class, and an OnDeserializing hook
 * makes sure that object exists before members are set.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using VeltaZa.Web;
using GeneXus.Application;
using Jalnora.Security;
namespace Jalnora.Security.API.MySQL
{
	using System.Web.SessionState;
	[DataContract(Name=@"ErrorSDT", Namespace="jalnora.security")]
    public class SdtErrorSDT_RESTInterface : GxGenericCollectionItem<SdtErrorSDT>, System.Web.SessionState.IRequiresSessionState
   {
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
   {
         if ( sdt == null )
         {
            sdt = new SdtErrorSDT() ;
         }
      }
      public SdtErrorSDT_RESTInterface( ) : base()
      {	
      }

      public SdtErrorSDT_RESTInterface( SdtErrorSDT psdt ) : base(psdt)
      {	
      }
      #region Rest Properties
      /// <summary>
      /// The long code travels as text. It is formatted to width 12 with no decimals and
      /// left-trimmed, so 404 becomes "404". On write the text is parsed with "." as the decimal
      /// separator and cast back to long.
      /// </summary>
      [DataMember( Name = "Code" , Order = 0 )]
      public string gxTpr_Code 
      {
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Code), 12, 0)) ;
         }
         set {
            sdt.gxTpr_Code = (long)(NumberUtil.Val( value, "."));
         }
      
      }

      [DataMember( Name = "Message" , Order = 1 )]
      public string gxTpr_Message 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Message) ;
         }
         set {
            sdt.gxTpr_Message = value;
         }
      
      }

      #endregion
      #region Native Properties
      public SdtErrorSDT sdt
      {
         get { 
            return (SdtErrorSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }
        #endregion
    }
}
