using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of a pattern's editor helper: the base editor is kept, elements are shown and
	/// initialized as the engine does, and the part keeps its own name and icon.
	/// </summary>
	public class PatternEditorHelper : IPatternEditorHelper
	{
		public virtual bool ReplaceBaseEditor { get { return false; } }
		public virtual bool ReplaceBaseComparar { get { return false; } }
		public virtual string BaseEditorCaption { get { return null; } }
		public virtual void InitializeElement(PatternInstanceElement element) { }
		public virtual void InitializeElement(PatternInstanceElement element, KBObject sourceObject) { InitializeElement(element); }
		public virtual IEnumerable<IPatternEditorCommand> GetCommands(PatternInstanceElement onElement) { yield break; }
		public virtual bool CustomShowElement(PatternInstanceElement element, ref string caption, ref Icon icon) { return false; }
		public virtual string GetPartName() { return null; }
		public virtual string GetPartDescription() { return null; }
		public virtual Icon GetPartIcon() { return null; }
		public virtual IEnumerable<IPatternEditor> CreateEditors() { yield break; }
	}
}
