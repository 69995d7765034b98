/*
 * Checks a candidate password against a security policy and, if it passes, records it in the
 * user's password history. executePrivate first rejects a blank password when the cached
 * repository requires one. It then loads the policy either for the user or by explicit id, and
 * tests minimum length, digit count and reuse against the newest history rows, in that order. The
 * checks after the length test run only while no error code is set. The history walk also deletes
 * rows beyond the policy's count, and when the policy keeps a history a passing password is
 * inserted encrypted with the repository key. The nested __default class defines the three SQL
 * statements, whose indexes 0 to 2 match the pr_default.execute calls, and cleanup commits the
 * work.
 */
namespace GAM.API
{
	using System ;
	using System.Data;
	using System.Threading;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Encryption;
	using GeneXus.Utils;
	using GeneXus.Metadata;
	using GeneXus.Procedure;

	public class gamvalidpasswordpolicy : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads its data stores, and IsMain being true
		/// makes cleanup close the connections afterwards.
		/// </summary>
		public gamvalidpasswordpolicy( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}
		
		/// <summary>
		/// Called from another procedure: keeps the UtlClone of the caller's context, and IsMain
		/// being false leaves connections open at cleanup for the caller.
		/// </summary>
		public gamvalidpasswordpolicy( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");

		}


		public void release( )
		{
		}
		
