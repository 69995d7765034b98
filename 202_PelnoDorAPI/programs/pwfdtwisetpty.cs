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
   /// <summary>Not in this engine stand-in (see the README): throws NotSupportedException.</summary>
   public class pwfdtwisetpty : GXProcedure
   {
      public pwfdtwisetpty( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwisetpty( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           short aP1_Priority )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVPriority = aP1_Priority;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtwisetpty is not in the workflow engine's programs of this build." );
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

      private long AVWorkitemId ;
      private short AVPriority ;
   }

}
