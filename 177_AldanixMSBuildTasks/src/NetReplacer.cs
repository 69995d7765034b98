/*
 * Performs the same rewrite as the Java replacer, but on generated C# source, making the schema,
 * the data store and RI creation depend on configuration values. ReplaceNeeded scans public class
 * headers with a colon base list for a listed base class. Process substitutes schema labels and
 * default data-store literals. It injects lazily read private properties after each class's
 * opening brace. For Reorg.cs it also wraps schema creation and the RI methods in checks on those
 * properties. The injected code is indented two levels and reads its values through
 * Config.GetValueOf.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace Aldanix.MSBuild.Tasks
{
	internal class NetReplacer : Replacer
	{
		/// <summary>
		/// Captures the first name after the colon as the base and stops at the first opening
		/// brace, where the members are injected.
		/// </summary>
		static Regex s_ClassStartRegex = new Regex("public\\s+class\\s+(?<clsName>\\w+)\\s*:\\s*(?<baseClsName>\\w+)[^\\{]*{", RegexOptions.None);
		/// <summary>
		/// The try must share a line with the "GXM_schemacrea" literal, as the dot does not cross
		/// line ends.
		/// </summary>
		static Regex s_CreateSchemaRegex = new Regex("try\\s*{\\s*.*\"GXM_schemacrea\"");
		/// <summary>
		/// Unlike the Java pattern, no throws clause is expected before the brace.
		/// </summary>
		static Regex s_DeclareRIRegex = new Regex("public\\s+void\\s+RI\\w+\\s*\\(\\s*\\)\\s*{");
		/// <summary>
		/// GXReorganization and GXHttpHandler qualify here, while GXWebObjectStub from the Java
		/// list does not.
		/// </summary>
		static string[] s_BaseClasses = new string[] { "GXProcedure", "GXWebProcedure", "GXWebComponent", "GXReorganization", "GXDataArea", "GXMasterPage", "GXHttpHandler" };

		public NetReplacer(string dbSchemaLiteral)
			: base(dbSchemaLiteral)
		{
			// Here each configuration key equals its property name.
			DBSchemaVar = "PelnoDorDBSchema";
			DBSchemaPref = "PelnoDorDBSchema";
			DataStoreVar = "PelnoDorDataStore";
			DataStorePref = "PelnoDorDataStore";
			DeclareRIVar = "PelnoDorDeclareRI";
			DeclareRIPref = "PelnoDorDeclareRI";
		}

		/// <summary>
		/// Returns true on the first qualifying class, and false when every class starts with gam
		/// in any case or extends an unlisted base.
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
			// Substitutions precede injection because the injected fallback assigns the literal
			// "Default", which would otherwise become the property itself and recurse on first
			// read.
			text = ReplaceSchema(text);
			text = ReplaceDataStore(text);
			text = AppendAuxiliarMembers(text);

			// The name comparison ignores case, so REORG.CS also qualifies.
			if (finfo.Name.Equals("Reorg.cs", StringComparison.InvariantCultureIgnoreCase))
			{
				text = AddConditionToSchemaCreation(text);
				text = AddConditionToRICreation(text);
			}

			return text;
		}

		private string ReplaceSchema(string text)
		{
			if (!String.IsNullOrEmpty(DBSchemaLabel))
			{
				// The dotted form is replaced first; otherwise the bare label would consume it and
				// leave a stray dot when the schema is empty. For example, with label SCH,
				// "SCH.TBL" becomes "" + PelnoDorDBSchemaPrefix + "TBL".
				text = text.Replace(DBSchemaLabel + ".", String.Format("\" + {0}Prefix + \"", DBSchemaVar));
				text = text.Replace(DBSchemaLabel, String.Format("\" + {0} + \"", DBSchemaVar));
			}
			return text;
		}

		private string ReplaceDataStore(string text)
		{
			// Each quoted literal becomes a bare property reference, so x = "Default"; turns into
			// x = PelnoDorDataStore;.
			text = text.Replace("\"DEFAULT\"", DataStoreVar);
			text = text.Replace("\"Default\"", DataStoreVar);
			return text;
		}

		private string AppendAuxiliarMembers(string text)
		{
			StringBuilder sb = new StringBuilder();

			int lastPos = 0;
			// Every matched class gets its own set of members right after its opening brace, and
			// the tail after the last match is copied once the loop ends.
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

		private void AppendAuxiliarMembers(string clsName, string baseClsName, StringBuilder sb)
		{
			// The data store falls back to Default, while the schema and RI settings fall back to
			// empty.
			AppendConfigPropertyGetter(sb, DataStoreVar, DataStorePref, "Default");
			AppendConfigPropertyGetter(sb, DBSchemaVar, DBSchemaPref, string.Empty);
			AppendConfigPropertyGetter(sb, DeclareRIVar, DeclareRIPref, string.Empty);

			sb.AppendLine();
			sb.AppendLine(Indent + Indent + String.Format("private string {0}Prefix", DBSchemaVar));
			sb.AppendLine(Indent + Indent + "{");
			sb.AppendLine(Indent + Indent + Indent + "get");
			sb.AppendLine(Indent + Indent + Indent + "{");
			// With schema dbo the prefix is "dbo."; when the schema is unset the prefix is empty.
			sb.AppendLine(Indent + Indent + Indent + Indent + String.Format("if ({0} != string.Empty)", DBSchemaVar));
			sb.AppendLine(Indent + Indent + Indent + Indent + Indent + String.Format("return {0} + \".\";", DBSchemaVar));
			sb.AppendLine(Indent + Indent + Indent + Indent + "return string.Empty;");
			sb.AppendLine(Indent + Indent + Indent + "}");
			sb.AppendLine(Indent + Indent + "}");

			// The generated method is marked override, so it compiles only if DataStoreHelperBase
			// declares a virtual or abstract getDataStoreName.
			if (clsName.EndsWith("default", StringComparison.InvariantCultureIgnoreCase) && baseClsName == "DataStoreHelperBase")
			{
				sb.AppendLine();
				sb.AppendLine(Indent + Indent + "public override string getDataStoreName()");
				sb.AppendLine(Indent + Indent + "{");
				sb.AppendLine(Indent + Indent + Indent + String.Format("return {0};", DataStoreVar));
				sb.AppendLine(Indent + Indent + "}");
			}
		}

		private void AppendConfigPropertyGetter(StringBuilder sb, string varName, string prefName, string defaultValue)
		{
			sb.AppendLine();
			// The backing field is static, so each class looks the value up once; when GetValueOf
			// returns false the out value is overwritten with the default.
			sb.AppendLine(Indent + Indent + String.Format("private static string _{0} = null;", varName));
			sb.AppendLine(Indent + Indent + String.Format("private string {0}", varName));
			sb.AppendLine(Indent + Indent + "{");
			sb.AppendLine(Indent + Indent + Indent + "get");
			sb.AppendLine(Indent + Indent + Indent + "{");
			sb.AppendLine(Indent + Indent + Indent + Indent + String.Format("if (_{0} == null)", varName));
			sb.AppendLine(Indent + Indent + Indent + Indent + "{");
			sb.AppendLine(Indent + Indent + Indent + Indent + Indent + String.Format("if (!GeneXus.Configuration.Config.GetValueOf(\"{0}\", out _{1}))", prefName, varName));
			sb.AppendLine(Indent + Indent + Indent + Indent + Indent + Indent + String.Format("_{0} = \"{1}\";", varName, defaultValue));
			sb.AppendLine(Indent + Indent + Indent + Indent + "}");
			sb.AppendLine();
			sb.AppendLine(Indent + Indent + Indent + Indent + String.Format("return _{0};", varName));
			sb.AppendLine(Indent + Indent + Indent + "}");
			sb.AppendLine(Indent + Indent + "}");
		}

		private string AddConditionToSchemaCreation(string text)
		{
			return s_CreateSchemaRegex.Replace(text, delegate(Match match)
				{
					// The try block runs only when the schema property is neither null nor empty.
					return String.Format("if (!string.IsNullOrEmpty({0})){1}", DBSchemaVar, Environment.NewLine + Indent + Indent + Indent) + match.ToString();
				}
			);
		}

		private string AddConditionToRICreation(string text)
		{
			return s_DeclareRIRegex.Replace(text, delegate(Match match)
				{
					// The test is against "false", whereas the Java version tests "0"; with the
					// empty default the RI method runs in full.
					return match.ToString() + Environment.NewLine + Indent + Indent + Indent + String.Format("if ({0} == \"false\") return;", DeclareRIVar);
				}

			);
		}

	}
}
