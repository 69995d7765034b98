using System;
using Jalnora.Common.Helpers.Assemblies;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Names, in a pattern's implementation assembly, the type that implements the pattern.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class PatternImplementationAttribute : AssemblyTypeAttribute
	{
		public PatternImplementationAttribute(Type type) : base(type)
		{
		}
	}
}
