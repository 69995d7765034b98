/*
 * Names the KnowledgeManager package and, when constructed, registers FontTypeConverter for Font,
 * so TypeDescriptor lookups for Font find that converter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.Framework.Packages;
using CaldaTro.Common.Converters;

namespace Jalnora.Packages.KnowledgeManager
{
	[Guid("38A83C0D-F5AB-42B2-B518-C5189CEF8639")]
	public class Package : AbstractPackage, IGxPackageBL
	{
		private static Package _MyPackage;

		public Package()
		{
			// The most recently constructed instance is the one returned by My.
			_MyPackage = this;

			TypeDescriptor.AddAttributes(typeof(Font), new Attribute[] { new TypeConverterAttribute(typeof(FontTypeConverter))});
		}

		public override string Name
		{
			get { return "KnowledgeManager"; }
		}

		internal static Package My { get { return _MyPackage; } }
	}
}
