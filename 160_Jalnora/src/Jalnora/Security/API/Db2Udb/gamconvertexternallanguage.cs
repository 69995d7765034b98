/*
 * Reduces an external language tag to a short language code: the input is trimmed and lowercased,
 * then cut just before the first "_" or, if there is none, the first "/", and when neither occurs
 * its first three characters are kept. execute, executeUdp and executeSubmit follow the same
 * pattern as the other procedures here; executeSubmit queues a copy and hands back this instance's
 * AV8Language instead of the copy's result.
 */
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Data.NTier.WF;
using System.Threading;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2Udb
{
	public class gamconvertexternallanguage : GXProcedure
	{
		public gamconvertexternallanguage( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern");
		}

		public gamconvertexternallanguage( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_LanguageExt ,
                           out string aP1_Language )
		{
         this.AV9LanguageExt = aP0_LanguageExt;
         this.AV8Language = "" ;
         initialize();
         executePrivate();
         aP1_Language=this.AV8Language;
		}

      public string executeUdp( string aP0_LanguageExt )
      {
         this.AV9LanguageExt = aP0_LanguageExt;
         this.AV8Language = "" ;
         initialize();
         executePrivate();
         aP1_Language=this.AV8Language;
         return AV8Language ;
      }

      public void executeSubmit( string aP0_LanguageExt ,
                                 out string aP1_Language )
      {
         gamconvertexternallanguage objgamconvertexternallanguage;
         objgamconvertexternallanguage = new gamconvertexternallanguage();
         objgamconvertexternallanguage.AV9LanguageExt = aP0_LanguageExt;
         objgamconvertexternallanguage.AV8Language = "" ;
         objgamconvertexternallanguage.context.SetSubmitInitialConfig(context);
         objgamconvertexternallanguage.initialize();
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamconvertexternallanguage);
         aP1_Language=this.AV8Language;
      }

      private void executePrivateCatch(Object stateInfo)
      {
         try
         {
            ((gamconvertexternallanguage)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", ex);
         }
      }

		void executePrivate( )
		{
         AV11UserLanguage = StringUtil.Lower( StringUtil.Trim( AV9LanguageExt));
         AV10NumChar = 0;
         // StringSearch returns a 1-based position, or 0 when absent; an underscore wins even if a
         // slash comes earlier, so "a/b_c" yields "a/b".
         AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "_", 1));
         if ( 0 == AV10NumChar )
         {
            AV10NumChar = (short)(StringUtil.StringSearch( AV11UserLanguage, "/", 1));
         }
         // Turns the 1-based separator position into the length of the prefix before it, e.g.
         // "en_us" finds "_" at 3, so 2 characters give "en". A separator at position 1 stays 1,
         // so "_x" yields "_".
         if ( AV10NumChar > 1 )
         {
            AV10NumChar -= 1;
         }
         if ( 0 == AV10NumChar )
         {
            // No separator found, so "english" becomes "eng".
            AV8Language = StringUtil.Substring( AV11UserLanguage, 1, 3);
         }
         else
         {
            AV8Language = StringUtil.Substring( AV11UserLanguage, 1, AV10NumChar);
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

      protected void CloseOpenCursors()
		{
		}

      public override void initialize( )
      {
         AV11UserLanguage = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

		private short AV10NumChar ;
		private string AV9LanguageExt ;
		private string AV8Language ;
		private string AV11UserLanguage ;
		private string aP1_Language ;
	}

}
