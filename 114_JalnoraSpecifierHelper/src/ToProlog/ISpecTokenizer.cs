namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// A converter that writes a property's value as specification tokens; with IgnorePosition the
	/// tokens carry no source positions.
	/// </summary>
	public interface ISpecTokenizer
	{
		bool IgnorePosition { get; set; }
	}
}
