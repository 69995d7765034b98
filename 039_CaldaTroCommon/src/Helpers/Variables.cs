/*
 * Builds text fragments that describe one variable as a "Variable" element: a Name attribute, then
 * its properties. Each public overload fills a property dictionary (a based-on reference, a custom
 * type, or basic type details) and hands it on to the private Variable method, which writes the
 * begin tag, the properties and the end tag. Callers may pass their own dictionary; it goes by ref
 * to General.SetProperty, which may replace it. VariableId, VariableName and IsVariableName
 * convert between the ampersand-prefixed form and the bare form of a name. AutoDefined instead
 * takes its properties from a Variable object that has been given a default data type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Helpers
{
	public static class Variables
	{
		/// <summary>
		/// A null attribute throws before its Name is read; after that the string overload does the
		/// work.
		/// </summary>
		public static string BasedOnAttribute(string name, CaldaTro.Common.Objects.Attribute attribute)
		{
			if (attribute == null)
			{
				throw new ArgumentNullException("attribute");
			}
			return Variables.BasedOnAttribute(name, attribute.Name);
		}
		public static string BasedOnAttribute(string name, string attribute)
		{
			return Variables.BasedOnAttribute(name, attribute, null);
		}
		public static string BasedOnAttribute(string name, string attribute, Dictionary<string, object> properties)
		{
			// Example: attribute "CustomerId" gives an idBasedOn value of "Attribute:CustomerId".
			return Variables.VariableBasedOn(name, "Attribute:" + attribute, properties);
		}
		public static string BasedOnDomain(string name, Domain domain)
		{
			if (domain == null)
			{
				throw new ArgumentNullException("domain");
			}
			return Variables.BasedOnDomain(name, domain.Name);
		}
		public static string BasedOnDomain(string name, string domain)
		{
			return Variables.BasedOnDomain(name, domain, null);
		}
		public static string BasedOnDomain(string name, string domain, Dictionary<string, object> properties)
		{
			return Variables.VariableBasedOn(name, "Domain:" + domain, properties);
		}
		private static string VariableBasedOn(string name, string basedOn, Dictionary<string, object> properties)
		{
			// Attribute and domain references share the single key idBasedOn and differ only by
			// their "Attribute:" or "Domain:" prefix.
			General.SetProperty(ref properties, "idBasedOn", basedOn);
			return Variables.Variable(name, properties);
		}
		public static string Sdt(string name, SDT sdt)
		{
			return Variables.Sdt(name, sdt.Name);
		}
		public static string Sdt(string name, SDTLevel sdtLevel)
		{
			// A level supplies its FullName rather than a short name.
			return Variables.Sdt(name, sdtLevel.FullName);
		}
		public static string Sdt(string name, string sdtName)
		{
			return Variables.Sdt(name, sdtName, null);
		}
		public static string Sdt(string name, string sdtName, Dictionary<string, object> properties)
		{
			// SDTs and business components both store their type name under ATTCUSTOMTYPE, so Sdt
			// and BusinessComponent give the same output for the same strings.
			General.SetProperty(ref properties, "ATTCUSTOMTYPE", sdtName);
			return Variables.Variable(name, properties);
		}
		public static string BusinessComponent(string name, Transaction trn)
		{
			return Variables.BusinessComponent(name, trn.Name);
		}
		public static string BusinessComponent(string name, TransactionLevel trnLevel)
		{
			// A transaction level supplies FullType, not its Name.
			return Variables.BusinessComponent(name, trnLevel.FullType);
		}
		public static string BusinessComponent(string name, string bcName)
		{
			return Variables.BusinessComponent(name, bcName, null);
		}
		public static string BusinessComponent(string name, string bcName, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "ATTCUSTOMTYPE", bcName);
			return Variables.Variable(name, properties);
		}
		public static string Basic(string name, string description, eDBType type)
		{
			return Variables.Basic(name, description, type, null);
		}
		public static string Basic(string name, string description, eDBType type, int? length)
		{
			return Variables.Basic(name, description, type, length, null, null);
		}
		public static string Basic(string name, string description, eDBType type, int? length, int? decimals, bool? signed)
		{
			return Variables.Basic(name, description, type, length, decimals, signed, null);
		}
		public static string Basic(string name, string description, eDBType type, int? length, int? decimals, bool? signed, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Description", description);
			// ATTCUSTOMTYPE receives the enum member's name, except BINARY, which is written as
			// "Blob".
			General.SetProperty(ref properties, "ATTCUSTOMTYPE", Variables.DataTypeToString(type));
			// Length, Decimals and Signed stay nullable; the shorter overloads pass null for any
			// that are not given.
			General.SetProperty<int>(ref properties, "Length", length);
			General.SetProperty<int>(ref properties, "Decimals", decimals);
			General.SetProperty<bool>(ref properties, "Signed", signed);
			return Variables.Variable(name, properties);
		}
		private static string DataTypeToString(eDBType type)
		{
			if (type == eDBType.BINARY)
			{
				return "Blob";
			}
			return type.ToString();
		}
		public static string Extended(string name, string description, string type)
		{
			return Variables.Extended(name, description, type, null);
		}
		public static string Extended(string name, string description, string type, Dictionary<string, object> properties)
		{
			General.SetProperty(ref properties, "Description", description);
			General.SetProperty(ref properties, "ATTCUSTOMTYPE", type);
			return Variables.Variable(name, properties);
		}
		public static string VariableId(string name)
		{
			// An empty name also throws ArgumentNullException, not only a null one.
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}
			if (Variables.IsVariableName(name))
			{
				// Only one leading ampersand is removed: "&&x" becomes "&x".
				name = name.Substring(1);
			}
			return name;
		}
		public static string VariableName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}
			if (!Variables.IsVariableName(name))
			{
				// Example: "Total" becomes "&Total", and "&Total" is returned unchanged.
				name = "&" + name;
			}
			return name;
		}
		public static bool IsVariableName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}
			return name.StartsWith("&");
		}
		private static string Variable(string name, Dictionary<string, object> properties)
		{
			// Only null is checked here; VariableId below rejects an empty name.
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			// The Name attribute always holds the bare form, so "&Total" is written as "Total".
			Dictionary<string, object> attributes = new Dictionary<string, object>
			{
				{
					"Name",
					Variables.VariableId(name)
				}
			};
			StringBuilder output = new StringBuilder();
			// Properties are written between the begin and end tags so that they are nested inside
			// the Variable element.
			output.Append(General.BeginTag("Variable", attributes));
			General.WriteProperties(output, properties);
			output.Append(General.EndTag("Variable"));
			return output.ToString();
		}
		public static string AutoDefined(KBModel model, string name)
		{
			// A WebPanel built on the model supplies the variables part that owns the temporary
			// Variable.
			VariablesPart variablesPart = new CaldaTro.Common.Objects.WebPanel(model).Variables;
			Variable variable = new Variable(name, variablesPart);
			// If no default data type can be set, the result is null rather than a fragment.
			if (!CaldaTro.Common.Types.DataType.SetDefault(variable))
			{
				return null;
			}
			variable.IsAutoDefined = true;
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// Each serialized string property is copied by name, so a later duplicate name
			// overwrites an earlier one.
			foreach (Jalnora.Common.Properties.StringProperty current in variable.SerializedProperties())
			{
				dictionary[current.Name] = current.Value;
			}
			return Variables.Variable(name, dictionary);
		}
	}
}
