using System;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// Leaves one basic type out of the types an object class offers; a class may carry several.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class ExcludeBasicTypeAttribute : Attribute
	{
		public ExcludeBasicTypeAttribute(eDBType value)
		{
			Value = value;
		}

		public eDBType Value { get; private set; }
	}
}
