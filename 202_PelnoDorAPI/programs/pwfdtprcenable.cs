/*
 * Enables a process definition with one update that sets prcdefstate to E and refreshes updated
 * with the current local time. When no row has the given prcdefid the affected count is zero and
 * the error code is NotFound; otherwise it is Ok.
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
   /// <summary>Sets the state of a process definition (E enabled, D disabled).</summary>
   public class pwfdtprcenable : GXProcedure
   {
      public pwfdtprcenable( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessId ,
                           out short aP1_ErrCode )
      {
         this.AVProcessId = aP0_ProcessId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // E is the only state pwfdtprccreateinstance accepts, so this update is what allows new
         // instances of the definition.
         int n = WFData.Execute(context, "UPDATE wfprocessdefinition SET prcdefstate = @p0, updated = @p1 WHERE prcdefid = @p2", "E", DateTime.Now, AVProcessId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVProcessId ;
      private short AVErrCode ;
   }

}
