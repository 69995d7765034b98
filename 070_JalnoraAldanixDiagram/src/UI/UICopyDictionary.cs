using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// The copy dictionary of a diagram view document: maps each copied view object to its copy.
	/// </summary>
	public class UICopyDictionary : GoCopyDictionary
	{
	}
}
