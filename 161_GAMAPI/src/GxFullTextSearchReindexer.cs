/*
 * Runs a fixed sequence of full-text reindex calls, one per object type, and all of them share the
 * caller's context. For each type, an SDT is built with that context, its silent transaction is
 * fetched with getTransaction, and Reindex is called on it. The calls run strictly one after
 * another in the written order. The blocks share nothing except the context, so each one can be
 * moved, added or removed without touching the others.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// Holds no state; the single static method is the whole entry point.
	/// </summary>
	public class GxFullTextSearchReindexer
	{
		/// <summary>
		/// Reindexes 25 object types in turn and returns 1 once the last call has finished. Each
		/// Reindex result is kept in a local flag, and the return value is 1 whatever those flags
		/// hold. If any constructor, getTransaction or Reindex call throws, the exception leaves
		/// the method and the types after it are not reindexed.
		/// </summary>
		public static int Reindex(IGxContext context)
		{
			#region  Fulltextsearchreindexcode
			  // Every block takes the same three steps: wrap the context in an SDT, take the
			  // transaction it exposes, then reindex through that transaction. The SDT is needed
			  // only to reach the transaction.
			  GxSilentTrnSdt silentTrn0 = new  SdtUserMemAppRole(context);
			IGxSilentTrn trn0 = silentTrn0.getTransaction();
			// Each outcome goes into its own numbered local, from isSuccess0 to isSuccess24, so no
			// block overwrites another's result.
			bool isSuccess0 = trn0.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn1 = new  SdtApplicationRole(context);
			IGxSilentTrn trn1 = silentTrn1.getTransaction();
			bool isSuccess1 = trn1.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn2 = new  SdtRoleAppTypePrm(context);
			IGxSilentTrn trn2 = silentTrn2.getTransaction();
			bool isSuccess2 = trn2.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn3 = new  SdtLiteralLocalization(context);
			IGxSilentTrn trn3 = silentTrn3.getTransaction();
			bool isSuccess3 = trn3.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn4 = new  SdtUserRepository(context);
			IGxSilentTrn trn4 = silentTrn4.getTransaction();
			bool isSuccess4 = trn4.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn5 = new  SdtRepAutType(context);
			IGxSilentTrn trn5 = silentTrn5.getTransaction();
			bool isSuccess5 = trn5.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn6 = new  SdtAppTypePrmMemPrm(context);
			IGxSilentTrn trn6 = silentTrn6.getTransaction();
			bool isSuccess6 = trn6.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  // Order matters only when a call throws: a failure here leaves blocks 8 to 24 unrun,
			  // while blocks 0 to 6 are already done.
			  GxSilentTrnSdt silentTrn7 = new  SdtAppType(context);
			IGxSilentTrn trn7 = silentTrn7.getTransaction();
			bool isSuccess7 = trn7.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn8 = new  SdtAppTypeAction(context);
			IGxSilentTrn trn8 = silentTrn8.getTransaction();
			bool isSuccess8 = trn8.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn9 = new  SdtAppTypeResource(context);
			IGxSilentTrn trn9 = silentTrn9.getTransaction();
			bool isSuccess9 = trn9.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn10 = new  SdtRoleAppPrm(context);
			IGxSilentTrn trn10 = silentTrn10.getTransaction();
			bool isSuccess10 = trn10.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn11 = new  SdtAppTypePermission(context);
			IGxSilentTrn trn11 = silentTrn11.getTransaction();
			bool isSuccess11 = trn11.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn12 = new  SdtApplication(context);
			IGxSilentTrn trn12 = silentTrn12.getTransaction();
			bool isSuccess12 = trn12.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn13 = new  SdtRepLogin(context);
			IGxSilentTrn trn13 = silentTrn13.getTransaction();
			bool isSuccess13 = trn13.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn14 = new  SdtRepository(context);
			IGxSilentTrn trn14 = silentTrn14.getTransaction();
			bool isSuccess14 = trn14.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn15 = new  SdtBrowser(context);
			IGxSilentTrn trn15 = silentTrn15.getTransaction();
			bool isSuccess15 = trn15.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn16 = new  SdtLanguage(context);
			IGxSilentTrn trn16 = silentTrn16.getTransaction();
			bool isSuccess16 = trn16.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn17 = new  SdtUserMemRole(context);
			IGxSilentTrn trn17 = silentTrn17.getTransaction();
			bool isSuccess17 = trn17.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn18 = new  SdtUserHisPwd(context);
			IGxSilentTrn trn18 = silentTrn18.getTransaction();
			bool isSuccess18 = trn18.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn19 = new  SdtUserAtt(context);
			IGxSilentTrn trn19 = silentTrn19.getTransaction();
			bool isSuccess19 = trn19.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  // To add a type, copy a block and give it the next free index, which is 25 now, so
			  // the local names stay unique.
			  GxSilentTrnSdt silentTrn20 = new  SdtUser(context);
			IGxSilentTrn trn20 = silentTrn20.getTransaction();
			bool isSuccess20 = trn20.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn21 = new  SdtSysPar(context);
			IGxSilentTrn trn21 = silentTrn21.getTransaction();
			bool isSuccess21 = trn21.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn22 = new  SdtSecurityPolicy(context);
			IGxSilentTrn trn22 = silentTrn22.getTransaction();
			bool isSuccess22 = trn22.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn23 = new  SdtRoleMemRole(context);
			IGxSilentTrn trn23 = silentTrn23.getTransaction();
			bool isSuccess23 = trn23.Reindex();
			#endregion
			#region  Fulltextsearchreindexcode
			  GxSilentTrnSdt silentTrn24 = new  SdtRole(context);
			IGxSilentTrn trn24 = silentTrn24.getTransaction();
			bool isSuccess24 = trn24.Reindex();
			#endregion
			// The constant 1 is reached only after all 25 blocks have run without an exception.
			return (1);
		}
	}
}
