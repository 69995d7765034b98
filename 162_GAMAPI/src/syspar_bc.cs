/*
 * Keeps one SdtSysPar in step with its [SysPar] row, which has a string id and a value. initialize
 * must run first, because it builds the message list and the two string buffers that the reads
 * share. SetSDT attaches the SDT, LoadKey and Load read the row and choose UPD or INS, Save
 * inserts, updates or deletes by mode, and Check tests the key and then rolls back. Each public
 * call clears the errors first, so Errors and GetMessages describe only the last call.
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
	/// The business component of a system parameter ([SysPar]): loads a row by key into its SDT and saves the SDT
	/// back by its mode (INS, UPD, DLT). An insert fills the creation date and user, a blank GUID.
	/// </summary>
	public class syspar_bc : GXHttpHandler, IGxSilentTrn
	{
		public syspar_bc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public syspar_bc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			buf0 = new string[] {""};
			buf1 = new string[] {""};
			// Seven buffer lists, one per cursor number. Cursors 0, 1 and 2 fill the id and value
			// buffers, cursor 3 only the first buffer, and 4 to 6 are the insert, update and
			// delete, which fill nothing.
			pr_default = new DataStoreProvider(context, new syspar_bc__default(), new Object[][] {new Object[] {buf0, buf1}, new Object[] {buf0, buf1}, new Object[] {buf0, buf1}, new Object[] {buf0}, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			bcSysPar = (SdtSysPar)sdt;
			if ( String.IsNullOrEmpty(bcSysPar.gxTpr_Mode) )
			{
				bcSysPar.gxTpr_Mode = "INS";
			}
		}

		public void SetMode( string lMode )
		{
			bcSysPar.gxTpr_Mode = lMode;
		}

		public string GetMode( )
		{
			return bcSysPar.gxTpr_Mode ;
		}

		Object[] Key( )
		{
			// The key is the id alone, so it binds as a single parameter.
			return new Object[] {bcSysPar.gxTpr_Sysparid};
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , Object[] key , bool fill = true )
		{
			pr_default.execute(cursor, key);
			// Status 101 means no row. Status 103 is a lock, which is reported, sets AnyError and
			// counts as not found.
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {"SysPar"}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				bcSysPar.gxTpr_Sysparid = buf0[0];
				bcSysPar.gxTpr_Sysparval = buf1[0];
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			// obj[0] must be a string, or the cast throws.
			bcSysPar.gxTpr_Sysparid = (string)obj[0];
			// LoadKey and Check both use read 1, while Save's update check uses read 0 and does
			// not fill the SDT.
			if ( Read(1, Key()) )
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
				pr_default.execute(6, Key());
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
			}
			else
			{
				// fill is false so the edited value stays in the SDT. If the read hit a lock, its
				// message stands and no deleted-record message is added.
				if ( ! Read(0, Key(), false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				// Only the value is written; it is passed first and the id last.
				pr_default.execute(5, new Object[] {bcSysPar.gxTpr_Sysparval, bcSysPar.gxTpr_Sysparid});
				pr_default.close(5);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
			}
		}

		void Insert( )
		{
			pr_default.execute(4, new Object[] {bcSysPar.gxTpr_Sysparid, bcSysPar.gxTpr_Sysparval});
			// Status 1 is reported as a duplicate id, and the mode stays INS.
			if ( pr_default.getStatus(4) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				// Switching to UPD means a second Save updates the row rather than inserting it
				// again.
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
			}
			pr_default.close(4);
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bool found = Read(1, Key(), false);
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
			// The rollback runs whatever the outcome.
			context.RollbackDataStores("syspar_bc");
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
		private SdtSysPar bcSysPar ;
		private IDataStoreProvider pr_default ;
		private string[] buf0 ;
		private string[] buf1 ;
	}
}