		/// <summary>
		/// Synchronous entry point. initialize must run before executePrivate because it creates
		/// the policy object and the cursor provider the checks use. A nonzero code in aP4_Error
		/// identifies the check that failed.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 int aP1_SecPolId ,
							 long aP2_UserId ,
							 string aP3_UserPassword ,
							 out SdtErrorSDT aP4_Error )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV24SecPolId = aP1_SecPolId;
			this.AV14UserId = aP2_UserId;
			this.AV21UserPassword = aP3_UserPassword;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_Error=this.AV12Error;
		}
		
		/// <summary>
		/// Same run as execute, but returns the error object instead of filling an out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
									   int aP1_SecPolId ,
									   long aP2_UserId ,
									   string aP3_UserPassword )
		{
			this.AV13CacheRepository = aP0_CacheRepository;
			this.AV24SecPolId = aP1_SecPolId;
			this.AV14UserId = aP2_UserId;
			this.AV21UserPassword = aP3_UserPassword;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_Error=this.AV12Error;
			return AV12Error ;
		}
		
		/// <summary>
		/// Runs the validation on a thread pool thread, using a fresh instance whose own context is
		/// configured from the caller's. The method returns without waiting for that work.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   int aP1_SecPolId ,
								   long aP2_UserId ,
								   string aP3_UserPassword ,
								   out SdtErrorSDT aP4_Error )
		{
			gamvalidpasswordpolicy objgamvalidpasswordpolicy;
			objgamvalidpasswordpolicy = new gamvalidpasswordpolicy();
			objgamvalidpasswordpolicy.AV13CacheRepository = aP0_CacheRepository;
			objgamvalidpasswordpolicy.AV24SecPolId = aP1_SecPolId;
			objgamvalidpasswordpolicy.AV14UserId = aP2_UserId;
			objgamvalidpasswordpolicy.AV21UserPassword = aP3_UserPassword;
			objgamvalidpasswordpolicy.AV12Error = new SdtErrorSDT(context) ;
			objgamvalidpasswordpolicy.context.SetSubmitInitialConfig(context);
			objgamvalidpasswordpolicy.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamvalidpasswordpolicy);
			aP4_Error=this.AV12Error;
		}

		/// <summary>
		/// Thread pool callback: exceptions from the queued run are written to the event log
		/// instead of escaping the worker thread.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamvalidpasswordpolicy)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Whitespace-only passwords count as blank here, so with a required password "   " is
			// reported with code 62. When the repository does not require one, a blank password
			// goes on to the length check.
			if ( AV13CacheRepository.gxTpr_Requiredpassword && ( String.IsNullOrEmpty(StringUtil.RTrim( AV21UserPassword)) || ( StringUtil.Len( StringUtil.Trim( AV21UserPassword)) == 0 ) ) )
			{
				AV12Error.gxTpr_Code = 62;
				AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code) ;
				// cleanup runs before the early return so the commit and connection handling still
				// happen on this path.
				cleanup();
				if (true) return;
			}
			// A policy id of 0 means none was given, so the policy is resolved from the user;
			// otherwise the given id is loaded with the Display action. Either call replaces
			// AV12Error with its own result.
			if ( AV24SecPolId == 0 )
			{
				new gamgetsecuritypolicy(context ).execute( AV13CacheRepository,  AV14UserId, out  AV19SecurityPolicy, out  AV12Error) ;
			}
			else
			{
				AV19SecurityPolicy.gxTpr_Id = AV24SecPolId;
				new securitypolicyapi(context).execute(  "Display", ref  AV19SecurityPolicy, out  AV12Error) ;
			}
			// Length is measured untrimmed, unlike the blank test. Example: with a minimum of 8,
			// "secret1" (7 characters) sets code 27, and Str formats 8 to width 2, so " ( 8)." is
			// appended to the message.
			if ( StringUtil.Len( AV21UserPassword) < AV19SecurityPolicy.gxTpr_Minimumlengthpassword )
			{
				AV12Error.gxTpr_Code = 27;
				AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code) + " (" + StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Minimumlengthpassword), 2, 0) + ").";
			}
			if ( 0 == AV12Error.gxTpr_Code )
			{
				if ( AV19SecurityPolicy.gxTpr_Amountcharacternumericalpassword > 0 )
				{
					// Counts digit characters over positions 1 to Len. Example: "ab12c3" gives 3,
					// so a policy requiring 4 reports code 28 with the required amount appended.
					AV17Pos = 1;
					AV10CountNumbers = 0;
					while ( AV17Pos <= StringUtil.Len( AV21UserPassword) )
					{
						AV9Character = StringUtil.Lower( StringUtil.Substring( AV21UserPassword, (int)(AV17Pos), 1));
						if ( ( StringUtil.StrCmp(AV9Character, "0") == 0 ) || ( StringUtil.StrCmp(AV9Character, "1") == 0 ) || ( StringUtil.StrCmp(AV9Character, "2") == 0 ) || ( StringUtil.StrCmp(AV9Character, "3") == 0 ) || ( StringUtil.StrCmp(AV9Character, "4") == 0 ) || ( StringUtil.StrCmp(AV9Character, "5") == 0 ) || ( StringUtil.StrCmp(AV9Character, "6") == 0 ) || ( StringUtil.StrCmp(AV9Character, "7") == 0 ) || ( StringUtil.StrCmp(AV9Character, "8") == 0 ) || ( StringUtil.StrCmp(AV9Character, "9") == 0 ) )
						{
							AV10CountNumbers = (short)(AV10CountNumbers+1);
						}
						AV17Pos = (short)(AV17Pos+1);
					}
					if ( AV10CountNumbers < AV19SecurityPolicy.gxTpr_Amountcharacternumericalpassword )
					{
						AV12Error.gxTpr_Code = 28;
						AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code) + " (" + StringUtil.Str( (decimal)(AV19SecurityPolicy.gxTpr_Amountcharacternumericalpassword), 2, 0) + ").";
					}
				}
			}
			if ( 0 == AV12Error.gxTpr_Code )
			{
				if ( AV19SecurityPolicy.gxTpr_Amounthistoricalpasswords > 0 )
				{
					AV11CountPwds = 0;
					/* Using cursor P000Q2 */
					pr_default.execute(0, new Object[] {AV14UserId});
					// Rows arrive newest first (ORDER BY date DESC). Example with a history size
					// of 3 and 5 stored rows: rows 1 to 3 are compared with the new password and
					// rows 4 and 5 are deleted, unless a match breaks out first and leaves them in
					// place.
					while ( (pr_default.getStatus(0) != 101) )
					{
						// getResults filled index 0 of these one-element buffers with the current
						// row.
						A38UserId = P000Q2_A38UserId[0];
						A76UserHisPwdPwd = P000Q2_A76UserHisPwdPwd[0];
						A75UserHisPwdDate = P000Q2_A75UserHisPwdDate[0];
						AV11CountPwds = (short)(AV11CountPwds+1);
						// Rows past the policy's history size are deleted by their user and exact
						// timestamp instead of being compared.
						if ( AV11CountPwds > AV19SecurityPolicy.gxTpr_Amounthistoricalpasswords )
						{
							/* Using cursor P000Q3 */
							pr_default.execute(1, new Object[] {A38UserId, A75UserHisPwdDate});
							pr_default.close(1);
							dsDefault.SmartCacheProvider.SetUpdated("UserHisPwd") ;
						}
						else
						{
							// Stored entries are decrypted with the repository key and compared
							// after trimming both sides, so a reused password with added trailing
							// spaces still matches.
							if ( StringUtil.StrCmp(StringUtil.Trim( Crypto.Decrypt64( A76UserHisPwdPwd, AV13CacheRepository.gxTpr_Key)), StringUtil.Trim( AV21UserPassword)) == 0 )
							{
								AV12Error.gxTpr_Code = 29;
								AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
						}
						pr_default.readNext(0);
					}
					// Closing cursor 0 ends the read; the update locks taken by the SELECT remain
					// until cleanup commits.
					pr_default.close(0);
					// Only a password that passed every check is appended to the history, stamped
					// with the current time and encrypted with the same key the comparison
					// decrypts with.
					if ( 0 == AV12Error.gxTpr_Code )
					{
						A38UserId = AV14UserId;
						A75UserHisPwdDate = DateTimeUtil.Now( context);
						A76UserHisPwdPwd = Crypto.Encrypt64( AV21UserPassword, AV13CacheRepository.gxTpr_Key);
						/* Using cursor P000Q4 */
						pr_default.execute(2, new Object[] {A38UserId, A75UserHisPwdDate, A76UserHisPwdPwd});
						pr_default.close(2);
						dsDefault.SmartCacheProvider.SetUpdated("UserHisPwd") ;
						// A status of 1 from the insert cursor sets the context error flag and the
						// no-update message; otherwise both are cleared.
						if ( (pr_default.getStatus(2) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "";
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Commits the work done under this procedure's name, including history deletions and the
		/// insert. Connections are closed only for a standalone run.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores( "GAMValidPasswordPolicy");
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

		/// <summary>
		/// The one-element P000Q2 arrays are registered as cursor 0's result buffers, in the same
		/// order that getResults writes columns 1 to 3. Cursors 1 and 2 return no rows, so their
		/// buffer lists are empty.
		/// </summary>
		public override void initialize( )
		{
			AV19SecurityPolicy = new SdtSecurityPolicySDT(context);
			AV9Character = "";
			scmdbuf = "";
			P000Q2_A38UserId = new long[1] ;
			P000Q2_A76UserHisPwdPwd = new string[] {""} ;
			P000Q2_A75UserHisPwdDate = new DateTime[] {DateTime.MinValue} ;
			A76UserHisPwdPwd = "";
			A75UserHisPwdDate = (DateTime)(DateTime.MinValue);
			AV16NewPassword = "";
			Gx_emsg = "";
			pr_default = new DataStoreProvider(context, new gamvalidpasswordpolicy__default(),
				new Object[][] {
					new Object[] {
					P000Q2_A38UserId, P000Q2_A76UserHisPwdPwd, P000Q2_A75UserHisPwdDate
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV17Pos ;
		private short AV10CountNumbers ;
		private short AV11CountPwds ;
		private int AV24SecPolId ;
		private int GX_INS83 ;
		private long AV14UserId ;
		private long A38UserId ;
		private string AV21UserPassword ;
		private string AV9Character ;
		private string scmdbuf ;
		private string A76UserHisPwdPwd ;
		private string AV16NewPassword ;
		private string Gx_emsg ;
		private DateTime A75UserHisPwdDate ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P000Q2_A38UserId ;
		private string[] P000Q2_A76UserHisPwdPwd ;
		private DateTime[] P000Q2_A75UserHisPwdDate ;
		private SdtErrorSDT aP4_Error ;
		private SdtCacheRepository AV13CacheRepository ;
		private SdtErrorSDT AV12Error ;
		private SdtSecurityPolicySDT AV19SecurityPolicy ;
	}

	public class gamvalidpasswordpolicy__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Shared by all instances and built on the first getCursors call. The array position of
		/// each definition is the cursor index used by execute, setParameters and getResults.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP000Q2 ;
				 prmP000Q2 = new Object[] {
				 new Object[] {"@AV14UserId",SqlDbType.Decimal,12,0}
				 } ;
				 Object[] prmP000Q3 ;
				 prmP000Q3 = new Object[] {
				 new Object[] {"@UserId",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@UserHisPwdDate",SqlDbType.DateTime,10,5}
				 } ;
				 Object[] prmP000Q4 ;
				 prmP000Q4 = new Object[] {
				 new Object[] {"@UserId",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@UserHisPwdDate",SqlDbType.DateTime,10,5} ,
				 new Object[] {"@UserHisPwdPwd",SqlDbType.NChar,254,0}
				 } ;
				 // The SELECT takes update locks (WITH UPDLOCK) on the history rows it reads, and
				 // these locks are held until the transaction commits.
				 def = new CursorDef[] {
					  new CursorDef(@"P000Q2", "SELECT [UserId], [UserHisPwdPwd], [UserHisPwdDate] FROM [UserHisPwd] WITH (UPDLOCK) WHERE [UserId] = @AV14UserId ORDER BY [UserId], [UserHisPwdDate] DESC ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000Q2,1, GxCacheFrequency.OFF ,true,false )
					, new CursorDef(@"P000Q3", "DELETE FROM [UserHisPwd]  WHERE [UserId] = @UserId AND [UserHisPwdDate] = @UserHisPwdDate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000Q3)
					, new CursorDef(@"P000Q4", "INSERT INTO [UserHisPwd]([UserId], [UserHisPwdDate], [UserHisPwdPwd]) VALUES(@UserId, @UserHisPwdDate, @UserHisPwdPwd)", GxErrorMask.GX_NOMASK,prmP000Q4)
			 };
			}
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					return;
			}
		}

		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
			switch ( cursor )
			{
				// Parameters are bound in the order of the Object arrays passed to
				// pr_default.execute and declared in cursorDefinitions.
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					return;
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
			}
		}

		public gamvalidpasswordpolicy__default( ) : base()
		{ 
		}
	}

}
