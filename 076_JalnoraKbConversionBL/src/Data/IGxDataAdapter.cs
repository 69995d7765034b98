using System;
using System.Data;
using System.Data.Common;

namespace Jalnora.KbConversion.BL.Data
{
	/// <summary>
	/// A bulk writer of one target table of the conversion (GxAdapterFactory.GetAdapter): the columns are declared,
	/// the rows added, then inserted in one go; it also runs plain SQL on the target database.
	/// </summary>
	internal interface IGxDataAdapter
	{
		void AddColumn(string name, Type type);
		void AddRow(params object[] values);
		DataColumnCollection Columns { get; }
		string TableName { get; set; }
		bool ExecuteInsert(DbConnection connection);
		bool HasAutoNumberField { set; }
		bool ExcecuteSql(DbConnection connection, string sql);
	}
}
