/*
 * Removes one value of a dimensioned relevant datum and closes the gap by shifting every later
 * value down by one.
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
   /// <summary>Removes a value of a dimensioned relevant datum ("instance@name"); the values after it move up one.</summary>
   public class pwfdtadremove : GXProcedure
   {
      public pwfdtadremove( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           short aP1_Index )
      {
         this.AVDataId = aP0_DataId;
         this.AVIndex = aP1_Index;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         WFData.Execute(context, "DELETE FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex = @p2", instance, name, AVIndex);
         // With values at 1, 2, 3 and 4, removing 2 deletes row 2 and then moves 3 to 2 and 4 to
         // 3; ORDER BY appdataindex moves the rows in ascending order, so each lands on a slot
         // already freed and never on a row still in place.
         WFData.Execute(context, "UPDATE wfappdata SET appdataindex = appdataindex - 1 WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex > @p2 ORDER BY appdataindex", instance, name, AVIndex);
      }

      public override void initialize( )
      {
      }

      private string AVDataId ;
      private short AVIndex ;
   }

}
