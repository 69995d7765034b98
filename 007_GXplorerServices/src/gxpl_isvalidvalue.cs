/*
 * Decides whether one value passes a filter. A null value is valid exactly when the filter
 * includes nulls. A non-null value is valid if found in the filter's included list and invalid if
 * found in its excluded list. Otherwise it follows the filter's default action and is valid only
 * when that action is "Include". executeUdp returns the result directly, while execute hands it
 * back through an out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_isvalidvalue : GXProcedure
	{
		public gxpl_isvalidvalue( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup does not close that context's connections.
		/// </summary>
		public gxpl_isvalidvalue( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( bool aP0_IsNullValue ,
							 string aP1_Value ,
							 Sdtgxpl_Filter aP2_Filter ,
							 out bool aP3_IsValidValue )
		{
			this.AV9IsNullValue = aP0_IsNullValue;
			this.AV11Value = aP1_Value;
			this.AV8Filter = aP2_Filter;
			this.AV10IsValidValue = false ;
			initialize();
			executePrivate();
			aP3_IsValidValue=this.AV10IsValidValue;
		}

		public bool executeUdp( bool aP0_IsNullValue ,
								string aP1_Value ,
								Sdtgxpl_Filter aP2_Filter )
		{
			this.AV9IsNullValue = aP0_IsNullValue;
			this.AV11Value = aP1_Value;
			this.AV8Filter = aP2_Filter;
			this.AV10IsValidValue = false ;
			initialize();
			executePrivate();
			aP3_IsValidValue=this.AV10IsValidValue;
			return AV10IsValidValue ;
		}

		public void executeSubmit( bool aP0_IsNullValue ,
								   string aP1_Value ,
								   Sdtgxpl_Filter aP2_Filter ,
								   out bool aP3_IsValidValue )
		{
			gxpl_isvalidvalue objgxpl_isvalidvalue;
			objgxpl_isvalidvalue = new gxpl_isvalidvalue();
			objgxpl_isvalidvalue.AV9IsNullValue = aP0_IsNullValue;
			objgxpl_isvalidvalue.AV11Value = aP1_Value;
			objgxpl_isvalidvalue.AV8Filter = aP2_Filter;
			objgxpl_isvalidvalue.AV10IsValidValue = false ;
			objgxpl_isvalidvalue.context.SetSubmitInitialConfig(context);
			objgxpl_isvalidvalue.initialize();
			// Runs on a fresh instance on a thread-pool thread; any exception there is written to
			// the event log.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_isvalidvalue);
			aP3_IsValidValue=this.AV10IsValidValue;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_isvalidvalue)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			if ( AV9IsNullValue )
			{
				// For a null value the value string is not looked at at all.
				AV10IsValidValue = AV8Filter.gxTpr_Nullincluded;
			}
			else
			{
				// A positive index from IndexOf counts as found. Included is checked before
				// excluded, so a value listed in both is valid.
				if ( AV8Filter.gxTpr_Notnullvalues.gxTpr_Included.IndexOf(AV11Value) > 0 )
				{
					AV10IsValidValue = true;
				}
				else
				{
					if ( AV8Filter.gxTpr_Notnullvalues.gxTpr_Excluded.IndexOf(AV11Value) > 0 )
					{
						AV10IsValidValue = false;
					}
					else
					{
						// The comparison is exact, so any default action other than "Include", an
						// empty one among them, makes an unlisted value invalid.
						AV10IsValidValue = StringUtil.StrCmp(AV8Filter.gxTpr_Notnullvalues.gxTpr_Defaultaction, "Include") == 0;
					}
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private string AV11Value ;
		private bool AV9IsNullValue ;
		private bool AV10IsValidValue ;
		private bool aP3_IsValidValue ;
		private Sdtgxpl_Filter AV8Filter ;
	}

}
