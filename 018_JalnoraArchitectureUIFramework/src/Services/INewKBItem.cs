namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// A kind of knowledge base a new KB provider can create (a template, a sample ...).
	/// </summary>
	public interface INewKBItem : INewKBDetail
	{
	}
}
