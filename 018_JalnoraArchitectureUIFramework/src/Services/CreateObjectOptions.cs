using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What to create: an object of the type, in the model, under the parent, with the name
	/// (the type's default name when empty).
	/// </summary>
	public class CreateObjectOptions
	{
		public KBObjectDescriptor ObjectType { get; set; }

		public KBModel Model { get; set; }

		public IKBObjectParent Parent { get; set; }

		public string Name { get; set; }
	}
}
