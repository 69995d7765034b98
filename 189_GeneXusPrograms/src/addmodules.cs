using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Adds the tabs of the server's modules (the KB facade's ModulesManager, Modules.xml beside the site) to the
   /// master page's tab bar, handed by reference: each enabled module that shows a tab panel gets a tab with
   /// its text, linked to the module component page with the module's id, which is also the tab's code (the
   /// master page takes the module component's query string as the current program when it picks the tab).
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
         foreach ( CaldaTro.WebIdeProxy.Services.ServerModule module in CaldaTro.WebIdeProxy.Services.ModulesManager.ServerModules.Modules )
         {
            if ( module.Enabled && module.ShowTabPanel )
            {
               AV9tab = new SdtTabData_TabDataItem(context);
               AV9tab.gxTpr_Code = module.Id.ToString();
               AV9tab.gxTpr_Description = module.TabPanelText;
               AV9tab.gxTpr_Link = context.convertURL("modulecomponent.aspx") + "?" + module.Id.ToString();
               AV8tabs.Add(AV9tab, 0);
            }
         }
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
      private SdtTabData_TabDataItem AV9tab ;
   }

}
