/*
 * Exposes an AuthenticationOpenIdSDT to REST callers as a data contract that has the same element
 * names and namespace. Each property reads and writes straight through to the wrapped object,
 * which the base collection item holds in Sdt, so no value is copied. Version comes back
 * right-trimmed. A Timeout sent as null is stored as 0.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Data.ADO;
using Jalnora.Security.API;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
   [DataContractAttribute(Name="AuthenticationOpenIdSDT" , Namespace="jalnora.security")]
   public class SdtAuthenticationOpenIdSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationOpenIdSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationOpenIdSDT_RESTInterface( ) : base()
      {	
      }

      public SdtAuthenticationOpenIdSDT_RESTInterface( SdtAuthenticationOpenIdSDT psdt ) : base(psdt)
      {	
      }

      [DataMember( Name="Version" , Order=0 )]
      public  string gxTpr_Version
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Version);
         }

         set { 
            sdt.gxTpr_Version = value;
         }
      }
      [DataMember( Name="Timeout" , Order=1 )]
      public Nullable<int> gxTpr_Timeout
      {
         get { 
            return sdt.gxTpr_Timeout ;
         }

         set { 
            // The wrapped field is a plain int, so a missing value becomes 0.
            sdt.gxTpr_Timeout = (int)(value.HasValue ? value.Value : 0);
         }
      }

      public SdtAuthenticationOpenIdSDT sdt
      {
         get { 
            return (SdtAuthenticationOpenIdSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// The data-contract serializer builds instances without running constructors, so this
      /// creates the wrapped object before any property setter needs it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationOpenIdSDT() ;
         }
      }
   }

}
