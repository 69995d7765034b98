/*
 * Reports 1 when at least one wfsession row carries the user's id, and 0 otherwise.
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
   /// <summary>Tells whether a user has a session open.</summary>
   public class pwfdtusrisconnected : GXProcedure
   {
      public pwfdtusrisconnected( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           out short aP1_Connected )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         aP1_Connected=this.AVConnected;
      }

      void executePrivate( )
      {
         // Any session row counts, however old, since the query doesn't look at created or any
         // other column. Several open sessions still give 1.
         AVConnected = (short)(WFData.Exists(context, "SELECT 1 FROM wfsession WHERE userid = @p0", AVUserId) ? 1 : 0);
      }

      public override void initialize( )
      {
         AVConnected = 0;
      }

      private string AVUserId ;
      private short AVConnected ;
   }

}
