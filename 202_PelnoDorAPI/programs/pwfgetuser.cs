/*
 * Reads one user by id into a user structure and reports Ok or NotFound. initialize creates the
 * empty structure that is returned when no row matches.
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
   /// <summary>Reads a user.</summary>
   public class pwfgetuser : GXProcedure
   {
      public pwfgetuser( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           out SdtWFSDTUsers_WFSDTUser aP2_User ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_User=this.AVUser;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The user id is a string passed as @p0. Whether "Ann" also matches "ann" depends on the
         // database comparison, not on this code. The columns come from WFData.UserColumns, the
         // same list the user collection queries use.
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.UserColumns + " FROM wfuser u WHERE u.userid = @p0", AVUserId);
         // No user: return NotFound with the empty user structure.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the first row is mapped.
         AVUser = WFData.User(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUser = new SdtWFSDTUsers_WFSDTUser(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private SdtWFSDTUsers_WFSDTUser AVUser ;
      private short AVErrCode ;
   }

}
