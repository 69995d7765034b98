/*
 * Validates CSS length strings through LengthPropertyValidator.IsCssValid. Subclasses also accept
 * the keywords inherit, auto or none, ignoring case. Null, non-string and blank values pass the
 * base check.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	public class LengthPropertyValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public virtual bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Whitespace-only input counts as empty and is accepted. The parsed length and unit
			// are discarded.
			if (value as string != null && !string.IsNullOrEmpty((value as string).Trim()))
			{
				decimal length;
				string unit;
				return LengthPropertyValidator.IsCssValid(value as string, out length, out unit);
			}
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return new string[0];
		}
	}

	public class InheritLengthPropertyValidResolver : LengthPropertyValidResolver
	{
		#region IValidResolver Members
		public override bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// The keyword test matters only when the base rejects a non-empty string.
			return base.IsValid(propertyBag, value) ||
				   (value is String && ((String)value).ToLower() == "inherit");
		}
		#endregion

	}
	/// <summary>
	/// Chains through the inherit check, so both 'AUTO' and 'Inherit' pass here.
	/// </summary>
	public class AutoLengthPropertyValidResolver : InheritLengthPropertyValidResolver
	{
		#region IValidResolver Members
		public override bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			return base.IsValid(propertyBag, value) ||
				   (value is String && ((String)value).ToLower() == "auto");
		}
		#endregion

	}
	/// <summary>
	/// Also derives from the inherit variant, so it accepts none and inherit but not auto.
	/// </summary>
	public class NoneLengthPropertyValidResolver : InheritLengthPropertyValidResolver
	{
		#region IValidResolver Members
		public override bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			return base.IsValid(propertyBag, value) ||
				   (value is String && ((String)value).ToLower() == "none");
		}
		#endregion
	}
}
