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
   /// <summary>Sets the username of a user.</summary>
   public class pwfdtusrsetname : GXProcedure
   {
      public pwfdtusrsetname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrsetname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Name )
      {
         this.AVUserId = aP0_UserId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfuser SET username = @p0 WHERE userid = @p1", AVName, AVUserId);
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
      private string AVName ;
   }

}
