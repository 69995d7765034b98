/*
 * Parses a "definition@name" string, checks that this organizational unit exists in wfrestriction,
 * then writes the user's link to it for one role. A missing or malformed unit stops the call with
 * NotFound before anything is written.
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
   /// <summary>Assigns an organizational unit ("definition@name") to a user, for a role (0: for every role).</summary>
   public class pwfdtusraddrst : GXProcedure
   {
      public pwfdtusraddrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Rst ,
                           int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVRst = aP1_Rst;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // "dept@sales" splits into ["dept", "sales"]. "dept" alone gives one part and fails the
         // length test, and "a@b@c" gives three parts, of which "c" is ignored.
         string[] unit = AVRst.Split('@');
         // The length test comes first so unit[1] is never read from a one-part array; the ||
         // stops before the query runs.
         if ( unit.Length < 2 || ! WFData.Exists(context, "SELECT 1 FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", unit[0], unit[1]) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // REPLACE INTO replaces a row that clashes on a unique key instead of failing, so where
         // the table has such a key, repeating an assignment leaves one row.
         WFData.Execute(context, "REPLACE INTO wfuserrestriction (userid, rstdefname, rstvalue, roleid) VALUES (@p0, @p1, @p2, @p3)", AVUserId, unit[0], unit[1], AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private string AVRst ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
