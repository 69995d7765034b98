/*
 * Ends a session, found by repository id and token, by writing an end date and status into
 * gam.Session rows. It can also end that session's parent and the sessions linked to it through
 * SesExtToken. Callers use execute to run it inline or executeSubmit to run it on a pool thread;
 * both copy the arguments into fields, call initialize to build the cursor provider, then run
 * executePrivate. executePrivate runs numbered cursors on pr_default, whose SQL and parameter
 * layouts sit in gamendsessionsbytoken__default at indexes 0 to 9 in getCursors order. Every
 * return path of executePrivate ends in cleanup, which commits and closes.
 */
using System;

using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	/// <summary>
	/// AV-prefixed fields hold the arguments and working values. A-prefixed fields receive the
	/// columns of the one SELECT. The P00J15_ arrays are one-element buffers that the provider
	/// fills when cursor 3 fetches a row.
	/// </summary>
	public class gamendsessionsbytoken : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores, and sets IsMain so cleanup closes the
		/// connections. executeSubmit uses this constructor, so the background instance never
		/// shares the caller's context object.
		/// </summary>
		public gamendsessionsbytoken( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");

			IsMain = true;
			context.SetDefaultTheme("Modern");
		}


		/// <summary>
		/// Reuses the caller's context; IsMain is false, so cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public gamendsessionsbytoken(IGxContext context)
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		/// <summary>
		/// executePrivate reads only fields, so every argument is stored first. initialize must run
		/// before executePrivate because pr_default is created there.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository, int aP1_SessionRepId ,
							 string aP2_Token ,
							 string aP3_ParentTokenPar ,
							 string aP4_UserGUID ,
							 string aP5_SesSts ,
							 DateTime aP6_Now ,
							 bool aP7_EndSessionRelated )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV12SessionRepId = aP1_SessionRepId;
			this.AV14Token = aP2_Token;
			this.AV16ParentTokenPar = aP3_ParentTokenPar;
			this.AV15UserGUID = aP4_UserGUID;
			this.AV13SesSts = aP5_SesSts;
			this.AV9Now = aP6_Now;
			this.AV17EndSessionRelated = aP7_EndSessionRelated;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Returns as soon as the work is queued, so the caller gets neither a result nor an
		/// exception. The new instance copies the submit settings from this instance's context
		/// before it is initialized.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository, int aP1_SessionRepId ,
								   string aP2_Token ,
								   string aP3_ParentTokenPar ,
								   string aP4_UserGUID ,
								   string aP5_SesSts ,
								   DateTime aP6_Now ,
								   bool aP7_EndSessionRelated )
		{
			gamendsessionsbytoken objgamendsessionsbytoken;
			objgamendsessionsbytoken = new gamendsessionsbytoken();
			objgamendsessionsbytoken.AV8CacheRepository = aP0_CacheRepository;
			objgamendsessionsbytoken.AV12SessionRepId = aP1_SessionRepId;
			objgamendsessionsbytoken.AV14Token = aP2_Token;
			objgamendsessionsbytoken.AV16ParentTokenPar = aP3_ParentTokenPar;
			objgamendsessionsbytoken.AV15UserGUID = aP4_UserGUID;
			objgamendsessionsbytoken.AV13SesSts = aP5_SesSts;
			objgamendsessionsbytoken.AV9Now = aP6_Now;
			objgamendsessionsbytoken.AV17EndSessionRelated = aP7_EndSessionRelated;
			objgamendsessionsbytoken.context.SetSubmitInitialConfig(context);
			objgamendsessionsbytoken.initialize();
			// The pool thread receives the fresh instance as its state object and runs its
			// executePrivate through executePrivateCatch.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),(Object)(objgamendsessionsbytoken));
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamendsessionsbytoken)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log and not rethrown, because on a
				// pool thread nothing else observes it.
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			// Tracing writes each argument to the status output. Tokens are masked, so the trace
			// shows only whether a token was empty.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMEndSessionsByToken ====== START ---");
				context.StatusMessage( "GAMTrace-Parm2:" + AV12SessionRepId);
				context.StatusMessage( "GAMTrace-Parm3:" + (String.IsNullOrEmpty( AV14Token) ? "" : "********"));
				context.StatusMessage( "GAMTrace-Parm4:" + (String.IsNullOrEmpty( AV16ParentTokenPar) ? "" : "********"));
				context.StatusMessage( "GAMTrace-Parm5:" + AV15UserGUID);
				context.StatusMessage( "GAMTrace-Parm6:" + AV13SesSts);
				// Formats the timestamp as 10 date digits and 5 time digits. The 12-hour flag is
				// set when the language's time_fmt is "12", and the date order comes from
				// date_fmt.
				context.StatusMessage( "GAMTrace-Parm7:" + context.localUtil.TToC( AV9Now, 10, 5, (short)(((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)), (short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " "));
				context.StatusMessage( "GAMTrace-Parm8:" + StringUtil.BoolToStr( AV17EndSessionRelated));
			}
			// With status "E", the own session is updated in two steps split by SesType. Cursor 0
			// handles SesType = 3 and leaves SesRefreshToken alone. Only if it matched nothing
			// does cursor 1 handle other types and blank SesRefreshToken. Any other status uses
			// cursor 2 with no type filter.
			if (StringUtil.StrCmp(AV13SesSts, "E")==0)
			{
				// Becomes 1 when cursor 0 reports a status other than 101. Both later flags follow
				// the same rule for their own cursor.
				AV20GXLvl14 = 0;
				/* Using cursor P00J12 */
				pr_default.execute(0, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
				if ( (pr_default.getStatus(0) != 101) )
				{
					AV20GXLvl14 = 1;
				}
				pr_default.close(0);
				// Marks the Session table as changed for the smart cache after each update,
				// whether or not a row matched.
				dsDefault.SmartCacheProvider.SetUpdated("Session") ;
				// Both updates found no row, so the token is reported invalid. cleanup still
				// commits, and no related session is touched.
				if ( AV20GXLvl14 == 0 )
				{
					AV21GXLvl23 = 0;
					n1030SesRefreshToken = false;
					/* Using cursor P00J13 */
					pr_default.execute(1, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
					if ( (pr_default.getStatus(1) != 101) )
					{
						AV21GXLvl23 = 1;
					}
					pr_default.close(1);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					if ( AV21GXLvl23 == 0 )
					{
						if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
						}
						cleanup();
						return;
					}
				}
			}
			else
			{
				AV22GXLvl39 = 0;
				n1030SesRefreshToken = false;
				/* Using cursor P00J14 */
				pr_default.execute(2, new Object[] {AV9Now, AV13SesSts, AV12SessionRepId, AV14Token});
				if ( (pr_default.getStatus(2) != 101) )
				{
					AV22GXLvl39 = 1;
				}
				pr_default.close(2);
				dsDefault.SmartCacheProvider.SetUpdated("Session") ;
				// No row matched the token on the non-"E" path; this exits in the same way as the
				// "E" path.
				if ( AV22GXLvl39 == 0 )
				{
					if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!! - Invalid Token");
					}
					cleanup();
					return;
				}
			}
			// Commits the own session's end before any related session is updated, so the later
			// updates form a separate unit of work.
			context.CommitDataStores("gamendsessionsbytoken",pr_default);
			if ( AV17EndSessionRelated )
			{
				// The parent token is trimmed, so a value of only spaces counts as absent. For
				// example "  " trims to "" and falls through to the branch that uses the session's
				// own token.
				AV11ParentToken = StringUtil.Trim( AV16ParentTokenPar);
				if ( StringUtil.Len( AV11ParentToken) > 0 )
				{
					if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( "GAMTrace-End parent session");
					}
					/* Using cursor P00J15 */
					pr_default.execute(3, new Object[] {AV11ParentToken, AV15UserGUID});
					// The loop breaks after the first row, so only that row's RepId is kept. If
					// nothing matches, AV10ParentRepId is not assigned here and keeps its prior
					// value, which is 0 on a fresh instance.
					while ( (pr_default.getStatus(3) != 101) )
					{
						A286UserGUID = P00J15_A286UserGUID[0];
						n286UserGUID = P00J15_n286UserGUID[0];
						A276SesToken = P00J15_A276SesToken[0];
						A1RepId = P00J15_A1RepId[0];
						AV10ParentRepId = A1RepId;
						break;
					}
					pr_default.close(3);
					// With status "E", cursors 4 and 5 both run on the parent, one for SesType = 3
					// and one for other types. Unlike the own-session path, the second runs
					// whether or not the first matched, and both blank SesRefreshToken.
					if (StringUtil.StrCmp(AV13SesSts, "E")==0)
					{
						n1030SesRefreshToken = false;
						/* Using cursor P00J16 */
						pr_default.execute(4, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(4);
						dsDefault.SmartCacheProvider.SetUpdated("Session") ;
						n1030SesRefreshToken = false;
						/* Using cursor P00J17 */
						pr_default.execute(5, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(5);
						dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					}
					else
					{
						n1030SesRefreshToken = false;
						/* Using cursor P00J18 */
						pr_default.execute(6, new Object[] {AV9Now, AV13SesSts, AV10ParentRepId, AV11ParentToken});
						pr_default.close(6);
						dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					}
					// Commits the parent's update before the daughter sessions are processed.
					context.CommitDataStores("gamendsessionsbytoken",pr_default);
				}
				else
				{
					// With no parent token, the session's own token becomes the key for its
					// daughter sessions.
					AV11ParentToken = StringUtil.Trim( AV14Token);
				}
				if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace-End daughter sessions");
				}
				// Daughter sessions are matched by SesExtToken and UserGUID, not RepId, so they
				// may be in any repository. Example: own token T with parent P updates the rows
				// whose SesExtToken is P, not T. "E" runs cursors 7 and 8 split by SesType, and
				// only 8 blanks SesRefreshToken.
				if (StringUtil.StrCmp(AV13SesSts, "E")==0)
				{
					/* Using cursor P00J19 */
					pr_default.execute(7, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(7);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
					n1030SesRefreshToken = false;
					/* Using cursor P00J110 */
					pr_default.execute(8, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(8);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
				}
				else
				{
					n1030SesRefreshToken = false;
					/* Using cursor P00J111 */
					pr_default.execute(9, new Object[] {AV9Now, AV13SesSts, AV11ParentToken, AV15UserGUID});
					pr_default.close(9);
					dsDefault.SmartCacheProvider.SetUpdated("Session") ;
				}
			}
			// The daughter updates get no commit of their own here; cleanup commits them.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==++-GAMEndSessionsByToken ====== END !!!");
			}
			cleanup();
		}

		/// <summary>
		/// Commits pending updates, then closes connections only when this instance created its own
		/// context, then calls ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gamendsessionsbytoken",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets the working fields and builds both providers. The second DataStoreProvider
		/// argument gives result buffers per cursor index, and only index 3 has any, matching
		/// getResults.
		/// </summary>
		public override void initialize( )
		{
			A94SesEndDate = (DateTime)(DateTime.MinValue);
			A82SesSts = "";
			AV11ParentToken = "";
			scmdbuf = "";
			P00J15_A286UserGUID = new string[] {""} ;
			P00J15_n286UserGUID = new bool[] {false} ;
			P00J15_A276SesToken = new string[] {""} ;
			P00J15_A1RepId = new int[1] ;
			A286UserGUID = "";
			A276SesToken = "";
			pr_gam = new DataStoreProvider(context, new gamendsessionsbytoken__gam(),
				new Object[][] {
				}
			);
			// The order of these buffer entries must follow getCursors, because execute(n) and
			// getResults(n) use the same index.
			pr_default = new DataStoreProvider(context, new gamendsessionsbytoken__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					P00J15_A286UserGUID, P00J15_n286UserGUID, P00J15_A276SesToken, P00J15_A1RepId
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					}
				}
			);
			// Clears the context error code before any cursor runs.
			context.Gx_err = 0;
		}

		/// <summary>
		/// These three flags hold only 0 or 1, recording whether the matching update cursor hit a
		/// row.
		/// </summary>
		private short AV20GXLvl14 ;
		private short AV21GXLvl23 ;
		private short AV22GXLvl39 ;
		private int AV12SessionRepId ;
		private int A1RepId ;
		private int AV10ParentRepId ;
		private string AV14Token ;
		private string AV16ParentTokenPar ;
		private string AV15UserGUID ;
		private string AV13SesSts ;
		private string A82SesSts ;
		private string AV11ParentToken ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string A276SesToken ;
		private DateTime AV9Now ;
		private DateTime A94SesEndDate ;
		private bool AV17EndSessionRelated ;
		private bool n1030SesRefreshToken ;
		private bool n286UserGUID ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00J15_A286UserGUID ;
		private bool[] P00J15_n286UserGUID ;
		private string[] P00J15_A276SesToken ;
		private int[] P00J15_A1RepId ;
		private IDataStoreProvider pr_gam ;
		private SdtCacheRepository AV8CacheRepository ;
	}

	/// <summary>
	/// Helper for the GAM store that defines no cursors; pr_gam is built from it with an empty
	/// buffer list.
	/// </summary>
	public class gamendsessionsbytoken__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Static, so every instance shares one definition array, which is built on first use.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def= new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "GAM" ;
		}

	}

	/// <summary>
	/// Maps cursor indexes to SQL text, parameter layouts and cursor kinds for pr_default.
	/// </summary>
	public class gamendsessionsbytoken__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Index 3 is the only query cursor; the others are updates whose outcome is seen
			// through getStatus.
			return new Cursor[] {
			new UpdateCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			,new ForEachCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			,new UpdateCursor(def[6])
			,new UpdateCursor(def[7])
			,new UpdateCursor(def[8])
			,new UpdateCursor(def[9]) };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00J12;
				 // Parameter order must match the Object[] passed to execute: end date, status,
				 // repository id, then token. The status is NVarChar of length 1, the token 120
				 // and the user GUID 40.
				 prmP00J12 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("AV14Token",GXType.NVarChar,120,0)
				};
				Object[] prmP00J13;
				 prmP00J13 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("AV14Token",GXType.NVarChar,120,0)
				};
				Object[] prmP00J14;
				 prmP00J14 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV12SessionRepId",GXType.Int32,9,0) ,
				new ParDef("AV14Token",GXType.NVarChar,120,0)
				};
				Object[] prmP00J15;
				 prmP00J15 = new Object[] {
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0) ,
				new ParDef("AV15UserGUID",GXType.NVarChar,40,0)
				};
				Object[] prmP00J16;
				 prmP00J16 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0)
				};
				Object[] prmP00J17;
				 prmP00J17 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0)
				};
				Object[] prmP00J18;
				 prmP00J18 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV10ParentRepId",GXType.Int32,9,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0)
				};
				Object[] prmP00J19;
				 prmP00J19 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0) ,
				new ParDef("AV15UserGUID",GXType.NVarChar,40,0)
				};
				Object[] prmP00J110;
				 prmP00J110 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0) ,
				new ParDef("AV15UserGUID",GXType.NVarChar,40,0)
				};
				Object[] prmP00J111;
				 prmP00J111 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("SesSts",GXType.NVarChar,1,0) ,
				new ParDef("AV11ParentToken",GXType.NVarChar,120,0) ,
				new ParDef("AV15UserGUID",GXType.NVarChar,40,0)
				};
				// Every update skips rows whose SesSts is already 'F' or 'R', so a repeat call
				// leaves those rows' end date and status as they are. Cursors 0 and 7 differ from
				// their siblings by not blanking SesRefreshToken.
				def= new CursorDef[] {
					new CursorDef("P00J12", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts  WHERE (RepId = :AV12SessionRepId and SesToken = ( :AV14Token)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J12)
					,new CursorDef("P00J13", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV12SessionRepId and SesToken = ( :AV14Token)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J13)
					,new CursorDef("P00J14", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV12SessionRepId and SesToken = ( :AV14Token)) AND (SesSts <> ( 'F') and SesSts <> ( 'R'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J14)
					,new CursorDef("P00J15", "SELECT UserGUID, SesToken, RepId FROM gam.Session WHERE (SesToken = ( :AV11ParentToken)) AND (UserGUID = ( :AV15UserGUID)) ORDER BY SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00J15,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00J16", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = ( :AV11ParentToken)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J16)
					,new CursorDef("P00J17", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = ( :AV11ParentToken)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J17)
					,new CursorDef("P00J18", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (RepId = :AV10ParentRepId and SesToken = ( :AV11ParentToken)) AND (SesSts <> ( 'F') and SesSts <> ( 'R'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J18)
					,new CursorDef("P00J19", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts  WHERE (SesExtToken = ( :AV11ParentToken) and UserGUID = ( :AV15UserGUID)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType = 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J19)
					,new CursorDef("P00J110", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (SesExtToken = ( :AV11ParentToken) and UserGUID = ( :AV15UserGUID)) AND (SesSts <> ( 'F') and SesSts <> ( 'R')) AND (SesType <> 3)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J110)
					,new CursorDef("P00J111", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts=:SesSts, SesRefreshToken=''  WHERE (SesExtToken = ( :AV11ParentToken) and UserGUID = ( :AV15UserGUID)) AND (SesSts <> ( 'F') and SesSts <> ( 'R'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00J111)
				};
			}
		}

		/// <summary>
		/// Only cursor 3 returns rows. Its columns are copied in SELECT order, with UserGUID read
		/// at length 40 and its null flag stored beside it, SesToken at 120, then RepId.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 120);
					((int[]) buf[3])[0] = rslt.getInt(3);
					return;
			}
		}

		/// <summary>
		/// Reports GAM as its store name, as the other helper does.
		/// </summary>
		public override String getDataStoreName( )
		{
			return "GAM" ;
		}

	}

}
