/*
 * Exposes one RoleAppPrm property record as a data contract for REST serialization. It wraps an
 * SdtRoleAppPrm_Property and forwards every member read and write to it. Each property converts
 * between the wrapped object's typed value and the string sent on the wire: the id and token lose
 * trailing blanks on the way out, and dates go through DateTimeUtil in both directions. The
 * wrapped object lives in the base class's Sdt slot, reached through the typed sdt property, and
 * checkSdt makes sure it exists before any setter runs during deserialization.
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
	[DataContract(Name = @"RoleAppPrm.Property", Namespace = "jalnora.security")]
   public class SdtRoleAppPrm_Property_RESTInterface : GxGenericCollectionItem<SdtRoleAppPrm_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRoleAppPrm_Property_RESTInterface( ) : base()
      {	
      }

      public SdtRoleAppPrm_Property_RESTInterface( SdtRoleAppPrm_Property psdt ) : base(psdt)
      {	
      }
      /// <summary>
      /// Order fixes the member's position in the serialized output, and the getter strips trailing
      /// blanks so padding in the wrapped value is not sent.
      /// </summary>
      [DataMember( Name = "RoleAppPrmPropId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropid
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Roleappprmpropid);
         }
         set {  
				sdt.gxTpr_Roleappprmpropid = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropToken" , Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmproptoken
      {
         get {  
            return StringUtil.RTrim( sdt.gxTpr_Roleappprmproptoken);
         }
         set {  
				sdt.gxTpr_Roleappprmproptoken = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropValue" , Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropvalue
      {
         // Unlike the id and token, the value is returned as stored, without trimming.
         get {  
            return sdt.gxTpr_Roleappprmpropvalue;
         }
         set {  
				sdt.gxTpr_Roleappprmpropvalue = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropCreDate" , Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropcredate
      {
         // The creation date travels as a string: TToC2 formats it on read, and CToT2 parses the
         // incoming text back into the wrapped object's date on write.
         get {  
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmpropcredate);
         }
         set {  
				sdt.gxTpr_Roleappprmpropcredate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropCreUser" , Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropcreuser
      {
         get {  
            return sdt.gxTpr_Roleappprmpropcreuser;
         }
         set {  
				sdt.gxTpr_Roleappprmpropcreuser = (string)(value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropUpdDate" , Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropupddate
      {
         get {  
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleappprmpropupddate);
         }
         set {  
				sdt.gxTpr_Roleappprmpropupddate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "RoleAppPrmPropUpdUser" , Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Roleappprmpropupduser
      {
         get {  
            return sdt.gxTpr_Roleappprmpropupduser;
         }
         set {  
				sdt.gxTpr_Roleappprmpropupduser = (string)(value);
         }
      }

      /// <summary>
      /// Typed view over the base class's Sdt; the cast assumes whatever was stored there is an
      /// SdtRoleAppPrm_Property.
      /// </summary>
      public SdtRoleAppPrm_Property sdt
      {
         get { 
            return (SdtRoleAppPrm_Property)Sdt;
         }
         set { 
            Sdt = value;
         }
      }
      
      /// <summary>
      /// The data contract serializer does not run constructors, so without this the property
      /// setters would dereference a null sdt while filling the object.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRoleAppPrm_Property() ;
         }
      }
   }
}
