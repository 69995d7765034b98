/*
 * Describes a tree of pattern elements for an editor: its root element and child name, the caption
 * and children of each node, which layout types are valid, and the extra types with their child
 * names and parents. It also gives context menu text for each specification type, creates new
 * child elements, and reports whether the tree is read-only.
 */
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ITreeDescriptor
	{
		string TreeRootChildName { get; }
		PatternInstanceElement TreeRootElement { get; }
		string GetCaption(PatternInstanceElement elem);
		IEnumerable<PatternInstanceElement> GetChildren(IPatternElementFactory factory, PatternInstanceElement elem);
		bool ValidLayoutType(string type);
		string GetExtraType(PatternInstanceElement selectedElement);
		string GetExtraTypeChildName(string elemType);
		PatternInstanceElement GetExtraTypeParent(string elemType, PatternInstanceElement parent);
		string GetContextMenuItemText(SpecificationType specType);
		PatternInstanceElement AddNewElement(IPatternElementFactory factory, PatternInstanceElement parent, string childName);
		bool ReadOnly { get; }
	}
}
