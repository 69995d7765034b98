/*
 * Joins a web application path and a static content folder into one base path that ends with "/".
 * execute copies the two inputs into fields, and executePrivate does the joining and then calls
 * cleanup. The result comes back through the out parameter, or as the return value of executeUdp.
 * If either input is empty the result is an empty string. StringUtil.Substring positions used here
 * are 1-based.
 */
using System;
using System.Threading;
using GeneXus;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GXplorer.Services {
   public class gxpl_makebasepath : GXProcedure
   {
      private String AV8WebAppPath ;
      private String AV9StaticContentFolder ;
      private String AV10BasePath ;
      private String aP2_BasePath ;
      public gxpl_makebasepath( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }
      public gxpl_makebasepath( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }
      public void release( )
      {
      }
      public void execute( String aP0_WebAppPath ,
                           String aP1_StaticContentFolder ,
                           out String aP2_BasePath )
      {
         this.AV8WebAppPath = aP0_WebAppPath;
         this.AV9StaticContentFolder = aP1_StaticContentFolder;
         // Cleared first so an empty result is returned when either input is missing.
         this.AV10BasePath = "" ;
         initialize();
         executePrivate();
         aP2_BasePath=this.AV10BasePath;
      }

      public String executeUdp( String aP0_WebAppPath ,
                                String aP1_StaticContentFolder )
      {
         execute(aP0_WebAppPath, aP1_StaticContentFolder, out aP2_BasePath);
         return AV10BasePath ;
      }

      public void executeSubmit( String aP0_WebAppPath ,
                                 String aP1_StaticContentFolder ,
                                 out String aP2_BasePath )
      {
         gxpl_makebasepath objgxpl_makebasepath;
         objgxpl_makebasepath = new gxpl_makebasepath();
         objgxpl_makebasepath.AV8WebAppPath = aP0_WebAppPath;
         objgxpl_makebasepath.AV9StaticContentFolder = aP1_StaticContentFolder;
         objgxpl_makebasepath.AV10BasePath = "" ;
         objgxpl_makebasepath.context.SetSubmitInitialConfig(context);
         objgxpl_makebasepath.initialize();
         // The work runs on a pool thread against a new instance seeded with the caller's submit
         // configuration; failures there are only logged.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_makebasepath);
         aP2_BasePath=this.AV10BasePath;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_makebasepath)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {

         // Both parts are required; with either one empty, the else branch leaves the base path
         // empty.
         if ( (StringUtil.StrCmp(AV8WebAppPath, "")!=0) && (StringUtil.StrCmp(AV9StaticContentFolder, "")!=0) )
         {
            // Reads the last character (position Len, length 1). A trailing "/" is dropped so that
            // the join below adds only one separator from this side.
            if ( StringUtil.StrCmp(StringUtil.Substring( AV8WebAppPath, StringUtil.Len( AV8WebAppPath), 1), "/") == 0 )
            {
               // Keeps characters 1 through Len-1, so "/app/" becomes "/app".
               AV10BasePath = StringUtil.Substring( AV8WebAppPath, 1, StringUtil.Len( AV8WebAppPath)-1) ;
            }
            else
            {
               AV10BasePath = AV8WebAppPath ;
            }
            // A folder that already starts with "/" is appended as is; otherwise a separator is
            // inserted. Example: "/app/" and "res" become "/app", then "/app/res".
            if ( StringUtil.StrCmp(StringUtil.Substring( AV9StaticContentFolder, 1, 1), "/") == 0 )
            {
               AV10BasePath += AV9StaticContentFolder;
            }
            else
            {
               AV10BasePath = AV10BasePath+"/"+AV9StaticContentFolder ;
            }
            // Adds the trailing slash when it is missing, so "/app/res" becomes "/app/res/", while
            // "/app" joined with "/res/" stays "/app/res/".
            if ( StringUtil.StrCmp(StringUtil.Substring( AV10BasePath, StringUtil.Len( AV10BasePath), 1), "/") != 0 )
            {
               AV10BasePath += "/";
            }
         }
         else
         {
            AV10BasePath = "" ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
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

   }

}
