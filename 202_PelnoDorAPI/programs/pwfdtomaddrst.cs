/*
 * Adds a value under a restriction definition. The session is checked, the definition must exist
 * in wfrestrictiondef, and the pair of definition and name must not exist yet in wfrestriction.
 * Only then is the row inserted. The new entry's id is built from both names, so it depends on the
 * definition as well as the value.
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
   /// <summary>Adds an organizational unit (a value) of a definition; its id is "definition@name".</summary>
   public class pwfdtomaddrst : GXProcedure
   {
      public pwfdtomaddrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Definition ,
                           string aP2_Name ,
                           string aP3_Description ,
                           out string aP4_RstId ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDefinition = aP1_Definition;
         this.AVName = aP2_Name;
         this.AVDescription = aP3_Description;
         initialize();
         executePrivate();
         aP4_RstId=this.AVRstId;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any session code other than Ok is returned unchanged, and RstId stays "".
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // A missing definition returns NotFound before the duplicate check.
         if ( ! WFData.Exists(context, "SELECT 1 FROM wfrestrictiondef WHERE rstdefname = @p0", AVDefinition) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Uniqueness is per definition, so the same name may exist under different definitions.
         if ( WFData.Exists(context, "SELECT 1 FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVDefinition, AVName) )
         {
            AVErrCode = WFData.AlreadyExists;
            return;
         }
         // The description is stored as given. On success the error code keeps the 0 set by
         // initialize.
         WFData.Execute(context, "INSERT INTO wfrestriction (rstdefname, rstvalue, rstdsc) VALUES (@p0, @p1, @p2)", AVDefinition, AVName, AVDescription);
         // Example: definition "Region" with name "North" gives "Region@North".
         AVRstId = AVDefinition + "@" + AVName;
      }

      public override void initialize( )
      {
         // Early returns keep this "", so a failure never returns an id.
         AVRstId = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVDefinition ;
      private string AVName ;
      private string AVDescription ;
      private string AVRstId ;
      private short AVErrCode ;
   }

}
