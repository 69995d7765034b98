/*
 * Turns raw values and SQL text into the forms used elsewhere in this program. sqlMakeConstant
 * rewrites a literal according to its database type: strings become double-quoted text, dates
 * become a bracketed list of parts, and booleans are upper-cased. TokensHelper calls it before
 * building constant tokens. SQLSentenceToHtml picks a parser dialect from the target model's DBMS,
 * masks parameter symbols, parses the text and renders it as HTML (or keeps the plain text), wraps
 * the result in a monospace span and then unmasks the symbols. MaskParameters and UnmaskParameters
 * must use matching symbols for each DBMS.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using Jalnora.GXplorer.Parser;
using Jalnora.GXplorer.Parser.Helpers;
using CaldaTro.Common;
using System.Globalization;
using Jalnora.Udm.Framework;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Entities;
using gudusoft.gsqlparser;

namespace Jalnora.GXplorer.Common.Helpers
{
    public static class SQLHelper
    {
        /// <summary>
        /// Attribute ids and parameter names are returned untouched because they are references
        /// rather than literals. Otherwise the result depends on attType, and TokensHelper passes
        /// it on into constant or date tokens.
        /// </summary>
        public static string sqlMakeConstant(eDBType attType, string c, bool isAttributeId, bool isParameter)
        {
            string res = "";
            if (isAttributeId || isParameter)
            {
                res = c;
                return res;
            }
            switch (attType)
            {
                case eDBType.CHARACTER:
                case eDBType.LONGVARCHAR:
                case eDBType.VARCHAR:
                    // For character types, null or empty gives a pair of double quotes. 'abc'
                    // becomes "abc", with its single quotes swapped for double ones. Text already
                    // in double quotes is kept, and anything else, such as abc, is wrapped as
                    // "abc".
                    if (c == "" || c == null)
                    {
                        res = "\"\"";
                    }
                    else
                        if (c.Substring(0, 1) == "'" && c.Substring(c.Length - 1, 1) == "'")
                    {
                        res = "\"" + c.Substring(1, c.Length - 2) + "\"";
                    }
                    else
                            if (c.Substring(0, 1) == "\"" && c.Substring(c.Length - 1, 1) == "\"")
                    {
                        res = c;
                    }
                    else
                    {
                        res = "\"" + c + "\"";
                    }
                    break;
                case eDBType.DATE:
                    // The value is parsed with en-US rules after dropping any # signs, so the
                    // month comes before the day: #01/15/2020# yields ['2020','1','15']. Parts are
                    // not zero-padded.
                    CultureInfo cultureInfo = new CultureInfo("en-US");
                    DateTime dateConst = Convert.ToDateTime(c.Replace("#", ""), cultureInfo);
                    res = "['" + dateConst.Year.ToString() +"','" + dateConst.Month.ToString() +"','" + dateConst.Day.ToString() + "']";
                    break;
                case eDBType.DATETIME:
                    // Convert the string to dateTime type using us-eng
                    cultureInfo = new CultureInfo("en-US");
                    dateConst = Convert.ToDateTime(c.Replace("#", ""), cultureInfo);
                    // Parsing is the same as for DATE, but six parts are produced: #01/15/2020
                    // 14:05:09# yields ['2020','1','15','14','5','9'].
                    res = "['" + dateConst.Year.ToString() + "','" +
                                dateConst.Month.ToString() + 
                                "','" +
                                dateConst.Day.ToString() + 
                                "','" +
                                dateConst.Hour.ToString() +
                                "','" + 
                                dateConst.Minute.ToString() +
                                "','" +
                                dateConst.Second.ToString() + "']";
                    break;
                case eDBType.BOOLEAN:
                    // Upper-casing lets getAdvancedConstToken match the exact text TRUE.
                    res = c.ToUpper();
                    break;
                // Numeric and every other type return c as given.
                default:
                    res = c;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Empty input returns an empty string. Otherwise the result is the parser's HTML when the
        /// text parses without errors, or the masked plain text when it does not. Both are wrapped
        /// in a span and passed through UnmaskParameters.
        /// </summary>
        public static string SQLSentenceToHtml(QueryObject query, string sqlSentence)
        {
            string html = "";
            if (sqlSentence != "")
            {
                GxModel elderenModel = query.Model.Environment.TargetModel.GetAs<GxModel>();
                DbmsType dbms = (DbmsType)elderenModel.DataStore.Dbms;

                TDbVendor dbVendor;
                // Several DBMS values share a parser dialect. MSSQLSERVER2000, MSSQLSERVER2005 and
                // SQLAZURE2008 map to the MS SQL dialect; AS400, DB2 and DB2UDB map to DB2;
                // unlisted ones use the generic dialect.
                switch (dbms)
                {
                    case DbmsType.MSACCESS:
                        dbVendor = TDbVendor.dbvaccess;
                        break;
                    case DbmsType.AS400:
                    case DbmsType.DB2:
                    case DbmsType.DB2UDB:
                        dbVendor = TDbVendor.dbvdb2;
                        break;
                    case DbmsType.MSSQLSERVER2000:
                        dbVendor = TDbVendor.dbvmssql;
                        break;
                    case DbmsType.MYSQL:
                        dbVendor = TDbVendor.dbvmysql;
                        break;
                    case DbmsType.ORACLE:
                        dbVendor = TDbVendor.dbvoracle;
                        break;
                    case DbmsType.SQLAZURE2008:
                        dbVendor = TDbVendor.dbvmssql;
                        break;
                    case DbmsType.MSSQLSERVER2005:
                        dbVendor = TDbVendor.dbvmssql;
                        break;
                    default:
                        dbVendor = TDbVendor.dbvgeneric;
                        break;
                }
                TGSqlParser parser = new TGSqlParser(dbVendor);
                // Masking runs before parsing so that parameter symbols reach the parser in the
                // form chosen for this DBMS in MaskParameters.
                sqlSentence = MaskParameters(query, sqlSentence, dbms);
                parser.SqlText.Text = sqlSentence;
                // gFmtOpt is reached through the type, so this is a static setting: it upper-cases
                // identifiers in this formatting and in every later one the library does in the
                // process.
                gudusoft.gsqlparser.Units.lzbasetype.gFmtOpt.case_identifier = TCaseOption.coUPPER;
                int ret = parser.Parse();
                if (ret == 0 && parser.ErrorCount == 0)
                {
                    TLzLangConverter treeToHtml = new TLzLangConverter(parser);
                    html = treeToHtml.ToHtml("var1");
                }
                else
                {
                    html = "";
                }
                bool htmlEncoded;
                // htmlEncoded tells UnmaskParameters whether it is working on parser HTML or on
                // the plain masked text used as a fallback. The fallback is the masked sentence,
                // not the caller's original text, which is why unmasking still has to run.
                if (html == "")
                {
                    html = sqlSentence;
                    htmlEncoded = false;
                }
                else
                {
                    htmlEncoded = true;
                }
                html = "<span style='font-size:10.0pt;font-family:\"Courier New\";'>" + html + "</span>";
                html = UnmaskParameters(query, htmlEncoded, html, dbms);
            }
            return html;

        }
        /// <summary>
        /// The symbol given third here for a DBMS (&amp; or @) is the one UnmaskParameters receives
        /// first, so the two switches must be changed together. The default branch matches the SQL
        /// Server and MySQL one.
        /// </summary>
        private static string MaskParameters(QueryObject query, string sqlSentence, DbmsType dbms)
        {
            bool htmlEncoded = false;
            switch (dbms)
            {
                case DbmsType.AS400:
                case DbmsType.DB2:
                case DbmsType.ORACLE:
                case DbmsType.DB2UDB:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "ADD", htmlEncoded, dbms, false, "&", "&", "&", "", sqlSentence);
                case DbmsType.MSSQLSERVER2000:
                case DbmsType.MSSQLSERVER2005:
                case DbmsType.SQLAZURE2008:
                case DbmsType.MYSQL:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "ADD", htmlEncoded, dbms, false, "&", "&", "@", "", sqlSentence);
                default:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "ADD", htmlEncoded, dbms, false, "&", "&", "@", "", sqlSentence);
            }
        }
        /// <summary>
        /// Runs in REMOVE mode on the already wrapped output, so the span markup is part of the
        /// text it receives.
        /// </summary>
        private static string UnmaskParameters(QueryObject query, bool htmlEncoded, string html, DbmsType dbms)
        {
            switch (dbms)
            {
                case DbmsType.AS400:
                case DbmsType.DB2:
                case DbmsType.ORACLE:
                case DbmsType.DB2UDB:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "REMOVE", htmlEncoded, dbms, true, "&", "", "&", "", html);
                case DbmsType.MSSQLSERVER2000:
                case DbmsType.MSSQLSERVER2005:
                case DbmsType.SQLAZURE2008:
                case DbmsType.MYSQL:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "REMOVE", htmlEncoded, dbms, true, "@", "", "&", "", html);
                default:
                    return QuerySQLSentencePart.ConvertParamSymbolToOtherSymbol(query, "REMOVE", htmlEncoded, dbms, true, "@", "", "&", "", html);
            }
        }
    }
}
