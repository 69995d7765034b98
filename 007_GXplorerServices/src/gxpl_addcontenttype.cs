/*
 * Looks up the MIME type for a format name through gxpl_getcontenttype and writes it as the
 * Content-Type header of the response. The response is built on the shared context, so the
 * procedure must run with the context of the request being answered.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Sets the content type of the response for the format (HTML, XML, JSON or text), in UTF-8.
   /// </summary>
   public class gxpl_addcontenttype : GXProcedure
   {
      public gxpl_addcontenttype( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_addcontenttype( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Format )
      {
         this.AVFormat = aP0_Format;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The format is passed through unchanged; which type a given format yields is decided
         // entirely by gxpl_getcontenttype.
         new gxpl_getcontenttype(context ).execute(  AVFormat, out  AVContentType) ;
         AVHttpResponse = new GeneXus.Http.Server.GxHttpResponse(context);
         AVHttpResponse.AddHeader("Content-Type", AVContentType);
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
         // Reset on each run; gxpl_getcontenttype then fills it through its out parameter.
         AVContentType = "";
         context.Gx_err = 0;
      }

      string AVFormat ;
      string AVContentType ;
      GeneXus.Http.Server.GxHttpResponse AVHttpResponse ;
   }

}
