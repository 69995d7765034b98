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
   /// <summary>Tells whether a user has a session open.</summary>
   public class pwfdtusrisconnected : GXProcedure
   {
      public pwfdtusrisconnected( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrisconnected( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           out short aP1_Connected )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Connected=this.AVConnected;
      }

      public short executeUdp( string aP0_UserId )
      {
         short aP1_Connected;
         execute(aP0_UserId,  out aP1_Connected);
         return aP1_Connected ;
      }

      void executePrivate( )
      {
         AVConnected = (short)(WFData.Exists(context, "SELECT 1 FROM wfsession WHERE userid = @p0", AVUserId) ? 1 : 0);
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
         AVConnected = 0;
      }

      private string AVUserId ;
      private short AVConnected ;
   }

}
