/*
 * Wraps a SdtApplication_Property for data-contract (JSON/REST) serialization. Only AppPropId and
 * AppPropValue are exposed, and both read and write through the wrapped object, so the state
 * fields never appear. IRequiresSessionState gives requests handled through this type access to
 * the ASP.NET session.
 */
using GeneXus.Utils;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;
using System.Web.SessionState;



namespace GAM.API
{
   [DataContract(Name = @"Application.Property", Namespace = "GAM")]
   public class SdtApplication_Property_RESTInterface : GxGenericCollectionItem<SdtApplication_Property>, System.Web.SessionState.IRequiresSessionState
   {

       public SdtApplication_Property_RESTInterface(  ): base()
       {	
       }

       public SdtApplication_Property_RESTInterface( SdtApplication_Property psdt ): base(psdt)
       {	
       }

       #region Rest Properties
       /// <summary>
       /// The id is right-trimmed on the way out, while the value is returned as stored. Both
       /// setters go through the wrapped object, so each write sets its Modified flag.
       /// </summary>
       [DataMember(Name="AppPropId", Order=0)]
   [GxSeudo()]
       public  string gxTpr_Apppropid
       {
          get { 
             return StringUtil.RTrim( sdt.gxTpr_Apppropid);
          }
       
          set { 
             sdt.gxTpr_Apppropid = (string)(value);
          }
       
       }

       [DataMember(Name="AppPropValue", Order=1)]
   [GxSeudo()]
       public  string gxTpr_Apppropvalue
       {
          get { 
             return sdt.gxTpr_Apppropvalue;
          }
       
          set { 
             sdt.gxTpr_Apppropvalue = (string)(value);
          }
       
       }
 
       #endregion
       #region Sdt
       /// <summary>
       /// DataContractSerializer creates objects without running their constructors, so this hook
       /// creates an empty wrapped object before the members are set.
       /// </summary>
       [OnDeserializing]
       void checkSdt( StreamingContext ctx )
       {
          if ( sdt == null )
          {
             sdt = new SdtApplication_Property() ;
          }
       }

       /// <summary>
       /// A typed view of the base Sdt; the cast requires that Sdt holds a SdtApplication_Property.
       /// </summary>
       public SdtApplication_Property sdt
       {
          get { 
             return (SdtApplication_Property)Sdt ;
          }
          set { 
             Sdt = value ;
          }
       }

       #endregion
   }
}
