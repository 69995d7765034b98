/*
 * Runs the OpenID authentication step by loading a class by name at run time, passing one response
 * string in and reading it back. execute copies the ref argument into a field and resets the error
 * state through initialize. executePrivate then wraps that field in a one-element array for
 * ClassLoader.Execute and takes the element back afterwards. executeSubmit hands the value to a
 * queued COM component instead. cleanup closes connections only when this instance built its own
 * context.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using System;
namespace GAM.API
{
   public class gamauthenticationopenid : GXProcedure
   {
      /// <summary>
      /// Standalone use builds its own context and data stores, and IsMain true makes cleanup close
      /// those connections at the end.
      /// </summary>
      public gamauthenticationopenid( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, so IsMain false stops cleanup from closing connections the
      /// caller still owns.
      /// </summary>
      public gamauthenticationopenid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_Response )
      {
         this.AV2Response = aP0_Response;
         initialize();
         executePrivate();
         aP0_Response = this.AV2Response;
      }

      public string executeUdp( )
      {
         this.AV2Response = aP0_Response;
         initialize();
         executePrivate();
         aP0_Response = this.AV2Response;
         return AV2Response ;
      }

      public void executeSubmit( ref string aP0_Response )
      {
         IagamauthenticationopenidQC objQueuedComponent = null;
         try
         {
            object objComponent = System.Runtime.InteropServices.Marshal.BindToMoniker("new:GAM.API.agamauthenticationopenidQC");
            objQueuedComponent = (IagamauthenticationopenidQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:GAM.API.agamauthenticationopenidQC");
            objQueuedComponent.execute(aP0_Response);
         }
         finally
         {
            if ( objQueuedComponent != null )
            {
               System.Runtime.InteropServices.Marshal.ReleaseComObject(objQueuedComponent);
            }
         }
         aP0_Response = this.AV2Response;
      }

      void executePrivate( )
      {
         args = new Object[] {AV2Response} ;
         ClassLoader.Execute("agamauthenticationopenid","GAM.API.agamauthenticationopenid", new Object[] {context }, "execute", args);
         // The response is copied back only when the loaded class leaves exactly one element in
         // args; otherwise AV2Response keeps the value it was given.
         if ( ( args != null ) && ( args.Length == 1 ) )
         {
            AV2Response = (string)(args[0]) ;
         }
         this.cleanup();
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV2Response ;
      private IGxDataStore dsDefault ;
      private string aP0_Response;
      private Object[] args ;
   }

}
