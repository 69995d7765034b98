/*
 * Deletes every value of a dimensioned relevant datum for one instance, identified by an
 * instance@name id.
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
   /// <summary>Removes the values of a dimensioned relevant datum ("instance@name").</summary>
   public class pwfdtadclear : GXProcedure
   {
      public pwfdtadclear( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // Only rows with an index above 0 are removed, so a row at index 0 survives;
         // pwfdtadgetcount likewise counts only indexes above 0.
         WFData.Execute(context, "DELETE FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 AND appdataindex > 0", instance, name);
      }

      public override void initialize( )
      {
      }

      private string AVDataId ;
   }

}
