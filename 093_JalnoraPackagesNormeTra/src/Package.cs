using System.Runtime.InteropServices;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.NormeTra
{
	/// <summary>
	/// The team package (BL): its service, GXserverService (the business layer's IGXserverService), is declared
	/// in its NormeTra.package resource.
	/// </summary>
	[Guid("13FAFE6D-05C0-4D85-B2EE-C8B016A5F8F7")]
	internal class Package : AbstractPackage, IGxPackageBL
	{
		public override string Name
		{
			get { return "Team Development"; }
		}
	}
}
