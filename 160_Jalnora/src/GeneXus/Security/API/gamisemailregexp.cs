using System;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Tells whether a text has the form of an e-mail address: a local part, one "@" and a domain
	/// of dot-separated labels ending in a label of two or more letters.
	/// </summary>
	public class gamisemailregexp : GXProcedure
	{
		private static readonly Regex EmailForm = new Regex(@"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$", RegexOptions.CultureInvariant);

		public gamisemailregexp( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamisemailregexp( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_Email ,
							 out bool aP1_IsEmail )
		{
			this.AV8Email = aP0_Email;
			this.AV9IsEmail = false ;
			initialize();
			executePrivate();
			aP1_IsEmail=this.AV9IsEmail;
		}

		public bool executeUdp( string aP0_Email )
		{
			execute(aP0_Email, out aP1_IsEmail);
			return AV9IsEmail ;
		}

		void executePrivate( )
		{
			AV9IsEmail = EmailForm.IsMatch( StringUtil.Trim( AV8Email));
			cleanup();
		}

		public override void cleanup()
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV9IsEmail = false ;
			context.Gx_err = 0;
		}

		private string AV8Email ;
		private bool AV9IsEmail ;
		private bool aP1_IsEmail ;
	}

}
