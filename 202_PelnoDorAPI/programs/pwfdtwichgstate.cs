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
   /// <summary>Sets the state of a work item.</summary>
   public class pwfdtwichgstate : GXProcedure
   {
      public pwfdtwichgstate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwichgstate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_State ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVState = aP1_State;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_WorkitemId ,
                           string aP1_State )
      {
         short aP2_ErrCode;
         execute(aP0_WorkitemId, aP1_State,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         object state = WFData.Scalar(context, "SELECT workitemstate FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         WFData.SetWorkitemState(context, AVWorkitemId, WFData.Str(state), AVState);
         AVErrCode = WFData.Ok;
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
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVState ;
      private short AVErrCode ;
   }

}
