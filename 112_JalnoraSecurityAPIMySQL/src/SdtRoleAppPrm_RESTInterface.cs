/*
 * Exposes a RoleAppPrm record as a data contract for REST serialization by wrapping an
 * SdtRoleAppPrm and forwarding each member to it. Numeric keys become trimmed decimal text, most
 * strings lose trailing blanks, and dates pass through DateTimeUtil. The Prop list is surfaced as
 * a collection of SdtRoleAppPrm_Property_RESTInterface items, so each nested property gets the
 * same treatment. checkSdt supplies an empty wrapped object before deserialization fills it, and a
 * lazily cached hash is emitted alongside the fields.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Properties;
using GeneXus.Application;
using GeneXus.Security.HttpClient;
using Jalnora.Security.API.MySQL.Tag;
using Jalnora.Security.API.MySQL.Model;
using Jalnora.Security.API.MySQLCommon.Domain;
using Jalnora.Security.API.MySQLCommon.TenantManager.Tables;
using Jalnora.Security.API.MySQLCommon.TenantManager.Interface;
using Jalnora.Security.API.MySQLCommon.Exceptions;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Name and Namespace set the contract name seen by serializers, independent of the C# class
	/// name.
	/// </summary>
	[DataContract(Name = @"RoleAppPrm", Namespace = "jalnora.security")]
   public class SdtRoleAppPrm_RESTInterface : GxGenericCollectionItem<SdtRoleAppPrm>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRoleAppPrm_RESTInterface( ) : base()
      {	
      }

      public SdtRoleAppPrm_RESTInterface( SdtRoleAppPrm psdt ) : base(psdt)
      {	
      }
      [DataMember( Name = "RepId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         // Str pads the number to a width of 9 with no decimals and LTrim removes the padding, so
         // a RepId of 42 is sent as "42".
         get {  
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }
         // Incoming text is parsed with "." as the decimal separator, and the cast to int drops
         // any fraction.
         set {  
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = "RoleId" , Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Roleid
      {
         // Same scheme as RepId with a width of 12; the setter casts to long.
         get {  
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
         }
         set {  
				sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = "AppId" , Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appid
      {
         get {  
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
         }
         set {  
				sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = "AppPrmGUID" , Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Appprmguid
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Appprmguid);
         }
         set {  
				sdt.gxTpr_Appprmguid = (string)(value);
         }
      }

      [DataMember( Name = "AppPrmName" , Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmname
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Appprmname);
         }
         set {  
				sdt.gxTpr_Appprmname = (string)(value);
         }
      }

      [DataMember( Name = "AppPrmDsc" , Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Appprmdsc
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Appprmdsc);
         }
         set {  
				sdt.gxTpr_Appprmdsc = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmToken" , Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmtoken
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Roleappprmtoken);
         }
         set {  
				sdt.gxTpr_Roleappprmtoken = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmType" , Order = 7 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmtype
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Roleappprmtype);
         }
         set {  
				sdt.gxTpr_Roleappprmtype = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmInh" , Order = 8 )]
      [GxSeudo()]
      public  bool gxTpr_Roleappprminh
      {
         // Booleans need no string conversion and pass through unchanged.
         get {  
            return sdt.gxTpr_Roleappprminh;
         }
         set {  
				sdt.gxTpr_Roleappprminh = value;
         }
      }

      [DataMember( Name = "Prop" , Order = 9 )]
      public GxGenericCollection<SdtRoleAppPrm_Property_RESTInterface> gxTpr_Prop
      {
         // Each read builds a new collection wrapper over the wrapped object's Prop list, so each
         // element is exposed as an SdtRoleAppPrm_Property_RESTInterface.
         get {  
            return new GxGenericCollection<SdtRoleAppPrm_Property_RESTInterface>(sdt.gxTpr_Prop);
         }
         set {  
            // On write, the incoming collection loads its items into the wrapped object's existing
            // Prop list; the list reference itself is not reassigned.
            value.LoadCollection(sdt.gxTpr_Prop);
         }
      }

      [DataMember( Name = "RoleAppPrmCreDate" , Order = 10 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmcredate
      {
         get {  
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmcredate);
         }
         set {  
				sdt.gxTpr_Roleappprmcredate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "RoleAppPrmCreUser" , Order = 11 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmcreuser
      {
         // Creation and update user names are returned without trimming, unlike the other string
         // members.
         get {  
            return sdt.gxTpr_Roleappprmcreuser;
         }
         set {  
				sdt.gxTpr_Roleappprmcreuser = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmUpdDate" , Order = 12 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmupddate
      {
         get {  
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmupddate);
         }
         set {  
				sdt.gxTpr_Roleappprmupddate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "RoleAppPrmUpdUser" , Order = 13 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmupduser
      {
         get {  
            return sdt.gxTpr_Roleappprmupduser;
         }
         set {  
				sdt.gxTpr_Roleappprmupduser = (string)(value);
         }
      }

      /// <summary>
      /// Typed view over the base class's Sdt; the cast assumes it holds an SdtRoleAppPrm.
      /// </summary>
      public SdtRoleAppPrm sdt
      {
         get { 
            return (SdtRoleAppPrm)Sdt;
         }
         set { 
            Sdt = value;
         }
      }
      
      /// <summary>
      /// Runs before deserialization assigns members. Because the data contract serializer skips
      /// constructors, this gives every setter, including the Prop collection setter, a non-null
      /// target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRoleAppPrm() ;
         }
      }
      /// <summary>
      /// Order 34 places the hash after every field above, whose orders run from 0 to 13.
      /// </summary>
      [DataMember( Name = "gx_md5_hash", Order = 34 )]
		public string Hash
		{
			get {
            // The hash is computed by getHash on the first read and cached in md5Hash for later
            // reads.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = getHash();
            }
            return md5Hash;
			}

			set{
            // A hash received during deserialization is stored as is, so a later read returns it
            // instead of computing one.
            md5Hash = value;
			}
		}
      private string md5Hash ;
   }
}
