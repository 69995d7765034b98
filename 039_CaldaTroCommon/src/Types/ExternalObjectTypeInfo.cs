using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The type of an external object, referenced by the object's key in its module.
	/// </summary>
	public class ExternalObjectTypeInfo : StructuredTypeInfo
	{
		public ExternalObjectTypeInfo(Module module, StructureTypeReference key, string name)
			: base(module, key, name)
		{
		}
	}
}
