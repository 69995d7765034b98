/*
 * Exposes one language entry of an application menu (SdtAppMenu_Language) as a data contract for
 * the REST layer. It maps three string members onto the wrapped object: reads right-trim the
 * stored text, and writes pass the value straight through. The wrapped object lives in the base
 * class's Sdt slot, and the deserializing hook creates it before any setter can run.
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
   /// <summary>
   /// The DataMember names, not the C# property names, become the wire field names, and Order fixes
   /// their sequence under this contract name.
   /// </summary>
   [DataContract(Name = @"AppMenu.Language", Namespace = "jalnora.security")]
   public class SdtAppMenu_Language_RESTInterface : GxGenericCollectionItem<SdtAppMenu_Language>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppMenu_Language_RESTInterface( ) : base()
      {	
      }

      public SdtAppMenu_Language_RESTInterface( SdtAppMenu_Language psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"AppMnuLngId", Order = 0 )]
      [GxSeudo()]
      public String gxTpr_Appmnulngid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnulngid);
         }

         set {
            sdt.gxTpr_Appmnulngid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = @"AppMnuNameLng", Order = 1 )]
      public String gxTpr_Appmnunamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnunamelng);
         }

         set {
            sdt.gxTpr_Appmnunamelng = value;
         }

      }

      [DataMember( Name = @"AppMnuDscLng", Order = 2 )]
      [GxSeudo()]
      public String gxTpr_Appmnudsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appmnudsclng);
         }

         set {
            sdt.gxTpr_Appmnudsclng = value;
         }

      }

      #endregion

      #region Sdt
      public SdtAppMenu_Language sdt
      {
         get {
            return (SdtAppMenu_Language)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so sdt can be null here. Creating an
      /// empty SdtAppMenu_Language before members are set keeps the setters from dereferencing
      /// null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppMenu_Language() ;
         }
      }
      #endregion
   }
}
