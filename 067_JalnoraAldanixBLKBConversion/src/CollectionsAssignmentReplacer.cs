/*
 * Rewrites assignments of the form &a = &b.member, where &b is a workflow variable, so that
 * collection values go through a separate identifier for each item type. For each match it looks
 * up the member's type in WapiInfo's data type for &b. It then either renames a collection target
 * or turns a read from a collection &b into an Item access. Collections maps each collection name
 * to item type and identifier. CollectionsAssignInfo logs each chosen identifier with its match
 * offset, in the same shape that CollectionsLengthPropReplacer takes through its setters.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.KBConversion
{
	internal class CollectionsAssignmentReplacer : TextReplacer
	{
		/// <summary>
		/// Type id that marks a variable as a workflow collection; it is compared with the target
		/// in one branch and with the source in the other.
		/// </summary>
		private const int WapiCollectionTypeId = 57;

		/// <summary>
		/// Collection variable name (case-insensitive) to a map from item type name to identifier.
		/// The first item type seen for a name keeps the collection's own name.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> m_Collections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// For each collection name, every identifier chosen at an assignment paired with that
		/// match's start offset, in processing order.
		/// </summary>
		private Dictionary<string, List<KeyValuePair<string, int>>> m_CollectionsAssign = new Dictionary<string, List<KeyValuePair<string, int>>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Captures var1, var2 and member from text such as "&amp;List = &amp;Process.Attachments",
		/// with optional whitespace around '='.
		/// </summary>
		private static Regex s_Regex = new Regex(@"&(?<var1>(\w+))\s*=\s*&(?<var2>\w+)\.(?<member>\w+)", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex { get { return s_Regex; } }
		public Dictionary<string, Dictionary<string, string>> Collections
		{
			get { if (m_Collections == null) { m_Collections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase); } return m_Collections; }
		}

		public Dictionary<string, List<KeyValuePair<string, int>>> CollectionsAssignInfo
		{
			get { if (m_CollectionsAssign == null) { m_CollectionsAssign = new Dictionary<string, List<KeyValuePair<string, int>>>(StringComparer.OrdinalIgnoreCase); } return m_CollectionsAssign; }
		}

		/// <summary>
		/// Returns false with a null replacement unless both variables are declared, var2 is a
		/// workflow variable and member names a property or method of var2's data type. A property
		/// wins over a method of the same name.
		/// </summary>
		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			Variable var1Info, var2Info;
			var1Info = var1Info = VarsHelper.VariablesPart.GetVariable(match.Groups["var1"].ToString());
			var2Info = VarsHelper.VariablesPart.GetVariable(match.Groups["var2"].ToString());
			string member = match.Groups["member"].ToString();

			if (var1Info != null && var2Info != null && IsWorkflow90Variable(WapiInfo, var2Info))
			{
				string memberType = null;

				// For a collection property, Type.Type already holds the item type, because
				// LoadMemberType stores ItemType/Name there. For a method, the return type is
				// used.
				if (WapiInfo.DataTypes[GetVariableTypeId(var2Info)].Properties.ContainsKey(member))
				{
					memberType = WapiInfo.DataTypes[GetVariableTypeId(var2Info)].Properties[member].Type.Type;
				}
				else if (WapiInfo.DataTypes[GetVariableTypeId(var2Info)].Methods.ContainsKey(member))
				{
					memberType = WapiInfo.DataTypes[GetVariableTypeId(var2Info)].Methods[member].ReturnType.Type;
				}

				if (memberType != null)
				{
					if (GetVariableTypeId(var1Info) == WapiCollectionTypeId && IsWorkflow90Variable(WapiInfo, var2Info))
					{
						// Default identifier is the collection's own name; it is replaced only
						// when this name is already bound to a different item type.
						string colIdent = var1Info.Name;

						// A name seen before with another item type gets a derived identifier: the
						// name plus "Char" for Character, otherwise the name plus the type with
						// "Workflow" removed. For example, Items plus WorkflowUser is passed to
						// CalculateVariableName as "ItemsUser".
						if (Collections.ContainsKey(var1Info.Name))
						{
							//La colección ya existía, pero puede ser para otro tipo de datos.
							if (!Collections[var1Info.Name].TryGetValue(memberType, out colIdent))
							{
								// es de un tipo de datos distinto, por eso creo un identificador 
								//para esta colección basado en el tipo de datos 
								if (memberType == "Character")
									colIdent = VarsHelper.CalculateVariableName(var1Info.Name + "Char");
								else
									colIdent = VarsHelper.CalculateVariableName(var1Info.Name + memberType.Replace("Workflow", ""));

								Collections[var1Info.Name][memberType] = colIdent;
							}
						}
						else
						{
							// First sight of this collection: its item type is bound to the
							// collection's own name.
							Collections[var1Info.Name] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
							Collections[var1Info.Name][memberType] = colIdent;
						}

						//Registro la posición de la asignacion en la colección

						List<KeyValuePair<string, int>> assignPosList;

						if (!CollectionsAssignInfo.TryGetValue(var1Info.Name, out assignPosList))
						{
							assignPosList = new List<KeyValuePair<string, int>>();
							CollectionsAssignInfo[var1Info.Name] = assignPosList;
						}

						// The offset lets the length pass pick the assignment nearest to each
						// Length or Count use.
						assignPosList.Add(new KeyValuePair<string, int>(colIdent, match.Index));
	
						//&StringItem = &Notification.ParameterNames 
						replacement = string.Format("&{0} = &{1}.{2}", colIdent, var2Info.Name, member);
						//comenzar a evaluar desde el siguiente match
						position = match.Index + match.Length;
						return true;
					}
					else if (GetVariableTypeId(var2Info) == WapiCollectionTypeId
							&& member.ToLower() != "length" && member.ToLower() != "count") 
					{
						//Estoy trabajando con &Notification.Parameters - podria ser también &Notification.CC
						string colIdent = var2Info.Name;

						// Here &b is itself a collection and member is neither Length nor Count;
						// the same naming rule applies, keyed on &b's name.
						if (Collections.ContainsKey(var2Info.Name))
						{
							//La colección ya existía, pero puede ser para otro tipo de datos.
							if (!Collections[var2Info.Name].TryGetValue(memberType, out colIdent))
							{
								// es de un tipo de datos distinto, por eso creo un identificador 
								//para esta colección basado en el tipo de datos 
								if (memberType == "Character")
									colIdent = VarsHelper.CalculateVariableName(var2Info.Name + "Char");
								else
									colIdent = VarsHelper.CalculateVariableName(var2Info.Name + memberType.Replace("Workflow", ""));

								Collections[var2Info.Name][memberType] = colIdent;
							}
						}
						else
						{
							Collections[var2Info.Name] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
							Collections[var2Info.Name][memberType] = colIdent;
						}

						//Registro la posición de la asignacion en la colección
						List<KeyValuePair<string, int>> assignPosList;

						if (!CollectionsAssignInfo.TryGetValue(var2Info.Name, out assignPosList))
						{
							assignPosList = new List<KeyValuePair<string, int>>();
							CollectionsAssignInfo[var2Info.Name] = assignPosList;
						}

						assignPosList.Add(new KeyValuePair<string, int>(colIdent, match.Index));

						// For example, &x = &Params.Value becomes &x = &Params.Item, or uses the
						// derived identifier when Params was first bound to another item type.
						replacement = string.Format("&{0} = &{1}.Item", var1Info.Name, colIdent);
						position = match.Index + match.Length;
						return true;
					}
				}
			}
			// No rewrite: the replacement is null and position is left unchanged.
			replacement = null;
			return false;
		}
	}
}
