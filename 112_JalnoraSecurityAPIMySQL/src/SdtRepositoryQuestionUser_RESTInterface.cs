/*
 * Exposes a repository question-user record as a data contract for REST, converting the inner
 * object's members to and from strings. Integer ids go through fixed-width number formatting, and
 * dates go through `DateTimeUtil` text conversion. The `Lng` member wraps the nested language list
 * in `SdtRepositoryQuestionUser_Language_RESTInterface` items. A lazily computed `gx_md5_hash`
 * member travels with the data, and an `OnDeserializing` hook creates the inner object before
 * setters run.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"RepositoryQuestionUser", Namespace = "jalnora.security")]
   public class SdtRepositoryQuestionUser_RESTInterface : GxGenericCollectionItem<SdtRepositoryQuestionUser>, IRequiresSessionState
   {
      public SdtRepositoryQuestionUser_RESTInterface( ) : base()
      {
      }

      public SdtRepositoryQuestionUser_RESTInterface( SdtRepositoryQuestionUser psdt ) : base(psdt)
      {
      }

	[DataMember(Name = @"RepId", Order = 0)]
	[GxSeudoAttribute()]
      public string gxTpr_Repid
      {
         get {
            // `Str` formats the integer with width 9 and no decimals, and `LTrim` drops the left
            // padding, so 42 is sent as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            // Parses the text with "." as the decimal separator; the int cast drops any fraction,
            // so "42.9" stores 42.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));

         }

      }

      [DataMember(Name = @"QstUserId", Order = 1)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Qstuserid), 9, 0));
         }

         set {
            sdt.gxTpr_Qstuserid = (int)(NumberUtil.Val( value, "."));

         }

      }

      [DataMember(Name = @"QstUserGUID", Order = 2)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Qstuserguid);
         }

         set {
            sdt.gxTpr_Qstuserguid = (string)(value);

         }

      }

      [DataMember(Name = @"QstUserName", Order = 3)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstusername
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Qstusername);
         }

         set {
            sdt.gxTpr_Qstusername = (string)(value);

         }

      }

      [DataMember(Name = @"QstUserDsc", Order = 4)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserdsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Qstuserdsc);
         }

         set {
            sdt.gxTpr_Qstuserdsc = (string)(value);

         }

      }

	[DataMember(Name = @"Lng", Order = 5)]
      public GxGenericCollection<SdtRepositoryQuestionUser_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a new wrapper collection over the inner `Lng` list, so the returned
            // object is not itself stored.
            return new GxGenericCollection<SdtRepositoryQuestionUser_Language_RESTInterface>(sdt.gxTpr_Lng);
         }

         set {
             // The incoming collection loads its items into the inner `sdt.gxTpr_Lng` list rather
             // than replacing that list reference.
             value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember(Name = @"QstUserCreDate", Order = 6)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstusercredate
      {
         get {
            // The creation timestamp is rendered as text with `TToC2`, and the setter parses
            // incoming text back with `CToT2`.
            return DateTimeUtil.TToC2( sdt.gxTpr_Qstusercredate);
         }

         set {
            sdt.gxTpr_Qstusercredate = DateTimeUtil.CToT2( value);

         }

      }

      [DataMember(Name = @"QstUserCreUser", Order = 7)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstusercreuser
      {
         get {
            // Unlike the name fields, this value is returned as stored, without trimming.
            return sdt.gxTpr_Qstusercreuser ;
         }

         set {
            sdt.gxTpr_Qstusercreuser = (string)(value);

         }

      }

      [DataMember(Name = @"QstUserUpdDate", Order = 8)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Qstuserupddate);
         }

         set {
            sdt.gxTpr_Qstuserupddate = DateTimeUtil.CToT2( value);

         }

      }

      [DataMember(Name = @"QstUserUpdUser", Order = 9)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserupduser
      {
         get {
            return sdt.gxTpr_Qstuserupduser ;
         }

         set {
            sdt.gxTpr_Qstuserupduser = (string)(value);

         }

      }

      public SdtRepositoryQuestionUser sdt
      {
         get {
            return (SdtRepositoryQuestionUser)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Ensures the setters applied during deserialization have a non-null `sdt` to write into;
         // an existing instance is left untouched.
         if ( sdt == null )
         {
            sdt = new SdtRepositoryQuestionUser() ;
         }
      }

      #region Rest interface

      /// <summary>
      /// `Order` 23 places the hash after the record's data members in serialized output.
      /// </summary>
      [DataMember(Name = @"gx_md5_hash", Order = 23)]
      public string Hash
      {
         get {
            // Computes the hash only while no value is cached; once set, whether by `getHash` or
            // by the setter, the stored string is returned unchanged.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (this).getHash();
            }
            return md5Hash;
         }

         set {
            md5Hash = value;
         }

      }

      /// <summary>
      /// Holds the cached or received hash; it stays null until the getter first runs or a value is
      /// assigned.
      /// </summary>
      private string md5Hash ;
      #endregion
   }
}
