/*
 * Writes the given creator string into the owner column of one process instance, matched on
 * prcinstid. The arguments are copied into fields before executePrivate runs the single
 * parameterized update. No error code comes back, so the caller is not told when the instance is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Sets the owner of a process instance.</summary>
   public class pwfdtpisetcreator : GXProcedure
   {
      public pwfdtpisetcreator( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Creator )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVCreator = aP1_Creator;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The creator value is stored in the owner column; no column named creator is written.
         WFData.Execute(context, "UPDATE wfprocessinstance SET owner = @p0 WHERE prcinstid = @p1", AVCreator, AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVCreator ;
   }

}
