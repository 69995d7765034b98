/*
 * Releases a version that the calling user has checked out. AVArg, in the form "id@version", is
 * split into the id and version. A single conditional UPDATE returns the row to state 'A' and
 * clears the check-out user and time. The number of rows it changed decides the error code.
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
   /// <summary>Undoes the check-out of a version of a document instance ("id@version") by the user who checked it out.</summary>
   public class pwfdtdiundocheckout : GXProcedure
   {
      public pwfdtdiundocheckout( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Arg ,
                           string aP1_UserId ,
                           out short aP2_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Same "id@version" parsing as pwfdtdishare: a missing '@' or a non-numeric part throws
         // rather than setting an error code.
         string[] doc = AVArg.Split('@');
         long id = long.Parse(doc[0]);
         int version = int.Parse(doc[1]);
         // The WHERE clause tests state 'O' and the user, so the check and the change happen in
         // one statement. n is the number of rows changed.
         int n = WFData.Execute(context, "UPDATE wfdocument SET docstate = 'A', checkoutuser = '', checkouttime = NULL WHERE docid = @p0 AND docversion = @p1 AND docstate = 'O' AND checkoutuser = @p2", id, version, AVUserId);
         // Zero rows covers a missing version, a version not checked out, or one checked out by
         // another user. All three return InvalidState, never NotFound.
         AVErrCode = n == 0 ? WFData.InvalidState : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVArg ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
