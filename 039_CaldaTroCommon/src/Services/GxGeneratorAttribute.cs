using System;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Assembly-level attribute that names a generator type through the base type attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class GxGeneratorAttribute : Jalnora.Common.Helpers.Assemblies.AssemblyTypeAttribute
	{
		public GxGeneratorAttribute(Type type)
			: base(type)
		{
		}
	}
}
