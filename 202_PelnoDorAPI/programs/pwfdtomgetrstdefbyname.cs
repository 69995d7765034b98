/*
 * Checks that an organizational unit definition with the given name exists in wfrestrictiondef and
 * returns its id, which is simply the name. The session is checked first; after that, one
 * existence query sets both the error code and the output, and nothing is written.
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
   /// <summary>Finds an organizational unit definition by name (its id is its name).</summary>
   public class pwfdtomgetrstdefbyname : GXProcedure
   {
      public pwfdtomgetrstdefbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out string aP2_RstId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_RstId=this.AVRstId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // A name with no matching row gives NotFound; a match gives Ok.
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfrestrictiondef WHERE rstdefname = @p0", AVName) ? WFData.Ok : WFData.NotFound;
         // The id is the name itself, but only on Ok. On any other result it stays empty, so
         // callers can rely on an empty id meaning failure.
         AVRstId = AVErrCode == WFData.Ok ? AVName : "";
      }

      public override void initialize( )
      {
         AVRstId = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private string AVRstId ;
      private short AVErrCode ;
   }

}
