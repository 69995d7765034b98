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
   /// <summary>Lists the units (values) of an organizational unit definition.</summary>
   public class pwflstrstval : GXProcedure
   {
      public pwflstrstval( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflstrstval( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           string aP1_RstName ,
                           out IGxCollection aP2_Values ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRstName = aP1_RstName;
         initialize();
         executePrivate();
         cleanup();
         aP2_Values=this.AVValues;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           string aP1_RstName ,
                           out IGxCollection aP2_Values )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_RstName, out aP2_Values,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVValues = WFData.Restrictions(context, "SELECT rstdefname, rstvalue, rstdsc FROM wfrestriction WHERE rstdefname = @p0 ORDER BY rstvalue", AVRstName);
         AVErrCode = WFData.Ok;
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
         AVValues = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVRstName ;
      private IGxCollection AVValues ;
      private short AVErrCode ;
   }

}
