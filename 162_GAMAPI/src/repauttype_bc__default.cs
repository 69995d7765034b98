/*
 * Maps each cursor number of repauttype_bc to a SQL Server statement on RepAutType, its property
 * rows in RepAutTypeProp, Repository and LiteralLocalization, and moves values between those
 * statements and the component's object arrays. getCursors first builds the shared statement table
 * once and wraps each entry as a reading or a writing cursor. A cursor number is then passed to
 * setParameters to bind its arguments and, for cursors that return rows, to getResults to copy
 * each fetched row into buffers. The same number means the same statement in all three methods, so
 * an entry added, removed or moved in one must be matched in the other two.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component repauttype_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class repauttype_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The position in the returned array is the cursor number that the two switches below
		/// test, so inserting or reordering an entry shifts every later number. Reads become
		/// ForEachCursor, and the INSERT, UPDATE and DELETE entries at 7, 8, 9, 14, 15 and 16
		/// become UpdateCursor; they return no rows, which is why getResults has no case for those
		/// six.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new UpdateCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new UpdateCursor(def[14])
				,new UpdateCursor(def[15])
				,new UpdateCursor(def[16])
				,new ForEachCursor(def[17])
				,new ForEachCursor(def[18])
				,new ForEachCursor(def[19])
			};
		}

		/// <summary>
		/// Static, so every instance of this helper shares one statement table, built by the first
		/// cursorDefinitions call that finds it null.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Later calls find the array already built and skip the construction.
			if ( def == null )
			{
				// A row read before a write uses WITH (UPDLOCK), which under SQL Server keeps
				// other writers off the row until the transaction ends. Plain reads use WITH
				// (NOLOCK), which neither waits for nor takes shared locks and so can see
				// uncommitted data. Each ? is bound by position in setParameters, so the order of
				// columns and placeholders here fixes the order of the parms arrays.
				def = new CursorDef[] {
					new CursorDef("BC000X2", "SELECT [RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue], [RepId] FROM [RepAutTypeProp] WITH (UPDLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? and [RepAutTypePropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X3", "SELECT [RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue], [RepId] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? and [RepAutTypePropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X4", "SELECT [RepAutTypeName], [RepAutTypeUpdUser], [RepAutTypeUpdDate], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc], [RepAutTypeCreDate], [RepAutTypeCreUser], [RepId] FROM [RepAutType] WITH (UPDLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X5", "SELECT [RepAutTypeName], [RepAutTypeUpdUser], [RepAutTypeUpdDate], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc], [RepAutTypeCreDate], [RepAutTypeCreUser], [RepId] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X6", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X7", "SELECT [RepAutTypeName], [RepAutTypeUpdUser], [RepAutTypeUpdDate], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc], [RepAutTypeCreDate], [RepAutTypeCreUser], [RepId] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? ORDER BY [RepId], [RepAutTypeName]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X8", "SELECT [RepId], [RepAutTypeName] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X9", "INSERT INTO [RepAutType]([RepAutTypeName], [RepAutTypeUpdUser], [RepAutTypeUpdDate], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc], [RepAutTypeCreDate], [RepAutTypeCreUser], [RepId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X10", "UPDATE [RepAutType] SET [RepAutTypeUpdUser]=?, [RepAutTypeUpdDate]=?, [RepAutTypeId]=?, [RepAutTypeFun]=?, [RepAutTypeIsEna]=?, [RepAutTypeDsc]=?, [RepAutTypeCreDate]=?, [RepAutTypeCreUser]=?  WHERE [RepId] = ? AND [RepAutTypeName] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X11", "DELETE FROM [RepAutType]  WHERE [RepId] = ? AND [RepAutTypeName] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X12", "SELECT TOP 1 [RepId] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X13", "SELECT [RepAutTypeName], [RepAutTypeUpdUser], [RepAutTypeUpdDate], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc], [RepAutTypeCreDate], [RepAutTypeCreUser], [RepId] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? ORDER BY [RepId], [RepAutTypeName]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X14", "SELECT [RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue], [RepId] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? and [RepAutTypePropId] = ? ORDER BY [RepId], [RepAutTypeName], [RepAutTypePropId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X15", "SELECT [RepId], [RepAutTypeName], [RepAutTypePropId] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? and [RepAutTypePropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X16", "INSERT INTO [RepAutTypeProp]([RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue], [RepId]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X17", "UPDATE [RepAutTypeProp] SET [RepAutTypePropValue]=?  WHERE [RepId] = ? AND [RepAutTypeName] = ? AND [RepAutTypePropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X18", "DELETE FROM [RepAutTypeProp]  WHERE [RepId] = ? AND [RepAutTypeName] = ? AND [RepAutTypePropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000X19", "SELECT [RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue], [RepId] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = ? and [RepAutTypeName] = ? ORDER BY [RepId], [RepAutTypeName]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X20", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000X21", "SELECT [Literal], [LanguageId], [LiteralLocalized] FROM [LiteralLocalization] WITH (NOLOCK) WHERE [Literal] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a reading cursor into slot 0 of each array in buf, by 1-based
		/// column position. For a nullable column the value is read first and the next buffer gets
		/// rslt.wasNull for that same column, so such a column takes two slots. The casts need
		/// exactly these array types, or the call throws InvalidCastException.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// A property row has four columns: name, property id, value and RepId, with no
				// null flags. Cases 1, 12 and 17 read the same list into the same layout.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// Ten columns fill fifteen slots. The five nullable columns (UpdUser, UpdDate,
				// Dsc, CreDate and CreUser) each add a flag, so RepId, column 10, lands in
				// buf[14]. Cases 3, 5 and 11 read the same column list and share this layout.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((int[]) buf[14])[0] = rslt.getInt(10);
					return;
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((int[]) buf[14])[0] = rslt.getInt(10);
					return;
				// Only RepId comes back, so this read can show no more than whether a Repository
				// row with that id exists.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 5 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((int[]) buf[14])[0] = rslt.getInt(10);
					return;
				case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				// TOP 1 caps the result at a single row and returns only RepId, so the read works
				// as a presence test for the RepAutType key.
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 11 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((int[]) buf[14])[0] = rslt.getInt(10);
					return;
				case 12 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// This existence read returns the key in SELECT order, with RepId first. The
				// property reads above end with RepId instead.
				case 13 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				case 17 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// Same statement and layout as cursor 4, under a separate number.
				case 18 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// All three LiteralLocalization columns are read as strings, and each matching row
				// is delivered by its own call.
				case 19 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Binds parms to the 1-based ? placeholders of the chosen statement. Each entry is unboxed
		/// with an exact cast, so an int key must arrive boxed as int, not as long or short. For a
		/// nullable column the component passes a bool flag directly before the value, which
		/// reverses the value-then-flag order of getResults. As a result, a parms array is longer
		/// than the placeholder count by one entry per nullable column.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// The three-part key of a property row binds in WHERE order: RepId as int, then
				// RepAutTypeName and RepAutTypePropId. Cursors 1, 12, 13 and 16 bind the same way.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Fifteen parms fill ten placeholders. With flags at indexes 1, 3, 8, 10 and 12,
				// Name at parms[0] binds to placeholder 1 and RepId at parms[14] binds to
				// placeholder 10. When a flag is true, its value slot is never read.
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					if ( (bool)parms[3] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					stmt.SetParameter(6, (bool)parms[7]);
					if ( (bool)parms[8] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(8, (DateTime)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 9 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(9, (string)parms[13]);
					}
					stmt.SetParameter(10, (int)parms[14]);
					return;
				// The UPDATE sets eight columns before its WHERE, so the key binds last: parms[13]
				// (RepId) and parms[14] (Name) go to placeholders 9 and 10. The five flags sit at
				// indexes 0, 2, 7, 9 and 11, each just before its value.
				case 8 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (bool)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (string)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(7, (DateTime)parms[10]);
					}
					if ( (bool)parms[11] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[12]);
					}
					stmt.SetParameter(9, (int)parms[13]);
					stmt.SetParameter(10, (string)parms[14]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// The INSERT lists RepId last, so this binds Name, PropId, value and then RepId,
				// unlike the reads, which bind RepId first.
				case 14 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (int)parms[3]);
					return;
				// The new value binds first because SET comes before WHERE; the key parts follow
				// as RepId, Name and PropId.
				case 15 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				case 16 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 17 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 18 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// When the flag is true the literal binds as NULL. Under standard SQL NULL
				// comparison, [Literal] = NULL matches no row, so the read then returns nothing.
				case 19 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					return;
			}
		}
	}
}
