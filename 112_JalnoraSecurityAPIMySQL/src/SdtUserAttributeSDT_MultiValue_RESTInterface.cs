/*
 * Makes one multi-value entry of a user attribute serializable as "UserAttributeSDT.MultiValue" by
 * forwarding Id and Value to the wrapped SdtUserAttributeSDT_MultiValue; Id is right-trimmed when
 * read, while Value is returned as stored, so its trailing spaces survive.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"UserAttributeSDT.MultiValue", Namespace="jalnora.security")]
   public class SdtUserAttributeSDT_MultiValue_RESTInterface : GxGenericCollectionItem<SdtUserAttributeSDT_MultiValue>, IRequiresSessionState
   {
      public SdtUserAttributeSDT_MultiValue_RESTInterface( ) : base()
      {
      }

      public SdtUserAttributeSDT_MultiValue_RESTInterface( SdtUserAttributeSDT_MultiValue psdt ) : base(psdt)
      {
      }

      [DataMember( Name="Id" , Order=0 )]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set {
            sdt.gxTpr_Id = value;
         }

      }

      [DataMember( Name="Value" , Order=1 )]
      public  string gxTpr_Value
      {
         get {
            return sdt.gxTpr_Value ;
         }

         set {
            sdt.gxTpr_Value = value;
         }

      }

      public SdtUserAttributeSDT_MultiValue sdt
      {
         get {
            return (SdtUserAttributeSDT_MultiValue)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// Without this the wrapped object would be null during deserialization, since the
      /// data-contract serializer skips constructors, and the first setter would throw.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtUserAttributeSDT_MultiValue() ;
         }
      }

   }
}
