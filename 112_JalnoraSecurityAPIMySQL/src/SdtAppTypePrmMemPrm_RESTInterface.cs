/*
 * Exposes a SdtAppTypePrmMemPrm as a data contract named AppTypePrmMemPrm, mapping each of its
 * fields to a string property for REST serialization. Getters turn numbers and timestamps into
 * text, and setters parse text back into the wrapped object, so every read and write goes through
 * the sdt property into the base item's Sdt. A deserialization hook creates that wrapped object
 * before any setter runs, and the hash string is computed lazily on first read.
 */
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL {
   [DataContract(Name="AppTypePrmMemPrm", Namespace="jalnora.security")]
   public class SdtAppTypePrmMemPrm_RESTInterface : GxGenericCollectionItem<SdtAppTypePrmMemPrm>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppTypePrmMemPrm_RESTInterface( ) : base()
      {
      }

      public SdtAppTypePrmMemPrm_RESTInterface( SdtAppTypePrmMemPrm psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name = "RepId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            sdt.gxTpr_Repid = (int)NumberUtil.Val( value, ".");
         }

      }

      [DataMember( Name = "AppTypeId", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeid
      {
         // Same scheme as RepId but twelve characters wide and cast to long on set; the two id
         // properties below follow it too.
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptypeid = (long)NumberUtil.Val( value, ".");
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmParId", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmparid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmmemprmparid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmparid = (long)NumberUtil.Val( value, ".");
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmChiId", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmchiid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeprmmemprmchiid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmchiid = (long)NumberUtil.Val( value, ".");
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmCreDate", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmcredate
      {
         // TToC2 and CToT2 convert the timestamp to and from its text form; the update date uses
         // the same pair.
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeprmmemprmcredate) ;
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmCreUser", Order = 5 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmcreuser
      {
         // User fields pass the string straight through, with no trimming or conversion.
         get {
            return sdt.gxTpr_Apptypeprmmemprmcreuser ;
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmcreuser = value;
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmUpdDate", Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Apptypeprmmemprmupddate) ;
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppTypePrmMemPrmUpdUser", Order = 7 )]
      [GxSeudo()]
      public  string gxTpr_Apptypeprmmemprmupduser
      {
         get {
            return sdt.gxTpr_Apptypeprmmemprmupduser ;
         }

         set {
            sdt.gxTpr_Apptypeprmmemprmupduser = value;
         }

      }

      #endregion

      public SdtAppTypePrmMemPrm sdt
      {
         // Casts the base item's Sdt to the concrete type that every REST property reads and
         // writes.
         get {
            return ( SdtAppTypePrmMemPrm)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// The serializer runs this before filling members; without it sdt could be null and the
      /// first setter would throw NullReferenceException.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppTypePrmMemPrm() ;
         }
      }

      #region GeneXus specifics
      [DataMember( Name = "gx_md5_hash", Order = 22)]
      public string Hash
      {
         get {
            // A hash already stored, including one set during deserialization, is returned as is;
            // getHash runs only while none is held.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = value;
         }

      }

      #endregion

      #region Private members
      private string md5Hash;
      #endregion
   }
}
