/*
 * Overwrites the comments column of one work item with the given text in a single UPDATE. It
 * returns no code, so an id that matches no row changes nothing and the caller is not told;
 * pwfdtwigetcomm reads the same column back.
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
   /// <summary>Sets the comments of a work item.</summary>
   public class pwfdtwisetcomm : GXProcedure
   {
      public pwfdtwisetcomm( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_Comments )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVComments = aP1_Comments;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Comments bind to @p0 and the id to @p1.
         WFData.Execute(context, "UPDATE wfworkitem SET comments = @p0 WHERE workitemid = @p1", AVComments, AVWorkitemId);
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private string AVComments ;
   }

}
