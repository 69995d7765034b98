/*
 * Exposes a WebSessionLoginSDT to REST callers as a data contract with thirteen members in a fixed
 * order. Every property forwards to the wrapped object held by the base collection item, with
 * small changes on the way. Some strings are right-trimmed on read and others are returned as
 * stored. Nullable shorts sent as null become 0. ApplicationId, a long in the wrapped object, is
 * exchanged as decimal text. Before deserialization fills any member, a hook creates the wrapped
 * object so the setters have somewhere to write.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using GeneXus.Application;
using GeneXus.Data.ADO;
using Jalnora.Security.API;
using GeneXus.Utils;
using System.Web.SessionState;

namespace Jalnora.Security.API.MySQL
{
   [DataContractAttribute(Name="WebSessionLoginSDT" , Namespace="jalnora.security")]
   public class SdtWebSessionLoginSDT_RESTInterface : GxGenericCollectionItem<SdtWebSessionLoginSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtWebSessionLoginSDT_RESTInterface( ) : base()
      {	
      }

      public SdtWebSessionLoginSDT_RESTInterface( SdtWebSessionLoginSDT psdt ) : base(psdt)
      {	
      }

      [DataMember( Name="NeedUserName" , Order=0 )]
      public bool gxTpr_Needusername
      {
         get { 
            return sdt.gxTpr_Needusername;
         }

         set { 
            sdt.gxTpr_Needusername = value;
         }
      }
      /// <summary>
      /// NameSpace, AuthenticationType, AuthenticationImpersonate and UserGUID lose trailing spaces
      /// on read; UserName, UserExternalId, FromURL, ToExternalServer and ExternalToken are
      /// returned unchanged.
      /// </summary>
      [DataMember( Name="NameSpace" , Order=1 )]
      public  string gxTpr_Namespace
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Namespace);
         }

         set { 
            sdt.gxTpr_Namespace = value;
         }
      }
      [DataMember( Name="AuthenticationType" , Order=2 )]
      public  string gxTpr_Authenticationtype
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Authenticationtype);
         }

         set { 
            sdt.gxTpr_Authenticationtype = value;
         }
      }
      [DataMember( Name="AuthenticationImpersonate" , Order=3 )]
      public  string gxTpr_Authenticationimpersonate
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Authenticationimpersonate);
         }

         set { 
            sdt.gxTpr_Authenticationimpersonate = value;
         }
      }
      [DataMember( Name="SessionType" , Order=4 )]
      public Nullable<short> gxTpr_Sessiontype
      {
         get { 
            return sdt.gxTpr_Sessiontype ;
         }

         set { 
            // A null SessionType, and likewise a null RememberUser below, is stored as 0, so null
            // and an explicit 0 cannot be told apart after the round trip.
            sdt.gxTpr_Sessiontype = (short)(value.HasValue ? value.Value : 0);
         }
      }
      [DataMember( Name="ApplicationId" , Order=5 )]
      public  string gxTpr_Applicationid
      {
         get { 
            // Formats the value into a 12-wide field with no decimals and strips the leading
            // padding, so 42 is returned as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
         }

         set { 
            // Parses the text with "." as the decimal separator and truncates to long, so "42"
            // sets 42.
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }
      }
      [DataMember( Name="UserName" , Order=6 )]
      public  string gxTpr_Username
      {
         get { 
            return sdt.gxTpr_Username;
         }

         set { 
            sdt.gxTpr_Username = value;
         }
      }
      [DataMember( Name="UserGUID" , Order=7 )]
      public  string gxTpr_Userguid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Userguid);
         }

         set { 
            sdt.gxTpr_Userguid = value;
         }
      }
      [DataMember( Name="UserExternalId" , Order=8 )]
      public  string gxTpr_Userexternalid
      {
         get { 
            return sdt.gxTpr_Userexternalid;
         }

         set { 
            sdt.gxTpr_Userexternalid = value;
         }
      }
      [DataMember( Name="RememberUser" , Order=9 )]
      public Nullable<short> gxTpr_Rememberuser
      {
         get { 
            return sdt.gxTpr_Rememberuser ;
         }

         set { 
            sdt.gxTpr_Rememberuser = (short)(value.HasValue ? value.Value : 0);
         }
      }
      [DataMember( Name="FromURL" , Order=10 )]
      public  string gxTpr_Fromurl
      {
         get { 
            return sdt.gxTpr_Fromurl;
         }

         set { 
            sdt.gxTpr_Fromurl = value;
         }
      }
      [DataMember( Name="ToExternalServer" , Order=11 )]
      public  string gxTpr_Toexternalserver
      {
         get { 
            return sdt.gxTpr_Toexternalserver;
         }

         set { 
            sdt.gxTpr_Toexternalserver = value;
         }
      }
      [DataMember( Name="ExternalToken" , Order=12 )]
      public  string gxTpr_Externaltoken
      {
         get { 
            return sdt.gxTpr_Externaltoken;
         }

         set { 
            sdt.gxTpr_Externaltoken = value;
         }
      }

      public SdtWebSessionLoginSDT sdt
      {
         get { 
            return (SdtWebSessionLoginSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Runs before any DataMember setter, because those setters dereference sdt and the
      /// serializer skips the constructors that would normally create it.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtWebSessionLoginSDT() ;
         }
      }
   }
}
