/*
 * Resolves a process definition guid to the id of its newest version through one WFData.Find call,
 * which fills the id and yields the status code. execute then returns both.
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
   /// <summary>Finds a process definition by its prcdefguid (the latest version).</summary>
   public class pwfdtsergetprcdefbyguid : GXProcedure
   {
      public pwfdtsergetprcdefbyguid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Guid ,
                           out int aP2_ProcessDefinitionId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVGuid = aP1_Guid;
         initialize();
         executePrivate();
         aP2_ProcessDefinitionId=this.AVProcessDefinitionId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // Rows are ranked by version, then by id, both descending, and only the top one is kept.
         // For versions 1, 2, 2 with ids 5, 7, 9 the result is id 9.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT prcdefid FROM wfprocessdefinition WHERE prcdefguid = @p0 ORDER BY prcdefversion DESC, prcdefid DESC LIMIT 1", AVGuid);
         // The id is whatever Find left in id, converted by WFData.Int, and it is returned
         // alongside Find's code.
         AVProcessDefinitionId = WFData.Int(id);
      }

      public override void initialize( )
      {
         AVProcessDefinitionId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVGuid ;
      private int AVProcessDefinitionId ;
      private short AVErrCode ;
   }

}
