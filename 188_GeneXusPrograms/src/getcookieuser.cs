/*
 * Reads the user name and user id back from the GAMUSERNAME and GAMUSERID cookies of the current
 * context and hands them to the caller through ref parameters. Each entry point copies its
 * arguments into the AV fields, calls initialize to reset the error code, then runs
 * executePrivate, which reads both cookies and calls cleanup. Whatever the caller passed in is
 * overwritten by the cookie values.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
   public class getcookieuser : GXProcedure
   {
      public getcookieuser( )
      {
         // Builds its own context, so IsMain is true and cleanup will close that context's
         // connections.
         context = new GeneXus.Application.GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public getcookieuser( IGxContext context )
      {
         // Shares the caller's context; IsMain false keeps cleanup from closing connections the
         // caller still owns.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_userid ,
                           ref string aP1_userName )
      {
         this.AV8userid = aP0_userid;
         this.AV9userName = aP1_userName;
         initialize();
         executePrivate();
         aP0_userid=this.AV8userid;
         aP1_userName=this.AV9userName;
      }

      /// <summary>
      /// Returns the user name read from the cookie as the function result, alongside the user id
      /// written back to the ref argument.
      /// </summary>
      public string executeUdp( ref string aP0_userid )
      {
         this.AV8userid = aP0_userid;
         this.AV9userName = aP1_userName;
         initialize();
         executePrivate();
         aP0_userid=this.AV8userid;
         aP1_userName=this.AV9userName;
         return AV9userName ;
      }

      public void executeSubmit( ref string aP0_userid ,
                                 ref string aP1_userName )
      {
         getcookieuser objgetcookieuser;
         // Runs on a thread pool thread using a fresh instance whose own context is configured
         // from this one, so this call returns before any cookie has been read.
         objgetcookieuser = new getcookieuser();
         objgetcookieuser.AV8userid = aP0_userid;
         objgetcookieuser.AV9userName = aP1_userName;
         objgetcookieuser.context.SetSubmitInitialConfig(context);
         objgetcookieuser.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetcookieuser);
         aP0_userid=this.AV8userid;
         aP1_userName=this.AV9userName;
      }

      void executePrivateCatch( object stateInfo )
      {
         // Exceptions on the pool thread would otherwise go unobserved, so they are written to the
         // event log instead.
         try
         {
         ((getcookieuser)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV9userName = context.GetCookie( "GAMUSERNAME") ;
         AV8userid = context.GetCookie( "GAMUSERID") ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0 ;
      }

      private string AV8userid ;
      private string AV9userName ;
      private string aP0_userid ;
      private string aP1_userName ;
   }

}
