/*
 * Rewrites generated Java source so that the database schema, the data store name and
 * referential-integrity (RI) creation come from settings read at run time. ReplaceNeeded decides
 * whether a file qualifies by scanning final class headers for a listed base class. Process then
 * substitutes schema labels and default data-store literals. It injects cached getter methods
 * right after each class's opening brace. For Reorg.java only, it also guards schema creation and
 * the RI methods with checks on those getters.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace Aldanix.MSBuild.Tasks
{
	internal class JavaReplacer : Replacer
	{
		/// <summary>
		/// Matches only classes declared final and consumes up to the first opening brace, which is
		/// where members are injected; the named groups are numbers 1 and 2 because the pattern has
		/// no unnamed groups.
		/// </summary>
		static Regex s_ClassStartRegex = new Regex("final\\s+class\\s+(?<clsName>\\w+)\\s*extends\\s*(?<baseClsName>\\w+)[^\\{]*{", RegexOptions.None);
		/// <summary>
		/// Since the dot does not cross line ends, the "GXM_schemacrea" literal must be on the same
		/// line as the first token after the try brace; the match starts at try, so the guard lands
		/// before the whole try block.
		/// </summary>
		static Regex s_CreateSchemaRegex = new Regex("try\\s*{\\s*.*\"GXM_schemacrea\"");
		/// <summary>
		/// Matches each parameterless RI method header through its opening brace, so the appended
		/// early return becomes its first statement.
		/// </summary>
		static Regex s_DeclareRIRegex = new Regex("public\\s+void\\s+RI\\w+\\s*\\(\\s*\\)\\s*throws\\s+SQLException\\s*{");
		static string[] s_BaseClasses = new string[] { "GXProcedure", "GXWebProcedure", "GXWebComponent", "GXDataArea", "GXWebObjectStub", "GXMasterPage", "GXWebPanel" };

		public JavaReplacer(string dbSchemaLiteral)
			: base(dbSchemaLiteral)
		{
			// These inherited names set the identifiers of the generated getters, while the Pref
			// values are the ini keys those getters read.
			DataStoreVar = "PelnoDorDataStore";
			DataStorePref = "PELNODOR_DATASTORE";
			DBSchemaVar = "PelnoDorDBSchema";
			DBSchemaPref = "PELNODOR_DB_SCHEMA";
			DeclareRIVar = "PelnoDorDeclareRI";
			DeclareRIPref = "PELNODOR_DECLARE_RI";
		}

		/// <summary>
		/// True as soon as one matched class both has a name not starting with gam in any case and
		/// extends a listed base; final class GamUser extends GXProcedure alone gives false.
		/// </summary>
		protected override bool ReplaceNeeded(string text)
		{
			foreach (Match match in s_ClassStartRegex.Matches(text))
			{
				string clsName = match.Groups[1].Value;
				string baseClsName = match.Groups[2].Value;
				if ((!clsName.StartsWith("gam", StringComparison.InvariantCultureIgnoreCase)) && s_BaseClasses.Contains(baseClsName))
				{
					return true;
				}
			}
			return false;
		}

		protected override string Process(FileInfo finfo, string text)
		{
			// Both substitutions run before members are injected because the injected getter
			// passes the literal "DEFAULT" as its default; swapped, that literal would become a
			// call to the getter itself and recurse without end.
			text = ReplaceSchema(text);
			text = ReplaceDataStore(text);
			text = AppendAuxiliarMembers(text);

			if (finfo.Name.Equals("Reorg.java", StringComparison.InvariantCultureIgnoreCase))
			{
				text = AddConditionToSchemaCreation(text);
				text = AddConditionToRICreation(text);
			}

			return text;
		}

		private string ReplaceSchema(string text)
		{
			// An empty label skips both replacements, since String.Replace throws on an empty
			// search string.
			if (!String.IsNullOrEmpty(DBSchemaLabel))
			{
				// The label is taken to sit inside a Java string literal: "FROM SCH.T" becomes
				// "FROM " + getPelnoDorDBSchemaPrefix() + "T", the dotted form going first so its
				// dot is absorbed into the prefix.
				text = text.Replace(DBSchemaLabel + ".", String.Format("\" + get{0}Prefix() + \"", DBSchemaVar));
				text = text.Replace(DBSchemaLabel, String.Format("\" + get{0}() + \"", DBSchemaVar));
			}
			return text;
		}

		private string ReplaceDataStore(string text)
		{
			// Only these two casings, quotes included, are rewritten; matching is ordinal, so
			// "default" stays.
			text = text.Replace("\"DEFAULT\"", "get" + DataStoreVar + "()");
			text = text.Replace("\"Default\"", "get" + DataStoreVar + "()");
			return text;
		}

		private string AppendAuxiliarMembers(string text)
		{
			StringBuilder sb = new StringBuilder();

			int lastPos = 0;
			// Text up to and including each header's brace is copied and the members follow, so
			// every matched class gets them first, whether or not it passed ReplaceNeeded's
			// filter; with no match the text is returned unchanged.
			foreach (Match match in s_ClassStartRegex.Matches(text))
			{
				sb.Append(text.Substring(lastPos, match.Index + match.Length - lastPos));
				lastPos = match.Index + match.Length;

				string clsName = match.Groups[1].Value;
				string baseClsName = match.Groups[2].Value;
				AppendAuxiliarMembers(clsName, baseClsName, sb);
			}
			sb.Append(text.Substring(lastPos, text.Length - lastPos));
			return sb.ToString();
		}

		private string AddConditionToSchemaCreation(string text)
		{
			return s_CreateSchemaRegex.Replace(text, delegate(Match match)
			{
					// The if is placed before the matched try, so the whole try block runs only
					// when the schema setting is neither null nor empty.
					return String.Format("if (get{0}() != null && !get{0}().equals(\"\")){1}", DBSchemaVar, Environment.NewLine + Indent + Indent) + match.ToString();
			}
			);
		}

		private string AddConditionToRICreation(string text)
		{
			return s_DeclareRIRegex.Replace(text, delegate(Match match)
				{
					// Inserted after the method's opening brace, so the method returns at once
					// when the RI setting reads "0"; with the empty default it carries on.
					return match.ToString() + Environment.NewLine + Indent + Indent + String.Format("if (get{0}().equals(\"0\")) return;", DeclareRIVar);
				}

			);
		}

		private void AppendAuxiliarMembers(string clsName, string baseClsName, StringBuilder sb)
		{
			// Only the data store has a non-empty default, so with nothing configured the store
			// name is DEFAULT and the schema and RI values are empty.
			AppendConfigPropertyGetter(sb, DataStoreVar, DataStorePref, "DEFAULT");
			AppendConfigPropertyGetter(sb, DBSchemaVar, DBSchemaPref, string.Empty);
			AppendConfigPropertyGetter(sb, DeclareRIVar, DeclareRIPref, string.Empty);

			sb.AppendLine();
			sb.AppendLine(Indent + String.Format("private String get{0}Prefix()", DBSchemaVar));
			sb.AppendLine(Indent + "{");
			// This compares values with equals, so an empty value read from the ini file gives
			// no prefix.
			sb.AppendLine(Indent + Indent + String.Format("if (!get{0}().equals(\"\"))", DBSchemaVar));
			sb.AppendLine(Indent + Indent + Indent + String.Format("return get{0}() + \".\";", DBSchemaVar));
			sb.AppendLine(Indent + Indent + "return \"\";");
			sb.AppendLine(Indent + "}");

			// Added only to a class whose name ends with default in any case and whose base is
			// exactly DataStoreHelperBase, a base missing from the ReplaceNeeded list.
			if (clsName.EndsWith("default", StringComparison.InvariantCultureIgnoreCase) && baseClsName == "DataStoreHelperBase")
			{
				sb.AppendLine();
				sb.AppendLine(Indent + "public String getDataStoreName()");
				sb.AppendLine(Indent + "{");
				sb.AppendLine(Indent + Indent + String.Format("return get{0}();", DataStoreVar));
				sb.AppendLine(Indent + "}");
			}
		}

		private void AppendConfigPropertyGetter(StringBuilder sb, string varName, string prefName, string defaultValue)
		{
			sb.AppendLine();
			// The value is read from section Client under the Pref key on the first call and kept
			// in a static field, so each generated class reads each key once unless the read
			// yields null.
			sb.AppendLine(Indent + String.Format("private static String _{0} = null;", varName));
			sb.AppendLine(Indent + String.Format("private String get{0}()", varName));
			sb.AppendLine(Indent + "{");
			sb.AppendLine(Indent + Indent + String.Format("if (_{0} == null)", varName));
			sb.AppendLine(Indent + Indent + "{");
			sb.AppendLine(Indent + Indent + Indent + "Preferences prefs = ApplicationContext.getInstance().isApplicationServer() ? ServerPreferences.getInstance(this.getClass()) : ClientPreferences.getInstance(this.getClass());");
			sb.AppendLine(Indent + Indent + Indent + string.Format("_{0} = prefs.getIniFile().getProperty(\"Client\", \"{1}\", \"{2}\");", varName, prefName, defaultValue));
			sb.AppendLine(Indent + Indent + "}");
			sb.AppendLine();
			sb.AppendLine(Indent + Indent + string.Format("return _{0};", varName));
			sb.AppendLine(Indent + "}");
		}
	}
}
