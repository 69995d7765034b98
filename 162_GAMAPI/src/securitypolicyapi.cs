/*
 * Performs an Insert, Update, Delete or Display of a security policy for the current repository.
 * It copies fields between the caller's policy structure and a business-component object, then
 * passes that object with a mode string to securitypolicybc. It first fetches the cached
 * repository and its connection, and a non-zero error code from that step ends the run. Update,
 * Delete and Display first load the stored policy by repository id and policy id in Display mode,
 * and act only if that load succeeded. Code 42 marks a failed business-component call and 48 an
 * unrecognised mode.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using GeneXus.Messaging;
using System.Xml.Serialization;
namespace GAM.API
{
	public class securitypolicyapi : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain set to true makes cleanup close
		/// the connections.
		/// </summary>
		public securitypolicyapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public securitypolicyapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The policy goes in and comes back by reference, which is how Display results reach the
		/// caller; the error object is fresh for each call.
		/// </summary>
		public void execute( string aP0_APIMode ,
                           ref SdtSecurityPolicySDT aP1_SecurityPolicy ,
                           out SdtErrorSDT aP2_Error )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14SecurityPolicy = aP1_SecurityPolicy;
			this.AV11Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_SecurityPolicy=this.AV14SecurityPolicy;
			aP2_Error=this.AV11Error;
		}

		public SdtErrorSDT executeUdp( string aP0_APIMode ,
                                     ref SdtSecurityPolicySDT aP1_SecurityPolicy )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14SecurityPolicy = aP1_SecurityPolicy;
			this.AV11Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_SecurityPolicy=this.AV14SecurityPolicy;
			aP2_Error=this.AV11Error;
			return AV11Error ;
		}

		public void executeSubmit( string aP0_APIMode ,
                                 ref SdtSecurityPolicySDT aP1_SecurityPolicy ,
                                 out SdtErrorSDT aP2_Error )
		{
			securitypolicyapi objsecuritypolicyapi;
			objsecuritypolicyapi = new securitypolicyapi();
			objsecuritypolicyapi.AV8APIMode = aP0_APIMode;
			objsecuritypolicyapi.AV14SecurityPolicy = aP1_SecurityPolicy;
			objsecuritypolicyapi.AV11Error = new SdtErrorSDT(context) ;
			objsecuritypolicyapi.context.SetSubmitInitialConfig(context);
			objsecuritypolicyapi.initialize();
			// The copy runs on a pool thread with its own context set up from this one; exceptions
			// there are written to the event log.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objsecuritypolicyapi);
			aP1_SecurityPolicy=this.AV14SecurityPolicy;
			aP2_Error=this.AV11Error;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((securitypolicyapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		protected void executePrivate( )
		{
			// AV11Error is replaced by this call's out value; any non-zero code returns at once
			// with that error and no policy work.
			new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV11Error) ;
			if ( ! (0==AV11Error.gxTpr_Code) )
			{
				cleanup();
				return  ;
			}
			// Modes are tested in the order Insert, Update, Delete, Display; anything else falls
			// to the last branch.
			if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
			{
				// Insert copies no id into the business component. The guid comes from the caller
				// unless it is empty after RTrim, in which case gamgenerateguid supplies one, so a
				// guid made only of trailing blanks also gets a new value.
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV14SecurityPolicy.gxTpr_Guid)) )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV15SecurityPolicyBC.gxTpr_Secpolguid = GXt_char1;
				}
				else
				{
					AV15SecurityPolicyBC.gxTpr_Secpolguid = AV14SecurityPolicy.gxTpr_Guid;
				}
				AV15SecurityPolicyBC.gxTpr_Secpolsestimeout = AV14SecurityPolicy.gxTpr_Sessiontimeout;
				AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd = AV14SecurityPolicy.gxTpr_Periodchangepassword;
				AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd = AV14SecurityPolicy.gxTpr_Minimumlengthpassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamocharnumpwd = AV14SecurityPolicy.gxTpr_Amountcharacternumericalpassword;
				AV15SecurityPolicyBC.gxTpr_Secpolamohispwd = AV14SecurityPolicy.gxTpr_Amounthistoricalpasswords;
				AV15SecurityPolicyBC.gxTpr_Secpoldsc = AV14SecurityPolicy.gxTpr_Description;
				GXt_char1 = "Insert";
				// GXt_char1 is passed by reference as the mode; AV13Return receives the success
				// flag that the final check reads.
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
			{
				// Loading in Display mode first keeps the stored guid and every field this branch
				// does not set. If the load fails, AV13Return stays false and the run ends with
				// code 42.
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					AV15SecurityPolicyBC.gxTpr_Secpolsestimeout = AV14SecurityPolicy.gxTpr_Sessiontimeout;
					AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd = AV14SecurityPolicy.gxTpr_Periodchangepassword;
					AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd = AV14SecurityPolicy.gxTpr_Minimumlengthpassword;
					AV15SecurityPolicyBC.gxTpr_Secpolamocharnumpwd = AV14SecurityPolicy.gxTpr_Amountcharacternumericalpassword;
					AV15SecurityPolicyBC.gxTpr_Secpolamohispwd = AV14SecurityPolicy.gxTpr_Amounthistoricalpasswords;
					AV15SecurityPolicyBC.gxTpr_Secpoldsc = AV14SecurityPolicy.gxTpr_Description;
					GXt_char1 = "Update";
					new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
			{
				// Delete also needs a successful Display load before it calls Delete on the loaded
				// object.
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					GXt_char1 = "Delete";
					new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
			{
				AV15SecurityPolicyBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15SecurityPolicyBC.gxTpr_Secpolid = AV14SecurityPolicy.gxTpr_Id;
				GXt_char1 = "Display";
				new securitypolicybc(context ).execute( ref  AV15SecurityPolicyBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					// Copies back twelve fields, including the created and updated dates and
					// users, which Insert and Update never take from the caller.
					AV14SecurityPolicy.gxTpr_Id = AV15SecurityPolicyBC.gxTpr_Secpolid;
					AV14SecurityPolicy.gxTpr_Guid = AV15SecurityPolicyBC.gxTpr_Secpolguid;
					AV14SecurityPolicy.gxTpr_Sessiontimeout = AV15SecurityPolicyBC.gxTpr_Secpolsestimeout;
					AV14SecurityPolicy.gxTpr_Periodchangepassword = AV15SecurityPolicyBC.gxTpr_Secpolperchgpwd;
					AV14SecurityPolicy.gxTpr_Minimumlengthpassword = AV15SecurityPolicyBC.gxTpr_Secpolminlenpwd;
					AV14SecurityPolicy.gxTpr_Amountcharacternumericalpassword = AV15SecurityPolicyBC.gxTpr_Secpolamocharnumpwd;
					AV14SecurityPolicy.gxTpr_Amounthistoricalpasswords = AV15SecurityPolicyBC.gxTpr_Secpolamohispwd;
					AV14SecurityPolicy.gxTpr_Description = AV15SecurityPolicyBC.gxTpr_Secpoldsc;
					AV14SecurityPolicy.gxTpr_Datecreated = AV15SecurityPolicyBC.gxTpr_Secpolcredate;
					AV14SecurityPolicy.gxTpr_Usercreated = AV15SecurityPolicyBC.gxTpr_Secpolcreuser;
					AV14SecurityPolicy.gxTpr_Dateupdated = AV15SecurityPolicyBC.gxTpr_Secpolupddate;
					AV14SecurityPolicy.gxTpr_Userupdated = AV15SecurityPolicyBC.gxTpr_Secpolupduser;
				}
			}
			else
			{
				// An unknown mode sets code 48. The message is taken from the first entry of
				// AV12Messages when that collection holds an entry at this point.
				AV11Error.gxTpr_Code = 48;
				if ( AV12Messages.Count > 0 )
				{
					AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
				}
				cleanup();
				return  ;
			}
			// AV13Return holds the result of the last securitypolicybc call in the branch taken,
			// so code 42 reports whichever load or action failed, with the first message's
			// description.
			if ( ! AV13Return )
			{
				AV11Error.gxTpr_Code = 42;
				AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
			}
			cleanup();
		}

		/// <summary>
		/// Runs on every exit path of executePrivate; connections close only for a standalone
		/// instance.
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

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Called at the start of each execute, so messages and business-component state from an
		/// earlier call on the same instance are not carried over.
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV15SecurityPolicyBC = new SdtSecurityPolicy(context);
			AV12Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		private string AV8APIMode ;
		/// <summary>
		/// Temporary reused for the generated guid and for each mode string passed by reference.
		/// </summary>
		private string GXt_char1 ;
		private bool AV13Return ;
		private SdtSecurityPolicySDT aP1_SecurityPolicy ;
		private SdtErrorSDT aP2_Error ;
		[GeneXus.Utils.ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV12Messages ;
		private SdtCacheConnectionCli AV9CacheConnectionCli ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtErrorSDT AV11Error ;
		private SdtSecurityPolicySDT AV14SecurityPolicy ;
		private SdtSecurityPolicy AV15SecurityPolicyBC ;
	}

}
