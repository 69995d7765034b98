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
         string[] doc = AVArg.Split('@');
         long id = long.Parse(doc[0]);
         int version = int.Parse(doc[1]);
         List<object[]> rows = WFData.Rows(context, "SELECT d.docname, t.extension, d.content, d.docstate, d.checkoutuser FROM wfdocument d JOIN wfdocumenttype t ON t.doctypeid = d.doctypeid WHERE d.docid = @p0 AND d.docversion = @p1", id, version);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         if ( WFData.Str(rows[0][3]) == "O" && WFData.Str(rows[0][4]) != AVUserId )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         string extension = WFData.Str(rows[0][1]);
         AVFile = System.IO.Path.Combine(AVTargetDirectory, WFData.Str(rows[0][0]) + (extension.Length == 0 || extension.StartsWith(".") ? extension : "." + extension));
         System.IO.File.WriteAllBytes(AVFile, rows[0][2] as byte[] ?? new byte[0]);
         WFData.Execute(context, "UPDATE wfdocument SET docstate = 'O', checkoutuser = @p0, checkouttime = @p1 WHERE docid = @p2 AND docversion = @p3", AVUserId, DateTime.Now, id, version);
         AVErrCode = WFData.Ok;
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
