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
   /// <summary>Sets the outofoffice of a user.</summary>
   public class pwfdtusrsetoutoffice : GXProcedure
   {
      public pwfdtusrsetoutoffice( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrsetoutoffice( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           short aP1_Outofoffice )
      {
         this.AVUserId = aP0_UserId;
         this.AVOutofoffice = aP1_Outofoffice;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfuser SET outofoffice = @p0 WHERE userid = @p1", AVOutofoffice, AVUserId);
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
      private short AVOutofoffice ;
   }

}
