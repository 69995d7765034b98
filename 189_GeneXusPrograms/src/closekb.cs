using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Closes the knowledge base of the session: stores the UI context with the "#CLOSEKB#" marker, which
   /// setuicontext takes as the order to clear the stored location (the master page calls it when its logo
   /// is clicked).
   /// </summary>
   public class closekb : GXProcedure
   {
      public closekb( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public closekb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      private void executePrivate( )
      {
         AV8UIContext.gxTpr_Currentkblocation = "#CLOSEKB#";
         new setuicontext(context ).execute(  AV8UIContext) ;
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV8UIContext = new SdtUIContext(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private SdtUIContext AV8UIContext ;
   }

}
