using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Rebuilds the worklists of a process instance's work items: the worklists are read from the work items when asked (pwfgetworklist), so nothing is kept to rebuild.</summary>
   public class pwfupdwrklstprcinst : GXProcedure
   {
      public pwfupdwrklstprcinst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {

      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
   }

}
