/*
 * Appends every error of the second list, in its order, to the first list and hands that list back
 * through the ref parameter. The second list is only read. No database work is done, and cleanup
 * closes connections only when the procedure made its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Appends the errors of a second list to the first.
   /// </summary>
   public class gamconcaterrors : GXProcedure
   {
      public gamconcaterrors( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamconcaterrors( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtErrorSDT> aP1_Errors2 )
      {
         this.AV8Errors = aP0_Errors;
         this.AV9Errors2 = aP1_Errors2;
         initialize();
         executePrivate();
         aP0_Errors=this.AV8Errors;
      }

      void executePrivate( )
      {
         // An empty second list leaves the first unchanged. A null one makes the foreach throw, so
         // callers must pass a list.
         foreach ( SdtErrorSDT error in AV9Errors2 )
         {
            AV8Errors.Add(error, 0);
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
         context.Gx_err = 0;
      }

      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private GXBaseCollection<SdtErrorSDT> AV9Errors2 ;
   }
}
