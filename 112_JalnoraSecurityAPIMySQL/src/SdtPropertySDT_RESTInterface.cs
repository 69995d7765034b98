/*
 * Exposes a SdtPropertySDT as a DataContract named PropertySDT, passing Id, Token and Value
 * through to the wrapped object.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Security;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.WebControls;
using System.Web.SessionState;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
namespace Jalnora.Security.API.MySQL
{
 [DataContractAttribute(Name = @"PropertySDT", Namespace = "jalnora.security")]
public class SdtPropertySDT_RESTInterface : GxGenericCollectionItem<SdtPropertySDT>, System.Web.SessionState.IRequiresSessionState
{
   public SdtPropertySDT_RESTInterface( ) : base()
   {	
   }

   public SdtPropertySDT_RESTInterface( SdtPropertySDT psdt ) : base(psdt)
   {	
   }

	#region Json
   [DataMember(Name="Id", Order=0)]
   public  string gxTpr_Id
   {
      get { 
         // Id and Token lose trailing spaces on output; setters store values unchanged.
         return StringUtil.RTrim( sdt.gxTpr_Id) ;
      }

      set { 
         sdt.gxTpr_Id = value;
      }

   }

   [DataMember(Name="Token", Order=1)]
   public  string gxTpr_Token
   {
      get { 
         return StringUtil.RTrim( sdt.gxTpr_Token) ;
      }

      set { 
         sdt.gxTpr_Token = value;
      }

   }

   [DataMember(Name="Value", Order=2)]
   public  string gxTpr_Value
   {
      get { 
         // Unlike Id and Token, Value is returned untrimmed, so its trailing spaces survive in the
         // JSON.
         return sdt.gxTpr_Value ;
      }

      set { 
         sdt.gxTpr_Value = value;
      }

   }


	#endregion Json

   public SdtPropertySDT sdt
   {
      get { 
         return (SdtPropertySDT)Sdt;
      }

      set { 
         Sdt=value;
      }

   }

   /// <summary>
   /// Creates the wrapped object before DataContract deserialization runs the setters, since no
   /// constructor is called on that path.
   /// </summary>
   [OnDeserializing]
   void checkSdt( StreamingContext ctx )
   {
      if ( sdt == null )
      {
         sdt = new SdtPropertySDT() ;
      }
   }

}
}
