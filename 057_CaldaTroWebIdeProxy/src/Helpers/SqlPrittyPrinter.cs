/*
 * Turns SQL text into HTML formatted by the gudusoft parser, picking the parser dialect from the
 * DBMS given at construction. Text that does not parse gives an empty string.
 */
using CaldaTro.Common.Entities;
using gudusoft.gsqlparser;
using gudusoft.gsqlparser.Units;

namespace CaldaTro.WebIdeProxy.Helpers
{
	internal class SqlPrittyPrinter
	{
		private DbmsType dbms;
		internal SqlPrittyPrinter(DbmsType aDbms)
		{
			this.dbms = aDbms;
		}

		public string GetSql(string lcsqltext)
		{
			string lcHtml = string.Empty;
			TDbVendor lDbVender;
			// Any DBMS type not listed falls back to the Oracle dialect.
			if (dbms == DbmsType.MySql || dbms == DbmsType.Cosmos) //PostgreSql (Cosmos) not the best match but there is no dbVendpr annotated for it
				lDbVender = TDbVendor.DbVMySQL;
			else if (dbms == DbmsType.Oracle)
				lDbVender = TDbVendor.DbVOracle;
			else if (dbms == DbmsType.DB2UDB)
				lDbVender = TDbVendor.DbVDB2;
			else if (dbms == DbmsType.MSSql)
				lDbVender = TDbVendor.DbVMssql;
			else
				lDbVender = TDbVendor.DbVOracle;

			TGSqlParser sqlparser = new TGSqlParser(lDbVender);
			sqlparser.SqlText.Text = lcsqltext;
			// gFmtOpt is a static option, so this setting applies to every parser in the process,
			// not just this one.
			lzbasetype.gFmtOpt.case_identifier = TCaseOption.tcoKeepCase; //para mantener case si son minusculas

			int ret = sqlparser.Parse();
			// A nonzero result means parse errors, and the HTML is made only on 0.
			if (ret == 0)
			{
				TLzLangConverter lang2html = new TLzLangConverter(sqlparser);
				lcHtml = lang2html.ToHtml("var1");
			}

			return lcHtml;
		}

	}
}
