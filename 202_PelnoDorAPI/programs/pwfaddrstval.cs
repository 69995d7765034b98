/*
 * Adds a value under a named organizational unit definition after validating the caller's session.
 * The session check runs first, then the definition must exist in wfrestrictiondef, and only then
 * is the wfrestriction row written.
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
   /// <summary>Adds a unit (a value) to an organizational unit definition.</summary>
   public class pwfaddrstval : GXProcedure
   {
      public pwfaddrstval( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_RstName ,
                           string aP2_Value ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRstName = aP1_RstName;
         this.AVValue = aP2_Value;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any code other than Ok from the session check is returned as is, and nothing is read or
         // written.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         if ( ! WFData.Exists(context, "SELECT 1 FROM wfrestrictiondef WHERE rstdefname = @p0", AVRstName) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // On success the error code keeps the Ok left by the session check; REPLACE INTO makes
         // adding an existing value overwrite its row rather than add a duplicate.
         WFData.Execute(context, "REPLACE INTO wfrestriction (rstdefname, rstvalue) VALUES (@p0, @p1)", AVRstName, AVValue);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVRstName ;
      private string AVValue ;
      private short AVErrCode ;
   }

}
