/*
 * Describes a layout node with text, a selector and an icon, its nested child layouts and
 * configurations, and a check for undefined layouts.
 */
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public interface ILayouts
	{
		string Text { get; }
		string Selector { get; }
		Image Icon { get; }
		IEnumerable<ILayouts> Layouts { get; }
		IEnumerable<LayoutConfiguration> Configurations { get; }
		bool HasUndefinedLayouts();
	}
}
