/*
 * Wraps a SdtApplication for data-contract (JSON/REST) serialization and exposes fifteen of its
 * fields as ordered data members. Every member reads from and writes to the wrapped object.
 * Numbers travel as text: getters format with a fixed width and strip the padding, and setters
 * parse with NumberUtil.Val. Dates go through DateTimeUtil, and the Property list is exposed
 * through the per-property wrapper. A gx_md5_hash member is computed once on demand and then
 * cached.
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
   [DataContract(Name = @"Application", Namespace = "GAM")]
   public class SdtApplication_RESTInterface : GxGenericCollectionItem<SdtApplication>, System.Web.SessionState.IRequiresSessionState
   {

       public SdtApplication_RESTInterface(  ): base()
       {	
       }

       public SdtApplication_RESTInterface( SdtApplication psdt ): base(psdt)
       {	
       }

       #region Rest Properties
       [DataMember(Name="RepId", Order=0)]
   [GxSeudo()]
       public  string gxTpr_Repid
       {
          // Str formats RepId padded to width 9 and LTrim removes the padding, so 42 becomes "42".
          // The setter parses the text with "." as the decimal separator and casts it to int.
          get { 
             return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
          }
       
          set { 
             sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
          }
       
       }

       [DataMember(Name="AppId", Order=1)]
   [GxSeudo()]
       public  string gxTpr_Appid
       {
          // AppId, AppTypeId and AppParAppId use width 12 and are cast to long when set.
          get { 
             return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
          }
       
          set { 
             sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
          }
       
       }

       [DataMember(Name="AppGUID", Order=2)]
   [GxSeudo()]
       public  string gxTpr_Appguid
       {
          get { 
             // String fields are right-trimmed on the way out. AppCreUser, AppUpdUser and
             // AppDscLocalized are returned untrimmed.
             return StringUtil.RTrim( sdt.gxTpr_Appguid);
          }
       
          set { 
             sdt.gxTpr_Appguid = (string)(value);
          }
       
       }

       [DataMember(Name="AppTypeId", Order=3)]
   [GxSeudo()]
       public  string gxTpr_Apptypeid
       {
          get { 
             return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
          }
       
          set { 
             sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
          }
       
       }

       [DataMember(Name="AppName", Order=4)]
   [GxSeudo()]
       public  string gxTpr_Appname
       {
          get { 
             return StringUtil.RTrim( sdt.gxTpr_Appname);
          }
       
          set { 
             sdt.gxTpr_Appname = (string)(value);
          }
       
       }

       [DataMember(Name="AppVer", Order=5)]
   [GxSeudo()]
       public  string gxTpr_Appver
       {
          get { 
             return StringUtil.RTrim( sdt.gxTpr_Appver);
          }
       
          set { 
             sdt.gxTpr_Appver = (string)(value);
          }
       
       }

       [DataMember(Name="AppDsc", Order=6)]
   [GxSeudo()]
       public  string gxTpr_Appdsc
       {
          get { 
             return StringUtil.RTrim( sdt.gxTpr_Appdsc);
          }
       
          set { 
             sdt.gxTpr_Appdsc = (string)(value);
          }
       
       }

       [DataMember(Name="AppCmpName", Order=7)]
   [GxSeudo()]
       public  string gxTpr_Appcmpname
       {
          get { 
             return StringUtil.RTrim( sdt.gxTpr_Appcmpname);
          }
       
          set { 
             sdt.gxTpr_Appcmpname = (string)(value);
          }
       
       }

       [DataMember(Name="AppParAppId", Order=8)]
   [GxSeudo()]
       public  string gxTpr_Appparappid
       {
          get { 
             return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appparappid), 12, 0));
          }
       
          set { 
             sdt.gxTpr_Appparappid = (long)(NumberUtil.Val( value, "."));
          }
       
       }

       [DataMember(Name="Property", Order=9)]
       public  GxGenericCollection<SdtApplication_Property_RESTInterface> gxTpr_Property
       {
          // Each read builds a new wrapper collection over the wrapped object's Property
          // collection. The setter hands that existing collection to LoadCollection instead of
          // replacing it.
          get { 
             return new GxGenericCollection<SdtApplication_Property_RESTInterface>(sdt.gxTpr_Property);
          }
       
          set { 
             value.LoadCollection(sdt.gxTpr_Property);
          }
       
       }

       [DataMember(Name="AppCreDate", Order=10)]
   [GxSeudo()]
       public  string gxTpr_Appcredate
       {
          get { 
             // Creation and update dates are converted to text with TToC2 and back with CToT2.
             return DateTimeUtil.TToC2( sdt.gxTpr_Appcredate);
          }
       
          set { 
             sdt.gxTpr_Appcredate = DateTimeUtil.CToT2( value);
          }
       
       }

       [DataMember(Name="AppCreUser", Order=11)]
   [GxSeudo()]
       public  string gxTpr_Appcreuser
       {
          get { 
             return sdt.gxTpr_Appcreuser;
          }
       
          set { 
             sdt.gxTpr_Appcreuser = (string)(value);
          }
       
       }

       [DataMember(Name="AppUpdDate", Order=12)]
   [GxSeudo()]
       public  string gxTpr_Appupddate
       {
          get { 
             return DateTimeUtil.TToC2( sdt.gxTpr_Appupddate);
          }
       
          set { 
             sdt.gxTpr_Appupddate = DateTimeUtil.CToT2( value);
          }
       
       }

       [DataMember(Name="AppUpdUser", Order=13)]
   [GxSeudo()]
       public  string gxTpr_Appupduser
       {
          get { 
             return sdt.gxTpr_Appupduser;
          }
       
          set { 
             sdt.gxTpr_Appupduser = (string)(value);
          }
       
       }

       [DataMember(Name="AppDscLocalized", Order=14)]
   [GxSeudo()]
       public  string gxTpr_Appdsclocalized
       {
          get { 
             return sdt.gxTpr_Appdsclocalized;
          }
       
          set { 
             sdt.gxTpr_Appdsclocalized = (string)(value);
          }
       
       }
 
       #endregion
       #region Sdt
       /// <summary>
       /// Same hook as in the property wrapper. DataContractSerializer skips constructors, so an
       /// empty SdtApplication is created before any member is set.
       /// </summary>
       [OnDeserializing]
       void checkSdt( StreamingContext ctx )
       {
          if ( sdt == null )
          {
             sdt = new SdtApplication() ;
          }
       }

       public SdtApplication sdt
       {
          get { 
             return (SdtApplication)Sdt ;
          }
          set { 
             Sdt = value ;
          }
       }

       #endregion
       /// <summary>
       /// A cached hash. On first read, when StrCmp finds md5Hash equal to null, the getter fills
       /// it from getHash. After that, and after any assignment, including one from
       /// deserialization, the stored value is returned unchanged.
       /// </summary>
       string md5Hash;
       [DataMember(Name="gx_md5_hash", Order=38)]
       public string Hash
       {
          get {
             if ( StringUtil.StrCmp(md5Hash, null) == 0 )
             {
                md5Hash = getHash();
             }
             return md5Hash ;
          }

          set { 
             md5Hash = value ;
          }
       
       }
   }
}
