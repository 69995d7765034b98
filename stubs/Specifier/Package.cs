// Stand-in for the specifier and generator engines' package (the engines are not in this tree): its services are
// declared in Specifier.package.
using System.Runtime.InteropServices;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.Specifier
{
	[Guid("5B0C7A52-3C1E-4E0B-9E55-0F4C2D7A8B61")]
	public class Package : AbstractPackage, IGxPackageBL
	{
		public override string Name
		{
			get { return "Specifier"; }
		}
	}
}
