/*
 * Reads the restriction name and value pairs linked to one process instance, with the description
 * from the matching wfrestriction row, sorted by name and then value. The inner join matches on
 * both name and value, so a pair linked to the instance without a wfrestriction row is left out.
 * An instance with no pairs gives an empty collection, and the error code is Ok either way.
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
   /// <summary>Lists the organizational units of a process instance.</summary>
   public class pwflistpirst : GXProcedure
   {
      public pwflistpirst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Rsts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Rsts=this.AVRsts;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVRsts = WFData.Restrictions(context, "SELECT r.rstdefname, r.rstvalue, r.rstdsc FROM wfinstancerestriction i JOIN wfrestriction r ON r.rstdefname = i.rstdefname AND r.rstvalue = i.rstvalue WHERE i.prcinstid = @p0 ORDER BY r.rstdefname, r.rstvalue", AVProcessInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRsts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVRsts ;
      private short AVErrCode ;
   }

}
