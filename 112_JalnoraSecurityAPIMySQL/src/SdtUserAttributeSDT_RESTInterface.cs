/*
 * Wraps an SdtUserAttributeSDT for data-contract serialization as "UserAttributeSDT". Id, the
 * IsMultiValue flag and a single Value forward directly to the wrapped object, and MultiValues
 * presents its entries as SdtUserAttributeSDT_MultiValue_RESTInterface items. Only Id is
 * right-trimmed on reading.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"UserAttributeSDT", Namespace="jalnora.security")]
   public class SdtUserAttributeSDT_RESTInterface : GxGenericCollectionItem<SdtUserAttributeSDT>, IRequiresSessionState
   {
      public SdtUserAttributeSDT_RESTInterface( ) : base()
      {
      }

      public SdtUserAttributeSDT_RESTInterface( SdtUserAttributeSDT psdt ) : base(psdt)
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

      [DataMember( Name="IsMultiValue" , Order=1 )]
      public  bool gxTpr_Ismultivalue
      {
         get {
            return sdt.gxTpr_Ismultivalue ;
         }

         set {
            sdt.gxTpr_Ismultivalue = value;
         }

      }

      [DataMember( Name="Value" , Order=2 )]
      public  string gxTpr_Value
      {
         get {
            return sdt.gxTpr_Value ;
         }

         set {
            sdt.gxTpr_Value = value;
         }

      }

      [DataMember( Name="MultiValues" , Order=3 )]
      public GxGenericCollection<SdtUserAttributeSDT_MultiValue_RESTInterface> gxTpr_Multivalues
      {
         get {
            // A new wrapper collection is built around the inner MultiValues collection on each
            // read.
            return new GxGenericCollection<SdtUserAttributeSDT_MultiValue_RESTInterface>(sdt.gxTpr_Multivalues);
         }

         set {
            // Received items are loaded into the wrapped object's MultiValues collection through
            // LoadCollection; sdt.gxTpr_Multivalues itself is not assigned here.
            value.LoadCollection(sdt.gxTpr_Multivalues);
         }

      }

      public SdtUserAttributeSDT sdt
      {
         get {
            return (SdtUserAttributeSDT)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// Gives deserialization a wrapped object to write into, since the serializer does not call a
      /// constructor.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtUserAttributeSDT() ;
         }
      }

   }
}
