/*
 * Exposes a SdtDescriptionSDT as a DataContract named DescriptionSDT, with Language, Name and Text
 * members that read from and write to the wrapped object.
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
 [DataContractAttribute(Name = @"DescriptionSDT", Namespace = "jalnora.security")]
public class SdtDescriptionSDT_RESTInterface : GxGenericCollectionItem<SdtDescriptionSDT>, System.Web.SessionState.IRequiresSessionState
{
   public SdtDescriptionSDT_RESTInterface( ) : base()
   {	
   }

   public SdtDescriptionSDT_RESTInterface( SdtDescriptionSDT psdt ) : base(psdt)
   {	
   }

	#region Json
   [DataMember(Name="Language", Order=0)]
   public  string gxTpr_Language
   {
      get { 
         // Getters trim trailing spaces from Language, Name and Text; setters store values
         // unchanged.
         return StringUtil.RTrim( sdt.gxTpr_Language) ;
      }

      set { 
         sdt.gxTpr_Language = value;
      }

   }

   [DataMember(Name="Name", Order=1)]
   public  string gxTpr_Name
   {
      get { 
         return StringUtil.RTrim( sdt.gxTpr_Name) ;
      }

      set { 
         sdt.gxTpr_Name = value;
      }

   }

   [DataMember(Name="Text", Order=2)]
   public  string gxTpr_Text
   {
      get { 
         return StringUtil.RTrim( sdt.gxTpr_Text) ;
      }

      set { 
         sdt.gxTpr_Text = value;
      }

   }


	#endregion Json

   public SdtDescriptionSDT sdt
   {
      get { 
         return (SdtDescriptionSDT)Sdt;
      }

      set { 
         Sdt=value;
      }

   }

   /// <summary>
   /// Runs before DataContract deserialization fills the members. Constructors are skipped there,
   /// so without this the setters would have no wrapped object to write into.
   /// </summary>
   [OnDeserializing]
   void checkSdt( StreamingContext ctx )
   {
      if ( sdt == null )
      {
         sdt = new SdtDescriptionSDT() ;
      }
   }

}
}
