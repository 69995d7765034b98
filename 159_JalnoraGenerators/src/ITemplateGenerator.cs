namespace Jalnora.Generators
{
	/// <summary>
	/// A generator driven by templates, known by its implementation's name.
	/// </summary>
	public interface ITemplateGenerator
	{
		string Name { get; }
	}
}
