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
   /// <summary>Gives the session's eventsenabled flag.</summary>
   public class pwfdtergetenbevn : GXProcedure
   {
      public pwfdtergetenbevn( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtergetenbevn( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           out short aP1_En )
      {
         this.AVSession = aP0_Session;
         initialize();
         executePrivate();
         cleanup();
         aP1_En=this.AVEn;
      }

      public short executeUdp( string aP0_Session )
      {
         short aP1_En;
         execute(aP0_Session,  out aP1_En);
         return aP1_En ;
      }

      void executePrivate( )
      {
         AVEn = WFData.Short(WFData.Scalar(context, "SELECT eventsenabled FROM wfsession WHERE sessionid = @p0", AVSession));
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
         AVEn = 0;
      }

      private string AVSession ;
      private short AVEn ;
   }

}
