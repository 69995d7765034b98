using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Loads a stored application (by repository and application id) into a new SdtApplication that is to be inserted: the record
   /// applicationbc's Clone saves as a copy (read through application_bc, then left in insert mode).
   /// </summary>
   public class applicationloader : GXProcedure
   {
      public applicationloader( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public applicationloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_RepId ,
                           long aP1_AppId ,
                           out SdtApplication aP2_Gxm1application )
      {
         this.A1RepId = aP0_RepId;
         this.A131AppId = aP1_AppId;
         this.Gxm1application = new SdtApplication(context) ;
         executePrivate();
         aP2_Gxm1application=this.Gxm1application;
      }

      public SdtApplication executeUdp( int aP0_RepId ,
                                        long aP1_AppId )
      {
         execute(aP0_RepId, aP1_AppId, out aP2_Gxm1application);
         return Gxm1application ;
      }

      void executePrivate( )
      {
         Gxm1application.Load(A1RepId, A131AppId);
         Gxm1application.gxTpr_Mode = "INS";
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
      }

      private int A1RepId ;
      private long A131AppId ;
      private SdtApplication Gxm1application ;
      private SdtApplication aP2_Gxm1application ;
   }

}
