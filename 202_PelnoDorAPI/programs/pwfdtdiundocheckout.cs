using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Undoes the check-out of a version of a document instance ("id@version") by the user who checked it out.</summary>
   public class pwfdtdiundocheckout : GXProcedure
   {
      public pwfdtdiundocheckout( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtdiundocheckout( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Arg ,
                           string aP1_UserId ,
                           out short aP2_ErrCode )
      {
         this.AVArg = aP0_Arg;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Arg ,
                           string aP1_UserId )
      {
         short aP2_ErrCode;
         execute(aP0_Arg, aP1_UserId,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         string[] doc = AVArg.Split('@');
         long id = long.Parse(doc[0]);
         int version = int.Parse(doc[1]);
         int n = WFData.Execute(context, "UPDATE wfdocument SET docstate = 'A', checkoutuser = '', checkouttime = NULL WHERE docid = @p0 AND docversion = @p1 AND docstate = 'O' AND checkoutuser = @p2", id, version, AVUserId);
         AVErrCode = n == 0 ? WFData.InvalidState : WFData.Ok;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVArg ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
