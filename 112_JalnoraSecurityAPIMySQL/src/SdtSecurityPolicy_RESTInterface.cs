/*
 * Exposes a security policy as a REST data contract, mapping each member of a wrapped
 * SdtSecurityPolicy onto a serializable form. Integer ids travel as text, counters travel as
 * nullable numbers that store 0 for null, and dates are converted to and from strings. The
 * language and property lists are wrapped in the item classes of the other two files. A
 * deserialization hook creates the wrapped object first, and a cached hash is serialized after
 * every other member.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"SecurityPolicy", Namespace="jalnora.security")]
   public class SdtSecurityPolicy_RESTInterface : GxGenericCollectionItem<SdtSecurityPolicy>, IRequiresSessionState
   {
      public SdtSecurityPolicy_RESTInterface() : base()
      {
      }

      public SdtSecurityPolicy_RESTInterface( SdtSecurityPolicy psdt ) : base(psdt)
      {
      }

      [DataMember( Name = "RepId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // Formats the int with width 9 and no decimals, then left-trims, so 42 is sent as the
            // text 42 rather than a padded field.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));

         }

         set {
            // Parses the text with "." as the decimal separator; the cast to int drops any
            // fraction toward zero, so "12.7" stores 12.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolId" , Order = 1 )]
      public  string gxTpr_Secpolid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Secpolid), 9, 0));

         }

         set {
            sdt.gxTpr_Secpolid = (int)(NumberUtil.Val( value, "."));
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolGUID" , Order = 2 )]
      public  string gxTpr_Secpolguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpolguid);
         }

         set {
            sdt.gxTpr_Secpolguid = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolActSesPerUser" , Order = 3 )]
      public Nullable<short> gxTpr_Secpolactsesperuser
      {
         get {
            // The getter never returns null, because the stored short always converts to a value.
            return (short)(sdt.gxTpr_Secpolactsesperuser);

         }

         set {
            // A missing or null value in the request is stored as 0, so it reads back as 0, not
            // null; the other nullable counters below follow the same rule.
            sdt.gxTpr_Secpolactsesperuser = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolSesTimeOut" , Order = 4 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpolsestimeout
      {
         get {
            return (short)(sdt.gxTpr_Secpolsestimeout);

         }

         set {
            sdt.gxTpr_Secpolsestimeout = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolOauthTokenExpire" , Order = 5 )]
      public Nullable<int> gxTpr_Secpoloauthtokenexpire
      {
         get {
            // Same rule with int: a null token expiry is stored and returned as 0.
            return (int)(sdt.gxTpr_Secpoloauthtokenexpire);

         }

         set {
            sdt.gxTpr_Secpoloauthtokenexpire = (int)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolOauthTokenMaxRenew" , Order = 6 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpoloauthtokenmaxrenew
      {
         get {
            return (short)(sdt.gxTpr_Secpoloauthtokenmaxrenew);

         }

         set {
            sdt.gxTpr_Secpoloauthtokenmaxrenew = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolOauthGrantExpire" , Order = 7 )]
      [GxSeudo()]
      public Nullable<int> gxTpr_Secpoloauthgrantexpire
      {
         get {
            return (int)(sdt.gxTpr_Secpoloauthgrantexpire);

         }

         set {
            sdt.gxTpr_Secpoloauthgrantexpire = (int)(value.HasValue ? value.Value : 0);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolPerChgPwd" , Order = 8 )]
      public Nullable<short> gxTpr_Secpolperchgpwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolperchgpwd);

         }

         set {
            sdt.gxTpr_Secpolperchgpwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolMinLenPwd" , Order = 9 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpolminlenpwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolminlenpwd);

         }

         set {
            sdt.gxTpr_Secpolminlenpwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolAmoCharNumericPwd" , Order = 10 )]
      public Nullable<short> gxTpr_Secpolamocharnumericpwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolamocharnumericpwd);

         }

         set {
            sdt.gxTpr_Secpolamocharnumericpwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolAmoCharUpperCasePwd" , Order = 11 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpolamocharuppercasepwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolamocharuppercasepwd);

         }

         set {
            sdt.gxTpr_Secpolamocharuppercasepwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolAmoCharSpecialPwd" , Order = 12 )]
      public Nullable<short> gxTpr_Secpolamocharspecialpwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolamocharspecialpwd);

         }

         set {
            sdt.gxTpr_Secpolamocharspecialpwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolAmoHisPwd" , Order = 13 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpolamohispwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolamohispwd);

         }

         set {
            sdt.gxTpr_Secpolamohispwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "SecPolFrecMinChangePwd" , Order = 14 )]
      [GxSeudo()]
      public Nullable<short> gxTpr_Secpolfrecminchangepwd
      {
         get {
            return (short)(sdt.gxTpr_Secpolfrecminchangepwd);

         }

         set {
            sdt.gxTpr_Secpolfrecminchangepwd = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolName" , Order = 15 )]
      public  string gxTpr_Secpolname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpolname);
         }

         set {
            sdt.gxTpr_Secpolname = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolDsc" , Order = 16 )]
      public  string gxTpr_Secpoldsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpoldsc);
         }

         set {
            sdt.gxTpr_Secpoldsc = value;
         }
      }

      [DataMember( Name = "Lng" , Order = 17 )]
      public GxGenericCollection<SdtSecurityPolicy_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a new wrapper collection over sdt.gxTpr_Lng, so items are exposed
            // as language entries without copying the policy's own list reference.
            return new GxGenericCollection<SdtSecurityPolicy_Language_RESTInterface>(sdt.gxTpr_Lng);
         }

         set {
            // Loads the incoming items into the policy's language list; value is dereferenced, so
            // it must not be null.
            value.LoadCollection(sdt.gxTpr_Lng);
         }
      }

      [DataMember( Name = "Prop" , Order = 18 )]
      public GxGenericCollection<SdtSecurityPolicy_Property_RESTInterface> gxTpr_Prop
      {
         get {
            // Same pattern as Lng, over the property list.
            return new GxGenericCollection<SdtSecurityPolicy_Property_RESTInterface>(sdt.gxTpr_Prop);
         }

         set {
            // value must not be null here either.
            value.LoadCollection(sdt.gxTpr_Prop);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolCreDate" , Order = 19 )]
      public  string gxTpr_Secpolcredate
      {
         get {
            // The creation timestamp is sent as text via DateTimeUtil.TToC2, and incoming text is
            // turned back into a date-time by CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Secpolcredate);
         }

         set {
            sdt.gxTpr_Secpolcredate = DateTimeUtil.CToT2( value);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolCreUser" , Order = 20 )]
      public  string gxTpr_Secpolcreuser
      {
         get {
            // The creation and update user names pass through unchanged, without RTrim.
            return sdt.gxTpr_Secpolcreuser;
         }

         set {
            sdt.gxTpr_Secpolcreuser = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolUpdDate" , Order = 21 )]
      public  string gxTpr_Secpolupddate
      {
         get {
            // Converted to and from text in the same way as SecPolCreDate.
            return DateTimeUtil.TToC2( sdt.gxTpr_Secpolupddate);
         }

         set {
            sdt.gxTpr_Secpolupddate = DateTimeUtil.CToT2( value);
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolUpdUser" , Order = 22 )]
      public  string gxTpr_Secpolupduser
      {
         get {
            return sdt.gxTpr_Secpolupduser;
         }

         set {
            sdt.gxTpr_Secpolupduser = value;
         }
      }

      /// <summary>
      /// Typed view of the base Sdt; the cast throws InvalidCastException if Sdt holds another
      /// type.
      /// </summary>
      public SdtSecurityPolicy sdt
      {
         get {
            return (SdtSecurityPolicy)Sdt;
         }

         set {
            Sdt = value;
         }
      }

      /// <summary>
      /// The serializer may skip constructors, so sdt can be null when members arrive; creating it
      /// first keeps every setter above from dereferencing null.
      /// </summary>
      [System.Runtime.Serialization.OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSecurityPolicy() ;
         }
      }

      /// <summary>
      /// With Order 52, the highest here, the hash is written after all policy members.
      /// </summary>
      [DataMember( Name = "gx_md5_hash", Order = 52)]
      public string Hash
      {
         get {
            // Computed by getHash only while md5Hash is null; after that, or after a client sets
            // it, reads return the stored string without recomputing.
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

      /// <summary>
      /// Cache behind Hash; null means not yet computed or set.
      /// </summary>
      private string md5Hash ;
   }
}
