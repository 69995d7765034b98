namespace PelnoDor.API
{
	/// <summary>
	/// Contract for types that expose the Error of their last operation.
	/// </summary>
	public interface IError
	{
		Error Error { get;  }
	}
}
