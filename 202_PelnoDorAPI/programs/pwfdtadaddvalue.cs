/*
 * Appends a value to a dimensioned relevant datum by reading the current highest index for the
 * instance and name and inserting a row one past it. The data id has the form instance@name, for
 * example 12@Items.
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
   /// <summary>Adds a value after the last of a dimensioned relevant datum ("instance@name").</summary>
   public class pwfdtadaddvalue : GXProcedure
   {
      public pwfdtadaddvalue( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           string aP1_Value )
      {
         this.AVDataId = aP0_DataId;
         this.AVValue = aP1_Value;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // A data id without @ makes data[1] throw IndexOutOfRangeException, and a non-numeric
         // instance part makes long.Parse throw FormatException.
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         short last = WFData.Short(WFData.Scalar(context, "SELECT MAX(appdataindex) FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1", instance, name));
         // With values at indexes 1 to 3, the maximum is 3 and the new row gets index 4.
         WFData.Execute(context, "INSERT INTO wfappdata (prcinstid, appdataname, appdataindex, appdatavalue) VALUES (@p0, @p1, @p2, @p3)", instance, name, (short)(last + 1), AVValue);
      }

      public override void initialize( )
      {
      }

      private string AVDataId ;
      private string AVValue ;
   }

}
