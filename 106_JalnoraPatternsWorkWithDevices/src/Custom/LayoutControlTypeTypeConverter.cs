/*
 * Translates a user control type between the description shown in the specification and the
 * control name stored in the instance, looking both up through the user controls manager.
 * FromString maps a description to a name and ToString maps a name back to a description. For
 * custom and serializer conversions both methods pass the text through unchanged.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class LayoutControlTypeTypeConverter : IPatternCustomTypeConverter
	{
		#region IPatternCustomTypeConverter Members

		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			if (strValue != null)
			{
				if (source == CustomTypeConversion.Specification)
				{
					if (strValue == string.Empty)
						return new StringValue(string.Empty);
					// A description that matches no valid control falls through to the final
					// return, which keeps the typed text as it is.
					ControlDefinition controlDefinition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(strValue);
					if (controlDefinition != null && controlDefinition.ValidControl)
						return new StringValue(controlDefinition.Name);
				}
				else if (source == CustomTypeConversion.Custom || source == CustomTypeConversion.Serializer)
				{
					return new StringValue(strValue);
				}
			}

			return new StringValue(strValue);
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			if (value is StringValue)
			{
				string s = value.ToString();
				if (target == CustomTypeConversion.Specification)
				{	
					if (s == string.Empty)
						return string.Empty;
					// Looked up by name here, the reverse of FromString; an unknown or invalid
					// control falls back to the stored text.
					ControlDefinition controlDefinition = CalroRaServices.UserControlsManager.GetDefinition(s);
					if (controlDefinition != null && controlDefinition.ValidControl)
						return controlDefinition.Description;
				}
				else if (target == CustomTypeConversion.Custom || target == CustomTypeConversion.Serializer)
				{
					return s;
				}
			}

			return value.ToString();
		}

		#endregion
	}
}
