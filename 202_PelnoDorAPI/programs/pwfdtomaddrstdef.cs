/*
 * Registers a new organizational unit definition in wfrestrictiondef after the caller's session
 * passes WFData.CheckSession. execute copies the inputs into fields, clears the outputs through
 * initialize, runs executePrivate and then hands back the id and error code. executePrivate stops
 * at the first failing check, so a bad session or a name already in use leaves the table untouched
 * and the returned id empty.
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
   /// <summary>Adds an organizational unit definition (type 1: I, else N); its id is its name.</summary>
   public class pwfdtomaddrstdef : GXProcedure
   {
      public pwfdtomaddrstdef( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           string aP2_Description ,
                           short aP3_Type ,
                           out string aP4_RstId ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         this.AVDescription = aP2_Description;
         this.AVType = aP3_Type;
         initialize();
         executePrivate();
         aP4_RstId=this.AVRstId;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // The name is the key here: if a definition with this name already exists the result is
         // AlreadyExists, and no second row is added.
         if ( WFData.Exists(context, "SELECT 1 FROM wfrestrictiondef WHERE rstdefname = @p0", AVName) )
         {
            AVErrCode = WFData.AlreadyExists;
            return;
         }
         // Only type 1 is stored as "I"; every other value, including 0 and negative numbers, is
         // stored as "N".
         WFData.Execute(context, "INSERT INTO wfrestrictiondef (rstdefname, rstdefdsc, rstdeftype) VALUES (@p0, @p1, @p2)", AVName, AVDescription, ( AVType == 1 ? "I" : "N" ));
         // The id handed back is the name itself, and it is set only once the insert has run.
         AVRstId = AVName;
      }

      public override void initialize( )
      {
         AVRstId = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private string AVDescription ;
      private short AVType ;
      private string AVRstId ;
      private short AVErrCode ;
   }

}
