using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Reads the query named QueryName from the metadata of the application: the file
   /// Metadata/Queries/NAME.json under the base path holds the query info in its JSON form. Found is
   /// false when there is no such file or it holds no query.
   /// </summary>
   public class gxpl_getqueryinfo : GXProcedure
   {
      public gxpl_getqueryinfo( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getqueryinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_AppNamespace,
                           string aP1_BasePath,
                           string aP2_QueryName,
                           out Sdtgxpl_QueryInfo aP3_QueryInfo,
                           out bool aP4_Found )
      {
         this.AVAppNamespace = aP0_AppNamespace;
         this.AVBasePath = aP1_BasePath;
         this.AVQueryName = aP2_QueryName;
         this.AVQueryInfo = null;
         this.AVFound = false;
         initialize();
         executePrivate();
         aP3_QueryInfo = this.AVQueryInfo;
         aP4_Found = this.AVFound;
      }

      void executePrivate( )
      {
         AVQueryInfo = new Sdtgxpl_QueryInfo(context);
         AVFileName = AVBasePath+"Metadata"+AVFile.Separator+"Queries"+AVFile.Separator+AVQueryName+".json";
         AVFile.Source = AVFileName;
         AVFound = false;
         // The name becomes part of a path, so a name that is not a plain file name is never found.
         if ( ( AVQueryName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0 ) && ( AVQueryName != "." ) && ( AVQueryName != ".." ) && AVFile.Exists() )
         {
            AVFound = AVQueryInfo.FromJSonString(System.IO.File.ReadAllText(AVFileName));
            if ( StringUtil.StrCmp(AVQueryInfo.gxTpr_Name, "") == 0 )
            {
               AVQueryInfo.gxTpr_Name = AVQueryName;
            }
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
         AVFileName = "";
         AVFile = new GxFile(context.GetPhysicalPath());
         context.Gx_err = 0;
      }

      string AVAppNamespace ;
      string AVBasePath ;
      string AVQueryName ;
      Sdtgxpl_QueryInfo AVQueryInfo ;
      bool AVFound ;
      string AVFileName ;
      GxFile AVFile ;
   }

}
