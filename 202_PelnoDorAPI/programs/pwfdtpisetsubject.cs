/*
 * Replaces the subject of one process instance through a single parameterized UPDATE on
 * wfprocessinstance keyed by prcinstid. The arguments are held in fields between execute and
 * executePrivate. Nothing is returned, so a call with an unknown id has no visible effect.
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
   /// <summary>Sets the subject of a process instance.</summary>
   public class pwfdtpisetsubject : GXProcedure
   {
      public pwfdtpisetsubject( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Subject )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVSubject = aP1_Subject;
         // initialize is empty here, so calling it after the fields are set cannot reset the
         // inputs.
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfprocessinstance SET subject = @p0 WHERE prcinstid = @p1", AVSubject, AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVSubject ;
   }

}
