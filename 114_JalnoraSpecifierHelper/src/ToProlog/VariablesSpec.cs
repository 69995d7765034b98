/*
 * Asserts a var_info_i fact for each variable, together with its flagged properties, and has
 * StructureSpec assert the structured types the variables use. The list overload asserts each
 * variable's type itself. The VariablesPart overload leaves type work to
 * StructureSpec.AssertStructures, which also covers the owner's output SDT and referenced data
 * providers.
 */
using System.Collections.Generic;
using System.IO;
using Jalnora.Common.Properties;
using Jalnora.Common.Reflection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper.ToProlog
{
	internal class VariablesSpec
	{
		public static void AssertVariables(IEnumerable<Variable> vars, List<EntityKey> defined)
		{
			foreach (Variable variable in vars)
			{
				AssertVariable(variable);
				AttCustomType attCustomType = variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
				StructureSpec.AssertType(variable.Model, defined, ElderenType.Create(variable, attCustomType));
			}
		}

		public static void AssertVariables(VariablesPart part, List<EntityKey> definedStructures)
		{
			if (part.Variables != null)
			{
				foreach (Variable variable in part.Variables)
				{
					AssertVariable(variable);
				}
			}
			else
			{
				// A missing variables list is only traced; the part's structures are still
				// asserted afterwards.
				Trace.WriteLine("SpecifierFacade->part.Variables = null (!)");
			}

			StructureSpec.AssertStructures(part, definedStructures);
		}

		static void AssertVariable(Variable variable)
		{
			string spec = "var_info_i(" + GetVariableSpecString(variable) + ")";
			Global.Prolog.Assert(spec);
		}

		/// <summary>
		/// Besides building the string, asserts the variable's browsable properties flagged for
		/// variables under its var_prop_i name. For collections of structures it also asserts
		/// ExternalName and ExternalNamespace under att_prop_i, so callers get these facts as a
		/// side effect.
		/// </summary>
		public static string GetVariableSpecString(Variable variable)
		{
			string picture = PrologFormat.ToString(variable.GetPropertyValue<string>("ATT_PICTURE"));
			// 0 is used when the variable has no domain.
			int domain = (variable.DomainKey != null) ? variable.DomainKey.Id : 0;

			string name = PrologFormat.ToProlog(Normalize.PropertyName(variable.Name));

			string pname;

			pname = AssertLines.var_prop_i_format(variable.Model.Id, name);
			PropertiesSpec.AssertProperties(variable, new Attribute[] { BrowsableAttribute.Yes, new FlagedAttribute(UtilsSpec.ASSERTVARIABLESPROPERTY) }, pname, false, true);

			if (variable.GetPropertyValue<bool>("AttCollection") && (eDBType)variable.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE").DataType == eDBType.STRUCTURE)
			{
				pname = AssertLines.att_prop_i_format(variable.Model.Id, name);
				PropertiesSpec.AssertProperty(variable, variable.GetPropertyDescriptor("ExternalName"), pname, false, true);
				PropertiesSpec.AssertProperty(variable, variable.GetPropertyDescriptor("ExternalNamespace"), pname, false, true);
			}

			// Result is "name, [id, description, type, picture, domain, raw name]"; the leading
			// name is normalized, while the last one is the variable's name as stored.
			return String.Format("{0}, [{1}, {2}, {3}, {4}, {5}, {6}]",
				name,
				variable.Id,
				PrologFormat.ToProlog(variable.Description),
				GetTypeString(variable.Model, variable),
				PrologFormat.ToProlog(picture),
				domain,
				PrologFormat.ToProlog(variable.Name));
		}

		static string GetTypeString(KBModel model, CaldaTro.Common.ITypedObject typedObject)
		{
			return CaldaTro.Common.Types.DataTypeProvider.GetProvider(model).GetTypeToProlog(model, typedObject);
		}
	}
}
