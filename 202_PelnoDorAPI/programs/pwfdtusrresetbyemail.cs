/*
 * The outcome never depends on the user id or the database. executePrivate sends no query and only
 * sets WFData.NotSupported, which execute then copies into aP1_ErrCode. The id is still copied
 * into AVUserId, as in the other procedures.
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
   /// <summary>Not written yet (see the README, Left out of the build): answers error 7, NotSupported.</summary>
   public class pwfdtusrresetbyemail : GXProcedure
   {
      public pwfdtusrresetbyemail( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           out short aP1_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private short AVErrCode ;
   }

}
