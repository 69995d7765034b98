/*
 * Declares the comparer business-logic package with a fixed COM GUID and its display name.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Packages.Comparer.BL
{
	[
	Guid("78e06d0a-d23b-4ab5-a201-53883dc4ffac")
	]
	public class Package : AbstractPackage, IGxPackageBL
	{ 
		public static readonly Guid Guid;
		
		static Package()
		{
			// typeof(Package).GUID reads the value from the Guid attribute above.
			Guid = typeof(Package).GUID;
		}

		public override string Name
		{
			get { return "Comparer BL"; }
		}
	}
}
