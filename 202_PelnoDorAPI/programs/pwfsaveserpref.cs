/*
 * Writes a new value for one server preference by updating the wfpreference row with that prefid.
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
   /// <summary>Saves the value of a server setting.</summary>
   public class pwfsaveserpref : GXProcedure
   {
      public pwfsaveserpref( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           short aP1_Id ,
                           string aP2_Value )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         this.AVValue = aP2_Value;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Only an existing row changes, so an id with no row updates nothing. The affected row
         // count is not passed back, because execute has no out parameters.
         WFData.Execute(context, "UPDATE wfpreference SET prefvalue = @p0 WHERE prefid = @p1", AVValue, AVId);
      }

      public override void initialize( )
      {
      }

      private string AVSession ;
      private short AVId ;
      private string AVValue ;
   }

}
