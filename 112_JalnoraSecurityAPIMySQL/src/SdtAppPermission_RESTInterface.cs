/*
 * Exposes a permission record and its per-language and property child items to a WCF/REST endpoint
 * as data contracts in the "jalnora.security" namespace. Each wrapper class keeps the underlying
 * SDT in the base class's Sdt and maps each of its fields to a DataMember property, so reads and
 * writes go straight through to that SDT. Numbers are carried as strings, formatted with
 * StringUtil.Str and parsed back with NumberUtil.Val. Datetimes go through DateTimeUtil.TToC2 and
 * CToT2, and most text fields are right-trimmed when read. The Lng and Prop child lists are
 * wrapped in collections of the item wrappers when read and loaded back into the SDT's own
 * collections when written.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cryptography;

namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Serialized under the contract name "AppPermission". The Order values 0 to 17 fix the member
   /// sequence, and the hash member uses 46 so it comes after all of them.
   /// </summary>
   [DataContractAttribute(Name="AppPermission", Namespace="jalnora.security")]
   public class SdtAppPermission_RESTInterface : GxGenericCollectionItem<SdtAppPermission>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPermission_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Wraps an existing record, so every property below reads and writes that same instance
      /// rather than a copy held by the wrapper.
      /// </summary>
      public SdtAppPermission_RESTInterface( SdtAppPermission psdt ) : base(psdt)
      {
      }

      #region Rest interface
      [DataMember( Name = "RepId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // The id is formatted to a 9-wide field with no decimals, and LTrim then removes the
            // left padding, so 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            // NumberUtil.Val parses with "." as the decimal separator, and the int cast then drops
            // any fraction, so "12.7" is stored as 12.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppId" , Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Appid
      {
         get {
            // Ids of this kind are long, so they get a 12-wide field instead of 9. The padding is
            // trimmed in the same way.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppPrmGUID" , Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmguid
      {
         get {
            // RTrim drops trailing blanks from the stored text on output. The setter stores the
            // incoming text unchanged, so trailing spaces sent by a client stay in the SDT.
            return StringUtil.RTrim( sdt.gxTpr_Appprmguid);
         }

         set {
            sdt.gxTpr_Appprmguid = value;
         }

      }

      [DataMember( Name = "AppPrmName" , Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Appprmname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmname);
         }

         set {
            sdt.gxTpr_Appprmname = value;
         }

      }

      [DataMember( Name = "AppPrmDsc" , Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmdsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmdsc);
         }

         set {
            sdt.gxTpr_Appprmdsc = value;
         }

      }

      [DataMember( Name = "AppPrmCurEnvId" , Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Appprmcurenvid
      {
         get {
            // Formatted with the same 12-wide, LTrim pattern as AppId.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appprmcurenvid), 12, 0));
         }

         set {
            sdt.gxTpr_Appprmcurenvid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppPrmCurEnvOrder" , Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Appprmcurenvorder
      {
         get {
            // Formatted with the same 9-wide, LTrim pattern as RepId.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appprmcurenvorder), 9, 0));
         }

         set {
            sdt.gxTpr_Appprmcurenvorder = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppPrmPgmName" , Order = 7 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpgmname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmpgmname);
         }

         set {
            sdt.gxTpr_Appprmpgmname = value;
         }

      }

      [DataMember( Name = "AppPrmPgmPar" , Order = 8 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpgmpar
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmpgmpar);
         }

         set {
            sdt.gxTpr_Appprmpgmpar = value;
         }

      }

      [DataMember( Name = "AppPrmDefType" , Order = 9 )]
      [GxSeudo()]
      public  string gxTpr_Appprmdeftype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmdeftype);
         }

         set {
            sdt.gxTpr_Appprmdeftype = value;
         }

      }

      [DataMember( Name = "AppPrmIsGXAuto" , Order = 10 )]
      [GxSeudo()]
      public bool gxTpr_Appprmisgxauto
      {
         get {
            // Booleans serialize natively, so no string conversion is needed.
            return sdt.gxTpr_Appprmisgxauto;
         }

         set {
            sdt.gxTpr_Appprmisgxauto = value;
         }

      }

      [DataMember( Name = "AppPrmTokenTypeGUID" , Order = 11 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypeguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypeguid);
         }

         set {
            sdt.gxTpr_Appprmtokentypeguid = value;
         }

      }

      /// <summary>
      /// Unlike the scalar members, this one has no GxSeudo attribute. Its items serialize through
      /// their own data contract.
      /// </summary>
      [DataMember( Name = "Lng" , Order = 12 )]
      public GxGenericCollection<SdtAppPermission_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a fresh wrapper collection over the SDT's language list, typed to
            // the item wrapper so every element serializes as AppPermission.Language.
            return new GxGenericCollection<SdtAppPermission_Language_RESTInterface>(sdt.gxTpr_Lng);
         }

         set {
            // The incoming collection is not assigned. Its items are loaded into the SDT's
            // existing list instead. A null value would throw, because LoadCollection is called on
            // it.
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember( Name = "Prop" , Order = 13 )]
      public GxGenericCollection<SdtAppPermission_Property_RESTInterface> gxTpr_Prop
      {
         get {
            // Works like Lng, but for the property items.
            return new GxGenericCollection<SdtAppPermission_Property_RESTInterface>(sdt.gxTpr_Prop);
         }

         set {
            value.LoadCollection(sdt.gxTpr_Prop);
         }

      }

      [DataMember( Name = "AppPrmCreDate" , Order = 14 )]
      [GxSeudo()]
      public  string gxTpr_Appprmcredate
      {
         get {
            // TToC2 renders the stored datetime as text, and CToT2 in the setter parses such text
            // back. These two must stay paired for the value to survive a round trip.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmcredate);
         }

         set {
            sdt.gxTpr_Appprmcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppPrmCreUser" , Order = 15 )]
      [GxSeudo()]
      public  string gxTpr_Appprmcreuser
      {
         get {
            // Unlike the other text members, the user name is returned without trimming.
            return sdt.gxTpr_Appprmcreuser;
         }

         set {
            sdt.gxTpr_Appprmcreuser = value;
         }

      }

      [DataMember( Name = "AppPrmUpdDate" , Order = 16 )]
      [GxSeudo()]
      public  string gxTpr_Appprmupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmupddate);
         }

         set {
            sdt.gxTpr_Appprmupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppPrmUpdUser" , Order = 17 )]
      [GxSeudo()]
      public  string gxTpr_Appprmupduser
      {
         get {
            return sdt.gxTpr_Appprmupduser;
         }

         set {
            sdt.gxTpr_Appprmupduser = value;
         }

      }

      #endregion

      #region Original Methods

      /// <summary>
      /// Gives a typed view of the base class's Sdt. The cast assumes the base holds an
      /// SdtAppPermission, which both constructors ensure.
      /// </summary>
      public SdtAppPermission sdt
      {
         get {
            return (SdtAppPermission)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// The data contract serializer does not run constructors, so the wrapped SDT would be null
      /// when the setters run. This hook runs before any member is set and creates an empty record
      /// for the setters to fill.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppPermission() ;
         }
      }

      [DataMember( Name = "gx_md5_hash", Order = 46 )]
      public string Hash
      {
         get {
            // The hash is computed on first read and then cached. A value received during
            // deserialization goes through the setter first, so that incoming hash is kept and not
            // recomputed.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = value ;
         }

      }

   /// <summary>
   /// Backing cache for Hash. It stays null until the hash is read or set.
   /// </summary>
   private string md5Hash ;
      #endregion
   }

   /// <summary>
   /// Wrapper for a single language entry of a permission, serialized as "AppPermission.Language".
   /// Instances are created by the Lng collection of the parent wrapper.
   /// </summary>
   [DataContractAttribute(Name="AppPermission.Language", Namespace="jalnora.security")]
   public class SdtAppPermission_Language_RESTInterface : GxGenericCollectionItem<SdtAppPermission_Language>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPermission_Language_RESTInterface( ) : base()
      {
      }

      public SdtAppPermission_Language_RESTInterface( SdtAppPermission_Language psdt ) : base(psdt)
      {
      }

      #region Rest interface
      [DataMember( Name = "AppPrmLngId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Appprmlngid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmlngid);
         }

         set {
            sdt.gxTpr_Appprmlngid = value;
         }

      }

      [DataMember( Name = "AppPrmNameLng" , Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Appprmnamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmnamelng);
         }

         set {
            sdt.gxTpr_Appprmnamelng = value;
         }

      }

      [DataMember( Name = "AppPrmDscLng" , Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmdsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmdsclng);
         }

         set {
            sdt.gxTpr_Appprmdsclng = value;
         }

      }

      #endregion

      #region Original Methods

      /// <summary>
      /// Typed access to the wrapped language item held in the base class.
      /// </summary>
      public SdtAppPermission_Language sdt
      {
         get {
            return (SdtAppPermission_Language)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Creates an empty language item before deserialization for the same reason as the parent's
      /// hook, so setters never see a null SDT.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppPermission_Language() ;
         }
      }

      #endregion
   }

   /// <summary>
   /// Wrapper for a single property entry of a permission, serialized as "AppPermission.Property".
   /// Instances are reached through the parent's Prop collection.
   /// </summary>
   [DataContractAttribute(Name="AppPermission.Property", Namespace="jalnora.security")]
   public class SdtAppPermission_Property_RESTInterface : GxGenericCollectionItem<SdtAppPermission_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPermission_Property_RESTInterface( ) : base()
      {
      }

      public SdtAppPermission_Property_RESTInterface( SdtAppPermission_Property psdt ) : base(psdt)
      {
      }

      #region Rest interface
      [DataMember( Name = "AppPrmPropId" , Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropid
      {
         get {
            // The property id is right-trimmed on output. The setter stores the incoming text as
            // given.
            return StringUtil.RTrim( sdt.gxTpr_Appprmpropid);
         }

         set {
            sdt.gxTpr_Appprmpropid = value;
         }

      }

      [DataMember( Name = "AppPrmPropToken" , Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Appprmproptoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmproptoken);
         }

         set {
            sdt.gxTpr_Appprmproptoken = value;
         }

      }

      [DataMember( Name = "AppPrmPropValue" , Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropvalue
      {
         get {
            // The value is passed through without trimming, so any trailing spaces are kept.
            return sdt.gxTpr_Appprmpropvalue;
         }

         set {
            sdt.gxTpr_Appprmpropvalue = value;
         }

      }

      [DataMember( Name = "AppPrmPropCreDate" , Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropcredate
      {
         get {
            // Uses the same TToC2 and CToT2 text conversion as the parent's creation date.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmpropcredate);
         }

         set {
            sdt.gxTpr_Appprmpropcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppPrmPropCreUser" , Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropcreuser
      {
         get {
            // Returned untrimmed, like the parent's user members.
            return sdt.gxTpr_Appprmpropcreuser;
         }

         set {
            sdt.gxTpr_Appprmpropcreuser = value;
         }

      }

      [DataMember( Name = "AppPrmPropUpdDate" , Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appprmpropupddate);
         }

         set {
            sdt.gxTpr_Appprmpropupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppPrmPropUpdUser" , Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Appprmpropupduser
      {
         get {
            return sdt.gxTpr_Appprmpropupduser;
         }

         set {
            sdt.gxTpr_Appprmpropupduser = value;
         }

      }

      #endregion

      #region Original Methods

      /// <summary>
      /// Typed access to the wrapped property item held in the base class.
      /// </summary>
      public SdtAppPermission_Property sdt
      {
         get {
            return (SdtAppPermission_Property)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// Creates an empty property item before deserialization, so the setters above have a target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppPermission_Property() ;
         }
      }

      #endregion
   }
}
