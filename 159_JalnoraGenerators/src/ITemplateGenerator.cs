namespace Jalnora.Generators
{
    /// <summary>
    /// A generator run from templates, known by its implementation name.
    /// </summary>
    public interface ITemplateGenerator
    {
        string Name { get; }
    }
}
