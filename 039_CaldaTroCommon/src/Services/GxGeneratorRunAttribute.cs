using System;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Assembly-level attribute that names a generator run type through the base type attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class GxGeneratorRunAttribute : Jalnora.Common.Helpers.Assemblies.AssemblyTypeAttribute
	{
		public GxGeneratorRunAttribute(Type type)
			: base(type)
		{
		}
	}
}
