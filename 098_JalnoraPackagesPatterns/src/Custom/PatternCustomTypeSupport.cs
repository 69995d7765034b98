namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Base of a pattern's custom type support; with no converter or editor of its own, a custom
	/// type is converted and edited as its base type is.
	/// </summary>
	public class PatternCustomTypeSupport : IPatternCustomTypeSupport
	{
		public virtual IPatternCustomTypeConverter GetTypeConverter(string typeId) { return null; }
		public virtual IPatternCustomTypeEditor GetTypeEditor(string typeId) { return null; }
	}
}
