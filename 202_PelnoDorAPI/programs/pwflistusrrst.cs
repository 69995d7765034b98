/*
 * Returns every organizational unit a user holds under any role, ordered by definition name and
 * unit value, by joining the user's wfuserrestriction rows to wfrestriction.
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
   /// <summary>Lists the organizational units of a user.</summary>
   public class pwflistusrrst : GXProcedure
   {
      public pwflistusrrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           out IGxCollection aP2_Rs ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_Rs=this.AVRs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // DISTINCT collapses the rows a user has for the same unit under several roles. Holding
         // one unit for roles 1 and 2 gives two assignment rows but one result.
         AVRs = WFData.Restrictions(context, "SELECT DISTINCT r.rstdefname, r.rstvalue, r.rstdsc FROM wfuserrestriction u JOIN wfrestriction r ON r.rstdefname = u.rstdefname AND r.rstvalue = u.rstvalue WHERE u.userid = @p0 ORDER BY r.rstdefname, r.rstvalue", AVUserId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private IGxCollection AVRs ;
      private short AVErrCode ;
   }

}
