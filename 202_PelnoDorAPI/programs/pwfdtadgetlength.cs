/*
 * Returns the declared length of a relevant datum by resolving the instance to its process
 * definition and reading that definition's appdatalength for the name.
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
   /// <summary>Gives the declared appdatalength of a relevant datum of an instance ("instance@name").</summary>
   public class pwfdtadgetlength : GXProcedure
   {
      public pwfdtadgetlength( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_DataId ,
                           out short aP1_Length )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
         aP1_Length=this.AVLength;
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         // The join goes through wfprocessinstance because lengths are defined per process
         // definition, so for instance 12 of definition 3 the row of definition 3 with the given
         // name is read; the value is converted with WFData.Short.
         AVLength = WFData.Short(WFData.Scalar(context, "SELECT d.appdatalength FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", instance, name));
      }

      public override void initialize( )
      {
         AVLength = 0;
      }

      private string AVDataId ;
      private short AVLength ;
   }

}
