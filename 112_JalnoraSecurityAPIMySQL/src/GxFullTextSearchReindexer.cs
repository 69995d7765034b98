/*
 * Runs Reindex on the transaction behind each of 34 SDT types in this namespace, one after another
 * in a fixed order. For each type, the static method builds a new SDT from the caller's context,
 * asks it for its IGxSilentTrn through getTransaction, and calls Reindex on that transaction. The
 * same three locals are reused for every type, so nothing from one step carries into the next.
 * When the last type is done, the method returns 1.
 */
namespace Jalnora.Security.API.MySQL
{
   public  class GxFullTextSearchReindexer
   {
      /// <summary>
      /// The calls run synchronously in source order. There is no try/catch, so an exception thrown
      /// by any constructor, getTransaction or Reindex ends the method, and the types after it are
      /// not reached. The same context instance is passed to every SDT constructor, so all steps
      /// work against whatever that context carries.
      /// </summary>
      public static int Reindex( GeneXus.Application.IGxContext context )
      {
         // Typed as the base GxSilentTrnSdt so that one local can hold each concrete SDT type in
         // turn.
         GeneXus.Utils.GxSilentTrnSdt sdtReindexTarget;
         // Interface view of the current SDT's transaction. Reindex is reached only through this
         // interface, so each SDT only has to return an IGxSilentTrn from getTransaction.
         GeneXus.Utils.IGxSilentTrn trnReindexTarget;
         // Receives the bool that each Reindex call returns; every step overwrites the value from
         // the step before.
         bool errorReindexTarget;
         // Every step repeats the same three lines: construct the SDT with the context, fetch its
         // transaction, call Reindex. A new type added here follows the same pattern and runs at
         // the position where its lines are placed.
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUserAppPrm(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         // Assigning the next SDT replaces the only reference this method held to the previous SDT
         // and its transaction.
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtOauthGrantUserApp(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppPrmTokenType(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRepositoryCountry(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRepositoryQuestionUser(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtCountry(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppPrmMemPrm(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppMenuOption(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppPermission(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppMenu(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppEnvironment(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtOperatingSystem(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUserMemAppRole(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppRole(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRoleAppTypePrm(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUserRepository(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAuthenticationType(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppTypePrmMemPrm(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppType(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppTypeAction(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppTypeResource(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRoleAppPrm(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtAppTypePermission(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtApplication(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRepositoryConnection(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRepository(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtBrowser(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUserMemRole(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUserHisPwd(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtUser(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtSysPar(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtSecurityPolicy(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRoleMemRole(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         // Last step; by the time this Reindex returns, every type listed above has been processed
         // in order.
         sdtReindexTarget = new Jalnora.Security.API.MySQL.SdtRole(context);
         trnReindexTarget = sdtReindexTarget.getTransaction();
         errorReindexTarget = trnReindexTarget.Reindex();
         // Any call that reaches this line returns the constant 1, whatever bool values the
         // individual Reindex calls produced.
         return 1 ;
      }

   }

}
