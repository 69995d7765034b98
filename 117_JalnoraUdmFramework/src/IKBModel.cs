namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Interface for a model's header to obtain don't need to obtain model header specific values, that may change among KBs
	/// </summary>
	public interface IKBModel
	{
		EntityKey Key
		{
			get;
		}
		string Name
		{
			get;
			set;
		}
		string Description
		{
			get;
			set;
		}
		string TargetPath
		{
			get;
			set;
		}
		/// <summary>
		/// Settable, so a model can be attached to or detached from a parent header.
		/// </summary>
		IKBModel ParentModel
		{
			get;
			set;
		}
	}
}
