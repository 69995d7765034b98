/*
 * Stores a user name and user id in the GAMUSERNAME and GAMUSERID cookies with an expiry two years
 * after the context's current date. These are the same cookie names that getcookieuser reads back.
 * Callers enter through execute, executeUdp or executeSubmit. Each one copies its arguments into
 * the AV fields and calls initialize, which sets Gx_date from the context. It then runs
 * executePrivate, which writes both cookies and calls cleanup. initialize must run first, because
 * the expiry is computed from Gx_date.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
   public class rememberme : GXProcedure
   {
      public rememberme( )
      {
         // Creates a private context; IsMain true makes cleanup close its connections.
         context = new GeneXus.Application.GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public rememberme( IGxContext context )
      {
         // Reuses the caller's context, so cleanup must leave its connections open.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_userName ,
                           ref string aP1_userid )
      {
         this.AV8userName = aP0_userName;
         this.AV9userid = aP1_userid;
         initialize();
         executePrivate();
         aP0_userName=this.AV8userName;
         aP1_userid=this.AV9userid;
      }

      /// <summary>
      /// Returns the user id as the function result after the cookies are set.
      /// </summary>
      public string executeUdp( ref string aP0_userName )
      {
         this.AV8userName = aP0_userName;
         this.AV9userid = aP1_userid;
         initialize();
         executePrivate();
         aP0_userName=this.AV8userName;
         aP1_userid=this.AV9userid;
         return AV9userid ;
      }

      public void executeSubmit( ref string aP0_userName ,
                                 ref string aP1_userid )
      {
         rememberme objrememberme;
         // The cookies are written later on a pool thread by a new instance whose context is
         // configured from this one.
         objrememberme = new rememberme();
         objrememberme.AV8userName = aP0_userName;
         objrememberme.AV9userid = aP1_userid;
         objrememberme.context.SetSubmitInitialConfig(context);
         objrememberme.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objrememberme);
         aP0_userName=this.AV8userName;
         aP1_userid=this.AV9userid;
      }

      void executePrivateCatch( object stateInfo )
      {
         // Exceptions from the background run are logged, since nothing else would catch them.
         try
         {
         ((rememberme)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Expiry is DateTimeUtil.AddYr(Gx_date, 2). AV11ok receives each SetCookie status, but
         // the second call overwrites the first and neither is checked.
         AV11ok = context.SetCookie( "GAMUSERNAME", AV8userName, "", DateTimeUtil.AddYr( Gx_date, 2), "", 0) ;
         AV11ok = context.SetCookie( "GAMUSERID", AV9userid, "", DateTimeUtil.AddYr( Gx_date, 2), "", 0) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this instance owns the context.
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
         Gx_date = DateTime.MinValue;
         // Today's date from the context is the base for the cookie expiry.
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0 ;
      }

      private short AV11ok ;
      private string AV8userName ;
      private string AV9userid ;
      private DateTime Gx_date ;
      private string aP0_userName ;
      private string aP1_userid ;
   }

}
