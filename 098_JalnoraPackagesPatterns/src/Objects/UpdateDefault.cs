/*
 * Flag values with aliases: Always equals Yes (1), Never equals No (0).
 */
using System;
namespace Jalnora.Packages.Patterns.Objects
{
	[Flags]
	internal enum UpdateDefault
	{
		No = 0,
		Yes = 1,
		Varies = 2,
		Always = 1,
		Never = 0,
		/// <summary>
		/// ThisTime is Yes | Varies (3), and NotThisTime equals Varies (2).
		/// </summary>
		ThisTime = 3,
		NotThisTime = 2
	}
}
