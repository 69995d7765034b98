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
   /// <summary>Gives the comments of a process instance.</summary>
   public class pwfdtpigetcomm : GXProcedure
   {
      public pwfdtpigetcomm( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtpigetcomm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           out string aP1_Comments )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Comments=this.AVComments;
      }

      public string executeUdp( long aP0_ProcessInstanceId )
      {
         string aP1_Comments;
         execute(aP0_ProcessInstanceId,  out aP1_Comments);
         return aP1_Comments ;
      }

      void executePrivate( )
      {
         AVComments = WFData.Str(WFData.Scalar(context, "SELECT comments FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId));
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

      private long AVProcessInstanceId ;
      private string AVComments ;
   }

}
