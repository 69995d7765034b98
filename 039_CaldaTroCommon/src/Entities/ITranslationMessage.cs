namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// A translatable message of a knowledge base: its id and full text.
	/// </summary>
	public interface ITranslationMessage
	{
		int Id { get; }
		string FullName { get; }
	}
}
