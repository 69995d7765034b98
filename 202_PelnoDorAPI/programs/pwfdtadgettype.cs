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
   /// <summary>Gives the declared appdatatype of a relevant datum of an instance ("instance@name").</summary>
   public class pwfdtadgettype : GXProcedure
   {
      public pwfdtadgettype( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtadgettype( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DataId ,
                           out string aP1_Type )
      {
         this.AVDataId = aP0_DataId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Type=this.AVType;
      }

      public string executeUdp( string aP0_DataId )
      {
         string aP1_Type;
         execute(aP0_DataId,  out aP1_Type);
         return aP1_Type ;
      }

      void executePrivate( )
      {
         string[] data = AVDataId.Split('@');
         long instance = long.Parse(data[0]);
         string name = data[1];
         AVType = WFData.Str(WFData.Scalar(context, "SELECT d.appdatatype FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", instance, name));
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
         AVType = "";
      }

      private string AVDataId ;
      private string AVType ;
   }

}
