/*
 * Returns, as a single out value, the date-format string that the configuration object gives for
 * the "English" language.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The order of day, month and year in dates (e.g. MDY), as the language of the application sets it.
   /// </summary>
   public class gxpl_getdateformat : GXProcedure
   {
      public gxpl_getdateformat( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getdateformat( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_DateFormat )
      {
         this.AVDateFormat = "";
         initialize();
         executePrivate();
         aP0_DateFormat = this.AVDateFormat;
      }

      void executePrivate( )
      {
         // The language is fixed to "English" here, so the result does not depend on the caller or
         // the context.
         AVDateFormat = new gxpl_Config().GetDateFmt("English");
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // Runs for every instance, main or not; only the closing of connections depends on
         // IsMain.
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      string AVDateFormat ;
   }

}
