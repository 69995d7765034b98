/*
 * Marks a user out of office with a substitute and, when the substitution is active, hands that
 * user's new work items to the substitute. The session is checked first, then the wfuser update
 * runs. The work item move runs only after that update has matched a row.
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
   /// <summary>Marks a user out of office with a substitute; with an active substitution the user's open work items go to the substitute.</summary>
   public class pwfoorprc : GXProcedure
   {
      public pwfoorprc( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTOOAData aP1_OoaData ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVOoaData = aP1_OoaData;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         // Any code other than Ok from CheckSession is returned as it is, and nothing is written.
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         int n = WFData.Execute(context, "UPDATE wfuser SET outofoffice = 1, substitute = @p0 WHERE userid = @p1", AVOoaData.gxTpr_Personalsubstitute, AVOoaData.gxTpr_User);
         // Zero updated rows means no wfuser row has that userid, so the work items are left alone
         // and NotFound is returned.
         if ( n == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Both conditions must hold, so an empty substitute never receives work items. Only items
         // in StateNew move, and items in other states keep their participant. The error code
         // stays the Ok set by CheckSession.
         if ( AVOoaData.gxTpr_Activesubstitution == 1 && AVOoaData.gxTpr_Personalsubstitute.Length > 0 )
         {
            WFData.Execute(context, "UPDATE wfworkitem SET participantid = @p0 WHERE participantid = @p1 AND workitemstate = @p2", AVOoaData.gxTpr_Personalsubstitute, AVOoaData.gxTpr_User, WFData.StateNew);
         }
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTOOAData AVOoaData ;
      private short AVErrCode ;
   }

}
