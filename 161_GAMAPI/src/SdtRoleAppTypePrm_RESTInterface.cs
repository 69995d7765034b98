/*
 * Lets a data-contract serializer read and write role application-type parameter records, and
 * their nested property records, as strings, booleans and a collection. Each wrapper keeps its
 * record in the base class's Sdt slot, and every property converts on each get and set instead of
 * holding its own copy. Numeric ids become left-trimmed text, padded strings are right-trimmed and
 * date-times go through text conversion helpers. The Property member bridges the outer record's
 * nested list to the inner wrapper type. Before deserialization fills the members, an
 * OnDeserializing hook makes sure a backing record exists.
 */
using System.Runtime.Serialization;
using GeneXus.Construct;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
   [DataContract(Name = @"RoleAppTypePrm", Namespace = @"GAM")]
   public class SdtRoleAppTypePrm_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrm>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Caches the value exposed through Hash; while it is null the hash has not been computed or
      /// received yet.
      /// </summary>
      string md5Hash;
      public SdtRoleAppTypePrm_RESTInterface( ) : base()
      {
      }

      public SdtRoleAppTypePrm_RESTInterface( SdtRoleAppTypePrm psdt ) : base(psdt)
      {
      }

      [DataMember( Name = @"RepId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // Str formats to width 9 with no decimals and LTrim drops the left padding, so a RepId
            // of 42 is emitted as "42", not as seven spaces followed by "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            // Val parses the text with "." as the decimal separator, and the int cast then drops
            // any fractional part, so "7.9" is stored as 7.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = @"RoleId", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Roleid
      {
         get {
            // The long-valued ids use width 12 where RepId uses 9; the trim still leaves only the
            // digits.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Roleid), 12, 0));
         }

         set {
            sdt.gxTpr_Roleid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = @"AppTypeId", Order = 2 )]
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

      [DataMember( Name = @"AppTypePrmId", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptypeprmid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = @"AppTypePrmName", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmname
      {
         get {
            // RTrim strips trailing padding from the stored text on output; the setter stores
            // incoming text unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Apptypeprmname) ;
         }

         set {
            sdt.gxTpr_Apptypeprmname = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmType", Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmtype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Roleapptypeprmtype) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmtype = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmInh", Order = 6 )]
      [GxSeudo()]
      public bool gxTpr_Roleapptypeprminh
      {
         get {
            // Boolean members map straight through with no conversion.
            return sdt.gxTpr_Roleapptypeprminh ;
         }

         set {
            sdt.gxTpr_Roleapptypeprminh = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmAllItems", Order = 7 )]
      [GxSeudo()]
      public bool gxTpr_Roleapptypeprmallitems
      {
         get {
            return sdt.gxTpr_Roleapptypeprmallitems ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmallitems = value;
         }

      }

      [DataMember( Name = @"Property", Order = 8 )]
      public GxGenericCollection<SdtRoleAppTypePrm_Property_RESTInterface> gxTpr_Property
      {
         get {
            // Each read builds a new wrapper collection around the record's Property list, so the
            // collection object returned is not the same instance on later reads.
            return new GxGenericCollection<SdtRoleAppTypePrm_Property_RESTInterface>(sdt.gxTpr_Property);
         }

         set {
            // The record's list is not replaced; the incoming collection loads its items into
            // sdt.gxTpr_Property.
            value.LoadCollection(sdt.gxTpr_Property);
         }

      }

      [DataMember( Name = @"RoleAppTypePrmCreDate", Order = 9 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmcredate
      {
         get {
            // TToC2 and CToT2 are the paired date-time-to-text and text-to-date-time conversions,
            // so a value written and read back goes through both.
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmcredate) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"RoleAppTypePrmCreUser", Order = 10 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmcreuser
      {
         get {
            // User fields pass through untrimmed, unlike the name and type fields.
            return sdt.gxTpr_Roleapptypeprmcreuser ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmcreuser = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmUpdDate", Order = 11 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmupddate) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"RoleAppTypePrmUpdUser", Order = 12 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmupduser
      {
         get {
            return sdt.gxTpr_Roleapptypeprmupduser ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmupduser = value;
         }

      }

      /// <summary>
      /// Typed view of the base class's Sdt slot; every member above reads or writes through it, so
      /// it must hold a record before any of them is used.
      /// </summary>
      public SdtRoleAppTypePrm sdt
      {
         get {
            return (SdtRoleAppTypePrm)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRoleAppTypePrm() ;
         }
      }

      /// <summary>
      /// Order 31 places the hash after all the data members in the serialized output.
      /// </summary>
      [DataMember( Name = @"gx_md5_hash", Order = 31 )]
      public string Hash
      {
         get {
            // When no hash is held yet, it is computed once through getHash and cached; later
            // reads reuse that value.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            // A hash received during deserialization is kept as given and returned later instead
            // of being recomputed.
            md5Hash = value;
         }

      }

   }

   /// <summary>
   /// Wrapper for one entry of the parameter's Property list; unlike the outer wrapper, it has no
   /// hash member.
   /// </summary>
   [DataContract(Name = @"RoleAppTypePrm.Property", Namespace = @"GAM")]
   public class SdtRoleAppTypePrm_Property_RESTInterface : GxGenericCollectionItem<SdtRoleAppTypePrm_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRoleAppTypePrm_Property_RESTInterface( ) : base()
      {
      }

      public SdtRoleAppTypePrm_Property_RESTInterface( SdtRoleAppTypePrm_Property psdt ) : base(psdt)
      {
      }

      [DataMember( Name = @"RoleAppTypePrmPropId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropid
      {
         get {
            // The id is right-trimmed, while the value below is returned exactly as stored.
            return StringUtil.RTrim( sdt.gxTpr_Roleapptypeprmpropid) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropid = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmPropValue", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropvalue
      {
         get {
            return sdt.gxTpr_Roleapptypeprmpropvalue ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropvalue = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmPropCreDate", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropcredate
      {
         get {
            // Uses the same date-time text conversion pair as the outer wrapper.
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmpropcredate) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"RoleAppTypePrmPropCreUser", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropcreuser
      {
         get {
            return sdt.gxTpr_Roleapptypeprmpropcreuser ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropcreuser = value;
         }

      }

      [DataMember( Name = @"RoleAppTypePrmPropUpdDate", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Roleapptypeprmpropupddate) ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = @"RoleAppTypePrmPropUpdUser", Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Roleapptypeprmpropupduser
      {
         get {
            return sdt.gxTpr_Roleapptypeprmpropupduser ;
         }

         set {
            sdt.gxTpr_Roleapptypeprmpropupduser = value;
         }

      }

      /// <summary>
      /// Typed view of the base Sdt slot, which the property accessors depend on.
      /// </summary>
      public SdtRoleAppTypePrm_Property sdt
      {
         get {
            return (SdtRoleAppTypePrm_Property)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Provides an empty property record when the serializer creates the wrapper without
         // running a constructor.
         if ( sdt == null )
         {
            sdt = new SdtRoleAppTypePrm_Property() ;
         }
      }

   }

}
