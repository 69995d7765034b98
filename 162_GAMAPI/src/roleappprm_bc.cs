/*
 * Loads, inserts, updates, deletes and checks one [RoleAppPrm] row through the SdtRoleAppPrm held
 * in bcRoleAppPrm, using the statements of roleappprm_bc__default by cursor number. The row is
 * keyed by RepId, RoleId, AppId and AppTypePrmId. The caller supplies all four, because Insert
 * generates no id. SetSDT must come first and initialize must have run. After that the SDT's mode
 * chooses insert, delete or update in Save, and a found load or a successful insert leaves the
 * mode at UPD. LoadKey, Save and Check reset AnyError and the message list, so these reflect only
 * the latest of those calls.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The business component of a role's permission on an application ([RoleAppPrm]): loads a row by key into its SDT and saves the SDT
	/// back by its mode (INS, UPD, DLT). An insert fills the creation date and user, a blank GUID.
	/// </summary>
	public class roleappprm_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Owns a new context, so cleanup closes its connections. An instance built with a
		/// passed-in context leaves them open.
		/// </summary>
		public roleappprm_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public roleappprm_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new int[] {0};
			buf1 = new long[] {0};
			buf2 = new long[] {0};
			buf3 = new long[] {0};
			buf4 = new string[] {""};
			buf5 = new bool[] {false};
			buf6 = new bool[] {false};
			buf7 = new DateTime[] {DateTime.MinValue};
			buf8 = new string[] {""};
			buf9 = new DateTime[] {DateTime.MinValue};
			buf10 = new string[] {""};
			// Cursors 0 and 1 fill the same eleven one-element buffers, in SELECT column order.
			// Cursors 2 to 4 have empty buffer sets because they return no row.
			pr_default = new DataStoreProvider(context, new roleappprm_bc__default(), new Object[][] {new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9, buf10}, new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9, buf10}, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			// Throws if the SDT is not an SdtRoleAppPrm, and ignores sdtToBc. An empty mode is
			// treated as INS.
			bcRoleAppPrm = (SdtRoleAppPrm)sdt;
			if ( String.IsNullOrEmpty(bcRoleAppPrm.gxTpr_Mode) )
			{
				bcRoleAppPrm.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcRoleAppPrm.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcRoleAppPrm.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The four key values are bound in this order by the WHERE clauses of cursors 0, 1 and
			// 4.
			return new Object[] {bcRoleAppPrm.gxTpr_Repid, bcRoleAppPrm.gxTpr_Roleid, bcRoleAppPrm.gxTpr_Appid, bcRoleAppPrm.gxTpr_Apptypeprmid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill = true )
		{
			pr_default.execute(cursor, key);
			// Status 101 means no row. Status 103 records a lock error and forces false.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"RoleAppPrm"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcRoleAppPrm.gxTpr_Repid = buf0[0];
				bcRoleAppPrm.gxTpr_Roleid = buf1[0];
				bcRoleAppPrm.gxTpr_Appid = buf2[0];
				bcRoleAppPrm.gxTpr_Apptypeprmid = buf3[0];
				bcRoleAppPrm.gxTpr_Roleappprmtype = buf4[0];
				bcRoleAppPrm.gxTpr_Roleappprminh = buf5[0];
				bcRoleAppPrm.gxTpr_Roleappprmallitems = buf6[0];
				bcRoleAppPrm.gxTpr_Roleappprmcredate = buf7[0];
				bcRoleAppPrm.gxTpr_Roleappprmcreuser = buf8[0];
				bcRoleAppPrm.gxTpr_Roleappprmupddate = buf9[0];
				bcRoleAppPrm.gxTpr_Roleappprmupduser = buf10[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// The unboxing casts expect an int followed by three longs, exactly as Key builds
			// them. Any other boxed type throws.
			bcRoleAppPrm.gxTpr_Repid = (int)obj[0];
			bcRoleAppPrm.gxTpr_Roleid = (long)obj[1];
			bcRoleAppPrm.gxTpr_Appid = (long)obj[2];
			bcRoleAppPrm.gxTpr_Apptypeprmid = (long)obj[3];
			// When the row is found, all eleven SDT fields are replaced from the buffers and the
			// mode becomes UPD. Otherwise the four key fields stay as given, the mode becomes INS
			// and an error is reported.
			if ( Read(0, Key()) )
			{
				SetMode("UPD");
			}
			else
			{
				SetMode("INS");
				LclMsgLst.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
				AnyError = 1;
			}
		}

		public void Load( )
		{
			LoadKey(Key());
		}

		public void ReloadFromSDT( )
		{
		}

		public void Save( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			string mode = GetMode();
			if ( StringUtil.StrCmp(mode, "INS") == 0 )
			{
				Insert();
			}
			else if ( StringUtil.StrCmp(mode, "DLT") == 0 )
			{
				// Deletes by the four-part key without reading it first.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
			else
			{
				// Cursor 1 selects the row WITH (UPDLOCK). fill is false so the caller's edits in
				// the SDT survive until the update.
				if ( ! Read(1, Key(), false) )
				{
					// Avoids adding a second message after a lock error.
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// The update time and user are always overwritten. The creation fields are written
				// back from the SDT unchanged.
				bcRoleAppPrm.gxTpr_Roleappprmupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcRoleAppPrm.gxTpr_Roleappprmupduser = new usergetlogin(context).executeUdp( );
				// Eleven values: the seven SET columns first, then the four key columns, matching
				// the placeholder order of cursor 3.
				pr_default.execute(3, new Object[] {bcRoleAppPrm.gxTpr_Roleappprmtype, bcRoleAppPrm.gxTpr_Roleappprminh, bcRoleAppPrm.gxTpr_Roleappprmallitems, bcRoleAppPrm.gxTpr_Roleappprmcredate, bcRoleAppPrm.gxTpr_Roleappprmcreuser, bcRoleAppPrm.gxTpr_Roleappprmupddate, bcRoleAppPrm.gxTpr_Roleappprmupduser, bcRoleAppPrm.gxTpr_Repid, bcRoleAppPrm.gxTpr_Roleid, bcRoleAppPrm.gxTpr_Appid, bcRoleAppPrm.gxTpr_Apptypeprmid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
		}

		void Insert( )
		{
			// Only the creation date and user are defaulted, and only when they are still at
			// DateTime.MinValue or blank. The key and other fields go in as the caller set them.
			if ( bcRoleAppPrm.gxTpr_Roleappprmcredate == DateTime.MinValue )
			{
				bcRoleAppPrm.gxTpr_Roleappprmcredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcRoleAppPrm.gxTpr_Roleappprmcreuser)) )
			{
				bcRoleAppPrm.gxTpr_Roleappprmcreuser = new usergetlogin(context).executeUdp( );
			}
			pr_default.execute(2, new Object[] {bcRoleAppPrm.gxTpr_Repid, bcRoleAppPrm.gxTpr_Roleid, bcRoleAppPrm.gxTpr_Appid, bcRoleAppPrm.gxTpr_Apptypeprmid, bcRoleAppPrm.gxTpr_Roleappprmtype, bcRoleAppPrm.gxTpr_Roleappprminh, bcRoleAppPrm.gxTpr_Roleappprmallitems, bcRoleAppPrm.gxTpr_Roleappprmcredate, bcRoleAppPrm.gxTpr_Roleappprmcreuser, bcRoleAppPrm.gxTpr_Roleappprmupddate, bcRoleAppPrm.gxTpr_Roleappprmupduser});
			// A status of 1 from the insert is reported as a duplicate key, and the mode stays INS
			// so the caller can change the key and retry.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// After a successful insert, later Saves update this row.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
			pr_default.close(2);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// Reads without filling, so the SDT is not touched. An existing row under INS, or a
			// missing row under UPD or DLT, each adds one error.
			bool found = Read(0, Key(), false);
			if ( found && StringUtil.StrCmp(GetMode(), "INS") == 0 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else if ( ! found && StringUtil.StrCmp(GetMode(), "INS") != 0 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
				AnyError = 1;
			}
			context.RollbackDataStores("roleappprm_bc");
		}

		public int Errors( )
		{
			return AnyError == 0 ? 0 : 1 ;
		}

		public msglist GetMessages( )
		{
			return LclMsgLst ;
		}

		public GxContentInfo GetContentInfo( )
		{
			return null;
		}

		public bool Reindex( )
		{
			return true ;
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		GeneXus.Data.IGxDataStore dsDefault => context.GetDataStore("Default");
		/// <summary>
		/// Becomes 1 on any failure in the current call; Errors reduces it to 0 or 1.
		/// </summary>
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtRoleAppPrm bcRoleAppPrm ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private long[] buf2 ;
		private long[] buf3 ;
		private string[] buf4 ;
		private bool[] buf5 ;
		private bool[] buf6 ;
		private DateTime[] buf7 ;
		private string[] buf8 ;
		private DateTime[] buf9 ;
		private string[] buf10 ;
	}
}
