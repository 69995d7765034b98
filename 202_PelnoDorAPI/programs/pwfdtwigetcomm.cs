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
   /// <summary>Gives the comments of a work item.</summary>
   public class pwfdtwigetcomm : GXProcedure
   {
      public pwfdtwigetcomm( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwigetcomm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           out string aP1_Comments )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Comments=this.AVComments;
      }

      public string executeUdp( long aP0_WorkitemId )
      {
         string aP1_Comments;
         execute(aP0_WorkitemId,  out aP1_Comments);
         return aP1_Comments ;
      }

      void executePrivate( )
      {
         AVComments = WFData.Str(WFData.Scalar(context, "SELECT comments FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId));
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
         AVComments = "";
      }

      private long AVWorkitemId ;
      private string AVComments ;
   }

}
