/*
 * Compares two values passed as strings and reports -1, 0 or 1 for less than, equal or greater
 * than. When the type code is "I" or "R", both strings are converted with NumberUtil.Val using "."
 * as the decimal separator and compared as numbers. Any other type code compares them as text with
 * StringUtil.StrCmp. Each entry point copies its inputs into fields, calls initialize and then
 * executePrivate, which sets the result and ends by calling cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   public class gxpl_compare : GXProcedure
	{
		/// <summary>
		/// Standalone construction creates its own context and sets IsMain to true, so cleanup will
		/// close that context's connections.
		/// </summary>
		public gxpl_compare( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
            context.SetDefaultTheme("GeneXusX");
        }

        /// <summary>
        /// When the procedure runs inside a caller's context, IsMain is false, so cleanup leaves
        /// the caller's connections open.
        /// </summary>
        public gxpl_compare(IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_ValueA ,
		                     string aP1_ValueB ,
		                     string aP2_GXType ,
		                     out int aP3_Result )
		{
			this.AV8ValueA = aP0_ValueA;
			this.AV11ValueB = aP1_ValueB;
			this.AV9GXType = aP2_GXType;
			this.AV10Result = 0 ;
			initialize();
			executePrivate();
			aP3_Result=this.AV10Result;
		}

		public int executeUdp( string aP0_ValueA ,
		                       string aP1_ValueB ,
		                       string aP2_GXType )
		{
			this.AV8ValueA = aP0_ValueA;
			this.AV11ValueB = aP1_ValueB;
			this.AV9GXType = aP2_GXType;
			this.AV10Result = 0 ;
			initialize();
			executePrivate();
			aP3_Result=this.AV10Result;
			return AV10Result ;
		}

		public void executeSubmit( string aP0_ValueA ,
		                           string aP1_ValueB ,
		                           string aP2_GXType ,
		                           out int aP3_Result )
		{
			gxpl_compare objgxpl_compare;
			objgxpl_compare = new gxpl_compare();
			objgxpl_compare.AV8ValueA = aP0_ValueA;
			objgxpl_compare.AV11ValueB = aP1_ValueB;
			objgxpl_compare.AV9GXType = aP2_GXType;
			objgxpl_compare.AV10Result = 0 ;
			objgxpl_compare.context.SetSubmitInitialConfig(context);
			objgxpl_compare.initialize();
			// The comparison runs on a thread-pool thread against the separate instance built
			// above. Exceptions raised there are caught in executePrivateCatch and written to the
			// event log instead of reaching the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_compare);
			aP3_Result=this.AV10Result;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_compare)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Numeric path: "10" against "9" gives 1, because 10 > 9. The text path below would
			// give -1 for the same pair, because "1" sorts before "9".
			if ( ( StringUtil.StrCmp(AV9GXType, "I") == 0 ) || ( StringUtil.StrCmp(AV9GXType, "R") == 0 ) )
			{
				if ( NumberUtil.Val( AV8ValueA, ".") < NumberUtil.Val( AV11ValueB, "."))
				{
					AV10Result = -1;
				}
				else if ( NumberUtil.Val( AV8ValueA, ".") == NumberUtil.Val( AV11ValueB, "."))
				{
					AV10Result = 0;
				}
				else
				{
					AV10Result = 1;
				}
			}
			else
			{
				if ( ( StringUtil.StrCmp(AV8ValueA, AV11ValueB) < 0 ) )
				{
					AV10Result = -1;
				}
				else if ( StringUtil.StrCmp(AV8ValueA, AV11ValueB) == 0 )
				{
					AV10Result = 0;
				}
				else
				{
					AV10Result = 1;
				}
			}
			cleanup();
		}

		/// <summary>
		/// Runs at the end of executePrivate, so every entry point closes cursors and, for a main
		/// instance, its connections, before returning.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		int AV10Result ;
		string AV8ValueA ;
		string AV11ValueB ;
		string AV9GXType ;
		int aP3_Result ;
	}

}
