/*
 * Reports the name of the code generator, always the constant "CSharp", through its out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The generator of the programs that run the services: these are the C# ones.
   /// </summary>
   public class gxpl_getgenerator : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context and, with IsMain set, closes its connections in
      /// cleanup.
      /// </summary>
      public gxpl_getgenerator( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getgenerator( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_Generator )
      {
         this.AVGenerator = "";
         initialize();
         executePrivate();
         aP0_Generator = this.AVGenerator;
      }

      void executePrivate( )
      {
         // A fixed value: nothing in the context or the input is consulted.
         AVGenerator = "CSharp";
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

      string AVGenerator ;
   }

}
