/*
 * Overwrites the comments column of one wfprocessinstance row, matched on prcinstid, through
 * WFData.Execute. execute stores both arguments in fields, runs the empty initialize, and then
 * executePrivate issues the update. Nothing is returned, so an unknown instance id changes no rows
 * and the caller is not told.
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
   /// <summary>Sets the comments of a process instance.</summary>
   public class pwfdtpisetcomm : GXProcedure
   {
      public pwfdtpisetcomm( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Comments )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVComments = aP1_Comments;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The text is bound as parameter @p0, so quotes in it need no escaping.
         WFData.Execute(context, "UPDATE wfprocessinstance SET comments = @p0 WHERE prcinstid = @p1", AVComments, AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private string AVComments ;
   }

}
