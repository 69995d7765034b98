/*
 * Contract for form-element wrappers; BaseElemSpecWrapper implements it, returning true for
 * HasLit_i and, unless overridden, for IsLit_iContainer.
 */
namespace Jalnora.Specifier.Helper
{
	interface IElemSpecWrapper
	{
		int Id { set; get; }
		string GetLit_i(int id, int litContainerId, int parentId);

		bool IsLit_iContainer { get; }
		bool HasLit_i { get; }

		IElemSpecWrapper Parent { set; get; }
		void AddChild(IElemSpecWrapper child);

		void AssertBeforeLines(int id);

		void AssertAfterLines(int id);
	}
}
