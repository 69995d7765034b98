/*
 * Checks in a file as a new version of a checked-out document. WFData.DocumentVersion reads the
 * stored row that the "id@version" argument names. The row must be checked out ("O") by the
 * calling user. The file's bytes are then inserted as the next version number, and the checked-out
 * row goes back to state 'A'. Every exit sets AVErrCode to NotFound, InvalidState or Ok.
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
   /// <summary>Checks a file in as the next version of a document instance ("id@version") that the user has checked out; the version checked out is available again.</summary>
   public class pwfdtdicheckin : GXProcedure
   {
      public pwfdtdicheckin( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Arg ,
                           string aP1_UserId ,
                           long aP2_WorkitemId ,
                           string aP3_File ,
                           out short aP4_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVUserId = aP1_UserId;
         this.AVWorkitemId = aP2_WorkitemId;
         this.AVFile = aP3_File;
         initialize();
         executePrivate();
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         long id;
         int version;
         // DocumentVersion returns the stored row's columns, and through its out parameters the id
         // and version taken from AVArg. A null row means there is nothing to check in.
         object[] doc = WFData.DocumentVersion(context, AVArg, out id, out version);
         if ( doc == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Column 3 must equal "O" and column 4 must equal the caller's user id. Any other state
         // or user returns InvalidState before anything is written.
         if ( WFData.Str(doc[3]) != "O" || WFData.Str(doc[4]) != AVUserId )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // The new number is the highest stored version plus one, not the checked-out version plus
         // one. Example: with versions 1 to 3 stored and version 2 checked out, the new row
         // becomes version 4.
         int next = WFData.Int(WFData.Scalar(context, "SELECT MAX(docversion) FROM wfdocument WHERE docid = @p0", id)) + 1;
         // INSERT … SELECT copies the type, name, comments and signature from the checked-out row.
         // The caller becomes the author, created and updated get the same timestamp, and content
         // is the whole file read by File.ReadAllBytes. ReadAllBytes throws if the path cannot be
         // read, and in that case nothing is written.
         WFData.Execute(context, "INSERT INTO wfdocument (docid, docversion, doctypeid, docname, author, created, updated, comments, signature, content) SELECT docid, @p0, doctypeid, docname, @p1, @p2, @p2, comments, signature, @p3 FROM wfdocument WHERE docid = @p4 AND docversion = @p5",
            next, AVUserId, DateTime.Now, System.IO.File.ReadAllBytes(AVFile), id, version);
         // The release runs only after the insert has succeeded, so a failure while copying leaves
         // the old version still checked out by the user. This is a separate DateTime.Now call, so
         // its time can differ slightly from the new row's timestamps.
         WFData.Execute(context, "UPDATE wfdocument SET docstate = 'A', checkoutuser = '', checkouttime = NULL, updated = @p0 WHERE docid = @p1 AND docversion = @p2", DateTime.Now, id, version);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVArg ;
      private string AVUserId ;
      private long AVWorkitemId ;
      private string AVFile ;
      private short AVErrCode ;
   }

}
