/*
 * Reads one stored value of a dimensioned relevant datum, given an instance@name id and an index,
 * and returns it as a string.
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
   /// <summary>Gives a value of a dimensioned relevant datum ("instance@name"; values 1 to n).</summary>
   public class pwfdtadgetvaluebyindex : GXProcedure
   {
      public pwfdtadgetvaluebyindex( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           short aP1_Index ,
                           out string aP2_Value )
      {
         this.AVDataId = aP0_DataId;
         this.AVIndex = aP1_Index;
         initialize();
         executePrivate();
         aP2_Value=this.AVValue;
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // The index is matched exactly with no range check, so index 0 reads the row at index 0
         // that pwfdtadclear and pwfdtadgetcount skip; for 12@Items at index 2 it returns that
         // row's appdatavalue, passed through WFData.Str.
         AVValue = WFData.Str(WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex = @p2", instance, name, AVIndex));
      }

      public override void initialize( )
      {
         AVValue = "";
      }

      private string AVDataId ;
      private short AVIndex ;
      private string AVValue ;
   }

}
