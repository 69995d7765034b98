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
   /// <summary>Records an error on a work item.</summary>
   public class pwfdtwithrowerror : GXProcedure
   {
      public pwfdtwithrowerror( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwithrowerror( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_StrError ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVStrError = aP1_StrError;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_WorkitemId ,
                           string aP1_StrError )
      {
         short aP2_ErrCode;
         execute(aP0_WorkitemId, aP1_StrError,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "UPDATE wfworkitem SET errormessage = @p0 WHERE workitemid = @p1", AVStrError, AVWorkitemId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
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
      private string AVStrError ;
      private short AVErrCode ;
   }

}
