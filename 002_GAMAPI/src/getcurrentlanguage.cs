/*
 * Gets the current language identifier by invoking another procedure loaded by name at run time
 * and reading back the value it produces. execute and executeUdp both clear the result, reset the
 * error code and run executePrivate; execute hands AV2LanguageId out through an out parameter,
 * executeUdp returns it. executeSubmit instead routes the call through a COM queued component.
 */
namespace GAM.API {
   using GeneXus.Procedure;
   public class getcurrentlanguage : GXProcedure   {
		private string AV2LanguageId ;
		private GeneXus.Data.IGxDataStore dsDefault;
		object[] args;
		private string aP0_LanguageId ;
		public getcurrentlanguage()
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public getcurrentlanguage( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release ()
		{
		}

      public void execute( out string aP0_LanguageId )
      {
         this.AV2LanguageId = "" ;
         initialize();
         executePrivate();
         aP0_LanguageId=this.AV2LanguageId;
      }

		public string executeUdp( )
		{
         // Cleared first so a value from an earlier run on this instance is not returned when the
         // loaded procedure yields nothing.
         this.AV2LanguageId = "" ;
         initialize();
         executePrivate();
         aP0_LanguageId=this.AV2LanguageId;
         return AV2LanguageId ;
      }

      public void executeSubmit( out string aP0_LanguageId )
      {
         aP0_LanguageId = "";
		  IagetcurrentlanguageQC queuedProcedure = null;
		  try
		  {
			 object boundProcedure = System.Runtime.InteropServices.Marshal.BindToMoniker("new:GAM.API.agetcurrentlanguageQC");
			 queuedProcedure = (IagetcurrentlanguageQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/" + "new:GAM.API.agetcurrentlanguageQC");
			 queuedProcedure.execute(aP0_LanguageId);
		  }
		  finally
		  {
			 if (queuedProcedure != null)
			 {
				System.Runtime.InteropServices.Marshal.ReleaseComObject(queuedProcedure);
			 }
		  }
         aP0_LanguageId = this.AV2LanguageId;
      }

      void executePrivate( )
      {
         // The one-element array carries the result: after the call, args[0] is read back as the
         // language identifier.
         args = new object[] {AV2LanguageId} ;
         GeneXus.Metadata.ClassLoader.Execute("agetcurrentlanguage", "GAM.API.agetcurrentlanguage", new object[] {context}, "execute", args);
         // The value is copied only when the array still has exactly one element; otherwise
         // AV2LanguageId keeps the empty string set before the call.
         if ( ( args != null ) && ( args.Length == 1 ) )
         {
            AV2LanguageId = (string)(args[0]) ;
         }
         cleanup();
      }

	  public override void cleanup()
      {
         CloseOpenCursors();
         // Connections are closed only when this instance created the context through the
         // parameterless constructor.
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
      context.Gx_err = 0;
      }
	}

}
