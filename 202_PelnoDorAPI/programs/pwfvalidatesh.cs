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
   /// <summary>Tells whether a session is open (pwfdtserconnect).</summary>
   public class pwfvalidatesh : GXProcedure
   {
      public pwfvalidatesh( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfvalidatesh( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           out short aP1_ErrCode )
      {
         this.AVSession = aP0_Session;
         initialize();
         executePrivate();
         cleanup();
         aP1_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session )
      {
         short aP1_ErrCode;
         execute(aP0_Session,  out aP1_ErrCode);
         return aP1_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfsession WHERE sessionid = @p0", AVSession) ? WFData.Ok : WFData.InvalidSession;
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

      private string AVSession ;
      private short AVErrCode ;
   }

}
