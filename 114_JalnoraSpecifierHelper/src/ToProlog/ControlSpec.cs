using System.Collections.Generic;
using Jalnora.Architecture.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using FORMATT = CaldaTro.Common.Properties.FORMATT;

namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// The facts of a field control (an attribute or variable on a form, or the attribute itself):
	/// its token and its control info (the control type with the values or the item attributes
	/// the control lists).
	/// </summary>
	internal static class ControlSpec
	{
		/// <summary>
		/// The token of the attribute or variable the control shows, in the given format
		/// ("t({0},{1})" or its grid form): the attribute's id with the attribute token, or the
		/// variable's name with the variable token. Empty when the control shows neither.
		/// </summary>
		public static string GetAttributeToken(string tokenFormat, object owner, PropertiesObject properties, string propertyName)
		{
			AttributeVariableReference reference = properties.GetPropertyValue(propertyName) as AttributeVariableReference;
			if (reference == null)
				return string.Empty;
			if (reference.IsAttribute)
				return string.Format(tokenFormat, reference.Identifier, (int)TokensIds.ATTRIBUTE);
			return string.Format(tokenFormat, PrologFormat.ToProlog(Normalize.PropertyName(reference.Name)), (int)TokensIds.Variable);
		}

		/// <summary>
		/// The control info of a list control: ctrl(Type, [Options]) with its fixed values or the
		/// attributes its items come from, the conditions and the empty item. Null for the controls
		/// that list nothing (an edit or a check box).
		/// </summary>
		public static string GetControlInfo(object owner, PropertiesObject properties)
		{
			if (properties == null || properties.GetPropertyDescriptor(FORMATT.ControlType) == null)
				return null;
			object controlType = properties.GetPropertyValue(FORMATT.ControlType);
			if (controlType == null)
				return null;
			int type = (int)System.Convert.ChangeType(controlType, typeof(int));
			List<string> options = new List<string>();
			switch (type)
			{
				case FORMATT.ControlType_Values.ComboBox:
				case FORMATT.ControlType_Values.RadioButton:
				case FORMATT.ControlType_Values.ListBox:
					options.Add(string.Format("values({0})", PrologFormat.ToString(GetString(properties, FORMATT.Values))));
					break;
				case FORMATT.ControlType_Values.DynamicComboBox:
				case FORMATT.ControlType_Values.DynamicListBox:
					options.Add(string.Format("itemvalues({0})", GetReference(properties, FORMATT.ItemValues)));
					options.Add(string.Format("itemdescriptions({0})", GetReference(properties, FORMATT.ItemDescriptions)));
					string conditions = GetString(properties, FORMATT.Conditions);
					if (!string.IsNullOrEmpty(conditions))
						options.Add(string.Format("conditions({0})", PrologFormat.ToString(conditions)));
					break;
				default:
					return null;
			}
			if (properties.GetPropertyDescriptor(FORMATT.EmptyItem) != null && properties.GetPropertyValue<bool>(FORMATT.EmptyItem))
				options.Add("emptyitem");
			return string.Format("ctrl({0},{1})", type, PrologFormat.ToList(options.ToArray()));
		}

		static string GetString(PropertiesObject properties, string name)
		{
			if (properties.GetPropertyDescriptor(name) == null)
				return string.Empty;
			object value = properties.GetPropertyValue(name);
			return value == null ? string.Empty : value.ToString();
		}

		static int GetReference(PropertiesObject properties, string name)
		{
			AttributeVariableReference reference = properties.GetPropertyDescriptor(name) == null ? null : properties.GetPropertyValue(name) as AttributeVariableReference;
			if (reference == null)
				return 0;
			return reference.IsAttribute ? reference.Identifier : -reference.Identifier;
		}
	}
}
