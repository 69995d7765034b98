using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Sets the comments of a work item.</summary>
   public class pwfdtwisetcomm : GXProcedure
   {
      public pwfdtwisetcomm( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwisetcomm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_Comments )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVComments = aP1_Comments;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfworkitem SET comments = @p0 WHERE workitemid = @p1", AVComments, AVWorkitemId);
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private string AVComments ;
   }

}
