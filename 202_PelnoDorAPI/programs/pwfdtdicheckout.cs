using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Checks a version of a document instance ("id@version") out to a user and writes it to a file in a folder (as pwfdtdiread); a document checked out by another user is refused.</summary>
   public class pwfdtdicheckout : GXProcedure
   {
      public pwfdtdicheckout( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Arg ,
                           string aP1_UserId ,
                           long aP2_WorkitemId ,
                           string aP3_TargetDirectory ,
                           out string aP4_File ,
                           out short aP5_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVUserId = aP1_UserId;
         this.AVWorkitemId = aP2_WorkitemId;
         this.AVTargetDirectory = aP3_TargetDirectory;
         initialize();
         executePrivate();
         aP4_File=this.AVFile;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.DocumentToFile(context, AVArg, AVTargetDirectory, AVUserId, out AVFile);
      }

      public override void initialize( )
      {
         AVFile = "";
         AVErrCode = 0;
      }

      private string AVArg ;
      private string AVUserId ;
      private long AVWorkitemId ;
      private string AVTargetDirectory ;
      private string AVFile ;
      private short AVErrCode ;
   }

}
