/*
 * Configuration contract for a layout editor: flags for an application bar and a preview, and
 * calls that build property categories from a specification root and a KBObject and later update
 * them.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Helper;
using CaldaTro.Common.UI.Helper;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutEditorConfiguration
	{
		bool HasApplicationBar { get; }
		bool ShowPreview { get; }
		List<CategoryDescriptor> CreateCategories(SpecificationRoot spec, KBObject obj);
		/// <summary>
		/// Receives the existing category list together with the layout element, and returns a flag
		/// from the implementer.
		/// </summary>
		bool UpdateCategories(List<CategoryDescriptor> categories, SpecificationRoot spec, KBObject obj, PatternInstanceElement layoutElement);
	}
}
