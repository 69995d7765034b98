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
   /// <summary>Rebuilds the worklists of a process instance's work items: the worklists are read from the work items when asked (pwfgetworklist), so nothing is kept to rebuild.</summary>
   public class pwfupdwrklstprcinst : GXProcedure
   {
      public pwfupdwrklstprcinst( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfupdwrklstprcinst( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_ProcessInstanceId )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         cleanup();
      }

      void executePrivate( )
      {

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

      private long AVProcessInstanceId ;
   }

}
