/*
 * Wraps a dynamically loaded GAM.API.agetcurrentlanguage procedure so callers get its language
 * identifier as an out parameter or a return value. The synchronous entry points clear the field,
 * run initialize, invoke the loaded class by reflection and read the result back from its argument
 * array; cleanup closes connections only when this instance created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
namespace GAM.API
{
   public class getcurrentlanguage : GXProcedure
   {
      public getcurrentlanguage( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public getcurrentlanguage( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( out String aP0_LanguageId )
      {
         this.AV2LanguageId = "" ;
         initialize();
         executePrivate();
         aP0_LanguageId=this.AV2LanguageId;
      }

      public String executeUdp( )
      {
         this.AV2LanguageId = "" ;
         initialize();
         executePrivate();
         aP0_LanguageId=this.AV2LanguageId;
         return AV2LanguageId ;
      }

      public void executeSubmit( out String aP0_LanguageId )
      {
         aP0_LanguageId = "" ;
         IagetcurrentlanguageQC proc = null;
         try
         {
            Object obj = System.Runtime.InteropServices.Marshal.BindToMoniker("new:GAM.API.agetcurrentlanguageQC");
            // The queue moniker sends the call to a COM queued component; the finally block
            // releases the proxy even when the call throws.
            proc = (IagetcurrentlanguageQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:GAM.API.agetcurrentlanguageQC");
            proc.execute(aP0_LanguageId );
         }
         finally
         {
            if ( proc != null )
            {
               System.Runtime.InteropServices.Marshal.ReleaseComObject(proc);
            }
         }
         // The out value is this instance's current field, not a result of the queued call.
         aP0_LanguageId=this.AV2LanguageId;
      }

      private void executePrivate( )
      {
         this.args = new Object[] {(String)AV2LanguageId};
         ClassLoader.Execute("agetcurrentlanguage", "GAM.API.agetcurrentlanguage", new Object[] {context}, "execute", args);
         // The result is copied only when args is still a one-element array; otherwise
         // AV2LanguageId keeps the empty string set beforehand.
         if ((args != null) && (args.Length==1)) AV2LanguageId = (String)(args[0]);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private String AV2LanguageId ;
      private String aP0_LanguageId ;
      private Object[] args;
      private IGxDataStore dsDefault ;
   }

}
