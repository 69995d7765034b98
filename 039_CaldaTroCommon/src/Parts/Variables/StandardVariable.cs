/*
 * Builds the predefined variables of a knowledge-base object from a fixed table of definitions,
 * matching names without regard to case. GetStandardVariablesNames picks the names that apply to
 * an object type. GetStandardVariables then turns them into StandardVariable instances through
 * DefineStandard, which applies type, length, decimals and upper-case settings and then runs any
 * customizer through UpdateStandard. A second, separate table holds names offered only to
 * WorkWithDevices objects; DefineNewStandard builds those without running a customizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Validation;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Parts.Variables
{
	/// <summary>
	/// The constructor sets IsStandard, so every instance built by VariableDefinition carries that
	/// flag.
	/// </summary>
	[KmwElement(CustomSerializerType = typeof(StandardVariableKmwSerializer))]
	internal class StandardVariable : Variable
	{
		public StandardVariable(VariablesPart part) : base(part)
		{
			this.IsStandard = true;
		}
	}

	#region Standard variables

	public static class VariableDefinition
	{
		/// <summary>
		/// The name check uses ==, which is ordinal and case-sensitive, unlike GetDefinition; a
		/// StandardVariable named "PGMDESC" gives false here.
		/// </summary>
		public static bool IsPgmDesc(object var)
		{
			return ((var is StandardVariable) && (((StandardVariable)var).Name == PgmdescName));
		}

		public static bool IsPgmName(object var)
		{
			return ((var is StandardVariable) && (((StandardVariable)var).Name == PgmnameName));
		}

		public static int PGMDESC_SCREEN_LENGTH = 30;

		public static int PGMNAME_MAX_SCREEN_LENGTH = 30;

		/// <summary>
		/// Customizer for Pgmname, run by UpdateStandard after the variable is built: it replaces
		/// the table length of 128 with the model's OBJNAME_LEN. The comparison skips the
		/// assignment when the lengths already match, e.g. when OBJNAME_LEN is 128.
		/// </summary>
		private static void SetPgmNameLength(Variable var)
		{
			int length = var.Part.Model.GetPropertyValue<int>("OBJNAME_LEN");
			if (var.Length != length)
				var.Length = length;
		}

		private const string ErrName = "Err";
		private const string ErrmsgName = "Errmsg";
		private const string GxRemoveName = "GxRemove";
		private const string LineName = "Line";
		private const string ModeName = "Mode";
		private const string MrName = "Mr";
		private const string MsgName = "Msg";
		private const string OpName = "Op";
		private const string OutdevName = "Outdev";
		private const string OutputName = "Output";
		private const string PageName = "Page";
		private const string PgmdescName = "Pgmdesc";
		private const string PgmnameName = "Pgmname";
		private const string TimeName = "Time";
		private const string TodayName = "Today";

		private static string[] CommonDefinitions = new string[] { TodayName, TimeName, PgmnameName, PgmdescName }; // Must be private and not internal otherwise Today and Clock functions will not resolve "Today" or "Time" within PelnoDor
		private static string[] PrcDefinitions = new string[] { PageName, LineName, OutputName };
		private static string[] TrnDefinitions = new string[] { GxRemoveName, ModeName };

		/// <summary>
		/// Example: Procedure or Report gives Today, Time, Pgmname, Pgmdesc, Page, Line, Output (7
		/// names); Transaction gives the four common names plus GxRemove and Mode; WebPanel gives
		/// only the four; any type not listed gives an empty array, never null.
		/// </summary>
		public static string[] GetStandardVariablesNames(Guid objType)
		{
			List<string> result = new List<string>();
			if ((objType == ObjClass.Procedure) ||
				(objType == ObjClass.Report) ||
				(objType == ObjClass.WebPanel) ||
				(objType == ObjClass.WorkPanel) ||
				(objType == ObjClass.Transaction) ||
				(objType == ObjClass.WorkWithDevices) ||
				(objType == ObjClass.DataProvider)
				)
			{
				result.AddRange(VariableDefinition.CommonDefinitions);
				if ((objType == ObjClass.Procedure) || (objType == ObjClass.Report))
					result.AddRange(VariableDefinition.PrcDefinitions);
				else if (objType == ObjClass.Transaction)
					result.AddRange(VariableDefinition.TrnDefinitions);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Returns null, not an empty dictionary, when the object type has no standard names, so
		/// callers must check for null. Keys compare without regard to case.
		/// </summary>
		public static Dictionary<string, Variable> GetStandardVariables(VariablesPart part)
		{
			Dictionary<string, Variable> result = null;
			Guid type = part.KBObject.Type;
			string[] names = VariableDefinition.GetStandardVariablesNames(type);

			if ((names != null) && (names.Length > 0))
			{
				result = new Dictionary<string, Variable>(StringComparer.InvariantCultureIgnoreCase);
				VariableDefinition.DefineStandard(part, result, names);
			}
			return result;
		}

		/// <summary>
		/// Accepts only names that belong to the variable's object type, unlike IsStandard, which
		/// accepts any name in the table; e.g. "Page" on a Transaction is standard but not default
		/// standard. List.Contains compares ordinally, so case must match the constants.
		/// </summary>
		public static bool IsDefaultStandard(Variable var)
		{
			List<string> allnames = new List<string>(VariableDefinition.GetStandardVariablesNames(var.KBObject.Type));
			return allnames.Contains(var.Name);
		}

		/// <summary>
		/// Keys come from var.Name, which is the table's spelling, not the requested name. A
		/// repeated name overwrites the earlier entry instead of throwing.
		/// </summary>
		private static void DefineStandard(VariablesPart part, IDictionary<string, Variable> standards, IEnumerable<string> names)
		{
			Variable var;
			foreach (string name in names)
			{
				var = DefineStandard(part, name);
				if (var != null)
				{
					standards[var.Name] = var;
				}
			}
		}

		/// <summary>
		/// Yields null for names missing from m_StandardDefinitions, including the WorkWithDevices
		/// names, because GetDefinition searches only the main table.
		/// </summary>
		public static Variable DefineStandard(VariablesPart part, string name)
		{
			Variable var = DefineStandard(part, GetDefinition(name));
			if (var != null)
				UpdateStandard(var);
			return var;
		}

		/// <summary>
		/// A length or decimals of 0 means the property is left untouched, so Today, with length 0,
		/// keeps whatever Length the new variable starts with. Uppercase rows get upper-case
		/// character case and the "@!" picture. DefineNewStandard reuses this method.
		/// </summary>
		private static Variable DefineStandard(VariablesPart part, VarDefinition definition)
		{
			if (definition != null)
			{
				StandardVariable variable = new StandardVariable(part);
				variable.Name = definition.Name;
				variable.Type = definition.Type;

				if (definition.Length != 0)
					variable.SilentSetPropertyValue("Length", definition.Length);
				if (definition.Decimals != 0)
					variable.SilentSetPropertyValue("Decimals", definition.Decimals);
				if (definition.Uppercase)
				{
					variable["idCHARCASE"] = "idCHARCASE_UPPER";
					variable["ATT_PICTURE"] = "@!";
				}
				return variable;
			}
			return null;
		}

		/// <summary>
		/// Looks the definition up again by the variable's name, so it also works on a variable
		/// built elsewhere. Only Pgmname has a customizer in the table, so every other name passes
		/// through unchanged.
		/// </summary>
		internal static void UpdateStandard(Variable var)
		{
			VarDefinition definition = GetDefinition(var.Name);
			if (definition != null)
			{
				if ((definition.Customizer != null))
					definition.Customizer(var);
			}
		}

		public static bool IsStandard(Variable var)
		{
			return IsStandard(var.Name);
		}

		/// <summary>
		/// Case-insensitive and independent of object type: any name in the main table counts.
		/// </summary>
		public static bool IsStandard(string name)
		{
			return GetDefinition(name) != null;
		}

		/// <summary>
		/// Linear search that returns the first match or null.
		/// </summary>
		private static VarDefinition GetDefinition(string name)
		{
			return m_StandardDefinitions.FirstOrDefault(definition => StringComparer.InvariantCultureIgnoreCase.Equals(definition.Name, name));
		}

		/// <summary>
		/// One row of a definition table. A Length or Decimals of 0 means "do not set".
		/// </summary>
		internal class VarDefinition
		{
			public readonly string Name;
			public readonly eDBType Type;
			public readonly int Length;
			public readonly int Decimals;
			public readonly bool Uppercase;
			public readonly VarDefinitionCustomizer Customizer;
			public VarDefinition(string name, eDBType type, int length, int decimals, bool uppercase, VarDefinitionCustomizer customizer)
			{
				Name = name;
				Type = type;
				Length = length;
				Decimals = decimals;
				Uppercase = uppercase;
				Customizer = customizer;
			}
		}

		internal delegate void VarDefinitionCustomizer(Variable var);
		/// <summary>
		/// Err, Errmsg, Msg, Op, Mr and Outdev appear in none of the per-type name lists, so they
		/// are built only when a caller asks for them by name through DefineStandard(part, name).
		/// </summary>
		private static readonly VarDefinition[] m_StandardDefinitions = new VarDefinition[]{
			new VarDefinition(PageName, eDBType.NUMERIC, 6, 0, false, null),
			new VarDefinition(TodayName, eDBType.DATE, 0, 0, false, null),
			new VarDefinition(TimeName, eDBType.CHARACTER, 8, 0, false, null),
			new VarDefinition(OutputName, eDBType.CHARACTER, 3, 0, false, null),
			new VarDefinition(OutdevName, eDBType.CHARACTER, 1, 0, true, null),
			new VarDefinition(ErrName, eDBType.NUMERIC, 3, 0, false, null),
			new VarDefinition(ErrmsgName, eDBType.CHARACTER, 70, 0, false, null),
			new VarDefinition(LineName, eDBType.NUMERIC, 6, 0, false, null),
			new VarDefinition(OpName, eDBType.CHARACTER, 1, 0, true, null),
			new VarDefinition(MrName, eDBType.CHARACTER, 3, 0, true, null),
			new VarDefinition(ModeName, eDBType.CHARACTER, 3, 0, true, null),
			new VarDefinition(MsgName, eDBType.CHARACTER, 70, 0, false, null),
			new VarDefinition(PgmnameName, eDBType.CHARACTER, 128, 0, false, SetPgmNameLength),
			new VarDefinition(PgmdescName, eDBType.CHARACTER, 256, 0, false, null),
			new VarDefinition(GxRemoveName, eDBType.NUMERIC, 1, 0, false, null),
		};
		#endregion

		#region New Standard Variables
		private const string SearchText = "SearchText";
		private const string SearchField = "SearchFiled";
		private const string Start = "Start";
		private const string Count = "Count";
		private const string OrderedBy = "OrderedBy";

		/// <summary>
		/// Returned as is by GetNewStandardVariablesNames for WorkWithDevices objects.
		/// </summary>
		private static string[] SD_Definitions = new string[] { SearchText, SearchField, Start, Count, OrderedBy };

		private static readonly VarDefinition[] m_NewStandardDefinitions = new VarDefinition[]{
			new VarDefinition(SearchText, eDBType.VARCHAR, 1000,0,false,null),
			new VarDefinition(SearchField, eDBType.NUMERIC, 10, 0, false,null),
			new VarDefinition(Start, eDBType.NUMERIC, 10, 0, false,null),
			new VarDefinition(Count, eDBType.NUMERIC, 10, 0, false,null),
			new VarDefinition(OrderedBy,eDBType.NUMERIC, 10, 0, false,null),
		};


		/// <summary>
		/// Any object type other than WorkWithDevices gets an empty sequence.
		/// </summary>
		public static IEnumerable<string> GetNewStandardVariablesNames(Guid objType)
		{
			if (objType == ObjClass.WorkWithDevices)
				return SD_Definitions;
			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// Depends on the part's object type, so it is false for every name on an object that is
		/// not WorkWithDevices.
		/// </summary>
		public static bool IsNewStandard(VariablesPart part, string name)
		{
			return GetNewStandardVariablesNames(part.KBObject.Type).Any(varName => StringComparer.InvariantCultureIgnoreCase.Equals(name, varName));
		}

		private static VarDefinition GetNewDefinition(string name)
		{
			return m_NewStandardDefinitions.FirstOrDefault(definition => StringComparer.InvariantCultureIgnoreCase.Equals(definition.Name, name));
		}

		/// <summary>
		/// Unlike DefineStandard(part, name), this never calls UpdateStandard, and it returns null
		/// for a name missing from the new table. These names are absent from
		/// m_StandardDefinitions, so IsStandard reports false for the variables built here.
		/// </summary>
		public static Variable DefineNewStandard(VariablesPart part, string name)
		{
			VarDefinition definition = GetNewDefinition(name);
			return DefineStandard(part, definition);
		}

		#endregion
	}
}
