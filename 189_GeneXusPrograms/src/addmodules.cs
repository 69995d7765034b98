using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Lets the modules of the server add their tabs to the master page's tab bar (the tabs are handed by
   /// reference). No module of the web IDE is in any file of this build, so the tabs stay as they are.
   /// </summary>
   public class addmodules : GXProcedure
   {
      public addmodules( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public addmodules( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref IGxCollection aP0_tabs )
      {
         this.AV8tabs = aP0_tabs;
         initialize();
         executePrivate();
         aP0_tabs=this.AV8tabs;
      }

      private void executePrivate( )
      {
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      [ObjectCollection(ItemType=typeof( SdtTabData_TabDataItem ))]
      private IGxCollection AV8tabs ;
   }

}
