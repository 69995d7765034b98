/*
 * Sets rstdeftype of the organizational unit definition whose rstdefname matches, mapping the
 * short flag to a letter. Value 1 stores I, and any other value, such as 0 or 2, stores N. Nothing
 * is returned, so an unknown name silently updates no rows.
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
   /// <summary>Sets the type of an organizational unit definition (1: I, else N).</summary>
   public class pwfdtrstdefseftype : GXProcedure
   {
      public pwfdtrstdefseftype( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_OuName ,
                           short aP1_Value )
      {
         this.AVOuName = aP0_OuName;
         this.AVValue = aP1_Value;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfrestrictiondef SET rstdeftype = @p0 WHERE rstdefname = @p1", ( AVValue == 1 ? "I" : "N" ), AVOuName);
      }

      public override void initialize( )
      {
      }

      private string AVOuName ;
      private short AVValue ;
   }

}
