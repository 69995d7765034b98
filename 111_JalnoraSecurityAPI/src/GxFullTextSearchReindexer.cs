/*
 * Rebuilds the full-text search index of each business object in the security model, one after
 * another, through GeneXus silent transactions. For every object type the code builds its SDT with
 * the caller's context, asks that SDT for its transaction object and calls Reindex on it. All 34
 * object types share the one IGxContext passed in. The calls run strictly in the listed order,
 * each finishing before the next SDT is created, and the method then returns 1.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;

namespace Jalnora.Security.API
{
	/// <summary>
	/// Holds no state; its single static method does all the work, so no instance is needed.
	/// </summary>
	public class GxFullTextSearchReindexer
	{
		/// <summary>
		/// Every SDT is built with the given context. Nothing here catches an exception, so one
		/// thrown by any constructor or Reindex call stops the method, and the types after it in
		/// the list are not reindexed.
		/// </summary>
		public static int Reindex(IGxContext context)
		{
			// The SDT is typed as GxSilentTrnSdt so the same variable can be reassigned to each of
			// the other object types below.
			GxSilentTrnSdt t = new Jalnora.Security.API.SdtUserAppPrm(context);
			// getTransaction hands back the IGxSilentTrn that performs the reindex for this object
			// type.
			IGxSilentTrn trn = t.getTransaction();
			bool success = trn.Reindex();

			// The same three steps repeat for each further type; t and trn are replaced each time,
			// so nothing from the earlier type is kept in them.
			t = new Jalnora.Security.API.SdtOauthGrantUserApp(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppPrmTokenType(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRepositoryCountry(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRepositoryQuestionUser(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtCountry(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppPrmMemPrm(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppMenuOption(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppPermission(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppMenu(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppEnvironment(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtOperatingSystem(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtUserMemAppRole(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppRole(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRoleAppTypePrm(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtUserRepository(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAuthenticationType(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppTypePrmMemPrm(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppType(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppTypeAction(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppTypeResource(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRoleAppPrm(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtAppTypePermission(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtApplication(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRepositoryConnection(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRepository(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtBrowser(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtUserMemRole(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtUserHisPwd(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtUser(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtSysPar(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtSecurityPolicy(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			t = new Jalnora.Security.API.SdtRoleMemRole(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			// Role is the last of the 34 types reindexed.
			t = new Jalnora.Security.API.SdtRole(context);
			trn = t.getTransaction();
			success = trn.Reindex();

			// Reached only if every call above returned without throwing; the value is a constant.
			return 1;
		}
	}
}
