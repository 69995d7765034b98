/*
 * Ends one work item by calling WFData.Complete with StateCompleted as the target state, and
 * returns the code Complete yields.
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
   /// <summary>Completes an open work item of a running instance and routes the instance on (WFData.Complete).</summary>
   public class pwfdtwicomplete : GXProcedure
   {
      public pwfdtwicomplete( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // All checks on the item and its instance happen inside Complete. This procedure adds
         // none; it only carries the item id in and the code out.
         AVErrCode = WFData.Complete(context, AVWorkitemId, WFData.StateCompleted);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private short AVErrCode ;
   }

}
