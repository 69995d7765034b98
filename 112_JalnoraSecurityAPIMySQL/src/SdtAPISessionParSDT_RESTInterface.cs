/*
 * Exposes an SdtAPISessionParSDT for data-contract serialization under fixed member names and a
 * fixed order. Every property reads and writes through the sdt property, which casts the object
 * held by the GxGenericCollectionItem base, so changes land directly on the wrapped SDT. Values
 * are adjusted as they pass through: several strings are right-trimmed on read, the application id
 * travels as text, and nullable shorts become zero when written as null. checkSdt must run before
 * members are filled during deserialization so that a wrapped object exists.
 */
namespace Jalnora.Security.API.MySQL
{
   using System;
   using System.Xml.Serialization;
   using System.Web.Script.Serialization;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Application;
   using GeneXus.Metadata;
   using GeneXus.Cryptography;
   using System.Runtime.Serialization;
   using System.Web.SessionState;

   /// <summary>
   /// These names, not the C# member names, are what appear in serialized payloads, and Order fixes
   /// the member sequence.
   /// </summary>
   [DataContractAttribute(Name="APISessionParSDT", Namespace="jalnora.security")]
   public class SdtAPISessionParSDT_RESTInterface : GxGenericCollectionItem<SdtAPISessionParSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAPISessionParSDT_RESTInterface( )
      {
      }
      /// <summary>
      /// The base constructor stores psdt, so this wrapper and the caller share one SDT instance.
      /// </summary>
      public SdtAPISessionParSDT_RESTInterface( SdtAPISessionParSDT psdt ) : base(psdt)
      {
      }

		#region Rest Properties
      [DataMemberAttribute( Name = "Mode" , Order = 0 )]
      public String gxTpr_Mode
      {
         get { 
            // Right-trimming drops trailing padding on output, e.g. "ab  " is returned as "ab";
            // the setter stores the value as given.
            return StringUtil.RTrim( sdt.gxTpr_Mode);
         }
         set { 
             sdt.gxTpr_Mode = value; 
         }
      }

      [DataMemberAttribute( Name = "Type" , Order = 1 )]
      public Nullable<short> gxTpr_Type
      {
         get { 
            return sdt.gxTpr_Type;
         }
         set { 
             // A null from the client is stored as 0, so reading the property back returns 0, not
             // null.
             sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMemberAttribute( Name = "OauthToken" , Order = 2 )]
      public String gxTpr_Oauthtoken
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Oauthtoken);
         }
         set { 
             sdt.gxTpr_Oauthtoken = value; 
         }
      }

      [DataMemberAttribute( Name = "ApplicationId" , Order = 3 )]
      public String gxTpr_Applicationid
      {
         get { 
            // Str pads the id to width 12 with no decimals and LTrim strips the padding, e.g. 42
            // becomes "          42" and then "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
         }
         set { 
             // The text is parsed with "." as the decimal separator, and the cast to long drops
             // any fractional part, e.g. "42.9" becomes 42.
             sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMemberAttribute( Name = "User" , Order = 4 )]
      public Jalnora.Security.API.MySQL.SdtUserSDT_RESTInterface gxTpr_User
      {
         get { 
            // Each read builds a new wrapper around the same nested user object, so edits made
            // through it reach the SDT.
            return new Jalnora.Security.API.MySQL.SdtUserSDT_RESTInterface(sdt.gxTpr_User);
         }
         set { 
             // The setter dereferences value to take its wrapped SDT, so it expects a wrapper to
             // be supplied.
             sdt.gxTpr_User = value.sdt;
         }
      }

      [DataMemberAttribute( Name = "RememberUser" , Order = 5 )]
      public Nullable<short> gxTpr_Rememberuser
      {
         get { 
            return sdt.gxTpr_Rememberuser;
         }
         set { 
             sdt.gxTpr_Rememberuser = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMemberAttribute( Name = "ExternalToken" , Order = 6 )]
      public String gxTpr_Externaltoken
      {
         get { 
            // Unlike most string members, this one is returned without trimming; SharedData and
            // Scope are handled the same way.
            return sdt.gxTpr_Externaltoken;
         }
         set { 
             sdt.gxTpr_Externaltoken = value;
         }
      }

      [DataMemberAttribute( Name = "AccessToken" , Order = 7 )]
      public String gxTpr_Accesstoken
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Accesstoken);
         }
         set { 
             sdt.gxTpr_Accesstoken = value; 
         }
      }

      [DataMemberAttribute( Name = "RefreshToken" , Order = 8 )]
      public String gxTpr_Refreshtoken
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Refreshtoken);
         }
         set { 
             sdt.gxTpr_Refreshtoken = value; 
         }
      }

      [DataMemberAttribute( Name = "OldAccessToken" , Order = 9 )]
      public String gxTpr_Oldaccesstoken
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Oldaccesstoken);
         }
         set { 
             sdt.gxTpr_Oldaccesstoken = value; 
         }
      }

      [DataMemberAttribute( Name = "SharedData" , Order = 10 )]
      public String gxTpr_Shareddata
      {
         get { 
            return sdt.gxTpr_Shareddata;
         }
         set { 
             sdt.gxTpr_Shareddata = value; 
         }
      }

      [DataMemberAttribute( Name = "AuthenticationTypeName" , Order = 11 )]
      public String gxTpr_Authenticationtypename
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Authenticationtypename);
         }
         set { 
             sdt.gxTpr_Authenticationtypename = value; 
         }
      }

      [DataMemberAttribute( Name = "LoginOauthOneStep" , Order = 12 )]
      public bool gxTpr_Loginoauthonestep
      {
         get { 
            return sdt.gxTpr_Loginoauthonestep;
         }
         set { 
             sdt.gxTpr_Loginoauthonestep = value;
         }
      }

      [DataMemberAttribute( Name = "LoginOauth20" , Order = 13 )]
      public bool gxTpr_Loginoauth20
      {
         get { 
            return sdt.gxTpr_Loginoauth20;
         }
         set { 
             sdt.gxTpr_Loginoauth20 = value;
         }
      }

      [DataMemberAttribute( Name = "Scope" , Order = 14 )]
      public String gxTpr_Scope
      {
         get { 
            return sdt.gxTpr_Scope;
         }
         set { 
             sdt.gxTpr_Scope = value;
         }
      }

      [DataMemberAttribute( Name = "ParentToken" , Order = 15 )]
      public String gxTpr_Parenttoken
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Parenttoken);
         }
         set { 
             sdt.gxTpr_Parenttoken = value; 
         }
      }

      [DataMemberAttribute( Name = "NotForseReloadSession" , Order = 16 )]
      public bool gxTpr_Notforsereloadsession
      {
         get { 
            return sdt.gxTpr_Notforsereloadsession;
         }
         set { 
             sdt.gxTpr_Notforsereloadsession = value;
         }
      }

		#endregion

      public SdtAPISessionParSDT sdt
      {
         get { 
            // Sdt is held by the base class; this cast gives the typed view that every property
            // above depends on.
            return (SdtAPISessionParSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so without this hook sdt would be null
      /// when the first property setter runs. The hook creates an empty SDT only when none is
      /// present yet.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAPISessionParSDT() ;
         }
      }
   }
}
