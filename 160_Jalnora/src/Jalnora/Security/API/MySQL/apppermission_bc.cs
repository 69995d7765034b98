/*
 * Keeps one AppPermission row in step with an SdtAppPermission. SetSDT attaches the SDT, LoadKey
 * or Load reads the row into it, and Save writes it back with the apppermission_bc__default cursor
 * chosen by the mode. Insert and update both send the array built by Values, after stamping the
 * audit fields with the server time and the login from usergetlogin. Each public operation resets
 * AnyError and the message list, so Errors and GetMessages describe only the last call, and a
 * successful insert moves the mode to UPD.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using gamgenerateguid = GAM.API.gamgenerateguid;
using usergetlogin = GAM.API.usergetlogin;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The business component of an application's permission ([AppPermission], SdtAppPermission's transaction): loads a row by
	/// key into its SDT and saves the SDT back by its mode (INS, UPD, DLT). An insert fills a blank GUID and the creation date and
	/// user; every write stamps the update date and user.
	/// </summary>
	public class apppermission_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Standalone use: it has its own context and data stores, and cleanup closes them because
		/// IsMain is set.
		/// </summary>
		public apppermission_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		/// <summary>
		/// Borrows the caller's context, and cleanup leaves its connections alone.
		/// </summary>
		public apppermission_bc( IGxContext context )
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
			buf5 = new string[] {""};
			// DateTime.MinValue is the empty date that Insert tests before stamping a creation
			// date.
			buf6 = new DateTime[] {DateTime.MinValue};
			buf7 = new string[] {""};
			buf8 = new DateTime[] {DateTime.MinValue};
			buf9 = new string[] {""};
			// Both reads share this row. The provider's array index is the cursor number, and the
			// three writes get empty arrays.
			Object[] row = new Object[] {buf0, buf1, buf2, buf3, buf4, buf5, buf6, buf7, buf8, buf9};
			pr_default = new DataStoreProvider(context, new apppermission_bc__default(), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcAppPermission = (SdtAppPermission)sdt;
			// An SDT with no mode counts as a new permission.
			if ( String.IsNullOrEmpty(bcAppPermission.gxTpr_Mode) )
			{
				bcAppPermission.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcAppPermission.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcAppPermission.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The key ends with the GUID string, not a number.
			return new Object[] {bcAppPermission.gxTpr_Repid, bcAppPermission.gxTpr_Appid, bcAppPermission.gxTpr_Appprmguid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill )
		{
			pr_default.execute(cursor, key);
			// Any status but 101 is a row found. A 103 adds the lock message, sets the error and
			// is returned as not found.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"AppPermission"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcAppPermission.gxTpr_Repid = buf0[0];
				bcAppPermission.gxTpr_Appid = buf1[0];
				bcAppPermission.gxTpr_Appprmguid = buf2[0];
				bcAppPermission.gxTpr_Appprmname = buf3[0];
				bcAppPermission.gxTpr_Appprmdsc = buf4[0];
				bcAppPermission.gxTpr_Appprmpgmname = buf5[0];
				bcAppPermission.gxTpr_Appprmcredate = buf6[0];
				bcAppPermission.gxTpr_Appprmcreuser = buf7[0];
				bcAppPermission.gxTpr_Appprmupddate = buf8[0];
				bcAppPermission.gxTpr_Appprmupduser = buf9[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bcAppPermission.gxTpr_Repid = (int)obj[0];
			bcAppPermission.gxTpr_Appid = (long)obj[1];
			// obj must be a boxed int, a boxed long and a string; other types make the casts
			// throw.
			bcAppPermission.gxTpr_Appprmguid = (string)obj[2];
			if ( Read(0, Key(), true) )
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
				// Deletes by key with no prior read and no audit stamping.
				pr_default.execute(4, Key());
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("AppPermission");
			}
			else
			{
				// A locked read comes first. A lock failure has already logged its message, so
				// only a missing row adds GXM_recdeleted.
				if ( ! Read(1, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Only the update fields are restamped; the creation date and user go back as the
				// SDT holds them.
				bcAppPermission.gxTpr_Appprmupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
				bcAppPermission.gxTpr_Appprmupduser = new usergetlogin(context).executeUdp( );
				pr_default.execute(3, Values());
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("AppPermission");
			}
		}

		void Insert( )
		{
			// A GUID of only spaces counts as blank after RTrim. A generated GUID skips the
			// duplicate check, while a given one is looked up first.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcAppPermission.gxTpr_Appprmguid)) )
			{
				bcAppPermission.gxTpr_Appprmguid = new gamgenerateguid(context).executeUdp( );
			}
			else if ( Read(0, Key(), false) )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
				return;
			}
			// The creation date and user are filled only when empty, so values already in the SDT
			// are kept; the update fields are always overwritten.
			if ( bcAppPermission.gxTpr_Appprmcredate == DateTime.MinValue )
			{
				bcAppPermission.gxTpr_Appprmcredate = DateTimeUtil.ServerNow( context, "DEFAULT");
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( bcAppPermission.gxTpr_Appprmcreuser)) )
			{
				bcAppPermission.gxTpr_Appprmcreuser = new usergetlogin(context).executeUdp( );
			}
			bcAppPermission.gxTpr_Appprmupddate = DateTimeUtil.ServerNow( context, "DEFAULT");
			bcAppPermission.gxTpr_Appprmupduser = new usergetlogin(context).executeUdp( );
			pr_default.execute(2, Values());
			// Status 1 is reported as a duplicate key. Otherwise the mode becomes UPD, so saving
			// again updates this row.
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("AppPermission");
			}
			pr_default.close(2);
		}

		/// <summary>The values of a write: the row's columns, the key last.</summary>
		Object[] Values( )
		{
			// The same array feeds the insert (cursor 2) and the update (cursor 3), so both
			// statements must bind in this order: seven columns at placeholders 1 to 7, then
			// RepId, AppId and the GUID at 8 to 10.
			return new Object[] {bcAppPermission.gxTpr_Appprmname, bcAppPermission.gxTpr_Appprmdsc, bcAppPermission.gxTpr_Appprmpgmname, bcAppPermission.gxTpr_Appprmcredate, bcAppPermission.gxTpr_Appprmcreuser, bcAppPermission.gxTpr_Appprmupddate, bcAppPermission.gxTpr_Appprmupduser, bcAppPermission.gxTpr_Repid, bcAppPermission.gxTpr_Appid, bcAppPermission.gxTpr_Appprmguid};
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// An unlocked read that leaves the SDT as it is.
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
			context.RollbackDataStores("apppermission_bc");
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
		private int AnyError ;
		private msglist LclMsgLst ;
		private SdtAppPermission bcAppPermission ;
		private IDataStoreProvider pr_default ;
		private int[] buf0 ;
		private long[] buf1 ;
		private string[] buf2 ;
		private string[] buf3 ;
		private string[] buf4 ;
		private string[] buf5 ;
		private DateTime[] buf6 ;
		private string[] buf7 ;
		private DateTime[] buf8 ;
		private string[] buf9 ;
	}
}
