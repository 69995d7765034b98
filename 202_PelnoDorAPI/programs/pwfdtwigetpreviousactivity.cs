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
   /// <summary>Gives the activity of the work item whose completion opened this one (0 for none).</summary>
   public class pwfdtwigetpreviousactivity : GXProcedure
   {
      public pwfdtwigetpreviousactivity( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwigetpreviousactivity( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ActivityId )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP1_ActivityId=this.AVActivityId;
      }

      public short executeUdp( long aP0_WorkitemId )
      {
         short aP1_ActivityId;
         execute(aP0_WorkitemId,  out aP1_ActivityId);
         return aP1_ActivityId ;
      }

      void executePrivate( )
      {
         AVActivityId = WFData.Short(WFData.Scalar(context, "SELECT p.taskid FROM wfworkitem w JOIN wfworkitem p ON p.workitemid = w.previousworkitemid WHERE w.workitemid = @p0", AVWorkitemId));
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
         AVActivityId = 0;
      }

      private long AVWorkitemId ;
      private short AVActivityId ;
   }

}
