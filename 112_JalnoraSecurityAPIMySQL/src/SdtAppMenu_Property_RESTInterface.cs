/*
 * Exposes one property entry of an application menu (SdtAppMenu_Property) as a REST data contract.
 * Its id, token and value strings map onto the wrapped object held in the base class's Sdt slot.
 * An OnDeserializing hook supplies that object when the serializer builds the wrapper without a
 * constructor, so incoming values always have a target.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Programs;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web.Services;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"AppMenu.Property", Namespace = "jalnora.security")]
   public class SdtAppMenu_Property_RESTInterface : GxGenericCollectionItem<SdtAppMenu_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppMenu_Property_RESTInterface( ) : base()
      {	
      }

      public SdtAppMenu_Property_RESTInterface( SdtAppMenu_Property psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [GxSeudo()]
      [DataMember( Name = @"AppMnuPropId", Order = 0 )]
      public String gxTpr_Appmnupropid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnupropid);
         }

         set {
            sdt.gxTpr_Appmnupropid = value;
         }

      }

      [DataMember( Name = @"AppMnuPropToken", Order = 1 )]
      [GxSeudo()]
      public String gxTpr_Appmnuproptoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnuproptoken);
         }

         set {
            sdt.gxTpr_Appmnuproptoken = value;
         }

      }

      /// <summary>
      /// The wire name uses a capitalised prefix, APPMnuPropValue, unlike its siblings, and it must
      /// stay exactly so for clients.
      /// </summary>
      [GxSeudo()]
      [DataMember( Name = @"APPMnuPropValue", Order = 2 )]
      public String gxTpr_Appmnupropvalue
      {
         // Unlike the id and token, the value is returned without trimming, so trailing blanks
         // reach the client.
         get {
            return sdt.gxTpr_Appmnupropvalue;
         }

         set {
            sdt.gxTpr_Appmnupropvalue = value;
         }

      }

      #endregion

      #region Sdt
      public SdtAppMenu_Property sdt
      {
         get {
            return (SdtAppMenu_Property)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Runs before any member is set during deserialization; without it the setters above would
      /// write through a null sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppMenu_Property() ;
         }
      }
      #endregion
   }
}
