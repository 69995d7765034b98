/*
 * Lists the process definitions a user could start, filtered by a name pattern and ordered by
 * definition id. executePrivate starts from a fixed WHERE clause that keeps definitions in state E
 * with at least one initial task. That task must either have no wftaskrole rows or have a role the
 * user holds through wfuserrole. Condition then appends the name test.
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
   /// <summary>The enabled process definitions whose initial activities the user may take (a role of the user, or no role).</summary>
   public class pwflistusercreatableprocessdefinitions : GXProcedure
   {
      public pwflistusercreatableprocessdefinitions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Prcs ,
                           out short aP4_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Prcs=this.AVPrcs;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.Ok;
         StringBuilder where = new StringBuilder(" WHERE d.prcdefstate = 'E' AND EXISTS (SELECT 1 FROM wftask t WHERE t.prcdefid = d.prcdefid AND t.initial = 1 AND (NOT EXISTS (SELECT 1 FROM wftaskrole r WHERE r.prcdefid = t.prcdefid AND r.taskid = t.taskid) OR EXISTS (SELECT 1 FROM wftaskrole r JOIN wfuserrole u ON u.roleid = r.roleid WHERE r.prcdefid = t.prcdefid AND r.taskid = t.taskid AND u.userid = @p0)))");
         // The user id goes first in the value list so it binds to the @p0 used in the fixed
         // clause. Any parameter Condition adds comes after it.
         List<object> values = new List<object> { AVUserId };
         WFData.Condition(where, values, "d.prcdefname", "LIKE", AVFilter.gxTpr_Name);
         // Replace prefixes every column after the first with d., and the literal SELECT d. covers
         // the first, so a list such as a, b becomes d.a, d.b. This relies on the columns being
         // separated by a comma and a space.
         AVPrcs = WFData.Collection(context, "WFSDTProcessDefinitions.WFSDTProcessDefinition", WFData.ProcessDefinition, "SELECT d." + WFData.ProcessDefinitionColumns.Replace(", ", ", d.") + " FROM wfprocessdefinition d" + where + " ORDER BY d.prcdefid", values.ToArray());
      }

      public override void initialize( )
      {
         AVPrcs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVUserId ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVPrcs ;
      private short AVErrCode ;
   }

}
