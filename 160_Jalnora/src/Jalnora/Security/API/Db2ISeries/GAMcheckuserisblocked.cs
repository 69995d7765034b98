/*
 * Decides whether a user flagged as blocked is still blocked. The flag passes in and back by
 * reference, and any errors come back as a collection. If the flag arrives false, nothing changes
 * and no error is added. If it is true and no last-block date is set (DateTime.MinValue), error 10
 * is added. Otherwise the block is lifted only when the cached repository has a positive unblock
 * timeout and the last-block date plus 60 times that timeout is already in the past; in every
 * other case error 10 is added and the flag stays true.
 */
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
	public class gamcheckuserisblocked : GXProcedure
	{
		public gamcheckuserisblocked( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamcheckuserisblocked( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 DateTime aP1_UserBlkLastDate ,
							 ref bool aP2_UserIsBlk ,
							 out IGxCollection aP3_Errors )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			// The incoming flag is the starting state; executePrivate can only change it from true
			// to false.
			this.AV9UserIsBlk = aP2_UserIsBlk;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 DateTime aP1_UserBlkLastDate ,
										 ref bool aP2_UserIsBlk )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			this.AV9UserIsBlk = aP2_UserIsBlk;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   DateTime aP1_UserBlkLastDate ,
								   ref bool aP2_UserIsBlk ,
								   out IGxCollection aP3_Errors )
		{
			gamcheckuserisblocked objgamcheckuserisblocked;
			objgamcheckuserisblocked = new gamcheckuserisblocked();
			objgamcheckuserisblocked.AV12CacheRepository = aP0_CacheRepository;
			objgamcheckuserisblocked.AV8UserBlkLastDate = aP1_UserBlkLastDate;
			objgamcheckuserisblocked.AV9UserIsBlk = aP2_UserIsBlk;
			objgamcheckuserisblocked.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			objgamcheckuserisblocked.context.SetSubmitInitialConfig(context);
			objgamcheckuserisblocked.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamcheckuserisblocked);
			aP2_UserIsBlk=this.AV9UserIsBlk;
			aP3_Errors=this.AV11Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamcheckuserisblocked)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			if ( AV9UserIsBlk )
			{
				// A block with no recorded date cannot expire, so the user stays blocked and error
				// 10 is reported.
				if ( DateTime.MinValue == AV8UserBlkLastDate )
				{
					AV10Error = new SdtErrorSDT(context);
					AV10Error.gxTpr_Code = 10;
					AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
					AV11Errors.Add(AV10Error, 0);
				}
				else
				{
					// A timeout of 0 or less never unblocks. With a timeout of 15, 60*15 = 900 is
					// added to the last-block date by TAdd. The flag clears only if that sum is
					// strictly earlier than the context's current time.
					if ( ( AV12CacheRepository.gxTpr_Gamunblockusertimeout > 0 ) && ( DateTimeUtil.TAdd( AV8UserBlkLastDate, 60*(AV12CacheRepository.gxTpr_Gamunblockusertimeout)) < DateTimeUtil.Now( context)) )
					{
						AV9UserIsBlk = false;
					}
					else
					{
						// A block that has not yet expired reports the same error code 10 as a
						// block with no date.
						AV10Error = new SdtErrorSDT(context);
						AV10Error.gxTpr_Code = 10;
						AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
						AV11Errors.Add(AV10Error, 0);
					}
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
			// Gives AV10Error a starting object; each error path replaces it with a new one before
			// adding it to the collection.
			AV10Error = new SdtErrorSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private DateTime AV8UserBlkLastDate ;
		private bool AV9UserIsBlk ;
		private bool aP2_UserIsBlk ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV11Errors ;
		private SdtErrorSDT AV10Error ;
		private SdtCacheRepository AV12CacheRepository ;
	}

}
