/*
 * Holds fixed identity values for the Patterns category: its display name, namespace, a hard-coded
 * Guid and an icon taken from resources.
 */
using System;
using System.Drawing;

namespace Jalnora.Packages.Patterns
{
	internal static class PatternCategory
	{
		public const string Name = "Patterns";
		public const string Namespace = "Patterns";
		public static System.Guid Id = new Guid("7632A699-481B-41bb-971E-D296F55F84D0");
		public static Icon Icon = Jalnora.Packages.Patterns.Resources.Icons.Patterns;
	}
}
