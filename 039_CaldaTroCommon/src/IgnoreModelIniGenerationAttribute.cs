using System;

namespace CaldaTro.Common
{
	/// <summary>
	/// Inherit from this attribute when this type should not be parsed by a model ini grammar generator (like the command line model ini generation)
	/// </summary>
	public class IgnoreModelIniGenerationAttribute : Attribute
	{

	}
}
