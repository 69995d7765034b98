/*
 * Returns the declared type of a relevant datum, taking an instance@name id and reading
 * appdatatype from the definition of the instance's process.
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
   /// <summary>Gives the declared appdatatype of a relevant datum of an instance ("instance@name").</summary>
   public class pwfdtadgettype : GXProcedure
   {
      public pwfdtadgettype( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           out string aP1_Type )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
         aP1_Type=this.AVType;
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // As in pwfdtadgetlength, the instance is joined to wfappdatadef on prcdefid, so all
         // instances of one definition report the same type for a name. The result passes through
         // WFData.Str, and initialize sets it to empty beforehand.
         AVType = WFData.Str(WFData.Scalar(context, "SELECT d.appdatatype FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", instance, name));
      }

      public override void initialize( )
      {
         AVType = "";
      }

      private string AVDataId ;
      private string AVType ;
   }

}
