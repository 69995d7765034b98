/*
 * Looks up one calendar's id by exact name with a single scalar query, and returns the result
 * through aP2_ErrCode rather than a separate id parameter.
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
   /// <summary>Finds a calendar by name: its id goes back in the only output (0 when there is none).</summary>
   public class pwfdtsergetcalbyname : GXProcedure
   {
      public pwfdtsergetcalbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // WFData.Short narrows the id to short, so callers read a calendar id, not a status, from
         // this value. When several calendars share the name, no ORDER BY decides which id the
         // query yields.
         AVErrCode = WFData.Short(WFData.Scalar(context, "SELECT calendarid FROM wfcalendar WHERE calendarname = @p0", AVName));
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private short AVErrCode ;
   }

}
