/*
 * Loads one role application permission record into an SdtRoleAppPrm, together with its list of
 * property rows. The record is identified by repository, role, application and application type
 * permission ids. execute and executeUdp run on the caller's thread, while executeSubmit fills a
 * new instance and queues it on the thread pool. initialize must run before executePrivate,
 * because it creates the row buffers and the data-store provider that fills them. executePrivate
 * opens the header cursor, takes its first row, walks the property cursor for that row, and closes
 * both cursors before cleanup.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;
using System.Security;
namespace GAM.API
{
	public class roleappprmloader : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain makes cleanup close the
		/// connections this instance opened.
		/// </summary>
		public roleappprmloader( )
		{
			 context = new GxContext();
			 DataStoreUtil.LoadDataStores( context);
			 dsDefault = context.GetDataStore("Default");
			 IsMain = true;
			 context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public roleappprmloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( int aP0_RepId ,
							 long aP1_RoleId ,
							 long aP2_AppId ,
							 long aP3_AppTypePrmId ,
							out SdtRoleAppPrm aP4_Gxm1roleappprm )
		{
			this.A1RepId = aP0_RepId;
			this.A2RoleId = aP1_RoleId;
			this.A131AppId = aP2_AppId;
			this.A169AppTypePrmId = aP3_AppTypePrmId;
			// A fresh record is created for each call, so when no row matches the caller gets this
			// empty record rather than null.
			this.Gxm1roleappprm = new SdtRoleAppPrm(context) ;
			initialize();
			executePrivate();
			aP4_Gxm1roleappprm=this.Gxm1roleappprm;
		}

		public SdtRoleAppPrm executeUdp( int aP0_RepId ,
										 long aP1_RoleId ,
										 long aP2_AppId ,
										 long aP3_AppTypePrmId )
		{
			execute(aP0_RepId, aP1_RoleId, aP2_AppId, aP3_AppTypePrmId, out aP4_Gxm1roleappprm);
			return Gxm1roleappprm ;
		}

		public void executeSubmit( int aP0_RepId ,
								   long aP1_RoleId ,
								   long aP2_AppId ,
								   long aP3_AppTypePrmId ,
								   out SdtRoleAppPrm aP4_Gxm1roleappprm )
		{
			roleappprmloader objroleappprmloader;
			objroleappprmloader = new roleappprmloader();
			objroleappprmloader.A1RepId = aP0_RepId;
			objroleappprmloader.A2RoleId = aP1_RoleId;
			objroleappprmloader.A131AppId = aP2_AppId;
			objroleappprmloader.A169AppTypePrmId = aP3_AppTypePrmId;
			objroleappprmloader.Gxm1roleappprm = new SdtRoleAppPrm(context) ;
			objroleappprmloader.context.SetSubmitInitialConfig(context);
			objroleappprmloader.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objroleappprmloader);
			aP4_Gxm1roleappprm=this.Gxm1roleappprm;
		}

		/// <summary>
		/// Runs on a thread-pool thread, where an exception has no caller to reach, so it is
		/// written to the event log instead.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((roleappprmloader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			/* Using cursor P000H2 */
			pr_default.execute(0, new Object[] {A1RepId, A2RoleId, A131AppId, A169AppTypePrmId});
			// The provider reports status 101 when the cursor has no more rows, so the loop ends
			// at once when nothing matches.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A315RoleAppPrmType = P000H2_A315RoleAppPrmType[0] ;
				A324RoleAppPrmInh = P000H2_A324RoleAppPrmInh[0] ;
				A545RoleAppPrmAllItems = P000H2_A545RoleAppPrmAllItems[0] ;
				// The key fields come from the input arguments, which the query already matched,
				// while the type, inherit and all-items values come from the row buffers.
				Gxm1roleappprm.gxTpr_Repid = A1RepId;
				Gxm1roleappprm.gxTpr_Roleid = A2RoleId;
				Gxm1roleappprm.gxTpr_Appid = A131AppId;
				Gxm1roleappprm.gxTpr_Apptypeprmid = A169AppTypePrmId;
				Gxm1roleappprm.gxTpr_Roleappprmtype = A315RoleAppPrmType;
				Gxm1roleappprm.gxTpr_Roleappprminh = A324RoleAppPrmInh;
				Gxm1roleappprm.gxTpr_Roleappprmallitems = A545RoleAppPrmAllItems;
				/* Using cursor P000H3 */
				pr_default.execute(1, new Object[] {A1RepId, A2RoleId, A131AppId, A169AppTypePrmId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A316RoleAppPrmPropId = P000H3_A316RoleAppPrmPropId[0] ;
					A318RoleAppPrmPropValue = P000H3_A318RoleAppPrmPropValue[0] ;
					A542RoleAppPrmPropCreDate = P000H3_A542RoleAppPrmPropCreDate[0] ;
					A543RoleAppPrmPropCreUser = P000H3_A543RoleAppPrmPropCreUser[0] ;
					A317RoleAppPrmPropUpdDate = P000H3_A317RoleAppPrmPropUpdDate[0] ;
					A544RoleAppPrmPropUpdUser = P000H3_A544RoleAppPrmPropUpdUser[0] ;
					// A new property object is created for each row and added to the record's
					// collection, then filled from the row buffers.
					Gxm2roleappprm_property = new SdtRoleAppPrm_Property(context);
					Gxm1roleappprm.gxTpr_Property.Add(Gxm2roleappprm_property, 0);
					Gxm2roleappprm_property.gxTpr_Roleappprmpropid = A316RoleAppPrmPropId;
					// The stored value is returned as it is in the table.
					Gxm2roleappprm_property.gxTpr_Roleappprmpropvalue = A318RoleAppPrmPropValue;
					Gxm2roleappprm_property.gxTpr_Roleappprmpropcredate = A542RoleAppPrmPropCreDate;
					Gxm2roleappprm_property.gxTpr_Roleappprmpropcreuser = A543RoleAppPrmPropCreUser;
					Gxm2roleappprm_property.gxTpr_Roleappprmpropupddate = A317RoleAppPrmPropUpdDate;
					Gxm2roleappprm_property.gxTpr_Roleappprmpropupduser = A544RoleAppPrmPropUpdUser;
					// Advances the buffers to the next property row; without this call the loop
					// would keep reading the same row.
					pr_default.readNext(1);
				}
				// The inner cursor is closed before the break so it is released even though the
				// outer loop stops after one row.
				pr_default.close(1);
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// Closed after the loop whether or not a row was found.
			pr_default.close(0);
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
			scmdbuf = "";
			// Each buffer holds one element because the provider writes the current row into index
			// 0.
			P000H2_A1RepId = new int[1] ;
			P000H2_A2RoleId = new long[1] ;
			P000H2_A131AppId = new long[1] ;
			P000H2_A169AppTypePrmId = new long[1] ;
			P000H2_A315RoleAppPrmType = new string[] {""} ;
			P000H2_A324RoleAppPrmInh = new bool[] {false} ;
			P000H2_A545RoleAppPrmAllItems = new bool[] {false} ;
			A315RoleAppPrmType = "";
			P000H3_A1RepId = new int[1] ;
			P000H3_A2RoleId = new long[1] ;
			P000H3_A131AppId = new long[1] ;
			P000H3_A169AppTypePrmId = new long[1] ;
			P000H3_A316RoleAppPrmPropId = new string[] {""} ;
			P000H3_A318RoleAppPrmPropValue = new string[] {""} ;
			P000H3_A542RoleAppPrmPropCreDate = new DateTime[] {DateTime.MinValue} ;
			P000H3_A543RoleAppPrmPropCreUser = new string[] {""} ;
			P000H3_A317RoleAppPrmPropUpdDate = new DateTime[] {DateTime.MinValue} ;
			P000H3_A544RoleAppPrmPropUpdUser = new string[] {""} ;
			A316RoleAppPrmPropId = "";
			A318RoleAppPrmPropValue = "";
			A542RoleAppPrmPropCreDate = DateTime.MinValue;
			A543RoleAppPrmPropCreUser = "";
			A317RoleAppPrmPropUpdDate = DateTime.MinValue;
			A544RoleAppPrmPropUpdUser = "";
			Gxm2roleappprm_property = new SdtRoleAppPrm_Property(context);
			// The buffer arrays are registered per cursor in column order, so cursor 0 fills the
			// P000H2 arrays and cursor 1 fills the P000H3 arrays. This order must match the cursor
			// definitions in roleappprmloader__default.
			pr_default = new DataStoreProvider(context, new roleappprmloader__default(),
				new Object[][] {
					new Object[] {
					P000H2_A1RepId, P000H2_A2RoleId, P000H2_A131AppId, P000H2_A169AppTypePrmId, P000H2_A315RoleAppPrmType, P000H2_A324RoleAppPrmInh, P000H2_A545RoleAppPrmAllItems
					}
					, new Object[] {
					P000H3_A1RepId, P000H3_A2RoleId, P000H3_A131AppId, P000H3_A169AppTypePrmId, P000H3_A316RoleAppPrmPropId, P000H3_A318RoleAppPrmPropValue, P000H3_A542RoleAppPrmPropCreDate, P000H3_A543RoleAppPrmPropCreUser, P000H3_A317RoleAppPrmPropUpdDate, P000H3_A544RoleAppPrmPropUpdUser
					}
				}
			);
			context.Gx_err = 0;
		}

		private int A1RepId ;
		private long A2RoleId ;
		private long A131AppId ;
		private long A169AppTypePrmId ;
		private String scmdbuf ;
		private String A315RoleAppPrmType ;
		private String A316RoleAppPrmPropId ;
		private DateTime A542RoleAppPrmPropCreDate ;
		private DateTime A317RoleAppPrmPropUpdDate ;
		private bool A324RoleAppPrmInh ;
		private bool A545RoleAppPrmAllItems ;
		private String A318RoleAppPrmPropValue ;
		private String A543RoleAppPrmPropCreUser ;
		private String A544RoleAppPrmPropUpdUser ;
		private IDataStoreProvider pr_default ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private int[] P000H2_A1RepId ;
		private long[] P000H2_A2RoleId ;
		private long[] P000H2_A131AppId ;
		private long[] P000H2_A169AppTypePrmId ;
		private String[] P000H2_A315RoleAppPrmType ;
		private bool[] P000H2_A324RoleAppPrmInh ;
		private bool[] P000H2_A545RoleAppPrmAllItems ;
		private int[] P000H3_A1RepId ;
		private long[] P000H3_A2RoleId ;
		private long[] P000H3_A131AppId ;
		private long[] P000H3_A169AppTypePrmId ;
		private String[] P000H3_A316RoleAppPrmPropId ;
		private String[] P000H3_A318RoleAppPrmPropValue ;
		private DateTime[] P000H3_A542RoleAppPrmPropCreDate ;
		private String[] P000H3_A543RoleAppPrmPropCreUser ;
		private DateTime[] P000H3_A317RoleAppPrmPropUpdDate ;
		private String[] P000H3_A544RoleAppPrmPropUpdUser ;
		private SdtRoleAppPrm aP4_Gxm1roleappprm ;
		private SdtRoleAppPrm Gxm1roleappprm ;
		private SdtRoleAppPrm_Property Gxm2roleappprm_property ;
	}

}
