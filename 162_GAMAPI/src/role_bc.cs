/*
 * Loads, inserts, updates, deletes and checks one [Role] row through the SdtRole held in bcRole.
 * It runs the statements of role_bc__default by cursor number. SetSDT must come first, because
 * every other method reads or writes bcRole, and initialize must have run, because it creates the
 * message list and the buffers. The SDT's mode string drives Save: INS inserts, DLT deletes and
 * any other value updates. A found load or a successful insert leaves the mode at UPD. LoadKey,
 * Save and Check clear AnyError and the message list first, so Errors and GetMessages describe
 * only the latest of those calls.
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
	/// The business component of a role ([Role]): loads a row by key into its SDT and saves the SDT
	/// back by its mode (INS, UPD, DLT). An insert fills the creation date and user, a blank GUID and a new id (from the "Role" numerator).
	/// </summary>
	public class role_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone use: it builds its own context and data stores, and IsMain makes cleanup
		/// close their connections; the other constructor borrows the caller's context and leaves
		/// its connections open.
		/// </summary>
		public role_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public role_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new int[] {0};
			buf1 = new long[] {0};
			buf2 = new string[] {""};
			buf3 = new string[] {""};
			buf4 = new string[] {""};
			buf5 = new int[] {0};
			buf6 = new DateTime[] {DateTime.MinValue};
			buf7 = new string[] {""};
			buf8 = new DateTime[] {DateTime.MinValue};
			buf9 = new string[] {""};
			// Cursors 0 and 1 share the same one-element buffers in SELECT column order, so either
			// read lands in buf0..buf9. Cursors 2 to 4 return no row and get empty buffer sets.
			// The position of each set must match the cursor index in role_bc__default.getCursors.
			pr_default = new DataStoreProvider(context, new role_bc__default(), new Object[][] {new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9}, new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9}, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			// The cast throws if the SDT is not an SdtRole, and sdtToBc is not used. A blank mode
			// becomes INS, so a fresh SDT saves as an insert.
			bcRole = (SdtRole)sdt;
			if ( String.IsNullOrEmpty(bcRole.gxTpr_Mode) )
			{
				bcRole.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcRole.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcRole.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// Values in the order the WHERE clauses of cursors 0, 1 and 4 bind them: RepId, then
			// RoleId.
			return new Object[] {bcRole.gxTpr_Repid, bcRole.gxTpr_Roleid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill = true )
		{
			pr_default.execute(cursor, key);
			// Status 101 counts as no row. Status 103 adds a lock message and also returns false,
			// so a caller sees false together with AnyError set.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"Role"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcRole.gxTpr_Repid = buf0[0];
				bcRole.gxTpr_Roleid = buf1[0];
				bcRole.gxTpr_Roleguid = buf2[0];
				bcRole.gxTpr_Roleextid = buf3[0];
				bcRole.gxTpr_Roledsc = buf4[0];
				bcRole.gxTpr_Rolesecpolid = buf5[0];
				bcRole.gxTpr_Rolecredate = buf6[0];
				bcRole.gxTpr_Rolecreuser = buf7[0];
				bcRole.gxTpr_Roleupddate = buf8[0];
				bcRole.gxTpr_Roleupduser = buf9[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// The unboxing casts throw unless obj holds an int and then a long, which is what Key
			// produces.
			bcRole.gxTpr_Repid = (int)obj[0];
			bcRole.gxTpr_Roleid = (long)obj[1];
			// A found row overwrites every SDT field and sets UPD. A missing key keeps the SDT's
			// key, sets INS and reports an error, so a following Save inserts. For example,
			// LoadKey({3, 7L}) with no such row gives mode INS and Errors() 1.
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
				// The delete runs by key with no read first, and the SDT keeps mode DLT
				// afterwards.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("Role");
			}
			else
			{
				// Uses cursor 1, the select taken WITH (UPDLOCK), with fill false, so the stored
				// row does not overwrite the caller's edited SDT values.
				if ( ! Read(1, Key(), false) )
				{
					// A lock failure has already added its own message, so the deleted-record
					// message is added only when AnyError is still 0.
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Only the update date and user are refreshed here. The creation date and user are
				// written back exactly as the SDT holds them.
				bcRole.gxTpr_Roleupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcRole.gxTpr_Roleupduser = new usergetlogin(context).executeUdp( );
				pr_default.execute(3, new Object[] {bcRole.gxTpr_Roleguid, bcRole.gxTpr_Roleextid, bcRole.gxTpr_Roledsc, bcRole.gxTpr_Rolesecpolid, bcRole.gxTpr_Rolecredate, bcRole.gxTpr_Rolecreuser, bcRole.gxTpr_Roleupddate, bcRole.gxTpr_Roleupduser, bcRole.gxTpr_Repid, bcRole.gxTpr_Roleid});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("Role");
			}
		}

		void Insert( )
		{
			// A new id is taken for this repository, replacing any id the caller supplied.
			long id;
			new gamreturnidentificator(context ).execute( bcRole.gxTpr_Repid, "Role", out id) ;
			bcRole.gxTpr_Roleid = (long)id;
			// The GUID, creation date and creation user are filled only when the caller left them
			// blank or at DateTime.MinValue.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcRole.gxTpr_Roleguid)) )
			{
				string guid;
				new gamgenerateguid(context ).execute( out guid) ;
				bcRole.gxTpr_Roleguid = guid;
			}
			if ( bcRole.gxTpr_Rolecredate == DateTime.MinValue )
			{
				bcRole.gxTpr_Rolecredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcRole.gxTpr_Rolecreuser)) )
			{
				bcRole.gxTpr_Rolecreuser = new usergetlogin(context).executeUdp( );
			}
			pr_default.execute(2, new Object[] {bcRole.gxTpr_Repid, bcRole.gxTpr_Roleid, bcRole.gxTpr_Roleguid, bcRole.gxTpr_Roleextid, bcRole.gxTpr_Roledsc, bcRole.gxTpr_Rolesecpolid, bcRole.gxTpr_Rolecredate, bcRole.gxTpr_Rolecreuser, bcRole.gxTpr_Roleupddate, bcRole.gxTpr_Roleupduser});
			// A status of 1 from the insert is reported as a duplicate key, and the mode stays
			// INS.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// Switching to UPD makes a later Save update this row instead of inserting it
				// again.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("Role");
			}
			pr_default.close(2);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// fill is false, so Check never changes the SDT. For example, mode INS with an
			// existing key adds one error, and mode UPD or DLT with no row adds one error.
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
			context.RollbackDataStores("role_bc");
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
		/// Becomes 1 on any failure during the current call; Errors maps it to 0 or 1.
		/// </summary>
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtRole bcRole ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private string[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private int[] buf5 ;
		private DateTime[] buf6 ;
		private string[] buf7 ;
		private DateTime[] buf8 ;
		private string[] buf9 ;
	}
}
