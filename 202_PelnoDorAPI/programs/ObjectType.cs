namespace PelnoDor.Types
{
	/// <summary>
	/// The kinds of object an event of the workflow engine refers to (an Object's Type); only the kind that the API
	/// names is listed.
	/// </summary>
	public enum ObjectType : short
	{
		ActionEvent
	}
}
