/*
 * Exposes one language entry of a repository question-user record as a data contract for REST
 * serialization, with every member reading and writing the wrapped `sdt` object. The getters
 * right-trim text and the setters store it as given. An `OnDeserializing` hook makes sure `sdt`
 * exists before incoming values are assigned.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"RepositoryQuestionUser.Language", Namespace = "jalnora.security")]
   public class SdtRepositoryQuestionUser_Language_RESTInterface : GxGenericCollectionItem<SdtRepositoryQuestionUser_Language>, IRequiresSessionState
   {
      public SdtRepositoryQuestionUser_Language_RESTInterface( ) : base()
      {
      }

      public SdtRepositoryQuestionUser_Language_RESTInterface( SdtRepositoryQuestionUser_Language psdt ) : base(psdt)
      {
      }

	[DataMember(Name = @"QstUserLngId", Order = 0)]
	[GxSeudoAttribute()]
      public string gxTpr_Qstuserlngid
      {
         get {
            // `RTrim` removes trailing blanks on output only, so a value set as "abc  " is stored
            // with its spaces and read back as "abc".
            return StringUtil.RTrim( sdt.gxTpr_Qstuserlngid);
         }

         set {
            sdt.gxTpr_Qstuserlngid = (string)(value);

         }

      }

      [DataMember(Name = @"QstUserNameLng", Order = 1)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstusernamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Qstusernamelng);
         }

         set {
            sdt.gxTpr_Qstusernamelng = (string)(value);

         }

      }

      [DataMember(Name = @"QstUserDscLng", Order = 2)]
      [GxSeudoAttribute()]
      public string gxTpr_Qstuserdsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Qstuserdsclng);
         }

         set {
            sdt.gxTpr_Qstuserdsclng = (string)(value);

         }

      }

      public SdtRepositoryQuestionUser_Language sdt
      {
         get {
            // Casts the untyped `Sdt` held by the base item to the concrete language type that
            // every property here dereferences.
            return (SdtRepositoryQuestionUser_Language)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Runs before members are read, so the property setters that write into `sdt` find an
         // object instead of null; an existing `sdt` is kept.
         if ( sdt == null )
         {
            sdt = new SdtRepositoryQuestionUser_Language() ;
         }
      }

   }
}
