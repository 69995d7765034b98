/*
 * Validators for length and transform text values. NonEmptyLengthValidResolver adds an emptiness
 * check in front of the base length rule. The SD resolvers accept blank input and otherwise pass
 * the text to LengthPropertyValidator, discarding the parsed number and remainder it returns.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class NonEmptyLengthValidResolver : LengthPropertyValidResolver
	{
		#region IValidResolver Members

		public override bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A null, empty or non-string value is rejected before the base rule runs.
			string length = value as string;
			if (string.IsNullOrEmpty(length))
				return false;

			return base.IsValid(propertyBag, value);
		}

		#endregion
	}

	public class SDLengthPropertyValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			string text = value as string;
			// Null or whitespace-only text counts as valid; only non-blank text is parsed.
			if (text == null || text.Trim().Length == 0)
				return true;
			decimal number;
			string rest;
			return LengthPropertyValidator.IsSDValid(text, out number, out rest);
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return new string[0];
		}

		#endregion
	}

	public class SDTransformValuePropertyValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			string text = value as string;
			if (text == null || text.Trim().Length == 0)
				return true;
			decimal number;
			string rest;
			return LengthPropertyValidator.IsSDTransformValid(text, out number, out rest);
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	public class SDTransformAnglePropertyValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			string text = value as string;
			if (text == null || text.Trim().Length == 0)
				return true;
			decimal number;
			string rest;
			// Angle text is checked by its own parser rather than by the transform-value one.
			return LengthPropertyValidator.IsSDAngleValid(text, out number, out rest);
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}

	public class SDTransformAnchorValidResolver : IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			string text = value as string;
			if (text == null || text.Trim().Length == 0)
				return true;
			// Keywords match case-insensitively after trimming, so " Top " is accepted; anything
			// else must parse as a transform value.
			string lower = text.ToLower().Trim();
			if (lower == "left" || lower == "right" || lower == "center" || lower == "top" || lower == "middle" || lower == "bottom")
				return true;
			decimal number;
			string rest;
			return LengthPropertyValidator.IsSDTransformValid(text, out number, out rest);
		}
		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
