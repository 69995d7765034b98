using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// Accepts dragged modules and turns each one into a ModuleShape.
	/// </summary>
	public class ModuleAdaptor : KBObjectAdaptor<Module>
	{
		protected override KBObjectShape CreateShape(Module module)
		{
			return new ModuleShape(module);
		}
	}
}
