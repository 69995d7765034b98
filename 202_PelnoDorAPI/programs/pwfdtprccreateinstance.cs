/*
 * Creates a process instance for an enabled definition and seeds its application data. A missing
 * definition gives NotFound and a state other than E gives InvalidState. Otherwise it inserts the
 * instance in state new and copies every wfappdatadef row of the definition into wfappdata. Both
 * outputs are copied back after executePrivate, so on error the instance id is the 0 set by
 * initialize.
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
   /// <summary>Creates a new (not started) instance of an enabled process definition, with the definition's relevant data (constants with their value).</summary>
   public class pwfdtprccreateinstance : GXProcedure
   {
      public pwfdtprccreateinstance( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessDefinitionId ,
                           out long aP1_ProcessInstanceId ,
                           out short aP2_ErrCode )
      {
         this.AVProcessDefinitionId = aP0_ProcessDefinitionId;
         initialize();
         executePrivate();
         aP1_ProcessInstanceId=this.AVProcessInstanceId;
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null result means no row, which is how a missing definition is told apart from a
         // disabled one.
         object state = WFData.Scalar(context, "SELECT prcdefstate FROM wfprocessdefinition WHERE prcdefid = @p0", AVProcessDefinitionId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         if ( WFData.Str(state) != "E" )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // WFData.Insert returns the new prcinstid, which the next statement needs, so the
         // instance row must be written first.
         AVProcessInstanceId = WFData.Insert(context, "INSERT INTO wfprocessinstance (prcdefid, created, prcinststate) VALUES (@p0, @p1, @p2)", AVProcessDefinitionId, DateTime.Now, WFData.StateNew);
         // Each data item gets appdataindex 0 and its constantvalue; a definition with no data
         // items inserts nothing and still reports Ok.
         WFData.Execute(context, "INSERT INTO wfappdata (prcinstid, appdataname, appdataindex, appdatavalue) SELECT @p0, appdataname, 0, constantvalue FROM wfappdatadef WHERE prcdefid = @p1", AVProcessInstanceId, AVProcessDefinitionId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVProcessInstanceId = 0;
         AVErrCode = 0;
      }

      private int AVProcessDefinitionId ;
      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
