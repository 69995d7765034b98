/*
 * Defines two property sets for Windows form controls. Each is built from a named control
 * definition and describes itself through IDescriptive.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.WinEditor.Controls.Windows
{
	internal class ControlProperties : PropertiesObject, IDescriptive
	{
		private readonly string m_Type;

		public ControlProperties(string defObject, string descriptiveType) : 
			this (defObject, descriptiveType, null)
		{
		}

		/// <summary>
		/// The base control name is stored silently, so construction raises no change notification;
		/// the two-argument overload passes null.
		/// </summary>
		public ControlProperties(string defObject, string descriptiveType, string baseControlName) 
			: base(PropDefinitionFactory.GetWinControlPropDefinition(defObject))
		{
			m_Type = descriptiveType;
			SilentSetPropertyValue("WinFormControls.BaseControlName", baseControlName);
		}

		public string Description
		{
			// Null when Name is unset or is not a string.
			get { return this["Name"] as String; }
		}

		public string Type
		{
			get { return m_Type; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}
	}

	internal class AttributeVariableControlProperties : PropertiesObject, IDescriptive
	{
		public AttributeVariableControlProperties() : base(PropDefinitionFactory.GetWinControlPropDefinition("FORMATT"))
		{
			SilentSetPropertyValue("Jalnora.WinEditor.Controls.BaseControlName", "DataEntry");
		}

		public string Description
		{
			get 
			{
				// Uses the name of the attribute or variable reference, or an empty string when
				// AttID holds no such reference.
				AttributeVariableReference reference = this["AttID"] as AttributeVariableReference;
				if (reference != null)
					return reference.Name;
				return String.Empty;
			}
		}

		public string Type
		{
			get { return "Attribute|Variable"; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}

	}
}
