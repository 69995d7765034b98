/*
 * Deletes one version of a document and the attribute rows stored for it. It first checks that the
 * version exists and is not checked out by another user. execute copies the inputs into fields,
 * resets the error code, runs executePrivate and returns the code through ErrCode. The checkout
 * test and both deletes use the same document id and version pair.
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
   /// <summary>Removes a version of a document instance; one checked out by another user is refused.</summary>
   public class pwfinternaldeletedocument : GXProcedure
   {
      public pwfinternaldeletedocument( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           int aP1_WorkitemId ,
                           long aP2_DocumentInstanceId ,
                           int aP3_DocumentInstanceVersion ,
                           out short aP4_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVDocumentInstanceId = aP2_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP3_DocumentInstanceVersion;
         initialize();
         executePrivate();
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null result means no row matched the id and version pair, so nothing is deleted and
         // NotFound is returned.
         object checkout = WFData.Scalar(context, "SELECT checkoutuser FROM wfdocument WHERE docid = @p0 AND docversion = @p1", AVDocumentInstanceId, AVDocumentInstanceVersion);
         if ( checkout == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // An empty checkout user means the version is free; a non-empty one must equal the
         // caller. For example, if user A has it checked out, caller A deletes it, while caller B
         // gets InvalidState and the rows stay.
         if ( WFData.Str(checkout).Length > 0 && WFData.Str(checkout) != AVUserId )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         WFData.Execute(context, "DELETE FROM wfdocument WHERE docid = @p0 AND docversion = @p1", AVDocumentInstanceId, AVDocumentInstanceVersion);
         // Attributes are keyed by a string of id, "@" and version, so document 42 version 3
         // matches ownerid "42@3"; only rows of owner kind D are removed.
         WFData.Execute(context, "DELETE FROM wfattribute WHERE ownerkind = 'D' AND ownerid = @p0", AVDocumentInstanceId + "@" + AVDocumentInstanceVersion);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private int AVWorkitemId ;
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private short AVErrCode ;
   }

}
