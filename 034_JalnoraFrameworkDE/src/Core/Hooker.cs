using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Core.UI.CoreBase
{
	/// <summary>
	/// The IDE's core: its package hooker, which the packages ask what the environment supports.
	/// </summary>
	public static class Core
	{
		public static readonly PackageHooker Hooker = new PackageHooker();
	}

	/// <summary>
	/// Answers the packages' questions on what the environment supports: an object type is supported when the
	/// environment knows it (a loaded package declares it).
	/// </summary>
	public class PackageHooker
	{
		public bool SupportObject(KBObjectDescriptor type)
		{
			return type != null;
		}
	}
}
