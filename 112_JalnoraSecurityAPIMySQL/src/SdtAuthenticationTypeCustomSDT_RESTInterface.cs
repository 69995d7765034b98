/*
 * Exposes an SdtAuthenticationTypeCustomSDT to data-contract (REST) serialization by wrapping it.
 * Each DataMember property reads from and writes straight through to the wrapped object held in
 * the base class's Sdt. Text members are right-trimmed on the way out, and dates are turned into
 * text and back with DateTimeUtil. The nested Custom and Descriptions members are wrapped in their
 * own REST types. checkSdt runs before deserialization so that the setters always have an object
 * to write into.
 */
using System ;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
 [DataContract(Name = @"AuthenticationTypeCustomSDT", Namespace = "jalnora.security")]
 public class SdtAuthenticationTypeCustomSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeCustomSDT>, IRequiresSessionState
 {
    public SdtAuthenticationTypeCustomSDT_RESTInterface( ) : base()
    {
    }

    public SdtAuthenticationTypeCustomSDT_RESTInterface( SdtAuthenticationTypeCustomSDT psdt ) : base(psdt)
    {
        
    }

    #region Rest Properties
    [DataMember(Name="Name", Order=0)]
    public  String gxTpr_Name
    {  
       get { 
          return StringUtil.RTrim(sdt.gxTpr_Name); 
          
       }
       set { 
          sdt.gxTpr_Name = value;
       }
    }

    [DataMember(Name="FunctionId", Order=1)]
    public  String gxTpr_Functionid
    {  
       get { 
          return StringUtil.RTrim(sdt.gxTpr_Functionid); 
          
       }
       set { 
          sdt.gxTpr_Functionid = value;
       }
    }

    [DataMember(Name="IsEnable", Order=2)]
    public  bool gxTpr_Isenable
    {  
       get { 
          return sdt.gxTpr_Isenable; 
          
       }
       set { 
          sdt.gxTpr_Isenable = value;
       }
    }

    [DataMember(Name="Description", Order=3)]
    public  String gxTpr_Description
    {  
       get { 
          return StringUtil.RTrim(sdt.gxTpr_Description); 
          
       }
       set { 
          sdt.gxTpr_Description = value;
       }
    }

    [DataMember(Name="Impersonate", Order=4)]
    public  String gxTpr_Impersonate
    {  
       get { 
          return StringUtil.RTrim(sdt.gxTpr_Impersonate); 
          
       }
       set { 
          sdt.gxTpr_Impersonate = value;
       }
    }

    [DataMember(Name="Custom", Order=5)]
    public SdtAuthenticationCustomSDT_RESTInterface gxTpr_Custom
    {  
       get { 
          // Each read builds a new wrapper around the nested Custom object, so two reads give two
          // distinct wrapper instances.
          return new SdtAuthenticationCustomSDT_RESTInterface(sdt.gxTpr_Custom) ;
       }
       set { 
          // The incoming value must not be null, because its sdt is read to store the nested
          // object.
          sdt.gxTpr_Custom = value.sdt;
       }
    }

    [DataMember(Name="DateCreated", Order=6)]
    public  String gxTpr_Datecreated
    {  
       get { 
          // The date goes out as text through TToC2 and comes back through CToT2, so the REST form
          // carries DateCreated as a string.
          return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated); 
          
       }
       set { 
          sdt.gxTpr_Datecreated = DateTimeUtil.CToT2(value);
       }
    }

    [DataMember(Name="UserCreated", Order=7)]
    public  String gxTpr_Usercreated
    {  
       get { 
          // Unlike the other text members, UserCreated and UserUpdated are returned without
          // right-trimming.
          return sdt.gxTpr_Usercreated; 
          
       }
       set { 
          sdt.gxTpr_Usercreated = value;
       }
    }

    [DataMember(Name="DateUpdated", Order=8)]
    public  String gxTpr_Dateupdated
    {  
       get { 
          return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated); 
          
       }
       set { 
          sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2(value);
       }
    }

    [DataMember(Name="UserUpdated", Order=9)]
    public  String gxTpr_Userupdated
    {  
       get { 
          return sdt.gxTpr_Userupdated; 
          
       }
       set { 
          sdt.gxTpr_Userupdated = value;
       }
    }

    [DataMember(Name="Descriptions", Order=10)]
    public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
    {  
       get { 
          return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions) ;
       }
       set { 
          // The setter does not replace the Descriptions reference; LoadCollection fills the
          // wrapped object's existing collection from the incoming items.
          value.LoadCollection(sdt.gxTpr_Descriptions) ;
       }
    }

    #endregion

    #region Sdt Properties
    public SdtAuthenticationTypeCustomSDT sdt
    {
       get { 
          return (SdtAuthenticationTypeCustomSDT)Sdt;
       }
       set { 
          Sdt = value;
       }
    }
    #endregion

    /// <summary>
    /// The data-contract serializer does not run the constructor, so sdt would still be null when
    /// the member setters run and they would throw; this creates an empty object first.
    /// </summary>
    [OnDeserializing]
    void checkSdt( StreamingContext ctx )
    {
       if ( sdt == null )
       {
          sdt = new SdtAuthenticationTypeCustomSDT() ;
       }
    }
 }
}
