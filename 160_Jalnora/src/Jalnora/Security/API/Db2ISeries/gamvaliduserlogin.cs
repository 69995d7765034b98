#pragma warning disable 219
namespace Jalnora.Security.API.Db2ISeries
{
	using System;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using GeneXus.Reorg;
	using GeneXus.Resources;
	using GeneXus.Search;
	using System.Threading;
	using GeneXus.Utils;
	using GeneXus.Web.Security;
	using IBM.Data.DB2.iSeries;
	public class gamvaliduserlogin : GXProcedure
	{
		public gamvaliduserlogin( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamvaliduserlogin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref string aP1_UserLogin ,
							 out string aP2_UserName ,
							 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
							 out IGxCollection aP4_Errors )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8UserLogin = aP1_UserLogin;
			this.AV11UserName = "" ;
			this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV29Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
		}

		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 ref string aP1_UserLogin ,
										 out string aP2_UserName ,
										 out SdtCacheRepository_Authentication aP3_AuthenticationType )
		{
			this.AV14CacheRepository = aP0_CacheRepository;
			this.AV8UserLogin = aP1_UserLogin;
			this.AV11UserName = "" ;
			this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			this.AV29Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
			return AV29Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref string aP1_UserLogin ,
								   out string aP2_UserName ,
								   out SdtCacheRepository_Authentication aP3_AuthenticationType ,
								   out IGxCollection aP4_Errors )
		{
			gamvaliduserlogin objgamvaliduserlogin;
			objgamvaliduserlogin = new gamvaliduserlogin();
			objgamvaliduserlogin.AV14CacheRepository = aP0_CacheRepository;
			objgamvaliduserlogin.AV8UserLogin = aP1_UserLogin;
			objgamvaliduserlogin.AV11UserName = "" ;
			objgamvaliduserlogin.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
			objgamvaliduserlogin.AV29Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			objgamvaliduserlogin.context.SetSubmitInitialConfig(context);
			objgamvaliduserlogin.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamvaliduserlogin);
			aP1_UserLogin=this.AV8UserLogin;
			aP2_UserName=this.AV11UserName;
			aP3_AuthenticationType=this.AV20AuthenticationType;
			aP4_Errors=this.AV29Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamvaliduserlogin)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Lowercasing here also changes the login handed back through the ref parameter.
			AV8UserLogin = StringUtil.Lower( AV8UserLogin) ;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
			{
				AV15Error = new SdtErrorSDT(context);
				AV15Error.gxTpr_Code = 6;
				AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
				AV29Errors.Add(AV15Error, 0);
				cleanup();
				return  ;
			}
			// StringSearch is 1-based and gives 0 when no backslash is found. For "ns\local\bob"
			// the first backslash is at 3, so the namespace is "ns".
			AV23Index = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", 1)) ;
			if ( AV23Index > 0 )
			{
				AV25UserNameSpace = StringUtil.Substring( AV8UserLogin, 1, AV23Index-1) ;
			}
			// Moves past the first backslash, or to position 1 when there is none. For
			// "ns\local\bob" the search continues from 4 and finds the second backslash at 9.
			AV23Index = (short)(AV23Index+1) ;
			AV26Index2 = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", AV23Index)) ;
			if ( AV26Index2 > 0 )
			{
				// The length is 9-4 = 5, so "local" becomes the authentication type and the user
				// name starts at 10, giving "bob".
				AV27Lenght = (short)(AV26Index2-AV23Index) ;
				AV28UserAuthTypeName = StringUtil.Substring( AV8UserLogin, AV23Index, AV27Lenght) ;
				AV26Index2 = (short)(AV26Index2+1) ;
				AV27Lenght = (short)(StringUtil.Len( AV8UserLogin)) ;
				// The user name follows the second backslash here; a login with fewer than two
				// backslashes takes its user name in the else branch.
				AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV26Index2, AV27Lenght)) ;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11UserName)) )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 79;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
			}
			else
			{
				AV28UserAuthTypeName = "" ;
				// With zero or one backslash, everything after the first backslash, or the whole
				// login, is the user name. "bob" gives "bob" with no namespace; "ns\bob" gives
				// "bob" with namespace "ns".
				AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV23Index, StringUtil.Len( AV8UserLogin))) ;
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11UserName)) )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 79;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
			}
			// The type and namespace checks below run only when parsing added no error.
			if ( AV29Errors.Count > 0 )
			{
			}
			else
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28UserAuthTypeName)) )
				{
					// A login without a type uses the repository default, lowercased to match the
					// lowered login.
					AV28UserAuthTypeName = StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename) ;
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV28UserAuthTypeName)) )
				{
					AV13AuthTypeOK = false;
					AV32GXV1 = 1;
					// Authentications is walked with 1-based indexes. AV20AuthenticationType is
					// reassigned on every pass, so when no name matches it holds the last entry
					// examined. When the list is empty, it keeps the empty object made by the
					// entry point.
					while ( AV32GXV1 <= AV14CacheRepository.gxTpr_Authentications.Count )
					{
						AV20AuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheRepository.gxTpr_Authentications.Item(AV32GXV1));
						// Names are compared trimmed and with the stored name lowercased to match
						// the lowered login.
						if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV20AuthenticationType.gxTpr_Name)), StringUtil.Trim( AV28UserAuthTypeName)) == 0 )
						{
							AV13AuthTypeOK = true;
							if (true) break;
						}
						AV32GXV1 = (int)(AV32GXV1+1);
					}
					if ( AV13AuthTypeOK )
					{
						// The comparison is exact: a login with no backslash has an empty
						// namespace, so it passes only if the repository namespace is empty too.
						if ( StringUtil.StrCmp(AV25UserNameSpace, StringUtil.Lower( AV14CacheRepository.gxTpr_Namespace)) != 0 )
						{
							AV15Error = new SdtErrorSDT(context);
							AV15Error.gxTpr_Code = 53;
							AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
							AV29Errors.Add(AV15Error, 0);
						}
					}
					else
					{
						AV15Error = new SdtErrorSDT(context);
						AV15Error.gxTpr_Code = 35;
						AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
						AV29Errors.Add(AV15Error, 0);
					}
				}
				else
				{
					// Neither the login nor the repository default supplied a type name.
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 3;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
				{
					AV15Error = new SdtErrorSDT(context);
					AV15Error.gxTpr_Code = 6;
					AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
					AV29Errors.Add(AV15Error, 0);
				}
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
			// Clears the namespace and type between runs, since a login without backslashes never
			// assigns the namespace.
			AV15Error = new SdtErrorSDT(context);
			AV25UserNameSpace = "" ;
			AV28UserAuthTypeName = "" ;
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV23Index ;
		private short AV26Index2 ;
		private short AV27Lenght ;
		private int AV32GXV1 ;
		private string AV25UserNameSpace ;
		private string AV28UserAuthTypeName ;
		private bool AV13AuthTypeOK ;
		private string AV8UserLogin ;
		private string AV11UserName ;
		private string aP1_UserLogin ;
		private string aP2_UserName ;
		private SdtCacheRepository_Authentication aP3_AuthenticationType ;
		private IGxCollection aP4_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV29Errors ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtCacheRepository_Authentication AV20AuthenticationType ;
		private SdtErrorSDT AV15Error ;
	}

}
