using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier.WF;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using GeneXus.Procedure;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace Jalnora.Security.API.Db2Udb
{
	/// <summary>
	/// Runs the drarevex procedure with either the GAM or the Default data store open in this
	/// context.
	/// </summary>
	public class gam_gxdevenv : GXProcedure
	{
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private Object[] args ;
		public gam_gxdevenv( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public gam_gxdevenv( IGxContext context )
		{
			this.context = context;
			IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         IdrarevexQC objdrarevexQC = null;
         try
         {
            // The first bind creates the COM object directly. The second one goes through the
            // "queue:" moniker, so execute() below is queued and not run in this call.
            object obj=Marshal.BindToMoniker("new:" + "Jalnora.Security.API.Db2Udb.drarevexQC");
            objdrarevexQC = (IdrarevexQC)Marshal.BindToMoniker("queue:/" + "new:" + "Jalnora.Security.API.Db2Udb.drarevexQC");
            objdrarevexQC.execute();
         }
         finally
         {
            if (objdrarevexQC != null)
            {
               // The COM reference is released even if the bind or the call throws.
               Marshal.ReleaseComObject(objdrarevexQC);
            }
         }
      }

		void executePrivate( )
		{
			/* Execute the subordinate PRG */
         args= new Object[] {};
         // Loaded by name at run time, so renaming drarevex or its namespace breaks the call
         // only when it runs, not at compile time.
         ClassLoader.Execute("drarevex","Jalnora.Security.API.Db2Udb.drarevex", new Object[] {context }, "execute", args);
      cleanup();
		}

		public override void cleanup( )
		{
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
		}

      protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
         /* GeneXus formulas. */
         context.Gx_err = 0;
		}

	}

}
