/*
 * Maps a permission structure to a REST data contract in the "jalnora.security" namespace by
 * wrapping an SdtPermissionSDT held in the base class's Sdt. Most members are trimmed strings or
 * booleans that pass straight through. The numeric ApplicationId and the two timestamps are
 * carried as text and converted on every read and write. The Properties collection is wrapped item
 * by item in SdtPropertySDT_RESTInterface. As in the other wrappers, checkSdt creates the inner
 * object before deserialization fills it.
 */
using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
using GeneXus.Application;
using System.Xml.Serialization;
using System.ServiceModel;

using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"PermissionSDT", Namespace = "jalnora.security")]
   public class SdtPermissionSDT_RESTInterface : GxGenericCollectionItem<SdtPermissionSDT>, IRequiresSessionState
   {
      public SdtPermissionSDT_RESTInterface( ) : base()
      {	
      }

      public SdtPermissionSDT_RESTInterface( SdtPermissionSDT psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"ApplicationId", Order = 0 )]
      public  string gxTpr_Applicationid
      {
         get { 
            // The id is formatted in a fixed 12-digit field with no decimals, and LTrim removes
            // the leading blanks. For example, 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0));
         }

         set { 
            // The text is parsed with "." as the decimal separator and cast to long, so "42.9" is
            // stored as 42.
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = @"GUID", Order = 1 )]
      public  string gxTpr_Guid
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Guid);
         }

         set { 
            sdt.gxTpr_Guid = value;
         }
      }

      [DataMember( Name = @"Name", Order = 2 )]
      public  string gxTpr_Name
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set { 
            sdt.gxTpr_Name = (string)(value);
         }
      }

      [DataMember( Name = @"Description", Order = 3 )]
      public  string gxTpr_Description
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set { 
            sdt.gxTpr_Description = (string)(value);
         }
      }

      [DataMember( Name = @"Token", Order = 4 )]
      public  string gxTpr_Token
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Token);
         }

         set { 
            sdt.gxTpr_Token = (string)(value);
         }
      }

      [DataMember( Name = @"Type", Order = 5 )]
      public  string gxTpr_Type
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Type);
         }

         set { 
            sdt.gxTpr_Type = (string)(value);
         }
      }

      [DataMember( Name = @"Inherited", Order = 6 )]
      public bool gxTpr_Inherited
      {
         get { 
            return sdt.gxTpr_Inherited;
         }

         set { 
            sdt.gxTpr_Inherited = value;
         }
      }

      [DataMember( Name = @"IsAutomaticPermission", Order = 7 )]
      public bool gxTpr_Isautomaticpermission
      {
         get { 
            return sdt.gxTpr_Isautomaticpermission;
         }

         set { 
            sdt.gxTpr_Isautomaticpermission = value;
         }
      }

      [DataMember( Name = @"DateCreated", Order = 8 )]
      public  string gxTpr_Datecreated
      {
         get { 
            // Both timestamps are converted to and from text with DateTimeUtil's TToC2 and CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
         }

         set { 
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = @"UserCreated", Order = 9 )]
      public  string gxTpr_Usercreated
      {
         get { 
            // Unlike the other string members, UserCreated and UserUpdated are returned without
            // RTrim.
            return sdt.gxTpr_Usercreated;
         }

         set { 
            sdt.gxTpr_Usercreated = (string)(value);
         }
      }

      [DataMember( Name = @"DateUpdated", Order = 10 )]
      public  string gxTpr_Dateupdated
      {
         get { 
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
         }

         set { 
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = @"UserUpdated", Order = 11 )]
      public  string gxTpr_Userupdated
      {
         get { 
            return sdt.gxTpr_Userupdated;
         }

         set { 
            sdt.gxTpr_Userupdated = (string)(value);
         }
      }

      [DataMember( Name = @"Properties", Order = 12 )]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            // Each read builds a new wrapper collection over the inner Properties list.
            return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
         }
         set {
            // Incoming items are loaded into the inner object's existing Properties collection
            // through LoadCollection.
            value.LoadCollection(sdt.gxTpr_Properties);
         }
      }

      #endregion

      #region Wrapper functions

      public SdtPermissionSDT sdt
      {
         get { 
            return (SdtPermissionSDT)Sdt;
         }
         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Runs before deserialization sets members, so the setters, including the Properties loader,
      /// have an inner object to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtPermissionSDT() ;
         }
      }
      #endregion
   }
}
