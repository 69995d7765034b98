/*
 * Lists the users asked to collaborate on a work item, as collaborator structures that carry only
 * a user id. It reads the work items whose collaborationof points at the given one and always
 * reports Ok.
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
   /// <summary>Lists the users asked to collaborate on a work item.</summary>
   public class pwfgetworkitemcollaborators : GXProcedure
   {
      public pwfgetworkitemcollaborators( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         initialize();
         executePrivate();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A typed collection replaces the empty one from initialize before the loop adds items.
         AVUsers = WFData.NewCollection(context, "WFSDTCollaborator");
         // DISTINCT means a user with several collaboration work items on the same item appears
         // once. The ids are sorted as the database orders participantid values.
         foreach ( object[] r in WFData.Rows(context, "SELECT DISTINCT participantid FROM wfworkitem WHERE collaborationof = @p0 ORDER BY participantid", AVWorkitemId) )
         {
            SdtWFSDTCollaborator collaborator = new SdtWFSDTCollaborator(context);
            // Only the user id is set; other user details would need pwfgetuser.
            collaborator.gxTpr_Userid = WFData.Str(r[0]);
            AVUsers.Add(collaborator);
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVWorkitemId ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
