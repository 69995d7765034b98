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
   /// <summary>Sets the blocked of a user.</summary>
   public class pwfdtusrsetblocked : GXProcedure
   {
      public pwfdtusrsetblocked( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrsetblocked( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           short aP1_Blocked )
      {
         this.AVUserId = aP0_UserId;
         this.AVBlocked = aP1_Blocked;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfuser SET blocked = @p0 WHERE userid = @p1", AVBlocked, AVUserId);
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

      private string AVUserId ;
      private short AVBlocked ;
   }

}
