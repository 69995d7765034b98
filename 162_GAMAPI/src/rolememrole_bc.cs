/*
 * Keeps one SdtRoleMemRole in step with its [RoleMemRole] row, keyed by repository, parent role
 * and child role. initialize must run before any other call, because it creates the message list
 * and the seven one-slot buffers that both reads share. SetSDT attaches the SDT, LoadKey or Load
 * read the row and set the mode, Save inserts, updates or deletes by that mode, and Check only
 * tests the key and then rolls back. Each public call clears AnyError and the messages first, so
 * Errors and GetMessages describe only the last call.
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
	/// The business component of a role's membership in a parent role ([RoleMemRole]): loads a row by key into its SDT and saves the SDT
	/// back by its mode (INS, UPD, DLT). An insert fills the creation date and user, a blank GUID.
	/// </summary>
	public class rolememrole_bc : GXHttpHandler, IGxSilentTrn
	{
		public rolememrole_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public rolememrole_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new int[] {0};
			buf1 = new int[] {0};
			buf2 = new int[] {0};
			buf3 = new DateTime[] {DateTime.MinValue};
			buf4 = new string[] {""};
			buf5 = new DateTime[] {DateTime.MinValue};
			buf6 = new string[] {""};
			// The provider gets one buffer list per statement, in cursor order. Reads 0 and 1
			// write into the same seven arrays, so a later read overwrites an earlier one. The
			// three write statements fetch nothing.
			pr_default = new DataStoreProvider(context, new rolememrole_bc__default(), new Object[][] {new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6}, new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6}, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcRoleMemRole = (SdtRoleMemRole)sdt;
			// An SDT with no mode is treated as a new row.
			if ( String.IsNullOrEmpty(bcRoleMemRole.gxTpr_Mode) )
			{
				bcRoleMemRole.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcRoleMemRole.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcRoleMemRole.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The order repository, parent role, child role matches the WHERE of statements 0, 1,
			// 3 and 4 and the first three INSERT columns.
			return new Object[] {bcRoleMemRole.gxTpr_Repid, bcRoleMemRole.gxTpr_Rolememroleparroleid, bcRoleMemRole.gxTpr_Rolememrolechlroleid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill = true )
		{
			pr_default.execute(cursor, key);
			// Status 101 means no row. Status 103 is reported as a locked record, sets AnyError
			// and also counts as not found.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"RoleMemRole"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcRoleMemRole.gxTpr_Repid = buf0[0];
				bcRoleMemRole.gxTpr_Rolememroleparroleid = buf1[0];
				bcRoleMemRole.gxTpr_Rolememrolechlroleid = buf2[0];
				bcRoleMemRole.gxTpr_Rolememrolecredate = buf3[0];
				bcRoleMemRole.gxTpr_Rolememrolecreuser = buf4[0];
				bcRoleMemRole.gxTpr_Rolememroleupddate = buf5[0];
				bcRoleMemRole.gxTpr_Rolememroleupduser = buf6[0];
			}
			// Closed on every path, so the same cursor can run again on the next call.
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// The casts unbox to int, so obj must hold boxed ints; a boxed long would throw.
			bcRoleMemRole.gxTpr_Repid = (int)obj[0];
			bcRoleMemRole.gxTpr_Rolememroleparroleid = (int)obj[1];
			bcRoleMemRole.gxTpr_Rolememrolechlroleid = (int)obj[2];
			if ( Read(0, Key()) )
			{
				SetMode("UPD");
			}
			else
			{
				SetMode("INS");
				// A missing key leaves the mode at INS but still counts as an error, so Errors
				// returns 1 after loading an absent row.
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
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("RoleMemRole");
			}
			else
			{
				// The update first runs read 1, which takes an update lock. fill is false so the
				// caller's edited values in the SDT are kept. If that read failed on a lock,
				// AnyError is already 1 and the lock message is kept instead of the deleted-record
				// one.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Only the update stamp is refreshed here; the creation date and user are written
				// back from the SDT as they are.
				bcRoleMemRole.gxTpr_Rolememroleupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcRoleMemRole.gxTpr_Rolememroleupduser = new usergetlogin(context).executeUdp( );
				pr_default.execute(3, new Object[] {bcRoleMemRole.gxTpr_Rolememrolecredate, bcRoleMemRole.gxTpr_Rolememrolecreuser, bcRoleMemRole.gxTpr_Rolememroleupddate, bcRoleMemRole.gxTpr_Rolememroleupduser, bcRoleMemRole.gxTpr_Repid, bcRoleMemRole.gxTpr_Rolememroleparroleid, bcRoleMemRole.gxTpr_Rolememrolechlroleid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("RoleMemRole");
			}
		}

		void Insert( )
		{
			// DateTime.MinValue counts as unset, so a creation date or user already supplied by
			// the caller is kept.
			if ( bcRoleMemRole.gxTpr_Rolememrolecredate == DateTime.MinValue )
			{
				bcRoleMemRole.gxTpr_Rolememrolecredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcRoleMemRole.gxTpr_Rolememrolecreuser)) )
			{
				bcRoleMemRole.gxTpr_Rolememrolecreuser = new usergetlogin(context).executeUdp( );
			}
			pr_default.execute(2, new Object[] {bcRoleMemRole.gxTpr_Repid, bcRoleMemRole.gxTpr_Rolememroleparroleid, bcRoleMemRole.gxTpr_Rolememrolechlroleid, bcRoleMemRole.gxTpr_Rolememrolecredate, bcRoleMemRole.gxTpr_Rolememrolecreuser, bcRoleMemRole.gxTpr_Rolememroleupddate, bcRoleMemRole.gxTpr_Rolememroleupduser});
			// Status 1 from the insert is reported as a duplicate key, and the mode stays INS so
			// the save can be tried again with another key.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// After a successful insert the SDT is in UPD mode, so a second Save updates the
				// row rather than inserting it again.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("RoleMemRole");
			}
			pr_default.close(2);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bool found = Read(0, Key(), false);
			// Check uses the unlocked read 0 and compares the result with the mode: an existing
			// row in INS mode, or a missing row in any other mode, is an error.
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
			// The rollback runs whether or not an error was found.
			context.RollbackDataStores("rolememrole_bc");
		}

		public int Errors( )
		{
			// Collapses AnyError to 0 or 1.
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
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtRoleMemRole bcRoleMemRole ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private int[] buf1 ;
		private int[] buf2 ;
		private DateTime[] buf3 ;
		private string[] buf4 ;
		private DateTime[] buf5 ;
		private string[] buf6 ;
	}
}
