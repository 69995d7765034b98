/*
 * Confirms that a role with the given roleid exists and returns that same id when it does. The
 * session and id are stored, the outputs are cleared, and a single WFData.Find call, given the
 * session together with the query, produces both the error code and the value.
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
   /// <summary>Finds a role by roleid.</summary>
   public class pwfdtomgetrolbyid : GXProcedure
   {
      public pwfdtomgetrolbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_Id ,
                           out int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         aP2_RoleId=this.AVRoleId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The query selects roleid by roleid, so it returns the input unchanged and works as an
         // existence test.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT roleid FROM wfrole WHERE roleid = @p0", AVId);
         // The conversion runs whether or not Find succeeded; the error code tells callers whether
         // the id is meaningful.
         AVRoleId = WFData.Int(id);
      }

      public override void initialize( )
      {
         AVRoleId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
