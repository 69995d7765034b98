/*
 * Writes a message into the errormessage column of one work item. It returns no code, so an id
 * that matches no row changes nothing and the caller is not told; pwfdtwithrowerror does the same
 * update but reports that case.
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
   /// <summary>Records on a work item the message of its failed post-condition.</summary>
   public class pwfdtwipostcondfailed : GXProcedure
   {
      public pwfdtwipostcondfailed( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_Message )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVMessage = aP1_Message;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // This replaces any message already on the row.
         WFData.Execute(context, "UPDATE wfworkitem SET errormessage = @p0 WHERE workitemid = @p1", AVMessage, AVWorkitemId);
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private string AVMessage ;
   }

}
