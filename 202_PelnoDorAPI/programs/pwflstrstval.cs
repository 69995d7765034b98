/*
 * Returns the restriction values stored under one restriction definition name. The query, ordered
 * by rstvalue, goes to WFData.Restrictions, and the collection it builds replaces the empty one
 * made in initialize. The error code is then set to Ok, whatever the number of rows.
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
   /// <summary>Lists the units (values) of an organizational unit definition.</summary>
   public class pwflstrstval : GXProcedure
   {
      public pwflstrstval( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_RstName ,
                           out IGxCollection aP2_Values ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRstName = aP1_RstName;
         initialize();
         executePrivate();
         aP2_Values=this.AVValues;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Matching is on the exact rstdefname. A name with no rows is not reported as an error,
         // because the next line always sets Ok.
         AVValues = WFData.Restrictions(context, "SELECT rstdefname, rstvalue, rstdsc FROM wfrestriction WHERE rstdefname = @p0 ORDER BY rstvalue", AVRstName);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVValues = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVRstName ;
      private IGxCollection AVValues ;
      private short AVErrCode ;
   }

}
