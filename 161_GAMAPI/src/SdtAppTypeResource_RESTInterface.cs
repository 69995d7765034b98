/*
 * Exposes an SdtAppTypeResource to data-contract (REST) serialization under the contract name
 * "AppTypeResource", presenting every field as a string. Each property reads from and writes
 * through the wrapped object returned by sdt. Numeric ids are formatted on output and parsed on
 * input, text is right-trimmed on output, and dates pass through DateTimeUtil conversions. A
 * deserializing hook creates the wrapped object before any setter runs, and a hash member is
 * serialized alongside the fields.
 */
using System.Web;
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace GAM.API
{
   [DataContract(Name = @"AppTypeResource", Namespace = "GAM")]
   public class SdtAppTypeResource_RESTInterface : GxGenericCollectionItem<SdtAppTypeResource>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Cached hash; it stays null until the Hash getter computes it or a deserialized value is
      /// assigned.
      /// </summary>
      string md5Hash;
      public SdtAppTypeResource_RESTInterface( ) : base()
      {	
      }

      public SdtAppTypeResource_RESTInterface( SdtAppTypeResource psdt ) : base(psdt)
      {	
      }

      #region Rest Properties
      [DataMember( Name = @"RepId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // Formats with 9 positions and no decimals, then left-trims the padding, so 42 is
            // written as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            // Parses the string with "." as the decimal separator, then the int cast drops any
            // fraction, so "42.7" becomes 42.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = @"AppTypeId", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
         }

         set {
            // Same parse as RepId, but the cast to long allows ids beyond the int range, matching
            // the 12-position format of the getter.
            sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = @"AppTypeResId", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptyperesid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptyperesid = (long)(NumberUtil.Val( value, "."));
         }
      }

      [DataMember( Name = @"AppTypeResGUID", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesguid
      {
         get {
            // Right-trimming applies only on output; the setter stores the incoming value
            // unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Apptyperesguid);
         }

         set {
            sdt.gxTpr_Apptyperesguid = value;
         }
      }

      [DataMember( Name = @"AppTypeResName", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Apptyperesname);
         }

         set {
            sdt.gxTpr_Apptyperesname = value;
         }
      }

      [DataMember( Name = @"AppTypeResDsc", Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesdsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Apptyperesdsc);
         }

         set {
            sdt.gxTpr_Apptyperesdsc = value;
         }
      }

      [DataMember( Name = @"AppTypeResDscLocalized", Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesdsclocalized
      {
         get {
            return sdt.gxTpr_Apptyperesdsclocalized;
         }

         set {
            sdt.gxTpr_Apptyperesdsclocalized = value;
         }
      }

      [DataMember( Name = @"AppTypeResCreDate", Order = 7 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperescredate
      {
         get {
            // Dates travel as text produced by TToC2, and the setter converts them back with
            // CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Apptyperescredate);
         }

         set {
            sdt.gxTpr_Apptyperescredate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = @"AppTypeResCreUser", Order = 8 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperescreuser
      {
         get {
            return sdt.gxTpr_Apptyperescreuser;
         }

         set {
            sdt.gxTpr_Apptyperescreuser = value;
         }
      }

      [DataMember( Name = @"AppTypeResUpdDate", Order = 9 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Apptyperesupddate);
         }

         set {
            sdt.gxTpr_Apptyperesupddate = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = @"AppTypeResUpdUser", Order = 10 )]
      [GxSeudo()]
      public  string gxTpr_Apptyperesupduser
      {
         get {
            return sdt.gxTpr_Apptyperesupduser;
         }

         set {
            sdt.gxTpr_Apptyperesupduser = value;
         }
      }

      #endregion
      /// <summary>
      /// Typed view of the base class's Sdt; every property above goes through it, so assigning a
      /// new object replaces the whole underlying record.
      /// </summary>
      public SdtAppTypeResource sdt
      {
         get { 
            return (SdtAppTypeResource)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// DataContractSerializer does not run constructors, so without this hook the property
      /// setters would dereference a null sdt during deserialization.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppTypeResource() ;
         }
      }

      [DataMember( Name = "gx_md5_hash", Order = 29)]
      public string Hash
      {
         get {
            // Computes the hash on first read and reuses it afterward; a value assigned during
            // deserialization is kept instead of being recomputed.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (this).getHash();
            }
            return md5Hash ;
         }
         set {
            md5Hash = value;
         }
      }
   }
}
