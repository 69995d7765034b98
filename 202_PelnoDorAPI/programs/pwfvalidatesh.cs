/*
 * Reports whether a session id exists in wfsession, giving Ok when a row is found and
 * InvalidSession otherwise.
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
   /// <summary>Tells whether a session is open (pwfdtserconnect).</summary>
   public class pwfvalidatesh : GXProcedure
   {
      public pwfvalidatesh( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           out short aP1_ErrCode )
      {
         this.AVSession = aP0_Session;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Only existence is tested. The query reads no other column, so any row with this exact
         // session id counts as open.
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfsession WHERE sessionid = @p0", AVSession) ? WFData.Ok : WFData.InvalidSession;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private short AVErrCode ;
   }

}
