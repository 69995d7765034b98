using System.Xml.Serialization;
using System.Security.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Data.NTier.Generic;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Media;
using GeneXus.WebControls;
using GeneXus.Security;
using GeneXus.Processes;
using GeneXus.Http.Server;
using System.Web;
using System.Web.Security;

namespace Jalnora.Security.API.MySQL {
   [System.Runtime.Serialization.DataContractAttribute(Name="OauthGrantUserApp", Namespace="jalnora.security")]
   public class SdtOauthGrantUserApp_RESTInterface : GxGenericCollectionItem<SdtOauthGrantUserApp>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtOauthGrantUserApp_RESTInterface( ) : base()
      {
      }

      public SdtOauthGrantUserApp_RESTInterface( SdtOauthGrantUserApp psdt ) : base(psdt)
      {
      }

      #if !NETCORE
      [System.Runtime.Serialization.DataMemberAttribute(Name="RepId" , Order=0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
         }

         set {
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, ".")) ;
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppCode" , Order=1 )]
	  public  string gxTpr_Oguserappcode
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Oguserappcode) ;
         }

         set {
            sdt.gxTpr_Oguserappcode = value;
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="UserGUID" , Order=2 )]
      [GxSeudo()]
      public  string gxTpr_Userguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
         }

         set {
            sdt.gxTpr_Userguid = value;
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="AppId" , Order=3 )]
      [GxSeudo()]
      public  string gxTpr_Appid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, ".")) ;
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="AppPrmGUID" , Order=4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmguid) ;
         }

         set {
            sdt.gxTpr_Appprmguid = value;
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppSesToken" , Order=5 )]
	  public  string gxTpr_Oguserappsestoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Oguserappsestoken) ;
         }

         set {
            sdt.gxTpr_Oguserappsestoken = value;
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppRefreshToken" , Order=6 )]
      [GxSeudo()]
      public  string gxTpr_Oguserapprefreshtoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Oguserapprefreshtoken) ;
         }

         set {
            sdt.gxTpr_Oguserapprefreshtoken = value;
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppGrantDate" , Order=7 )]
	  public string gxTpr_Oguserappgrantdate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Oguserappgrantdate) ;
         }

         set {
            sdt.gxTpr_Oguserappgrantdate = DateTimeUtil.CToT2( value);
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppRevokedDate" , Order=8 )]
      public string gxTpr_Oguserapprevokeddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Oguserapprevokeddate) ;
         }

         set {
            sdt.gxTpr_Oguserapprevokeddate = DateTimeUtil.CToT2( value);
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppExpire" , Order=9 )]
      [GxSeudo()]
      public string gxTpr_Oguserappexpire
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Oguserappexpire) ;
         }

         set {
            sdt.gxTpr_Oguserappexpire = DateTimeUtil.CToT2( value);
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppStatus" , Order=10 )]
	  public  string gxTpr_Oguserappstatus
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Oguserappstatus) ;
         }

         set {
            sdt.gxTpr_Oguserappstatus = value;
         }
      
      }

      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppCreDate" , Order=11 )]
      [GxSeudo()]
      public  string gxTpr_Oguserappcredate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Oguserappcredate) ;
         }

         set {
            sdt.gxTpr_Oguserappcredate = DateTimeUtil.CToT2( value);
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppCreUser" , Order=12 )]
      public string gxTpr_Oguserappcreuser
      {
         get {
            return sdt.gxTpr_Oguserappcreuser ;
         }

         set {
            sdt.gxTpr_Oguserappcreuser = (string)(value);
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppUpdDate" , Order=13 )]
      public string gxTpr_Oguserappupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Oguserappupddate) ;
         }

         set {
            sdt.gxTpr_Oguserappupddate = DateTimeUtil.CToT2( value);
         }
      
      }

      [GxSeudo()]
      [System.Runtime.Serialization.DataMemberAttribute(Name="OGUserAppUpdUser" , Order=14 )]
      public string gxTpr_Oguserappupduser
      {
         get {
            return sdt.gxTpr_Oguserappupduser ;
         }

         set {
            sdt.gxTpr_Oguserappupduser = (string)(value);
         }
      
      }

      #endif
      [System.Runtime.Serialization.OnDeserializing]
      private void checkSdt( System.Runtime.Serialization.StreamingContext ctx )
      {
         if ( this.sdt == null )
         {
            this.sdt = new SdtOauthGrantUserApp();
         }
      }

      public SdtOauthGrantUserApp sdt
      {
         get {
            return (SdtOauthGrantUserApp)Sdt ;
         }

         set {
            Sdt = value;
         }
      
      }

      private string md5Hash;
      [System.Runtime.Serialization.DataMemberAttribute(Name = "gx_md5_hash", Order = 41)]
      public string Hash
      {
         get {
            if (StringUtil.StrCmp(md5Hash, null) == 0)
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = value ;
         }
      
      }
   }
}
