/*
 * Declares a business-layer package with a fixed GUID and a constant name for the package
 * framework.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.GxCloud.BL
{
	/// <summary>
	/// The attribute fixes the GUID that Type.GUID reports for this class.
	/// </summary>
	[Guid("29FB5311-2CC3-4556-9011-D6E1462919F4")]
	internal class Package : AbstractPackage, IGxPackageBL
	{
		public override string Name
		{
			get { return "GeneXus Cloud Tools BL"; }
		}
	}
}
