/*
 * Counts the stored values of a dimensioned relevant datum for one instance, taking an
 * instance@name id and returning the count as a short.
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
   /// <summary>Gives the number of values of a dimensioned relevant datum ("instance@name").</summary>
   public class pwfdtadgetcount : GXProcedure
   {
      public pwfdtadgetcount( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           out short aP1_Count )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
         aP1_Count=this.AVCount;
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // Rows at index 0 are excluded, matching pwfdtadclear, so the count is 0 after a clear;
         // it counts rows rather than reading the highest index, so two values plus one set at
         // index 5 give 3.
         AVCount = WFData.Short(WFData.Scalar(context, "SELECT COUNT(*) FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex > 0", instance, name));
      }

      public override void initialize( )
      {
         AVCount = 0;
      }

      private string AVDataId ;
      private short AVCount ;
   }

}
