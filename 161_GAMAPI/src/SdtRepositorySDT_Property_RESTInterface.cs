/*
 * Exposes a wrapped SdtRepositorySDT_Property as the RepositorySDT.Property data contract in the
 * GAM namespace, with Id first and Value second. Both properties read and write through sdt, a
 * typed cast of the base class's Sdt.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace GAM.API
{
   [DataContract(Name = @"RepositorySDT.Property", Namespace = "GAM")]
   public class SdtRepositorySDT_Property_RESTInterface : GxGenericCollectionItem<SdtRepositorySDT_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRepositorySDT_Property_RESTInterface( ) : base()
      {	
      }

      public SdtRepositorySDT_Property_RESTInterface( SdtRepositorySDT_Property psdt ) : base(psdt)
      {	
      }

      #region GeneXus deserialization constructs
      /// <summary>
      /// Attaches an empty instance before members are deserialized, because the setters write
      /// through sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRepositorySDT_Property() ;
         }
      }
      #endregion
      [DataMember( Name = "Id" , Order = 0 )]
      public  string gxTpr_Id
      {
         get {
            // Id is returned right-trimmed, while Value comes back as stored.
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set {
            sdt.gxTpr_Id = value;
         }
      }

      [DataMember( Name = "Value" , Order = 1 )]
      public  string gxTpr_Value
      {
         get {
            return sdt.gxTpr_Value ;
         }

         set {
            sdt.gxTpr_Value = value;
         }
      }

      public SdtRepositorySDT_Property sdt
      {
         get {
            return (SdtRepositorySDT_Property)Sdt ;
         }

         set {
            Sdt = value ;
         }
      }

   }
}
