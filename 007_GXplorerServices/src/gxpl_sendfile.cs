/*
 * Adds the named file to the HTTP response of the context's request, through a response wrapper
 * built on that context. Nothing is returned; the only outcome is the file added to the reply.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Sends the file as the response (the saved answer of a service, when its debug files are sent).
   /// </summary>
   public class gxpl_sendfile : GXProcedure
   {
      public gxpl_sendfile( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// With the caller's context, the file goes into the response of the request that context
      /// serves.
      /// </summary>
      public gxpl_sendfile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_FileName )
      {
         this.AVFileName = aP0_FileName;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // A new wrapper is made on each call and keeps no state beyond the context it was given.
         AVHttpResponse = new GeneXus.Http.Server.GxHttpResponse(context);
         AVHttpResponse.AddFile(AVFileName);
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

      string AVFileName ;
      GeneXus.Http.Server.GxHttpResponse AVHttpResponse ;
   }

}
