/*
 * Creates, updates, deletes or reads one authentication type in the current repository through the
 * repauttypebc business component, with the operation chosen by the APIMode string. Once the
 * cached repository is resolved, each mode fills the SdtRepAutType object from the caller's SDT
 * and calls repauttypebc with a mode word. Update and Delete first load the record with Display
 * and act only if that call succeeds. Display copies the loaded values back into the ref
 * parameter. A failed component call sets error code 42 with the first message, an unknown mode
 * sets code 48, and the __default helper holds the one DELETE cursor that Update uses.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GAM.API
{
	public class repositoryauthenticationtypeapi : GXProcedure
	{
		/// <summary>
		/// A standalone instance owns a new context and sets IsMain, so cleanup closes its
		/// connections.
		/// </summary>
		public repositoryauthenticationtypeapi( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context with IsMain false, so the caller's connections stay open
		/// after cleanup.
		/// </summary>
		public repositoryauthenticationtypeapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		/// <summary>
		/// The authentication type is passed by ref. In Display it brings the name in as the key
		/// and carries the loaded values out; the other modes only read it.
		/// </summary>
		public void execute( String aP0_APIMode ,
							 ref SdtRepositoryAuthenticationTypeSDT aP1_AuthenticationType ,
							 out SdtErrorSDT aP2_Error )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV15Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_AuthenticationType=this.AV9AuthenticationType;
			aP2_Error=this.AV15Error;
		}

		/// <summary>
		/// Does the same run as execute, but returns the error and passes the authentication type
		/// back through the ref parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( String aP0_APIMode ,
									   ref SdtRepositoryAuthenticationTypeSDT aP1_AuthenticationType )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV15Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_AuthenticationType=this.AV9AuthenticationType;
			aP2_Error=this.AV15Error;
			return AV15Error ;
		}

		/// <summary>
		/// Queues the run on a thread-pool worker with its own instance and context, and returns
		/// without waiting for it.
		/// </summary>
		public void executeSubmit( String aP0_APIMode ,
								   ref SdtRepositoryAuthenticationTypeSDT aP1_AuthenticationType ,
								   out SdtErrorSDT aP2_Error )
		{
			repositoryauthenticationtypeapi objrepositoryauthenticationtypeapi;
			objrepositoryauthenticationtypeapi = new repositoryauthenticationtypeapi();
			objrepositoryauthenticationtypeapi.AV8APIMode = aP0_APIMode;
			objrepositoryauthenticationtypeapi.AV9AuthenticationType = aP1_AuthenticationType;
			objrepositoryauthenticationtypeapi.AV15Error = new SdtErrorSDT(context) ;
			objrepositoryauthenticationtypeapi.context.SetSubmitInitialConfig(context);
			objrepositoryauthenticationtypeapi.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objrepositoryauthenticationtypeapi);
			aP1_AuthenticationType=this.AV9AuthenticationType;
			aP2_Error=this.AV15Error;
		}

		/// <summary>
		/// Thread-pool callback. An exception from the background run goes to the event log rather
		/// than ending the worker thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{

			try
			{
				((repositoryauthenticationtypeapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Every mode depends on the repository Id resolved here.
			new gamgetrepositoryconnection(context ).execute( out  AV14CacheRepository, out  AV13CacheConnectionCli, out  AV15Error) ;
			// A nonzero code from the connection step returns at once, before any mode is tried.
			if ( ! ( 0 == AV15Error.gxTpr_Code ) )
			{
				cleanup();
				return  ;
			}
			// Insert copies the repository Id and every field of the input, including each
			// property, into the business component and then makes a single Insert call.
			if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
			{
				AV10AuthenticationTypeBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
				AV10AuthenticationTypeBC.gxTpr_Repauttypename = AV9AuthenticationType.gxTpr_Name;
				AV10AuthenticationTypeBC.gxTpr_Repauttypeid = AV9AuthenticationType.gxTpr_Typeid;
				AV10AuthenticationTypeBC.gxTpr_Repauttypefun = AV9AuthenticationType.gxTpr_Functionid;
				AV10AuthenticationTypeBC.gxTpr_Repauttypeisena = AV9AuthenticationType.gxTpr_Isenable;
				AV10AuthenticationTypeBC.gxTpr_Repauttypedsc = AV9AuthenticationType.gxTpr_Description;
				AV22GXV1 = 1;
				// The Properties collection is 1-based. With Count 3, the loop reads items 1, 2
				// and 3 and stops when AV22GXV1 reaches 4.
				while ( AV22GXV1 <= AV9AuthenticationType.gxTpr_Properties.Count )
				{
					AV17Property = ((SdtRepositoryAuthenticationTypeSDT_Property)AV9AuthenticationType.gxTpr_Properties.Item(AV22GXV1));
					AV12AuthenticationTypePropertyBC = new SdtRepAutType_Properties(context);
					AV12AuthenticationTypePropertyBC.gxTpr_Repauttypepropid = AV17Property.gxTpr_Id;
					AV12AuthenticationTypePropertyBC.gxTpr_Repauttypepropvalue = AV17Property.gxTpr_Value;
					AV10AuthenticationTypeBC.gxTpr_Property.Add(AV12AuthenticationTypePropertyBC, 0);
					AV22GXV1 = (int)(AV22GXV1+1);
				}
				// GXt_char1 is passed by ref, so it is set again before every repauttypebc call
				// rather than relied on to still hold the previous mode.
				GXt_char1 = "Insert";
				new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
			}
			else
			{
				// Update identifies the record by repository Id and name. Display loads it, and
				// only when that returns true are the old properties replaced and the Update
				// issued.
				if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
				{
					AV10AuthenticationTypeBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
					AV10AuthenticationTypeBC.gxTpr_Repauttypename = AV9AuthenticationType.gxTpr_Name;
					GXt_char1 = "Display";
					new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
					if ( AV18Return )
					{
						/* Using cursor P003T2 */
						pr_default.execute(0, new Object[] {AV14CacheRepository.gxTpr_Id, AV9AuthenticationType.gxTpr_Name});
						// Cursor 0 has just deleted every RepAutTypeProp row for this repository
						// Id and name. Closing it and flagging that table in the smart cache keeps
						// later reads from serving the removed properties.
						pr_default.close(0);
						dsDefault.SmartCacheProvider.SetUpdated("RepAutTypeProp") ;
						AV10AuthenticationTypeBC.gxTpr_Repauttypeid = AV9AuthenticationType.gxTpr_Typeid;
						AV10AuthenticationTypeBC.gxTpr_Repauttypefun = AV9AuthenticationType.gxTpr_Functionid;
						AV10AuthenticationTypeBC.gxTpr_Repauttypeisena = AV9AuthenticationType.gxTpr_Isenable;
						AV10AuthenticationTypeBC.gxTpr_Repauttypedsc = AV9AuthenticationType.gxTpr_Description;
						// Clearing the component's property list drops what Display loaded, so
						// only the input properties are written back by the Update.
						AV10AuthenticationTypeBC.gxTpr_Property.Clear();
						AV24GXV2 = 1;
						while ( AV24GXV2 <= AV9AuthenticationType.gxTpr_Properties.Count )
						{
							AV17Property = ((SdtRepositoryAuthenticationTypeSDT_Property)AV9AuthenticationType.gxTpr_Properties.Item(AV24GXV2));
							AV12AuthenticationTypePropertyBC = new SdtRepAutType_Properties(context);
							AV12AuthenticationTypePropertyBC.gxTpr_Repauttypepropid = AV17Property.gxTpr_Id;
							AV12AuthenticationTypePropertyBC.gxTpr_Repauttypepropvalue = AV17Property.gxTpr_Value;
							AV10AuthenticationTypeBC.gxTpr_Property.Add(AV12AuthenticationTypePropertyBC, 0);
							AV24GXV2 = (int)(AV24GXV2+1);
						}
						GXt_char1 = "Update";
						new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
					}
				}
				else
				{
					// Delete first loads the record; the Delete call is made only when Display
					// finds it.
					if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
					{
						AV10AuthenticationTypeBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
						AV10AuthenticationTypeBC.gxTpr_Repauttypename = AV9AuthenticationType.gxTpr_Name;
						GXt_char1 = "Display";
						new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
						if ( AV18Return )
						{
							GXt_char1 = "Delete";
							new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
						}
					}
					else
					{
						// Display loads by repository Id and name. On success it copies the type,
						// function, enabled flag, description, properties and audit fields into
						// the caller's SDT.
						if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
						{
							AV10AuthenticationTypeBC.gxTpr_Repid = AV14CacheRepository.gxTpr_Id;
							AV10AuthenticationTypeBC.gxTpr_Repauttypename = AV9AuthenticationType.gxTpr_Name;
							GXt_char1 = "Display";
							new repauttypebc(context ).execute( ref  AV10AuthenticationTypeBC, ref  GXt_char1, ref  AV16Messages, out  AV18Return) ;
							if ( AV18Return )
							{
								AV9AuthenticationType.gxTpr_Typeid = AV10AuthenticationTypeBC.gxTpr_Repauttypeid;
								AV9AuthenticationType.gxTpr_Functionid = AV10AuthenticationTypeBC.gxTpr_Repauttypefun;
								AV9AuthenticationType.gxTpr_Isenable = AV10AuthenticationTypeBC.gxTpr_Repauttypeisena;
								AV9AuthenticationType.gxTpr_Description = AV10AuthenticationTypeBC.gxTpr_Repauttypedsc;
								AV25GXV3 = 1;
								while ( AV25GXV3 <= AV10AuthenticationTypeBC.gxTpr_Property.Count )
								{
									AV19PropertyBC = ((SdtRepAutType_Properties)AV10AuthenticationTypeBC.gxTpr_Property.Item(AV25GXV3));
									AV11AuthenticationTypeProperty = new SdtRepositoryAuthenticationTypeSDT_Property(context);
									AV11AuthenticationTypeProperty.gxTpr_Id = AV19PropertyBC.gxTpr_Repauttypepropid;
									AV11AuthenticationTypeProperty.gxTpr_Value = AV19PropertyBC.gxTpr_Repauttypepropvalue;
									// Loaded properties are appended to the caller's Properties
									// collection, which is not cleared first.
									AV9AuthenticationType.gxTpr_Properties.Add(AV11AuthenticationTypeProperty, 0);
									AV25GXV3 = (int)(AV25GXV3+1);
								}
								AV9AuthenticationType.gxTpr_Datecreated = AV10AuthenticationTypeBC.gxTpr_Repauttypecredate;
								AV9AuthenticationType.gxTpr_Usercreated = AV10AuthenticationTypeBC.gxTpr_Repauttypecreuser;
								AV9AuthenticationType.gxTpr_Dateupdated = AV10AuthenticationTypeBC.gxTpr_Repauttypeupddate;
								AV9AuthenticationType.gxTpr_Userupdated = AV10AuthenticationTypeBC.gxTpr_Repauttypeupduser;
							}
						}
						else
						{
							// An unrecognised mode sets code 48 and copies a message only if the
							// collection has an entry. It returns before the generic check below.
							AV15Error.gxTpr_Code = 48;
							if ( AV16Messages.Count > 0 )
							{
								AV15Error.gxTpr_Message = ((SdtMessages_Message)AV16Messages.Item(1)).gxTpr_Description;
							}
							cleanup();
							return  ;
						}
					}
				}
			}
			// AV18Return holds the result of the last component call. In Update and Delete, a
			// failed Display also lands here, with code 42 and the description of message 1.
			if ( ! AV18Return )
			{
				AV15Error.gxTpr_Code = 42;
				AV15Error.gxTpr_Message = ((SdtMessages_Message)AV16Messages.Item(1)).gxTpr_Description;
			}
			cleanup();
		}

		/// <summary>
		/// Closes open cursors, closes connections only for a standalone instance, then calls
		/// exitApplication.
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

		/// <summary>
		/// Creates fresh component, property and message objects for each run. The provider is
		/// built with no result buffers because its only cursor is a DELETE.
		/// </summary>
		public override void initialize( )
		{
			AV14CacheRepository = new SdtCacheRepository(context);
			AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV10AuthenticationTypeBC = new SdtRepAutType(context);
			AV17Property = new SdtRepositoryAuthenticationTypeSDT_Property(context);
			AV12AuthenticationTypePropertyBC = new SdtRepAutType_Properties(context);
			AV16Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			GXt_char1 = "";
			AV19PropertyBC = new SdtRepAutType_Properties(context);
			AV11AuthenticationTypeProperty = new SdtRepositoryAuthenticationTypeSDT_Property(context);
			pr_default = new DataStoreProvider(context, new repositoryauthenticationtypeapi__default(),
			new Object[][] {
				new Object[0] {
				}
			}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// 1-based counters for the three property loops.
		/// </summary>
		private int AV22GXV1 ;
		private int AV24GXV2 ;
		private int AV25GXV3 ;
		private String AV8APIMode ;
		/// <summary>
		/// Mode word passed by ref to repauttypebc.
		/// </summary>
		private String GXt_char1 ;
		/// <summary>
		/// Result of the most recent repauttypebc call; it decides whether the code 42 error is
		/// set.
		/// </summary>
		private bool AV18Return ;
		private IGxDataStore dsDefault ;
		private SdtRepositoryAuthenticationTypeSDT aP1_AuthenticationType ;
		private IDataStoreProvider pr_default ;
		private SdtErrorSDT aP2_Error ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV16Messages ;
		private SdtRepositoryAuthenticationTypeSDT AV9AuthenticationType ;
		private SdtRepositoryAuthenticationTypeSDT_Property AV17Property ;
		private SdtRepositoryAuthenticationTypeSDT_Property AV11AuthenticationTypeProperty ;
		private SdtRepAutType AV10AuthenticationTypeBC ;
		private SdtRepAutType_Properties AV12AuthenticationTypePropertyBC ;
		private SdtRepAutType_Properties AV19PropertyBC ;
		private SdtCacheConnectionCli AV13CacheConnectionCli ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtErrorSDT AV15Error ;
	}

	/// <summary>
	/// Cursor definitions for this procedure: a single update cursor that deletes property rows.
	/// </summary>
	public class repositoryauthenticationtypeapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// Built on the first getCursors call and then shared by every instance through the static
		/// field.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP003T2 ;
				// The repository Id is an int of size 9 and the name a char of size 60, matching
				// the two @ parameters in order.
				prmP003T2 = new Object[] {
				new Object[] {"@AV14CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV9AuthenticationType__Name",SqlDbType.Char,60,0}
				} ;
				def= new CursorDef[] {
					new CursorDef("P003T2", "DELETE FROM [RepAutTypeProp]  WHERE [RepId] = @AV14CacheRepository__Id and [RepAutTypeName] = @AV9AuthenticationType__Name", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003T2)
				};
			}
		}

		/// <summary>
		/// There is nothing to read, because the DELETE cursor returns no rows.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		/// <summary>
		/// Binds cursor 0 in order, with parms[0] as the repository Id int and parms[1] as the name
		/// string, matching the execute call in the Update branch.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (String)parms[1]);
					return;
			}
		}
	}

}
