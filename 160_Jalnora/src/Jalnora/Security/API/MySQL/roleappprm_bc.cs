/*
 * Acts as the silent transaction behind SdtRoleAppPrm. SetSDT binds the SDT in insert mode;
 * LoadKey or Load read a row into it and choose UPD or INS; Save writes according to the mode.
 * LoadKey, Save and Check clear the messages and AnyError first, and Errors and GetMessages report
 * what the last call left. Reads go through Read, which copies buffers filled by the statement
 * helper into the SDT; writes pass the SDT through Values. initialize must run before any read,
 * since it creates those buffers and the provider.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using usergetlogin = GAM.API.usergetlogin;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of a role's permission on an application ([RoleAppPrm] of this variant, SdtRoleAppPrm's transaction:
	/// the permission by its GUID and a token): loads a row by key into its SDT and saves the SDT back by its mode (INS, UPD, DLT),
	/// which this component keeps (the SDT holds none). An insert fills the creation date and user; every write stamps the update
	/// date and user.
	/// </summary>
	public class roleappprm_bc : GXHttpHandler, IGxSilentTrn
	{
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
			buf3 = new string[] {""};
			buf4 = new string[] {""};
			buf5 = new string[] {""};
			buf5b = new bool[] {false};
			buf6 = new DateTime[] {DateTime.MinValue};
			buf7 = new string[] {""};
			buf8 = new DateTime[] {DateTime.MinValue};
			buf9 = new string[] {""};
			Object[] row = new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf5b, buf6, buf7, buf8, buf9};
			// Statements 0 and 1 share one buffer set, so either read leaves the row in buf0 to
			// buf9 and buf5b in column order; writes 2 to 4 return nothing.
			pr_default = new DataStoreProvider(context, new roleappprm_bc__default(), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcRoleAppPrm = (SdtRoleAppPrm)sdt;
			// A newly bound SDT counts as a new row, so the first Save inserts unless LoadKey or
			// SetMode changes the mode.
			Gx_mode = "INS";
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
		}

		public string GetMode( )
		{
			return Gx_mode ;
		}

		Object[] Key( )
		{
			// Key order matches the statements' WHERE clause: repository, role, application,
			// permission GUID, token.
			return new Object[] {bcRoleAppPrm.gxTpr_Repid, bcRoleAppPrm.gxTpr_Roleid, bcRoleAppPrm.gxTpr_Appid, bcRoleAppPrm.gxTpr_Appprmguid, bcRoleAppPrm.gxTpr_Roleappprmtoken};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill )
		{
			pr_default.execute(cursor, key);
			bool found = pr_default.getStatus(cursor) != 101;
			// Status 103 means the row is locked: it counts as not found, with a lock message and
			// AnyError set.
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"RoleAppPrm"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			// With fill off, the read only tests whether the row exists, and the SDT keeps its own
			// values.
			if ( found && fill )
			{
				bcRoleAppPrm.gxTpr_Repid = buf0[0];
				bcRoleAppPrm.gxTpr_Roleid = buf1[0];
				bcRoleAppPrm.gxTpr_Appid = buf2[0];
				bcRoleAppPrm.gxTpr_Appprmguid = buf3[0];
				bcRoleAppPrm.gxTpr_Roleappprmtoken = buf4[0];
				bcRoleAppPrm.gxTpr_Roleappprmtype = buf5[0];
				bcRoleAppPrm.gxTpr_Roleappprminh = buf5b[0];
				bcRoleAppPrm.gxTpr_Roleappprmcredate = buf6[0];
				bcRoleAppPrm.gxTpr_Roleappprmcreuser = buf7[0];
				bcRoleAppPrm.gxTpr_Roleappprmupddate = buf8[0];
				bcRoleAppPrm.gxTpr_Roleappprmupduser = buf9[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// The casts need exact boxed types: an int for the repository, longs for role and
			// application, strings for GUID and token.
			bcRoleAppPrm.gxTpr_Repid = (int)obj[0];
			bcRoleAppPrm.gxTpr_Roleid = (long)obj[1];
			bcRoleAppPrm.gxTpr_Appid = (long)obj[2];
			bcRoleAppPrm.gxTpr_Appprmguid = (string)obj[3];
			bcRoleAppPrm.gxTpr_Roleappprmtoken = (string)obj[4];
			if ( Read(0, Key(), true) )
			{
				// Found: later Saves update this row. Not found: the mode becomes INS, so a
				// following Save inserts the key just set, even though an error is reported.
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
				// Delete goes by key without reading first; a key with no row gives no message.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
			else
			{
				// The FOR UPDATE read locks the row before the write. A lock failure has already
				// set AnyError, so only a plain miss adds the record-deleted message.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Every update restamps the update date and user; the creation fields are written
				// back as the SDT holds them.
				bcRoleAppPrm.gxTpr_Roleappprmupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcRoleAppPrm.gxTpr_Roleappprmupduser = new usergetlogin(context).executeUdp( );
				pr_default.execute(3, Values());
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
		}

		void Insert( )
		{
			// An existing key stops the insert with a duplicate-key message before any field is
			// stamped.
			if ( Read(0, Key(), false) )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
				return;
			}
			// Creation date and user are filled only when the SDT leaves them empty, so a caller
			// can supply its own.
			if ( bcRoleAppPrm.gxTpr_Roleappprmcredate == DateTime.MinValue )
			{
				bcRoleAppPrm.gxTpr_Roleappprmcredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcRoleAppPrm.gxTpr_Roleappprmcreuser)) )
			{
				bcRoleAppPrm.gxTpr_Roleappprmcreuser = new usergetlogin(context).executeUdp( );
			}
			bcRoleAppPrm.gxTpr_Roleappprmupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
			bcRoleAppPrm.gxTpr_Roleappprmupduser = new usergetlogin(context).executeUdp( );
			pr_default.execute(2, Values());
			// Status 1 from the insert is also reported as a duplicate key.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// After a successful insert the mode turns to UPD, so saving the same SDT again
				// updates the row.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
			}
			pr_default.close(2);
		}

		/// <summary>The values of a write: the row's columns, the key last.</summary>
		Object[] Values( )
		{
			return new Object[] {bcRoleAppPrm.gxTpr_Roleappprmtype, bcRoleAppPrm.gxTpr_Roleappprminh, bcRoleAppPrm.gxTpr_Roleappprmcredate, bcRoleAppPrm.gxTpr_Roleappprmcreuser, bcRoleAppPrm.gxTpr_Roleappprmupddate, bcRoleAppPrm.gxTpr_Roleappprmupduser, bcRoleAppPrm.gxTpr_Repid, bcRoleAppPrm.gxTpr_Roleid, bcRoleAppPrm.gxTpr_Appid, bcRoleAppPrm.gxTpr_Appprmguid, bcRoleAppPrm.gxTpr_Roleappprmtoken};
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bool found = Read(0, Key(), false);
			// The mode alone decides the check: INS with an existing row is a duplicate, and any
			// other mode with no row is a deleted record.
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
			// Rolls back whatever the check's read did under this component's name, so no lock or
			// change is kept.
			context.RollbackDataStores("roleappprm_bc");
		}

		public int Errors( )
		{
			// Any error count gives 1, whatever AnyError holds.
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
			// Only a standalone instance closes its connections; unlike the procedures, no
			// exitApplication follows.
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}

		GeneXus.Data.IGxDataStore dsDefault => context.GetDataStore("Default");
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtRoleAppPrm bcRoleAppPrm ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private string Gx_mode ;
		private long[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private string[] buf5 ;
		private bool[] buf5b ;
		private DateTime[] buf6 ;
		private string[] buf7 ;
		private DateTime[] buf8 ;
		private string[] buf9 ;
	}
}
