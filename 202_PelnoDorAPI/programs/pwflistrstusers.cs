/*
 * Returns the users holding a given organizational unit, ordered by user id. The restriction's
 * Code and Value bind to @p0 and @p1. The result flows from execute through the reset in
 * initialize and the single query in executePrivate to the out parameters.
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
   /// <summary>Lists the users that have an organizational unit (Code: its definition, Value: its name).</summary>
   public class pwflistrstusers : GXProcedure
   {
      public pwflistrstusers( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTRestrictions_WFSDTRestriction aP1_Restriction ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRestriction = aP1_Restriction;
         initialize();
         executePrivate();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The IN subquery lists each user once, even when wfuserrestriction holds the same unit
         // for them several times, as it can under different roles. A join here would repeat the
         // user once per row.
         AVUsers = WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u WHERE u.userid IN (SELECT userid FROM wfuserrestriction WHERE rstdefname = @p0 AND rstvalue = @p1) ORDER BY u.userid", AVRestriction.gxTpr_Code, AVRestriction.gxTpr_Value);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTRestrictions_WFSDTRestriction AVRestriction ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
