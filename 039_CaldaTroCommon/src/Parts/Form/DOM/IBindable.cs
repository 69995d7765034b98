namespace CaldaTro.Common.Parts.Form.DOM
{
	/// <summary>
	/// A form element bound to a data source (an attribute, a variable ...), whatever the source's
	/// type.
	/// </summary>
	public interface IBindable
	{
		object Data { get; }
	}
}
