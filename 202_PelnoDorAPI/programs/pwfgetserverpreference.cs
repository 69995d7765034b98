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
   /// <summary>Gives the value of a server setting.</summary>
   public class pwfgetserverpreference : GXProcedure
   {
      public pwfgetserverpreference( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetserverpreference( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           short aP1_Id ,
                           out string aP2_Setting )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         cleanup();
         aP2_Setting=this.AVSetting;
      }

      public string executeUdp( string aP0_Session ,
                           short aP1_Id )
      {
         string aP2_Setting;
         execute(aP0_Session, aP1_Id,  out aP2_Setting);
         return aP2_Setting ;
      }

      void executePrivate( )
      {
         AVSetting = WFData.Str(WFData.Scalar(context, "SELECT prefvalue FROM wfpreference WHERE prefid = @p0", AVId));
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
         AVSetting = "";
      }

      private string AVSession ;
      private short AVId ;
      private string AVSetting ;
   }

}
