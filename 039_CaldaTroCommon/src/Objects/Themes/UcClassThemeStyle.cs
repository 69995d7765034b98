/*
 * Declares a GxClassThemeStyle kind that keeps all inherited CSS writing and only reports
 * UC_CLASS_TYPE as its internal type.
 */
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers;

namespace CaldaTro.Common.Objects.Themes
{
	[Jalnora.Common.Helpers.Kmw.KmwElement(Name="UcClass", SerializeProperties = false)]
	public class UcClassThemeStyle : GxClassThemeStyle
	{
		public UcClassThemeStyle( ThemeStylesPart part, ThemeStyle parent, string baseClassName) : base( part, parent, baseClassName) { }

		public override string GetInternalType()
		{
			return UC_CLASS_TYPE;
		}
	}
}
