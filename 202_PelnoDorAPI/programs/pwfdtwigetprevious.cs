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
   /// <summary>Gives the work item whose completion opened this one (0 for one that the instance's start opened).</summary>
   public class pwfdtwigetprevious : GXProcedure
   {
      public pwfdtwigetprevious( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwigetprevious( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           out long aP1_PreviousWorkitemId )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP1_PreviousWorkitemId=this.AVPreviousWorkitemId;
      }

      public long executeUdp( long aP0_WorkitemId )
      {
         long aP1_PreviousWorkitemId;
         execute(aP0_WorkitemId,  out aP1_PreviousWorkitemId);
         return aP1_PreviousWorkitemId ;
      }

      void executePrivate( )
      {
         AVPreviousWorkitemId = WFData.Long(WFData.Scalar(context, "SELECT previousworkitemid FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId));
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
         AVPreviousWorkitemId = 0;
      }

      private long AVWorkitemId ;
      private long AVPreviousWorkitemId ;
   }

}
