/*
 * Checks that a string holds only the characters 0 to 9 and '-', and copies it to the output when
 * it does. The check stops at the first other character and leaves the output empty. execute
 * returns both the text and the flag, while executeUdp returns the flag and gives the text through
 * an out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_parseinteger : GXProcedure
	{
		public gxpl_parseinteger( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves that context's connections open.
		/// </summary>
		public gxpl_parseinteger( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_IntegerIn ,
							 out string aP1_IntegerOut ,
							 out bool aP2_IsValid )
		{
			this.AV9IntegerIn = aP0_IntegerIn;
			this.AV10IntegerOut = "" ;
			this.AV8IsValid = false ;
			initialize();
			executePrivate();
			aP1_IntegerOut=this.AV10IntegerOut;
			aP2_IsValid=this.AV8IsValid;
		}

		public bool executeUdp( string aP0_IntegerIn ,
								out string aP1_IntegerOut )
		{
			this.AV9IntegerIn = aP0_IntegerIn;
			this.AV10IntegerOut = "" ;
			this.AV8IsValid = false ;
			initialize();
			executePrivate();
			aP1_IntegerOut=this.AV10IntegerOut;
			aP2_IsValid=this.AV8IsValid;
			return AV8IsValid ;
		}

		public void executeSubmit( string aP0_IntegerIn ,
								   out string aP1_IntegerOut ,
								   out bool aP2_IsValid )
		{
			gxpl_parseinteger objgxpl_parseinteger;
			objgxpl_parseinteger = new gxpl_parseinteger();
			objgxpl_parseinteger.AV9IntegerIn = aP0_IntegerIn;
			objgxpl_parseinteger.AV10IntegerOut = "" ;
			objgxpl_parseinteger.AV8IsValid = false ;
			objgxpl_parseinteger.context.SetSubmitInitialConfig(context);
			objgxpl_parseinteger.initialize();
			// The work runs on a separate instance on a thread-pool thread, and any exception
			// there is logged to the event log.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_parseinteger);
			aP1_IntegerOut=this.AV10IntegerOut;
			aP2_IsValid=this.AV8IsValid;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_parseinteger)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Starts out valid, so an empty input passes: the loop never runs and the empty string
			// is copied out.
			AV8IsValid = true;
			AV12i = 1;
			// Characters are read by 1-based position, up to and including the length.
			while ( AV12i <= StringUtil.Len( AV9IntegerIn) )
			{
				AV11Char = StringUtil.Substring( AV9IntegerIn, AV12i, 1);
				// Each character is tested on its own against the eleven allowed ones. For
				// example, "-42" passes, while "4.2" fails at '.' and leaves IntegerOut empty.
				if ( ( StringUtil.StrCmp(AV11Char, "0") != 0 ) && ( StringUtil.StrCmp(AV11Char, "1") != 0 ) && ( StringUtil.StrCmp(AV11Char, "2") != 0 ) && ( StringUtil.StrCmp(AV11Char, "3") != 0 ) && ( StringUtil.StrCmp(AV11Char, "4") != 0 ) && ( StringUtil.StrCmp(AV11Char, "5") != 0 ) && ( StringUtil.StrCmp(AV11Char, "6") != 0 ) && ( StringUtil.StrCmp(AV11Char, "7") != 0 ) && ( StringUtil.StrCmp(AV11Char, "8") != 0 ) && ( StringUtil.StrCmp(AV11Char, "9") != 0 ) && ( StringUtil.StrCmp(AV11Char, "-") != 0 ) )
				{
					AV8IsValid = false;
					if (true) break;
				}
				AV12i = (int)(AV12i+1);
			}
			if ( AV8IsValid )
			{
				// The output is the input text unchanged; no number is built from it.
				AV10IntegerOut = AV9IntegerIn;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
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
			AV11Char = "";
			context.Gx_err = 0;
		}

		private int AV12i ;
		private string AV9IntegerIn ;
		private string AV11Char ;
		private string AV10IntegerOut ;
		private bool AV8IsValid ;
		private string aP1_IntegerOut ;
		private bool aP2_IsValid ;
	}

}
