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
   /// <summary>Gives the number of open work items assigned to a user.</summary>
   public class pwfdtusrgetwload : GXProcedure
   {
      public pwfdtusrgetwload( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrgetwload( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           out long aP1_Load )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Load=this.AVLoad;
      }

      public long executeUdp( string aP0_UserId )
      {
         long aP1_Load;
         execute(aP0_UserId,  out aP1_Load);
         return aP1_Load ;
      }

      void executePrivate( )
      {
         AVLoad = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfworkitem WHERE participantid = @p0 AND workitemstate = @p1", AVUserId, WFData.StateNew));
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
         AVLoad = 0;
      }

      private string AVUserId ;
      private long AVLoad ;
   }

}
