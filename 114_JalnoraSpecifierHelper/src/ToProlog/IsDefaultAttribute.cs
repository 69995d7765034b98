using System;

namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// Marks a property descriptor whose value is the default one, for descriptors that cannot say
	/// so themselves.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class IsDefaultAttribute : Attribute
	{
		public static readonly IsDefaultAttribute Yes = new IsDefaultAttribute(true);
		public static readonly IsDefaultAttribute No = new IsDefaultAttribute(false);

		public IsDefaultAttribute(bool isDefault)
		{
			IsDefault = isDefault;
		}

		public bool IsDefault { get; private set; }

		public override bool Equals(object obj)
		{
			IsDefaultAttribute other = obj as IsDefaultAttribute;
			return other != null && other.IsDefault == IsDefault;
		}

		public override int GetHashCode()
		{
			return IsDefault.GetHashCode();
		}
	}
}
