/*
 * Reads a session's eventsenabled value from wfsession. execute stores the session id and zeroes
 * the result, and executePrivate runs one scalar query. The value, converted by WFData.Short, goes
 * back through the out parameter.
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
   /// <summary>Gives the session's eventsenabled flag.</summary>
   public class pwfdtergetenbevn : GXProcedure
   {
      public pwfdtergetenbevn( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           out short aP1_En )
      {
         this.AVSession = aP0_Session;
         initialize();
         executePrivate();
         aP1_En=this.AVEn;
      }

      void executePrivate( )
      {
         // An unknown session gives no row. In that case the result is whatever WFData.Short makes
         // of the empty scalar, not necessarily the 0 set by initialize.
         AVEn = WFData.Short(WFData.Scalar(context, "SELECT eventsenabled FROM wfsession WHERE sessionid = @p0", AVSession));
      }

      public override void initialize( )
      {
         AVEn = 0;
      }

      private string AVSession ;
      private short AVEn ;
   }

}
