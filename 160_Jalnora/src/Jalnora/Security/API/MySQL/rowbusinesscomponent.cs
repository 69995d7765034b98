using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The common flow of this variant's single-level business components of the repository's creation (repository
	/// connection, authentication type, security policy, role, user, user repository, user role membership, repository):
	/// loads one row of its table by key into its SDT and saves the SDT back by its mode (INS, UPD, DLT), as application_bc
	/// and appmenu_bc do for the application's rows. Each component names its table, key and columns and moves the values
	/// between the SDT and the row; an insert may first number the row (BeforeInsert).
	/// </summary>
	public abstract class rowbusinesscomponent : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>A column: its name and kind (i int, h short, l long, s text, b bit, d date-time); an id column
		/// marked nullable stores NULL for 0.</summary>
		protected struct Column
		{
			public string Name;
			public char Kind;
			public bool ZeroIsNull;
			public Column( string name , char kind , bool zeroIsNull = false )
			{
				Name = name;
				Kind = kind;
				ZeroIsNull = zeroIsNull;
			}
		}

		protected rowbusinesscomponent( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		protected rowbusinesscomponent( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		protected abstract string Table { get; }
		protected abstract Column[] KeyColumns { get; }
		protected abstract Column[] DataColumns { get; }
		protected abstract Object[] GetKey( );
		protected abstract void SetKey( Object[] key );
		protected abstract Object[] GetValues( );
		protected abstract void SetValues( Object[] values );
		protected abstract void Bind( GxSilentTrnSdt sdt );

		/// <summary>Fills what an insert takes from elsewhere (a number, the creation date).</summary>
		protected virtual void BeforeInsert( )
		{
		}

		public override void initialize( )
		{
			LclMsgLst = new msglist();
			int count = KeyColumns.Length + DataColumns.Length;
			Object[] row = new Object[count];
			for ( int i = 0 ; i < count ; i++ )
			{
				row[i] = new Object[1];
			}
			buffer = row;
			pr_default = new DataStoreProvider(context, new rowbusinesscomponent__default(this), new Object[][] {row, row, new Object[] {}, new Object[] {}, new Object[] {}});
		}

		public void SetSDT( GxSilentTrnSdt sdt ,
		                    short sdtToBc )
		{
			Bind(sdt);
		}

		public void SetMode( string lMode )
		{
			Gx_mode = lMode;
		}

		public string GetMode( )
		{
			return String.IsNullOrEmpty(Gx_mode) ? "INS" : Gx_mode ;
		}

		/// <summary>Reads the row of the key (into the SDT when fill is set); true when it is there.</summary>
		bool Read( int cursor , bool fill )
		{
			pr_default.execute(cursor, Parameters(GetKey(), KeyColumns));
			bool found = pr_default.getStatus(cursor) != 101;
			if ( pr_default.getStatus(cursor) == 103 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_lock", new object[] {Table}), "RecordIsLocked", 1, "");
				AnyError = 1;
				found = false;
			}
			if ( found && fill )
			{
				int keys = KeyColumns.Length;
				Object[] key = new Object[keys];
				Object[] values = new Object[DataColumns.Length];
				for ( int i = 0 ; i < keys ; i++ )
				{
					key[i] = ((Object[])buffer[i])[0];
				}
				for ( int i = 0 ; i < values.Length ; i++ )
				{
					values[i] = ((Object[])buffer[keys+i])[0];
				}
				SetKey(key);
				SetValues(values);
			}
			pr_default.close(cursor);
			return found ;
		}

		public void LoadKey( Object[] obj )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			SetKey(obj);
			if ( Read(0, true) )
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
			LoadKey(GetKey());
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
				pr_default.execute(4, Parameters(GetKey(), KeyColumns));
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated(Table);
			}
			else
			{
				if ( ! Read(1, false) )
				{
					if ( AnyError == 0 )
					{
						LclMsgLst.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
						AnyError = 1;
					}
					return;
				}
				pr_default.execute(3, Concat(Parameters(GetValues(), DataColumns), Parameters(GetKey(), KeyColumns)));
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated(Table);
			}
		}

		void Insert( )
		{
			BeforeInsert();
			if ( Read(0, false) )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
				return;
			}
			pr_default.execute(2, Concat(Parameters(GetKey(), KeyColumns), Parameters(GetValues(), DataColumns)));
			if ( pr_default.getStatus(2) == 1 )
			{
				LclMsgLst.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
				AnyError = 1;
			}
			else
			{
				SetMode("UPD");
				dsDefault.SmartCacheProvider.SetUpdated(Table);
			}
			pr_default.close(2);
		}

		/// <summary>The values as statement parameters: DBNull for a nullable id of 0.</summary>
		static Object[] Parameters( Object[] values , Column[] columns )
		{
			Object[] parms = new Object[values.Length];
			for ( int i = 0 ; i < values.Length ; i++ )
			{
				parms[i] = ( columns[i].ZeroIsNull && Convert.ToInt64(values[i]) == 0 ) ? (Object)DBNull.Value : values[i];
			}
			return parms ;
		}

		static Object[] Concat( Object[] first , Object[] second )
		{
			Object[] all = new Object[first.Length + second.Length];
			first.CopyTo(all, 0);
			second.CopyTo(all, first.Length);
			return all ;
		}

		/// <summary>Checks the key like Save does, then rolls back: nothing is kept.</summary>
		public void Check( )
		{
			AnyError = 0;
			LclMsgLst.removeAllItems();
			bool found = Read(0, false);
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
			context.RollbackDataStores(GetType().Name);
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

		/// <summary>The statements on the component's table: 0 the row by key, 1 the same row locked before a write,
		/// 2 insert, 3 update, 4 delete; the values always as parameters.</summary>
		internal CursorDef[] Statements( IDataStoreHelper helper )
		{
			string[] keys = Array.ConvertAll(KeyColumns, c => "`" + c.Name + "`");
			string[] data = Array.ConvertAll(DataColumns, c => "`" + c.Name + "`");
			string where = " WHERE " + String.Join(" AND ", Array.ConvertAll(keys, k => k + " = ?"));
			string all = String.Join(", ", Concat(keys, data));
			string marks = String.Join(", ", Array.ConvertAll(Concat(keys, data), c => "?"));
			string set = String.Join(", ", Array.ConvertAll(data, d => d + "=?"));
			string table = "`" + Table + "`";
			return new CursorDef[] {
				new CursorDef(Table + "_bc0", "SELECT " + all + " FROM " + table + where, true, GxErrorMask.GX_NOMASK, false, helper, 1, 0, true)
				,new CursorDef(Table + "_bc1", "SELECT " + all + " FROM " + table + where + " FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, helper, 1, 0, true)
				,new CursorDef(Table + "_bc2", "INSERT INTO " + table + "(" + all + ") VALUES(" + marks + ")", GxErrorMask.GX_NOMASK)
				,new CursorDef(Table + "_bc3", "UPDATE " + table + " SET " + set + where, GxErrorMask.GX_NOMASK)
				,new CursorDef(Table + "_bc4", "DELETE FROM " + table + where, GxErrorMask.GX_NOMASK)
			};
		}

		static string[] Concat( string[] first , string[] second )
		{
			string[] all = new string[first.Length + second.Length];
			first.CopyTo(all, 0);
			second.CopyTo(all, first.Length);
			return all ;
		}

		/// <summary>A read column into its buffer, by the column's kind.</summary>
		internal void Fill( IFieldGetter rslt , Object[] buf )
		{
			Column[] columns = Concat(KeyColumns, DataColumns);
			for ( int i = 0 ; i < columns.Length ; i++ )
			{
				Object value;
				switch ( columns[i].Kind )
				{
					case 'i': value = rslt.getInt(i+1); break;
					case 'h': value = rslt.getShort(i+1); break;
					case 'l': value = rslt.getLong(i+1); break;
					case 'b': value = rslt.getBool(i+1); break;
					case 'd': value = rslt.getGXDateTime(i+1); break;
					default: value = rslt.getVarchar(i+1) ?? ""; break;
				}
				((Object[]) buf[i])[0] = value;
			}
		}

		static Column[] Concat( Column[] first , Column[] second )
		{
			Column[] all = new Column[first.Length + second.Length];
			first.CopyTo(all, 0);
			second.CopyTo(all, first.Length);
			return all ;
		}

		protected GeneXus.Data.IGxDataStore dsDefault => context.GetDataStore("Default");
		protected string Gx_mode ;
		protected int AnyError ;
		protected msglist LclMsgLst ;
		private IDataStoreProvider pr_default ;
		private Object[] buffer ;
	}

	/// <summary>The statements of a rowbusinesscomponent (see rowbusinesscomponent.Statements), on the GAM store.</summary>
	public class rowbusinesscomponent__default : DataStoreHelperBase, IDataStoreHelper
	{
		public rowbusinesscomponent__default( rowbusinesscomponent component )
		{
			this.component = component;
		}

		public ICursor[] getCursors( )
		{
			CursorDef[] def = component.Statements(this);
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			component.Fill(rslt, buf);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			for ( int i = 0 ; i < parms.Length ; i++ )
			{
				if ( parms[i] is DBNull )
				{
					stmt.setNull(i+1, SqlDbType.BigInt);
				}
				else if ( parms[i] is DateTime )
				{
					stmt.SetParameterDatetime(i+1, (DateTime)parms[i]);
				}
				else if ( parms[i] is string )
				{
					stmt.SetParameter(i+1, (string)parms[i]);
				}
				else if ( parms[i] is bool )
				{
					stmt.SetParameter(i+1, (bool)parms[i]);
				}
				else
				{
					stmt.SetParameter(i+1, Convert.ToInt64(parms[i]));
				}
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM" ;
		}

		readonly rowbusinesscomponent component ;
	}
}
