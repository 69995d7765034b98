/*
 * Returns every relevant datum declared by one process definition, sorted by name. Each
 * wfappdatadef row becomes an item through WFData.AppData, the same builder the single reads use,
 * so list results and single results have the same shape.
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
   /// <summary>Lists the relevant data that a process definition declares.</summary>
   public class pwfgetapplicationdatadefinitions : GXProcedure
   {
      public pwfgetapplicationdatadefinitions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_AppData ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         aP2_AppData=this.AVAppData;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Replacing the collection from initialize gives a collection typed by item name. A
         // definition with no data, or an id that does not exist, gives an empty list with code
         // Ok.
         AVAppData = WFData.NewCollection(context, "WFSDTAppData.WFSDTAppDataItem");
         foreach ( object[] r in WFData.Rows(context, "SELECT appdataname, appdatatype, appdatalength, appdatadimension, isconstant, constantvalue FROM wfappdatadef WHERE prcdefid = @p0 ORDER BY appdataname", AVProcessId) )
         {
            // 0 is passed as the instance id, as in pwfgetapplicationdatadefinition, because no
            // instance is involved.
            AVAppData.Add(WFData.AppData(context, AVProcessId, 0, r));
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAppData = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private IGxCollection AVAppData ;
      private short AVErrCode ;
   }

}
