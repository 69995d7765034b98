namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// A KB object that can be called (transaction, procedure, panel ...) with its signatures and
	/// public methods.
	/// </summary>
	public interface ICallableObject : ICallableInfo, IPublicMethodsInfo
	{
	}
}
