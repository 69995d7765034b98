/*
 * Exposes a Twitter error structure to REST data-contract serialization as "message" and "code",
 * forwarding both to a wrapped SdtGAMtwitterErrorSDT held in the base class's Sdt.
 */
using System.Collections.Generic;
using GeneXus.Utils;
using System.Runtime.Serialization;
using GeneXus.Application;
using System.Xml.Serialization;
using System.ServiceModel;

using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"GAMtwitterErrorSDT", Namespace = "jalnora.security")]
   public class SdtGAMtwitterErrorSDT_RESTInterface : GxGenericCollectionItem<SdtGAMtwitterErrorSDT>, IRequiresSessionState
   {
      public SdtGAMtwitterErrorSDT_RESTInterface( ) : base()
      {	
      }

      public SdtGAMtwitterErrorSDT_RESTInterface( SdtGAMtwitterErrorSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"message", Order = 0 )]
      public  string gxTpr_Message
      {
         get { 
            // Trailing blanks are removed on the way out, so "Rate limit   " is sent as "Rate
            // limit".
            return StringUtil.RTrim( sdt.gxTpr_Message);
         }

         set { 
            sdt.gxTpr_Message = (string)(value);
         }
      }

      [DataMember( Name = @"code", Order = 1 )]
      public short? gxTpr_Code
      {
         get { 
            return sdt.gxTpr_Code;
         }

         set { 
            // A missing or null "code" in the request is stored as 0 through GetValueOrDefault.
            sdt.gxTpr_Code = (short)(value.GetValueOrDefault());
         }
      }

      #endregion

      #region Wrapper functions

      public SdtGAMtwitterErrorSDT sdt
      {
         get { 
            return (SdtGAMtwitterErrorSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// DataContractSerializer builds the wrapper without running a constructor, so this gives the
      /// property setters an inner object to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMtwitterErrorSDT() ;
         }
      }
      #endregion
   }
}
